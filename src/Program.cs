/*
 * Runs a TestPanelsTool window on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace TestPanels
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new TestPanelsTool());
        }
    }
}
