/*
 * Checks what the program does at start-up: the main window's first state, where it looks for an
 * installed copy, the help and licence menu items, and the dialog for unexpected exceptions. Tests
 * that need the whole program build a JoinedProgram, which shows the main window over an empty
 * config folder and puts the user's files back when disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuickScanUtility.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithEmptyListAndStartDisabled()
        {
            using (var program = new JoinedProgram())
            {
                // The window title ends with the assembly version.
                Assert.Equal("Quick Scan Utility " + NXUtilities.AssemblyProperties.GetVersion(), program.MainDlg.Text);
                Assert.True(TestSupport.Control<Control>(program.MainDlg, "labelControlEmptyFolders").Visible);
                Assert.False(TestSupport.Control<Control>(program.MainDlg, "simpleButtonScan").Enabled);
                Assert.Equal("Start", TestSupport.Control<Control>(program.MainDlg, "simpleButtonScan").Text);
                Assert.Contains(program.MainDlg.MainMenuStrip.Items.Cast<ToolStripItem>(), item => item.Text == "Help");
            }
        }

        [Fact]
        public void InstalledCopyIsFoundBesideTheProgramFromAnyWorkingFolder()
        {
            // Puts a FileServer.exe beside the test binaries and moves the working folder to the
            // temp folder. The program must then still find the installed copy through its own
            // base folder, not through the working folder.
            string marker = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileServer.exe");
            string workingFolder = Environment.CurrentDirectory;
            File.WriteAllText(marker, "");
            try
            {
                Environment.CurrentDirectory = Path.GetTempPath();
                Assert.False((bool)TestSupport.Call(typeof(Program), "IsRunningAsStandalone"));
            }
            finally
            {
                // The working folder and the marker file are restored whatever the outcome,
                // because a leftover FileServer.exe would change this result for later runs.
                Environment.CurrentDirectory = workingFolder;
                File.Delete(marker);
            }
        }

        [Fact]
        public void HelpItemsOpenTheirPages()
        {
            // The test command puts the stand-in xdg-open first on PATH, as the start command does.
            string log = Path.GetTempFileName();
            // The xdg-open found first on PATH appends every address it is given to the file named
            // here, so the test can read which pages were opened.
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            try
            {
                using (var program = new JoinedProgram())
                {
                    TestSupport.Call(program.MainDlg, "barButtonSearchHelp_ItemClick", null, null);
                    new SharedCS.HelpDocProvider().ShowHelp("multiple-folders");
                    // Pages are opened by a separate process, so the log is polled for up to 5
                    // seconds (50 times 100 ms) until both lines are there.
                    for (int i = 0; i < 50 && File.ReadAllLines(log).Length < 2; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
                string[] opened = File.ReadAllLines(log);
                Assert.Contains("https://help.example/serverhelp/en/quick-scan-overview", opened);
                Assert.Contains("https://help.example/serverhelp/en/multiple-folders", opened);
            }
            finally
            {
                File.Delete(log);
            }
        }

        [Fact]
        public void LicenceShowsTheAgreement()
        {
            using (var program = new JoinedProgram())
            {
                // barButtonItem3 is the menu item that opens the licence dialog.
                TestSupport.DriveModal<LicenceDialog>(
                    () => TestSupport.Call(program.MainDlg, "barButtonItem3_ItemClick", null, null),
                    dialog =>
                    {
                        Assert.Equal(Properties.Resources.QuickScanLicenceDialogTitle, dialog.Text);
                        Assert.Contains("licence agreement", TestSupport.Control<RichTextBox>(dialog, "licenceRichEditControl").Text, StringComparison.OrdinalIgnoreCase);
                        TestSupport.Click(dialog, "closeButton");
                    });
            }
        }

        [Fact]
        public void UnexpectedExceptionShowsTheErrorDialog()
        {
            TestSupport.DriveModal<ErrorDlg>(
                () => ExceptionMessageDisplay.LogAndShowFatalExceptionMessage("", new InvalidOperationException("broken").ToString(), new ResourceAccessor()),
                dialog =>
                {
                    Assert.StartsWith("Fatal ERROR", TestSupport.Control<Control>(dialog, "labelControlError").Text);
                    Assert.Contains("broken", TestSupport.Control<TextBox>(dialog, "memoEditExceptionDetails").Text);
                    Assert.Equal("OK", TestSupport.Control<Button>(dialog, "buttonOK").Text);
                });
        }
    }
}
