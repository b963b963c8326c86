/*
 * Tests for the main dialog's folder list: adding folders through AddFolderDlg and
 * AddMultipleFoldersDlg, editing, removing, loading a saved list (including a corrupt one),
 * enabling commands by selection, and the path-matching helpers. Each test makes fresh folders
 * with TestSupport.NewFolder and starts a JoinedProgram, sometimes seeded with saved locations
 * JSON. TestSupport reaches the dialog's private handlers, fields and controls by name. A modal
 * dialog is driven by passing one lambda that opens it and a second that acts on the dialog it
 * receives. Results are checked in program.LocationPaths, in the saved locations file read as
 * UTF-16, and in the list control.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using SharedCS;
using Xunit;

namespace QuickScanUtility.Tests
{
    public class FolderListTests
    {
        [Fact]
        public void AddFolderThroughTheDialogListsAndSavesIt()
        {
            // With no arguments NewFolder gives an empty folder, and this JoinedProgram starts
            // with no saved list.
            string folder = TestSupport.NewFolder();
            using (var program = new JoinedProgram())
            {
                // The click handler is found by name and called with null sender and event args,
                // so it must not depend on either.
                TestSupport.DriveModal<AddFolderDlg>(
                    () => TestSupport.Call(program.MainDlg, "barButtonAddFolders_ItemClick", null, null),
                    dialog =>
                    {
                        // Choosing a folder that nothing in the list covers must leave the warning
                        // label hidden.
                        dialog.SelectFolderPath(folder);
                        Assert.False(TestSupport.Control<Control>(dialog, "labelControlWarning").Visible);
                        TestSupport.Click(dialog, "simpleButtonOK");
                    });

                // Exactly one entry is expected, so the OK click added the folder once.
                Assert.Equal(new[] { folder }, program.LocationPaths);
                // The locations file is read as Encoding.Unicode, so the path can only be found if
                // the program saves in that encoding.
                Assert.Contains(folder, File.ReadAllText(program.LocationsFile, Encoding.Unicode));
                // The control named treeListFolders is cast to ListView here, and its first row's
                // text is the plain path.
                Assert.Equal(folder, ((ListView)TestSupport.Control<Control>(program.MainDlg, "treeListFolders")).Items[0].Text);
                // Scan becomes enabled once the list holds a folder.
                Assert.True(TestSupport.Control<Control>(program.MainDlg, "simpleButtonScan").Enabled);
            }
        }

        [Fact]
        public void AddFolderWarnsOfAFolderTheListAlreadyCovers()
        {
            // The "sub/a.txt" argument gives the new folder a sub directory, which
            // SelectFolderPath needs because the folder tree only selects directories that exist.
            string folder = TestSupport.NewFolder("sub/a.txt");
            // The list starts with the parent folder, so "sub" counts as covered:
            // PathAIsChildOfOrSameAsPathB("<folder>/sub", "<folder>") is true.
            using (var program = new JoinedProgram(SavedFilesSetAside.LocationsJson(folder)))
            {
                TestSupport.DriveModal<AddFolderDlg>(
                    () => TestSupport.Call(program.MainDlg, "barButtonAddFolders_ItemClick", null, null),
                    dialog =>
                    {
                        dialog.SelectFolderPath(Path.Combine(folder, "sub"));
                        Control warning = TestSupport.Control<Control>(dialog, "labelControlWarning");
                        Assert.True(warning.Visible);
                        Assert.Equal(SharedCS.Properties.Resources.LocationAlreadyAddedWarningString, warning.Text);
                        // OK is disabled while the warning shows, and the callback never clicks
                        // it, so the dialog closes without adding anything.
                        Assert.False(TestSupport.Control<Button>(dialog, "simpleButtonOK").Enabled);
                    });
                Assert.Single(program.LocationPaths);
            }
        }

        [Fact]
        public void AddMultipleFoldersAddsEachExistingFolderNotYetListed()
        {
            string a = TestSupport.NewFolder();
            string b = TestSupport.NewFolder();
            using (var program = new JoinedProgram())
            {
                TestSupport.DriveModal<AddMultipleFoldersDlg>(
                    () => TestSupport.Call(program.MainDlg, "barButtonAddMultipleFolders_ItemClick", null, null),
                    dialog =>
                    {
                        // Pasted text: lines end in \r\n, with a blank line, a missing folder and a repeat.
                        TestSupport.Control<TextBox>(dialog, "memoEditLocations").Text = a + "\r\n\r\n/no/such/qsu-folder\r\n" + b + "\r\n" + a + "\r\n";
                        TestSupport.Click(dialog, "simpleButtonOK");
                    });

                // Tracing the pasted text: a is added, the blank line is skipped, the missing
                // folder is dropped, b is added and the second a is ignored. The result keeps
                // first-seen order.
                Assert.Equal(new[] { a, b }, program.LocationPaths);
            }
        }

        [Fact]
        public void EditReplacesTheSelectedFoldersPath()
        {
            string a = TestSupport.NewFolder();
            string b = TestSupport.NewFolder();
            using (var program = new JoinedProgram(SavedFilesSetAside.LocationsJson(a)))
            {
                // Edit works on the selected row, so a must be selected before the handler runs.
                // Edit opens the same AddFolderDlg, titled "Edit Location".
                program.MainDlg.SetSelectedLocation(a);
                TestSupport.DriveModal<AddFolderDlg>(
                    () => TestSupport.Call(program.MainDlg, "commandBarButtonEdit_ItemClick", null, null),
                    dialog =>
                    {
                        Assert.Equal("Edit Location", dialog.Text);
                        dialog.SelectFolderPath(b);
                        TestSupport.Click(dialog, "simpleButtonOK");
                    });

                Assert.Equal(new[] { b }, program.LocationPaths);
                Assert.DoesNotContain(a, File.ReadAllText(program.LocationsFile, Encoding.Unicode));
            }
        }

        [Fact]
        public void RemoveDropsEverySelectedFolder()
        {
            string a = TestSupport.NewFolder(), b = TestSupport.NewFolder(), c = TestSupport.NewFolder();
            using (var program = new JoinedProgram(SavedFilesSetAside.LocationsJson(a, b, c)))
            {
                var list = TestSupport.Control<ListView>(program.MainDlg, "treeListFolders");
                // Rows 0 and 2 (a and c) are selected together, so one Remove call must drop both
                // and leave only b.
                list.Items[0].Selected = true;
                list.Items[2].Selected = true;
                TestSupport.Call(program.MainDlg, "commandBarButtonRemove_ItemClick", null, null);

                Assert.Equal(new[] { b }, program.LocationPaths);
                Assert.Single(list.Items);
            }
        }

        [Fact]
        public void SavedListIsShownAtStartWithAMissingFolderGrey()
        {
            string a = TestSupport.NewFolder();
            // Unlike the multiple-folder dialog, loading a saved list keeps a folder that does not
            // exist and marks it DarkGray, while the existing folder gets a different colour.
            using (var program = new JoinedProgram(SavedFilesSetAside.LocationsJson(a, "/no/such/qsu-folder")))
            {
                var list = TestSupport.Control<ListView>(program.MainDlg, "treeListFolders");
                Assert.Equal(new[] { a, "/no/such/qsu-folder" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.NotEqual(System.Drawing.Color.DarkGray, list.Items[0].ForeColor);
                Assert.Equal(System.Drawing.Color.DarkGray, list.Items[1].ForeColor);
            }
        }

        [Fact]
        public void CorruptLocationsFileIsReportedDeletedAndTheListStartsEmpty()
        {
            // Building the program with corrupt JSON shows ErrorDlg during construction, so the
            // program is created inside the opening lambda and captured, together with the
            // message, for use after the dialog closes.
            JoinedProgram program = null;
            string message = null;
            TestSupport.DriveModal<ErrorDlg>(
                () => program = new JoinedProgram("{ not json"),
                dialog => message = TestSupport.Control<Control>(dialog, "labelControlError").Text);
            using (program)
            {
                // Backslashes in the shown message are turned into forward slashes before it is
                // compared with the resource string formatted with the file path.
                Assert.Contains(string.Format(Properties.Resources.LocationsConfigFileCorrupt, program.LocationsFile), message.Replace('\\', '/'));
                Assert.Empty(program.LocationPaths);
                // The corrupt file is deleted, the list starts empty and the empty-list label is
                // shown.
                Assert.False(File.Exists(program.LocationsFile));
                Assert.True(TestSupport.Control<Control>(program.MainDlg, "labelControlEmptyFolders").Visible);
            }
        }

        [Fact]
        public void CommandStatesFollowTheSelection()
        {
            string a = TestSupport.NewFolder();
            using (var program = new JoinedProgram(SavedFilesSetAside.LocationsJson(a, "/no/such/qsu-folder")))
            {
                // The toolbar items are private fields, read by name to check their Enabled state.
                var edit = TestSupport.Field<BarButtonItem>(program.MainDlg, "commandBarButtonEdit");
                var remove = TestSupport.Field<BarButtonItem>(program.MainDlg, "commandBarButtonRemove");

                // With nothing selected, neither command is enabled. With the missing folder
                // selected, only Remove is enabled. With an existing folder selected, Edit is
                // enabled too and the status bar shows StatusChangeStartScanning.
                program.MainDlg.SetSelectedLocation(string.Empty);
                Assert.False(remove.Enabled);
                Assert.False(edit.Enabled);

                program.MainDlg.SetSelectedLocation("/no/such/qsu-folder");
                Assert.True(remove.Enabled);
                Assert.False(edit.Enabled);

                program.MainDlg.SetSelectedLocation(a);
                Assert.True(edit.Enabled);
                Assert.Equal(Properties.Resources.StatusChangeStartScanning, TestSupport.Field<BarStaticItem>(program.MainDlg, "statusBarDescription").Caption);
            }
        }

        [Fact]
        public void PathRulesTellChildrenAndDuplicates()
        {
            // Paths are compared by segment, not by string prefix. A trailing slash still counts
            // as the same folder, "/data/ab" is not inside "/data/a", and a parent is not a child
            // of its own child.
            Assert.True(BasicPathUtils.PathAIsChildOfOrSameAsPathB("/data/a/b", "/data/a"));
            Assert.True(BasicPathUtils.PathAIsChildOfOrSameAsPathB("/data/a/", "/data/a"));
            Assert.False(BasicPathUtils.PathAIsChildOfOrSameAsPathB("/data/ab", "/data/a"));
            Assert.False(BasicPathUtils.PathAIsChildOfOrSameAsPathB("/data", "/data/a"));

            var listed = new List<Location> { new Location("/data/a", null, null, Location.RuleType.INCLUDE, true) };
            Location match = null;
            // The match comes back through ref and stays null when no listed location covers the
            // new one. Assert.Same requires the very instance from the list.
            LocationUtils.GetMatchedLocationIfAlreadyInList(new Location("/data/ab", null, null, Location.RuleType.INCLUDE, true), listed, ref match);
            Assert.Null(match);
            LocationUtils.GetMatchedLocationIfAlreadyInList(new Location("/data/a/b", null, null, Location.RuleType.INCLUDE, true), listed, ref match);
            Assert.Same(listed[0], match);
        }
    }
}
