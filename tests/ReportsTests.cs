/*
 * Exercises the saved-report features of the quick-scan program: the reports list dialog, opening
 * a report into a print preview, deleting reports, the report-ready message and reading older
 * report formats. The helpers build real reports. ScanOf runs the scanner on a temporary folder,
 * WriteReport saves the counters through PersistedReports and renames the result, and PreviewData
 * returns the data set that a preview window was given. Each test works inside a JoinedProgram or
 * SavedFilesSetAside, so reports land in an empty config folder that is put back afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;
using FileServerFrontEnd.Presenter;
using QuickScanUtility.Model;
using QuickScanUtility.Presenter;
using ReportViewer;
using SharedCS;
using SharedCS.Counters;
using SharedCS.Report.Dialog;
using Xunit;

namespace QuickScanUtility.Tests
{
    public class ReportsTests
    {
        /// <summary>
        /// Runs a real scan of one included folder on the calling thread and then overwrites the
        /// resulting status, so a test can get Completed or Aborted figures from the same files.
        /// </summary>
        private static ScanStateCounters ScanOf(string folder, ReportStatus status)
        {
            var scanner = new NX.Engine.Search.Scanner(new BackgroundWorker { WorkerReportsProgress = true });
            ScanStateCounters counters = scanner.RunScanOnLocations(new DoWorkEventArgs(new List<Location> { new Location(folder, null, null, Location.RuleType.INCLUDE, true) }));
            counters.Status = status;
            return counters;
        }

        private static void WriteReport(SavedFilesSetAside files, string name, ScanStateCounters counters)
        {
            // The report is written under a name the program chooses. The newest qs.xml file by
            // write time is then renamed, so the test decides the time stamp in the name and
            // therefore where the report sorts in the dialog.
            new PersistedReports(new ResourceAccessor(), true).OnReportReadyForWriting(counters);
            string written = Directory.GetFiles(files.ReportsFolder, "*qs.xml").OrderBy(f => File.GetLastWriteTime(f)).Last();
            File.Move(written, Path.Combine(files.ReportsFolder, name));
        }

        /// <summary>
        /// Captures the DataSource of the print preview that open() shows, so tests can check
        /// report tables without reading the rendered pages.
        /// </summary>
        private static DataSet PreviewData(Action open)
        {
            DataSet data = null;
            TestSupport.DriveModal<PrintPreviewFormEx>(open, preview => data = (DataSet)preview.DataSource);
            return data;
        }

        [Fact]
        public void ReportsDialogListsSavedReportsNewestFirstByDateAndTime()
        {
            using (var program = new JoinedProgram())
            {
                // notes.txt does not end in qs.xml, so it must not appear; only the two stamped
                // names should be listed.
                foreach (string name in new[] { "20240101120000qs.xml", "20250630081500qs.xml", "notes.txt" })
                {
                    File.WriteAllText(Path.Combine(program.ReportsFolder, name), "<DetailedScan/>");
                }
                // The expected items are the file names' stamps shown as general date and time in
                // the current culture, in newest-first order, so the later stamp comes before the
                // earlier one.
                TestSupport.DriveModal<QuickScanReportsDlg>(
                    () => TestSupport.Call(program.MainDlg, "barButtonQSReports_ItemClick", null, null),
                    dialog => Assert.Equal(
                        new[] { new DateTime(2025, 6, 30, 8, 15, 0).ToString("G", CultureInfo.CurrentCulture), new DateTime(2024, 1, 1, 12, 0, 0).ToString("G", CultureInfo.CurrentCulture) },
                        dialog.Controls.OfType<ListBox>().Single().Items.Cast<string>()));
            }
        }

        [Fact]
        public void OpenShowsTheProcessedReportWithTheScansFigures()
        {
            // Each file NewFolder makes holds 1000 bytes, so the single supported PDF gives a
            // Before size of 1000 / 1048576 MB, which rounds to 0.00.
            string folder = TestSupport.NewFolder("a.pdf", "b.txt");
            using (var program = new JoinedProgram())
            {
                WriteReport(program, "20240101120000qs.xml", ScanOf(folder, ReportStatus.Completed));
                DataSet data = null;
                TestSupport.DriveModal<QuickScanReportsDlg>(
                    () => TestSupport.Call(program.MainDlg, "barButtonQSReports_ItemClick", null, null),
                    dialog =>
                    {
                        dialog.Controls.OfType<ListBox>().Single().SelectedIndex = 0;
                        data = PreviewData(() => TestSupport.ClickText(dialog, "Open"));
                    });

                Assert.Equal("Completed", data.Tables["Misc"].Rows[0]["Status"]);
                Assert.Equal("Supported files", data.Tables["DataOverview"].Rows[0]["DataOverviewDataTypeName"]);
                DataRow supported = data.Tables["SupportedFiles"].Rows[0];
                Assert.Equal(0.00m, supported["BeforeSize"]);
                Assert.Equal(folder, data.Tables["IncludeFolderPath"].Rows[0]["IncludeFolderPathName"]);
                // The breakdown always carries these eight type rows in this order, even though
                // the scan found only a PDF.
                Assert.Equal(new[] { "PDF", "PPT", "DOC", "XLS", "JPG", "TIF", "PNG", "ZIP" }, data.Tables["OptimizableBreakDown"].Rows.Cast<DataRow>().Select(r => r["OptimizableBreakDownFileType"]));
                Assert.Equal(".txt", data.Tables["UnsupportedFile"].Rows[0]["UnsupportedFileTypeName"]);
            }
        }

        /// <summary>
        /// Runs the chattr tool. With +i the file is made immutable so deleting it fails, and -i
        /// undoes that; the test waits for it to finish before going on.
        /// </summary>
        private static void Chattr(string flag, string path)
        {
            using (var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chattr", flag + " \"" + path + "\"") { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedReportsAndReportsOneThatCantGo()
        {
            using (var program = new JoinedProgram())
            {
                string[] names = { "20240101120000qs.xml", "20240102120000qs.xml", "20240103120000qs.xml" };
                foreach (string name in names)
                {
                    File.WriteAllText(Path.Combine(program.ReportsFolder, name), "<DetailedScan/>");
                }
                // The list shows newest first, so index 0 is the third name and index 2 is the
                // first name, the locked one. Deleting both removes the third and fails on the
                // first.
                string locked = Path.Combine(program.ReportsFolder, names[0]);
                Chattr("+i", locked);
                try
                {
                    TestSupport.DriveModal<QuickScanReportsDlg>(
                        () => TestSupport.Call(program.MainDlg, "barButtonQSReports_ItemClick", null, null),
                        dialog =>
                        {
                            ListBox list = dialog.Controls.OfType<ListBox>().Single();
                            list.SetSelected(0, true);
                            list.SetSelected(2, true);
                            TestSupport.DriveModal<ErrorDlg>(
                                () => TestSupport.ClickText(dialog, "Delete"),
                                error => Assert.Contains(Properties.Resources.FailedToDeleteReport, TestSupport.Control<Control>(error, "labelControlError").Text));
                            Assert.Equal(2, list.Items.Count);
                        });

                    Assert.Equal(new[] { names[0], names[1] }, Directory.GetFiles(program.ReportsFolder).Select(Path.GetFileName).OrderBy(n => n));
                }
                finally
                {
                    // Lifting the immutable flag in finally lets JoinedProgram.Dispose delete the
                    // config folder even when an assertion failed.
                    Chattr("-i", locked);
                }
            }
        }

        [Fact]
        public void ReportReadyMessageInFrontOpensTheNewestReport()
        {
            string folder = TestSupport.NewFolder("a.jpg");
            using (var files = new SavedFilesSetAside())
            {
                // Two stamped reports are written, Aborted then Completed. The third call below
                // sets the report-complete state, and the file it writes is deleted again, which
                // leaves the Completed report newest.
                WriteReport(files, "20240101120000qs.xml", ScanOf(folder, ReportStatus.Aborted));
                WriteReport(files, "20240102120000qs.xml", ScanOf(folder, ReportStatus.Completed));
                var reports = new PersistedReports(new ResourceAccessor(), true);
                reports.OnReportReadyForWriting(ScanOf(folder, ReportStatus.Completed));
                File.Delete(Directory.GetFiles(files.ReportsFolder).OrderBy(f => File.GetLastWriteTime(f)).Last());
                var state = new StateModel(reports);
                // WindowInFront reports the main window as in the foreground, so the message box
                // is shown instead of a task bar flash.
                var message = new ReportCompleteMessage(reports, state, state, new MainFormInForeground(new WindowInFront()), new ResourceAccessor());

                // The preview opens once the message is closed with View Report.
                DataSet data = PreviewData(() => TestSupport.DriveModal<CustomTaskDialog>(
                    message.OnShowReportCompleteMessageBoxIfNecessary,
                    dialog =>
                    {
                        Assert.Contains(dialog.Controls.OfType<Label>(), l => l.Text == Properties.Resources.MsgBoxReportReadyText);
                        TestSupport.ClickText(dialog, Properties.Resources.MsgBoxButtonViewReport);
                    }));

                Assert.Equal("Completed", data.Tables["Misc"].Rows[0]["Status"]);
                // After the report has been viewed, the report-complete flag has to be cleared.
                Assert.False(reports.ReportCompleteFlag());
            }
        }

        /// <summary>
        /// Foreground check that always answers true and ignores flash requests.
        /// </summary>
        private class WindowInFront : View.IMainFormInForeground
        {
            public bool IsInForeground()
            {
                return true;
            }

            public void SetMainFormTaskBarFlashNotificationState(bool start)
            {
            }
        }

        [Fact]
        public void EvaluationReportsOpenThroughTheirOwnStringsWithTheirVersion()
        {
            // A report whose Misc/Status holds a LocalisableString and which also has a FileType
            // element is detected as V2. Opening it turns the StatusError key into the text Error.
            string report = "<DetailedScan><Misc><Status><LocalisableString>StatusError</LocalisableString></Status></Misc><FileType><SupportedSize>1</SupportedSize></FileType></DetailedScan>";

            Assert.Equal(DetailedScanReportVersion.V2, ViewReport.detailedReportVersion(report));
            Assert.Equal(DetailedScanReportVersion.V2_2, ViewReport.detailedReportVersion("<DetailedScan><ProgressSoFar/><FileType/></DetailedScan>"));
            Assert.Equal(DetailedScanReportVersion.V1, ViewReport.detailedReportVersion("<DetailedScan><Misc/></DetailedScan>"));
            DataSet data = PreviewData(() => ViewReport.OpenEvaluationReportView(new StringReader(report), DetailedScanReportVersion.V2));
            Assert.Equal("Error", data.Tables["Status"].Rows[0]["LocalisableString"]);
        }

        [Fact]
        public void VisibleNamesComeFromTheFileNamesStamp()
        {
            // A name carrying the stamp is shown as that date and time in the current culture, and
            // a name without one is passed through unchanged.
            Dictionary<string, string> names = ReportFileToVisibleNameMapper.GenerateUserFriendlyReportNames(new List<string> { "20251231235959qs.xml", "notes.xml" });

            Assert.Equal(new DateTime(2025, 12, 31, 23, 59, 59).ToString("G", CultureInfo.CurrentCulture), names["20251231235959qs.xml"]);
            Assert.Equal("notes.xml", names["notes.xml"]);
        }
    }
}
