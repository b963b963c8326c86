/*
 * Tests scanning, report writing, the start/pause/resume state texts, number and time formatting,
 * the stop question, and the performance monitor chart. Scan runs the real scanner over temporary
 * folders, which TestSupport.NewFolder fills with 1000-byte files. That fixed size is where the
 * expected byte totals come from, such as 2000 for two supported files. LatestReport reads the
 * newest stamped report that a test has just written into the config folder set aside for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using FileServerFrontEnd;
using QuickScanUtility.Model;
using QuickScanUtility.XMLReport;
using SharedCS;
using SharedCS.Counters;
using SharedCS.Locations;
using SharedCS.ScanCompletion.MVPs.Presenter;
using Xunit;

namespace QuickScanUtility.Tests
{
    public class ScanTests
    {
        private static ScanStateCounters Scan(params string[] folders)
        {
            var locations = folders.Select(f => new Location(f, null, null, Location.RuleType.INCLUDE, true)).ToList();
            var scanner = new NX.Engine.Search.Scanner(new BackgroundWorker { WorkerReportsProgress = true });
            return scanner.RunScanOnLocations(new DoWorkEventArgs(locations));
        }

        private static XElement LatestReport(SavedFilesSetAside files)
        {
            // Stamped names sort by their time stamp, so the name that sorts last is the report
            // written most recently.
            string newest = Directory.GetFiles(files.ReportsFolder, "*qs.xml").OrderBy(f => f).Last();
            return XDocument.Load(newest).Root;
        }

        [Fact]
        public void ScannerCountsFilesByTypeAndListsFoldersItCannotRead()
        {
            // Five files of 1000 bytes each: a.pdf and sub/b.DOCX are supported, while the two
            // .txt files and the file with no extension are unsupported. The second folder does
            // not exist, yet the scan still completes.
            string folder = TestSupport.NewFolder("a.pdf", "sub/b.DOCX", "c.txt", "sub/d.txt", "e");

            ScanStateCounters counters = Scan(folder, "/no/such/qsu-folder");

            Assert.Equal(ReportStatus.Completed, counters.Status);
            Assert.Equal(5, counters.TotalCount.TotalFileCount);
            Assert.Equal(1, counters.PDFCount.TotalFileCount);
            // 400 of the PDF's 1000 bytes count as reclaimable. The supported total of 2000 comes
            // from the PDF plus the DOCX, which is counted as Word regardless of the case of its
            // extension.
            Assert.Equal(1000UL, counters.PDFCount.TotalFileSize);
            Assert.Equal(400UL, counters.PDFCount.Reclaimed);
            Assert.Equal(1, counters.WordCount.TotalFileCount);
            Assert.Equal(2000UL, counters.SupportedCount.TotalFileSize);
            Assert.Equal(3, counters.UnsupportedCount.TotalFileCount);
            // .txt is listed first among the unsupported types, with both of its files. The
            // missing folder is reported back as inaccessible rather than failing the scan.
            Assert.Equal(".txt", counters.UnOptimizableTypes[0].TypeName);
            Assert.Equal(2, counters.UnOptimizableTypes[0].TotalFileCount);
            Assert.Equal(new[] { "/no/such/qsu-folder" }, counters.InaccessibleFolders);
        }

        [Fact]
        public void StartRunsTheScanWritesItsReportAndReturnsToStopped()
        {
            string folder = TestSupport.NewFolder("a.pdf", "b.zip", "c.txt");
            using (var program = new JoinedProgram(SavedFilesSetAside.LocationsJson(folder)))
            {
                Control button = TestSupport.Control<Control>(program.MainDlg, "simpleButtonScan");
                // The click handler is called directly. The loop then pumps messages until a
                // report file exists and the button has gone back to Start, which shows the scan
                // has ended on its background worker.
                TestSupport.Call(program.MainDlg, "simpleButtonScan_Click", null, EventArgs.Empty);
                TestSupport.PumpUntil(() => 0 < Directory.GetFiles(program.ReportsFolder).Length && "Start" == button.Text);

                // The window is not in front here, so the task bar flash is asked for instead of
                // the report-ready message.
                var completed = TestSupport.Field<CompletedReportMVP>(typeof(Program), "completedReportMVP");
                Assert.True(TestSupport.Field<bool>(completed.ReportCompleteMessage, "_taskbarFlashNotificationSet"));

                XElement report = LatestReport(program);
                Assert.Equal("StatusCompleted", (string)report.Element("Misc").Element("Status").Element("LocalisableString"));
                // Of a.pdf, b.zip and c.txt, two files count as optimisable.
                Assert.Equal("2", (string)report.Element("Misc").Element("NumberOptimizableFiles"));
                Assert.Equal(folder, (string)report.Element("IncludeFolders").Element("IncludeFolderPath").Element("IncludeFolderPathName"));
                // After the scan, the status bar again invites the user to start scanning.
                Assert.Equal(Properties.Resources.StatusChangeStartScanning, TestSupport.Field<DevExpress.XtraBars.BarStaticItem>(program.MainDlg, "statusBarDescription").Caption);
            }
        }

        [Fact]
        public void StateModelTextsAndButtonsFollowStartPauseResumeAndEnd()
        {
            var model = new StateModel(new PersistedReports(new ResourceAccessor(), true));
            var raised = new List<string>();
            model.ScanStartNotifier += () => raised.Add("start");
            model.ScanPauseNotifier += () => raised.Add("pause");
            model.ScanContinueNotifier += () => raised.Add("continue");
            model.AboutToShowReportCompleteMessageBox += () => raised.Add("about to show");
            model.ShowQSReportCompleteMessage += () => raised.Add("show");
            var locations = new LocationsStateNotificationDelegate();
            locations.LocationsStateChanged += model.OnLocationsStateChanged;

            // With no included folders the Start button is disabled. Reporting one included
            // location through the delegate enables it.
            Assert.False(model.StartStopButtonEnabled);
            Assert.Equal(Properties.Resources.StatusChangeChooseFolders, model.StatusBarDescription);
            locations.NotifyNumIncludedLocationsChanged(1);
            Assert.True(model.StartStopButtonEnabled);

            model.OnStateChange(new ScanState { _state = ScanStateEnum.RUNNING });
            Assert.Equal(Properties.Resources.StopButtonText, model.StartStopButtonText);
            Assert.False(model.MenuAddFolderStateEnabled);
            Assert.Equal(Properties.Resources.StatusChangeScanning, model.StatusBarDescription);
            Assert.True(model.StatusBarDisplayTimeAndSeparatorVisible);

            model.OnStateChange(new ScanState { _state = ScanStateEnum.PAUSED });
            Assert.Equal(Properties.Resources.ResumeButtonText, model.StartStopButtonText);
            Assert.Equal(Properties.Resources.StatusChangeResumeScanning, model.StatusBarDescription);

            model.OnStateChange(new ScanState { _state = ScanStateEnum.RUNNING });
            // Ending the scan raises the two report-message events after the earlier start, pause
            // and continue. The second RUNNING state is what raises continue, and it does not
            // raise start a second time.
            model.OnScanComplete(null);
            Assert.Equal(Properties.Resources.StartButtonText, model.StartStopButtonText);
            Assert.True(model.AddLocationButtonStateEnabled);
            Assert.Equal(new[] { "start", "pause", "continue", "about to show", "show" }, raised);
        }

        [Fact]
        public void ReportsOfCompletedAndAbortedScansHoldTheScansFigures()
        {
            string folder = TestSupport.NewFolder("a.pdf", "b.pdf", "c.txt");
            using (var files = new SavedFilesSetAside())
            {
                var reports = new PersistedReports(new ResourceAccessor(), true);
                // One scan of two PDFs and one .txt file, each 1000 bytes, is written twice with
                // different statuses. The figures must not depend on the status: before 3000,
                // supported 2000, reclaimed 800 (400 per PDF) and after 2200, which is 3000 minus
                // 800.
                ScanStateCounters counters = Scan(folder);
                foreach (ReportStatus status in new[] { ReportStatus.Completed, ReportStatus.Aborted })
                {
                    counters.Status = status;
                    reports.OnReportReadyForWriting(counters);
                    XElement report = LatestReport(files);

                    Assert.Equal("Status" + status, (string)report.Element("Misc").Element("Status").Element("LocalisableString"));
                    Assert.Equal(NumericUtils.convertByteToMBString(2000), (string)report.Element("DataOverview").Element("DataOverviewSize"));
                    Assert.Equal(NumericUtils.convertByteToMBString(3000), (string)report.Element("Before").Element("BeforeSize"));
                    Assert.Equal(NumericUtils.convertByteToMBString(800), (string)report.Element("Reclaimed").Element("ReclaimedSize"));
                    Assert.Equal(NumericUtils.convertByteToMBString(2200), (string)report.Element("After").Element("AfterSize"));
                    Assert.Equal(".txt", (string)report.Element("SkippedFilesUnsupported").Element("UnsupportedFile").Element("UnsupportedFileTypeName").Element("LocalisableString"));
                    Assert.True(reports.ReportCompleteFlag());
                }
            }
        }

        [Fact]
        public void UnsupportedTypesPastFifteenFoldIntoAnOtherRow()
        {
            using (var files = new SavedFilesSetAside())
            {
                // Seventeen unsupported types with sizes from 20 MB for .t0 down to 4 MB for .t16,
                // each made up of whole megabytes.
                var counters = new ScanStateCounters(new List<Location>());
                for (int i = 0; i < 17; i++)
                {
                    counters.AddUnOptimizableFile(".t" + i, (ulong)(1048576 * (20 - i)));
                }
                new PersistedReports(new ResourceAccessor(), true).OnReportReadyForWriting(counters);

                List<XElement> rows = LatestReport(files).Element("SkippedFilesUnsupported").Elements("UnsupportedFile").ToList();
                // Fifteen types keep their own rows. The two left over, .t15 at 5 MB and .t16 at 4
                // MB, are added into a sixteenth row keyed FileTypeOther, which gives 9.00 MB.
                Assert.Equal(16, rows.Count);
                Assert.Equal(".t0", (string)rows[0].Element("UnsupportedFileTypeName").Element("LocalisableString"));
                Assert.Equal("FileTypeOther", (string)rows[15].Element("UnsupportedFileTypeName").Element("LocalisableString"));
                Assert.Equal("9.00", (string)rows[15].Element("UnsupportedFileSize"));
            }
        }

        [Fact]
        public void MegabyteStringsRoundToTwoPlaces()
        {
            Assert.Equal("0.00", NumericUtils.convertByteToMBString(0));
            // 1572864 bytes is 1.5 times 1048576. 10486 bytes is just over 0.01 MB, and 1048575
            // bytes is one byte short of 1 MB, yet it rounds up to 1.00.
            Assert.Equal("1.50", NumericUtils.convertByteToMBString(1572864));
            Assert.Equal("0.01", NumericUtils.convertByteToMBString(10486));
            Assert.Equal("1.00", NumericUtils.convertByteToMBString(1048575));
        }

        [Fact]
        public void StopwatchShowsHoursMinutesAndSeconds()
        {
            var view = new StopwatchView();
            var presenter = new Presenter.Stopwatch(view, new StopwatchModel());
            // Pausing straight after starting leaves no whole second elapsed, so the display shows
            // zero in the two-digit hours:minutes:seconds form.
            presenter.OnStart();
            presenter.OnPause();
            Assert.Matches(@"^\d\d:\d\d:\d\d$", view.Shown);
            Assert.Equal("00:00:00", view.Shown);
        }

        /// <summary>
        /// Records the last text the stopwatch presenter displayed.
        /// </summary>
        private class StopwatchView : SharedCS.Stopwatch.IStopwatch
        {
            public string Shown;
            public string StopwatchDisplay { set { Shown = value; } }
        }

        [Fact]
        public void TimeSplitsTheRunningTimeIntoParts()
        {
            var start = new DateTime(2024, 1, 1, 10, 0, 0);
            var output = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(output))
            {
                // A span of 1 day, 2 hours, 3 minutes and 4 seconds must come out as one element
                // per part. The start is written in ISO 8601 form without fractions.
                new Time(start, start.Add(new TimeSpan(1, 2, 3, 4))).ToXML(writer);
            }
            XElement time = XElement.Parse(output.ToString());
            Assert.Equal("2024-01-01T10:00:00", (string)time.Element("StartDateTime"));
            Assert.Equal(new[] { "1", "2", "3", "4" }, new[] { "Days", "Hours", "Minutes", "Seconds" }.Select(p => (string)time.Element("RunningTime" + p)));
        }

        [Fact]
        public void StopQuestionPausesThenFinishesContinuesOrStaysPaused()
        {
            var requests = new List<string>();
            // Every call first asks for a pause. Finish then asks for a stop, Cancel asks to
            // continue, and Pause asks for nothing more. Closing the question through
            // OnCancelAsAlreadyFinished leaves just the pause, which gives the expected sequence
            // of six requests.
            var presenter = new PauseOrFinishDetailedScan(null, null, null, new ResourceAccessor());
            presenter.PauseBackgroundProcessRequest += () => requests.Add("pause");
            presenter.StopBackgroundProcessRequest += () => requests.Add("stop");
            presenter.ContinueBackgroundProcessRequest += () => requests.Add("continue");

            foreach (string answer in new[] { Properties.Resources.MsgBoxButtonFinish, Properties.Resources.MsgBoxButtonCancel, Properties.Resources.MsgBoxButtonPause })
            {
                TestSupport.DriveModal<CustomTaskDialog>(() => presenter.OnPauseOrFinishDetailedScan(true), dialog => TestSupport.ClickText(dialog, answer));
            }
            TestSupport.DriveModal<CustomTaskDialog>(() => presenter.OnPauseOrFinishDetailedScan(true), dialog => presenter.OnCancelAsAlreadyFinished());

            Assert.Equal(new[] { "pause", "stop", "pause", "continue", "pause", "pause" }, requests);
        }

        [Fact]
        public void PerformanceMonitorChartsFilesPerHalfSecondAndClears()
        {
            using (var program = new JoinedProgram())
            {
                var monitor = TestSupport.Field<PerformanceMonitorMVP>(typeof(Program), "performanceMonitorMVP");
                var dialog = TestSupport.Field<PerformanceMonitorDlg>(monitor, "_iPerfMonDlg");
                var presenter = TestSupport.Field<Presenter.PerformanceMonitor>(monitor, "_pres");
                var chart = TestSupport.Field<DevExpress.XtraCharts.ChartControl>(dialog, "chartControl1");

                // The first running state starts the monitor, as it does when a scan starts.
                foreach (long found in new long[] { 0, 10, 25 })
                {
                    // Progress reports of 0, 10 and 25 files found reach the monitor through the
                    // main window's progress handler, as they do during a scan.
                    TestSupport.Call(program.MainDlg, "backgroundWorkerMain_ProgressChanged", null, new ProgressChangedEventArgs(0, new ScanState { _state = ScanStateEnum.RUNNING, _numFilesFound = found }));
                }
                // Scan completion carries a total of 30 files, which adds a last point for the 5
                // files found since 25.
                var counters = new ScanStateCounters(new List<Location>());
                for (int i = 0; i < 30; i++)
                {
                    counters.TotalCount.Add(1, 0);
                }
                presenter.OnScanComplete(counters);

                var points = chart.Series.GetElementByIndex(0).Points;
                // Points hold the files found per step (10-0, 25-10 and 30-25). The third point
                // sits at 1.0, two half-second steps in, and is labelled with the overall total.
                Assert.Equal(new double[] { 10, 15, 5 }, Enumerable.Range(0, points.Count).Select(i => points.GetElementByIndex(i).Value));
                Assert.Equal(1.0, points.GetElementByIndex(2).Argument);
                Assert.Equal("30", points.GetElementByIndex(2).Annotations[0].Text);

                TestSupport.Call(dialog, "simpleButtonClear_Click", null, EventArgs.Empty);
                // Clearing empties the series.
                Assert.Equal(0, points.Count);
            }
        }
    }
}
