// Stand-in for the panel library GUILibraryInterfaces: only the members that TestPanels calls.
using System.Windows.Forms;

namespace GUILibraryInterfaces.DialogBox
{
    public class PSDialogBoxGeneric : Form
    {
        // The dialog's caption.
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
