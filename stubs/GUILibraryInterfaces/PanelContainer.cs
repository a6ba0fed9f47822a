// Stand-in for the panel library GUILibraryInterfaces: only the members that TestPanels calls.
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace GUILibraryInterfaces.BaseClassContainer
{
    public class PanelContainer : UserControl
    {
        public void SuspendUI()
        {
            SuspendLayout();
        }

        // Re-applies the panel's own localized resources for the culture to each child control.
        public void ChangeUICulture(CultureInfo culture)
        {
            ComponentResourceManager resources = new ComponentResourceManager(GetType());
            foreach (Control control in Controls)
            {
                resources.ApplyResources(control, control.Name, culture);
            }
        }

        public void ResumeUI()
        {
            ResumeLayout(true);
        }
    }
}
