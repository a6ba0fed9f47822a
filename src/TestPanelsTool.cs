/*
 * Loads a chosen control type from a DLL into a host container, shows its properties in a property
 * grid, and switches its UI culture through reflection. A second tab scans the working directory's
 * DLLs for dialog box types and writes their names and titles to a CSV file. Loading stores the
 * new control in loadedControl, which the language handler needs; until a panel is loaded,
 * changing the language does nothing. Both features reach the GUILibraryInterfaces types only by
 * reflection, using assembly-qualified names.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace TestPanels
{
    public partial class TestPanelsTool : Form
    {
        /// <summary>
        /// Null until a panel is loaded; it is then the target of the reflective culture calls in
        /// comboLanguage_SelectedIndexChanged.
        /// </summary>
        private Control loadedControl;
        /// <summary>
        /// Records the path of the last DLL picked in the open dialog.
        /// </summary>
        private string assemblyDialogFileName = string.Empty;

        public TestPanelsTool()
        {
            InitializeComponent();

            comboLanguage.Items.Add(CultureInfo.InvariantCulture);
            comboLanguage.Items.Add(new CultureInfo("en"));
            comboLanguage.Items.Add(new CultureInfo("de"));
            comboLanguage.Items.Add(new CultureInfo("es"));
            comboLanguage.Items.Add(new CultureInfo("fr"));
            comboLanguage.Items.Add(new CultureInfo("it"));
            comboLanguage.Items.Add(new CultureInfo("zh-CHS"));
            // Selecting an item raises SelectedIndexChanged, but loadedControl is still null here,
            // so the handler changes nothing.
            comboLanguage.SelectedItem = CultureInfo.InvariantCulture;
        }

        private void buttonLoadPanel_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                openFileDialog1.Filter = "Assembly of controls Files|*.dll";

                if( openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                     assemblyDialogFileName = openFileDialog1.FileName;
                     Type[] types = CSUtils.GetAssemblyTypes(openFileDialog1.FileName);
                     // An empty type array ends the click without showing the selection dialog.
                     if (types.Length > 0)
                     {
                         Type selectedType = DisplaySelectControlToDisplay(types);
                         // A null choice leaves the currently hosted panel in place.
                         if (selectedType != null)
                         {
                             // The type needs a parameterless constructor, and the cast throws if
                             // it is not a Control.
                             loadedControl = (Control)Activator.CreateInstance(selectedType);
                             if (loadedControl != null)
                             {
                                 loadedControl.SizeChanged +=new EventHandler(OnPanelSizeChanged);
                                 // Only one panel is hosted at a time; the previous one is removed
                                 // and disposed first.
                                 while (panelContainer.Controls.Count > 0)
                                 {
                                     // Disposing a child also removes it from its parent's
                                     // Controls collection, so index 0 always names the next child
                                     // and the count shrinks on each pass.
                                     panelContainer.Controls[0].Dispose();
                                 }
                                 panelContainer.Controls.Add(loadedControl);
                                 propertyGrid1.SelectedObject = loadedControl;
                             }
                         }
                     }
                }
            }
        }

        private void OnPanelSizeChanged(object sender, EventArgs e)
        {
        }

        private void comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            CultureInfo selectedCulture = (CultureInfo)comboLanguage.SelectedItem;
            if (loadedControl != null)
            {
                // The thread's UI culture is set before ChangeUICulture runs, so anything the
                // panel reads on this thread uses the new culture.
                Thread.CurrentThread.CurrentUICulture = selectedCulture;

                Type baseType = Type.GetType("GUILibraryInterfaces.BaseClassContainer.PanelContainer,GUILibraryInterfaces");
                // DeclaredOnly means these methods must be declared on PanelContainer itself
                // rather than inherited.
                BindingFlags flags =
                   BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.NonPublic
                    | BindingFlags.DeclaredOnly | BindingFlags.Instance;
                // SuspendUI and ResumeUI bracket the culture change; loadedControl must derive
                // from PanelContainer or InvokeMember throws.
                baseType.InvokeMember("SuspendUI", flags, null, loadedControl, null);
                baseType.InvokeMember("ChangeUICulture", flags, null, loadedControl, new object[] { selectedCulture });
                baseType.InvokeMember("ResumeUI", flags, null, loadedControl, null);
            }
        }
        private Type DisplaySelectControlToDisplay(Type[] types)
        {
            using (SelectControlDialogBox selectControlDB = new SelectControlDialogBox(types))
            {
                // The dialog result is ignored; the selected type is read after the dialog closes
                // and before it is disposed.
                selectControlDB.ShowDialog();
                return selectControlDB.GetSelectedType();
            }
        }

        private void createDialogBoxListButton_Click(object sender, EventArgs e)
        {
            // "." is the process's current working directory, which need not be the executable's
            // folder.
            string[] dllFiles = Directory.GetFiles(".", "*.dll",
                                System.IO.SearchOption.TopDirectoryOnly);

            Type dialogBoxType = Type.GetType("GUILibraryInterfaces.DialogBox.PSDialogBoxGeneric,GUILibraryInterfaces");
            BindingFlags flags =
                BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.NonPublic
                 | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.GetProperty;

            listBox1.Items.Clear();
            progressBar1.Value = 0;
            progressBar1.Minimum = 0;
            // One step per file: with 4 DLLs, Maximum is 4 and Value climbs 1, 2, 3, 4.
            progressBar1.Maximum = dllFiles.Length;
		    foreach (string file in dllFiles)
            {
                progressBar1.Value+=1;
                Type[] types = null;
                try
                {
                    // Files that fail to load as assemblies throw; the exception is swallowed,
                    // types stays null and the file is skipped.
                    types = CSUtils.GetAssemblyTypes(file);
                }
                catch (Exception)
                {
                }
                if( types != null && types.Length > 0)
                {
                    foreach(Type t in types)
                    {
                        this.PerformLayout();
                        // IsAssignableFrom matches PSDialogBoxGeneric itself as well as every
                        // subclass.
                        if (t != null && dialogBoxType.IsAssignableFrom(t))
                        {
                            try
                            {
                                // Each instance exists only to read its Title and is disposed
                                // right away; constructor or cast failures are caught and the type
                                // is skipped.
                                using (Control psDialogBox = (Control)Activator.CreateInstance(t))
                                {
                                    if( psDialogBox != null)
                                    {
                                        // GetProperty lets InvokeMember read the Title property,
                                        // which DeclaredOnly requires to be declared on
                                        // PSDialogBoxGeneric.
                                        string title = (string)dialogBoxType.InvokeMember("Title", flags, null, psDialogBox, null);
                                        if (!string.IsNullOrEmpty(title))
                                        {
                                            // Each entry has the form "Namespace.TypeName;title";
                                            // types with an empty or null title are left out.
                                            listBox1.Items.Add(t.FullName + ";" + title);
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }

            if (listBox1.Items.Count > 0)
            {
                string[] lines = new string[listBox1.Items.Count];
                for (int k = 0; k < listBox1.Items.Count; k++)
                {
                    lines[k] = (string)listBox1.Items[k];
                }
                // Written to the working directory with one line per list entry, replacing any
                // existing file of that name.
                File.WriteAllLines("dialogBoxList.csv", lines);
                MessageBox.Show("dialogBoxList.csv is generated!");
            }
            else
            {
                MessageBox.Show("No dialogBox found!");
            }
        }
    }
}
