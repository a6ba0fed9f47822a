/*
 * Drives the TestPanelsTool form as a user would, through its buttons, tab control and language
 * list, and checks the hosted panel, property grid, culture switch and CSV output. Modal dialogs
 * block the click that opens them, so AnswerDialogs queues answers that a Forms timer applies from
 * inside the dialog's own message loop. LoadSamplePanel and CreateDialogBoxList wrap those clicks,
 * while Find and All locate controls by name or type anywhere in a control tree. Tests that change
 * the thread's UI culture or the working folder restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share one display and the thread's UI culture and working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestPanels.Tests
{
    public class TestPanelsToolTests
    {
        /// <summary>
        /// The sample assembly is expected beside the test binaries; CSUtilsTests reuses this path.
        /// </summary>
        internal static readonly string SampleDll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SamplePanels.dll");

        [Fact]
        public void Start_ShowsTabsAndLanguageList()
        {
            using (TestPanelsTool tool = Start())
            {
                Assert.Equal("Test Panels", tool.Text);
                Assert.Equal(new[] { "Test Culture", "DialogBox " }, Find<TabControl>(tool, "tabControl1").TabPages.Cast<TabPage>().Select(page => page.Text));
                ComboBox languages = Find<ComboBox>(tool, "comboLanguage");
                Assert.Equal(7, languages.Items.Count);
                Assert.Equal(CultureInfo.InvariantCulture, languages.SelectedItem);
            }
        }

        [Fact]
        public void LoadPanel_HostsPickedControl_AndNothingWhenCancelled()
        {
            using (TestPanelsTool tool = Start())
            {
                Control container = Find<Control>(tool, "panelContainer");
                // With Cancel the select dialog yields no type, so nothing should be hosted.
                LoadSamplePanel(tool, DialogResult.Cancel);
                Assert.Empty(container.Controls);

                Control first = LoadSamplePanel(tool, DialogResult.OK);
                List<Form> dialogs = new List<Form>();
                // This load records its dialogs in the order they appeared: dialogs[0] is the
                // open-file dialog, dialogs[1] the select dialog.
                LoadSamplePanel(tool, DialogResult.OK, dialogs);
                Control panel = Assert.Single(container.Controls.Cast<Control>());
                Assert.Equal("SamplePanels.SamplePanel", panel.GetType().FullName);
                Assert.Same(panel, Find<PropertyGrid>(tool, "propertyGrid1").SelectedObject);
                // The replaced panel and the select dialog are disposed; the open-file dialog
                // started in the program's folder.
                Assert.True(first.IsDisposed);
                Assert.True(dialogs[1].IsDisposed);
                // The expected value is only the name of the program's folder, not its full path.
                Assert.Equal(Path.GetFileName(Path.GetDirectoryName(Application.ExecutablePath)), dialogs[0].Tag);
            }
        }

        [Fact]
        public void ChangeLanguage_SwitchesLoadedPanel()
        {
            // The language list may change this thread's UI culture, so it is saved here and
            // restored for later tests.
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (TestPanelsTool tool = Start())
                {
                    Control panel = LoadSamplePanel(tool, DialogResult.OK);
                    ComboBox languages = Find<ComboBox>(tool, "comboLanguage");

                    // Selecting an item updates the panel synchronously, so the French text can be
                    // read right after.
                    languages.SelectedItem = languages.Items.Cast<CultureInfo>().Single(culture => culture.Name == "fr");
                    Assert.Equal("Bonjour", panel.Controls["label1"].Text);
                    languages.SelectedItem = CultureInfo.InvariantCulture;
                    Assert.Equal("Hello", panel.Controls["label1"].Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void CreateDialogBoxList_WritesTitledDialogsOfWorkingFolder()
        {
            string workingFolder = Environment.CurrentDirectory;
            string withDll = NewFolder();
            // Only withDll holds the sample assembly; the other temp folder stays empty, giving a
            // run with nothing to list.
            File.Copy(SampleDll, Path.Combine(withDll, "SamplePanels.dll"));
            try
            {
                using (TestPanelsTool tool = Start())
                {
                    // PerformClick does nothing on a button that cannot be selected, so the
                    // DialogBox tab must be shown first.
                    Find<TabControl>(tool, "tabControl1").SelectedIndex = 1;
                    ListBox list = Find<ListBox>(tool, "listBox1");

                    Environment.CurrentDirectory = NewFolder();
                    CreateDialogBoxList(tool);
                    Assert.Empty(list.Items);
                    Assert.False(File.Exists("dialogBoxList.csv"));

                    Environment.CurrentDirectory = withDll;
                    // The counter is read before and after the click, so only dialogs created by
                    // that click are counted.
                    FieldInfo undisposedField = Assembly.LoadFrom(Path.Combine(withDll, "SamplePanels.dll")).GetType("SamplePanels.TitledDialog").GetField("Undisposed");
                    object undisposed = undisposedField.GetValue(null);
                    CreateDialogBoxList(tool);
                    // Only TitledDialog is expected, as full type name and title separated by a
                    // semicolon, so UntitledDialog and SamplePanel are left out.
                    Assert.Equal(new[] { "SamplePanels.TitledDialog;Sample title" }, File.ReadAllLines("dialogBoxList.csv"));
                    // The dialog created to read its title is disposed.
                    Assert.Equal(undisposed, undisposedField.GetValue(null));
                }
            }
            finally
            {
                Environment.CurrentDirectory = workingFolder;
            }
        }

        /// <summary>
        /// A GUID-named folder under the temp path gives each call a folder of its own.
        /// </summary>
        internal static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        private static TestPanelsTool Start()
        {
            TestPanelsTool tool = new TestPanelsTool();
            // Show creates the window and raises Load, so the controls are set up as at startup.
            tool.Show();
            return tool;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws if the name is missing or repeated, failing
            // the test.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    yield return (T)child;
                }
                foreach (T grandChild in All<T>(child))
                {
                    yield return grandChild;
                }
            }
        }

        // "Load panel ...": the sample DLL is opened and the sample panel picked, then the
        // select dialog is closed with the given result. Returns the hosted control, if any; the
        // dialogs answered go to dialogs, the open-file one tagged with the folder it showed.
        private static Control LoadSamplePanel(TestPanelsTool tool, DialogResult result, List<Form> dialogs = null)
        {
            AnswerDialogs(dialogs,
                openFile =>
                {
                    // The folder box is read on the first tick, before any path is typed.
                    openFile.Tag = All<Control>(openFile).Single(control => control.GetType().Name == "DirComboBox").Text;
                    // The sample's folder is opened first, so that is the folder the dialog keeps
                    // for next time rather than the one it started in.
                    ComboBox fileName = All<ComboBox>(openFile).Single(comboBox => comboBox.DropDownStyle == ComboBoxStyle.DropDown);
                    Button open = All<Button>(openFile).First(button => button.Text == "Open");
                    foreach (string path in new[] { Path.GetDirectoryName(SampleDll), SampleDll })
                    {
                        fileName.Text = path;
                        // Entering the folder and clicking Open navigates into it; entering the
                        // DLL path then opens the file.
                        open.PerformClick();
                    }
                },
                select =>
                {
                    All<ListBox>(select).Single().SelectedItem = "SamplePanels.SamplePanel";
                    // Setting DialogResult on a modal form closes it with that result, which
                    // GetSelectedType then reads.
                    select.DialogResult = result;
                });
            Find<Button>(tool, "buttonLoadPanel").PerformClick();
            return Find<Control>(tool, "panelContainer").Controls.Cast<Control>().SingleOrDefault();
        }

        private static void CreateDialogBoxList(TestPanelsTool tool)
        {
            AnswerDialogs(null, message => message.Close());
            Find<Button>(tool, "createDialogBoxListButton").PerformClick();
        }

        // Answers, in order, each modal dialog that the next click opens, as a user would, and
        // adds it to answeredDialogs when that is given.
        private static void AnswerDialogs(List<Form> answeredDialogs, params Action<Form>[] answers)
        {
            Queue<Action<Form>> pending = new Queue<Action<Form>>(answers);
            Form answered = null;
            // A Forms timer ticks on the UI thread, and its ticks keep arriving while a modal
            // dialog runs its own message loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The last visible modal form is the topmost dialog; comparing it with answered
                // keeps one dialog from taking two answers over several ticks.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible);
                if (dialog != null && dialog != answered)
                {
                    answered = dialog;
                    if (answeredDialogs != null)
                    {
                        answeredDialogs.Add(dialog);
                    }
                    pending.Dequeue()(dialog);
                    if (pending.Count == 0)
                    {
                        // Once every answer is used the timer is disposed, so it stops polling and
                        // later clicks are unaffected.
                        timer.Dispose();
                    }
                }
            };
            timer.Start();
        }
    }
}
