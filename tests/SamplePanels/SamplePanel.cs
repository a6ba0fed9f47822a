/*
 * Test fixtures: a panel whose label text comes from resources, and two dialogs, one titled and
 * counting its live instances so tests can check disposal.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.DialogBox;

namespace SamplePanels
{
    // One label whose text comes from SamplePanel.resx and SamplePanel.fr.resx.
    public class SamplePanel : PanelContainer
    {
        public SamplePanel()
        {
            Label label1 = new Label();
            label1.Name = "label1";
            // The resource key is the control name "label1", which ChangeUICulture later uses to
            // reapply the text for another culture.
            new ComponentResourceManager(typeof(SamplePanel)).ApplyResources(label1, "label1");
            Controls.Add(label1);
        }
    }

    public class TitledDialog : PSDialogBoxGeneric
    {
        // Instances created and not yet disposed.
        public static int Undisposed;

        public TitledDialog()
        {
            Title = "Sample title";
            Undisposed++;
        }

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed check stops a second Dispose call from lowering the count twice.
            if (disposing && !IsDisposed)
            {
                Undisposed--;
            }
            base.Dispose(disposing);
        }
    }

    public class UntitledDialog : PSDialogBoxGeneric
    {
    }
}
