/*
 * Entry point in which only the process that creates the named mutex builds the UI: it creates the
 * shared models and dialogs, wires every presenter to them and runs the main dialog's message
 * loop. A later launch instead searches for the already-running process with the same executable
 * file name, brings its main window forward and returns 1. Unhandled exceptions from the UI thread
 * and from the app domain go to one reporter, which shows a fatal message, detaches both handlers
 * and exits. InitializePrerequisites must run before InitializeMVPComponents, which reads the
 * objects the first one stores in static fields.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QuickScanUtility.Model;
using QuickScanUtility.Presenter;
using QuickScanUtility.Properties;
using SharedCS;
using SharedCS.Configuration;
using SharedCS.LicenceDialog;
using SharedCS.Locations.Model;
using SharedCS.Report.MVPs.Presenter;
using SharedCS.Report.MVPs.View;
using SharedCS.Settings;
using SharedCS.Stopwatch;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace QuickScanUtility
{
    static class Program
    {
        /// <summary>
        /// Static, so the mutex, created already owned, stays referenced and held for the whole run
        /// of Main. Another process asking for the same name gets createdNew false.
        /// </summary>
        static Mutex mutex;
        static QSMainDlg qsMainDlg;
        static AddFolderMVP addFolderMVP;
        static AddMultipleFoldersMVP addMultipleFoldersMVP;
        static QuickScanReportsMVP quickScanReportsMVP;
        static LocationsMVP locsMVP;
        static StatusBarMVP statusBarMVP;
        static MainDlgStateMVP mainDlgStateMVP;
        static MenuStateMVP menuStateMVP;
        static ParameterisedScanMVP parameterisedScanMVP;
        static LicenceDialogMVP licenceDialogMVP;

        /// <summary>
        /// This instance is passed to the models, the dialogs and the exception reporter, rather
        /// than ResourceAccessor.Accessor. It stays null until InitializePrerequisites runs.
        /// </summary>
        static ResourceAccessor resourceAccessor;
        static PersistQSLocations persistQSLocs;
        static LocationsModel locsModel;
        static StateModel stateModel;
        static StopwatchMVP stopwatchMVP;
        static PersistedReports persistedReports;
        static CompletedReportMVP completedReportMVP;
        static PauseOrFinishScanMVP pauseOrFinishScanMVP;
        static PerformanceMonitorMVP performanceMonitorMVP;

        static SharedCS.Report.Dialog.QuickScanReportsDlg qsReportsDlg;

        static MainFormInForeground mainFormInForeground;

        /// <summary>
        /// These Win32 calls are used only by a later launch, to raise the running instance's main
        /// window.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int state);

        /// <summary>
        /// Builds the shared objects in dependency order: the state model takes the persisted
        /// reports, and the location and report stores are told whether the app runs standalone.
        /// Each IsRunningAsStandalone call checks the disk again.
        /// </summary>
        static void InitializePrerequisites()
        {
            resourceAccessor = new ResourceAccessor();
            persistQSLocs = new PersistQSLocations(resourceAccessor, IsRunningAsStandalone());
            locsModel = new LocationsModel(persistQSLocs, null, null, null);
            persistedReports = new PersistedReports(resourceAccessor, IsRunningAsStandalone());
            qsReportsDlg = new SharedCS.Report.Dialog.QuickScanReportsDlg(resourceAccessor);
            stateModel = new StateModel(persistedReports);
            qsMainDlg = new QSMainDlg(resourceAccessor, IsRunningAsStandalone());
        }

        /// <summary>
        /// Order matters wherever one object is passed into another. The status bar joins locsMVP's
        /// notifications, so locsMVP must exist first. completedReportMVP must exist before
        /// pauseOrFinishScanMVP takes its ReportCompleteMessage.
        /// </summary>
        static void InitializeMVPComponents()
        {
            locsMVP = new LocationsMVP(qsMainDlg, locsModel);
            addFolderMVP = new AddFolderMVP(qsMainDlg, locsModel, resourceAccessor);
            addMultipleFoldersMVP = new AddMultipleFoldersMVP(qsMainDlg, locsModel);
            quickScanReportsMVP = new QuickScanReportsMVP(qsMainDlg, persistedReports, qsReportsDlg);
            statusBarMVP = new StatusBarMVP(qsMainDlg, stateModel);
            statusBarMVP.ConnectToLocationsNotifications(locsMVP.StateNotifications);

            mainDlgStateMVP = new MainDlgStateMVP(qsMainDlg, stateModel);
            menuStateMVP = new MenuStateMVP(qsMainDlg, stateModel);

            // Handlers on StateNotificationRunComplete are added in this order: persisted reports
            // (inside QuickScanReportsMVP), then the state model, then the performance monitor
            // presenter.
            qsMainDlg.StateNotificationDelegate += new QSMainDlg.StateNotification(stateModel.OnStateChange);
            qsMainDlg.StateNotificationRunComplete += new QSMainDlg.StateNotificationScanComplete(stateModel.OnScanComplete);

            // Called once, after the status bar, main-dialog state and menu state presenters have
            // been built on stateModel.
            stateModel.InitialUpdate();

            parameterisedScanMVP = new ParameterisedScanMVP(qsMainDlg, locsModel);

            // The licence dialog uses this project's provider, which picks the agreement file by
            // language.
            licenceDialogMVP = new LicenceDialogMVP(new QuickScanLicenceProvider(), resourceAccessor, null);
            qsMainDlg.ShowLicence += new DlgEventHandler(licenceDialogMVP.OnShowLicence);

            stopwatchMVP = new StopwatchMVP(qsMainDlg);
            stopwatchMVP.SetUpEventsWithStateModel(stateModel);

            mainFormInForeground = new MainFormInForeground(qsMainDlg);
            completedReportMVP = new CompletedReportMVP(persistedReports, qsReportsDlg, stateModel, mainFormInForeground, resourceAccessor);
            performanceMonitorMVP = new PerformanceMonitorMVP(qsMainDlg, stateModel);
            pauseOrFinishScanMVP = new PauseOrFinishScanMVP(qsMainDlg, completedReportMVP.ReportCompleteMessage, stateModel, resourceAccessor);

            RegisterHelpAccessHandler();
        }


        static void ShowStartupErrorAlreadyInUse()
        {
            XtraMessageBox.Show(Resources.UIAlreadyInUse, Resources.QSUTitleString);
        }

        /// <summary>
        /// Returns the text after the last backslash of the main module path, e.g. C:\Apps\QS.exe
        /// gives QS.exe. With no backslash, LastIndexOf gives -1 and the whole path comes back.
        /// Reading MainModule can throw Win32Exception, which the loop in Main catches.
        /// </summary>
        private static string filenameOnly(Process p)
        {
            return p.MainModule.FileName.Substring(p.MainModule.FileName.LastIndexOf("\\") + 1);
        }

        [STAThread]
        static int Main()
        {
            ImagesComparer.CryptoServiceProvider = CryptoServiceProvider.XtraEncryption;
            bool createdNew;
            mutex = new Mutex(true, "Quick Scan Utility", out createdNew);

            new StyleSetter();

            // Registered before any dialog is constructed, because Windows Forms accepts
            // SetUnhandledExceptionMode only before the first window is created.
            RegisterUnhandledExceptionHandlers();

            // Only the mutex creator builds the UI. Main returns 0 once the main dialog's message
            // loop ends.
            if (createdNew)
            {
                InitializePrerequisites();

                InitializeMVPComponents();

                Application.Run(qsMainDlg);
            }
            else
            {
                Process current = Process.GetCurrentProcess();
                Process[] processes = Process.GetProcessesByName(current.ProcessName);

                // Check to see if the current process name and the
                // matching process name is the same
                string currentProcessModuleName = filenameOnly(current);
                // Processes sharing the name but running a different executable file are skipped.
                // The current process is excluded by Id, and so is a copy in another user's
                // session, whose main module can't be read.
                foreach (Process process in processes)
                {
                    string matchingProcessModuleName;
                    try
                    {
                        matchingProcessModuleName = filenameOnly(process);
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        continue;
                    }

                    // Ignore the current process and compare with the matching executable
                    if ((process.Id != current.Id) && (matchingProcessModuleName == currentProcessModuleName))
                    {
                        // Each matching process gets its main window shown and brought forward. If
                        // Windows refuses the foreground change, the already-in-use message is
                        // shown.
                        ShowWindow(process.MainWindowHandle, 5);

                        if (!SetForegroundWindow(process.MainWindowHandle))
                        {
                            ShowStartupErrorAlreadyInUse();
                        }
                    }
                }
                UnregisterUnhandledExceptionHandlers();
                // Returns 1 for a launch that deferred to an existing instance, against 0 for a
                // normal run.
                return 1;
            }
            UnregisterUnhandledExceptionHandlers();
            return 0;
        }

        /// <summary>
        /// Sends UI-thread exceptions to Application.ThreadException instead of the default dialog,
        /// and catches exceptions from other threads through the app domain event. Both handlers
        /// end in ReportUnhandledExceptionError.
        /// </summary>
        private static void RegisterUnhandledExceptionHandlers()
        {
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(UnhandledFormsUIThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptions);
        }

        /// <summary>
        /// Delegates built from the same static method compare equal, so these removals match the
        /// earlier additions. The mode set by SetUnhandledExceptionMode is left as it was.
        /// </summary>
        private static void UnregisterUnhandledExceptionHandlers()
        {
            Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(UnhandledFormsUIThreadException);
            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(UnhandledExceptions);
        }

        private static void UnhandledExceptions(object sender, UnhandledExceptionEventArgs e)
        {
            ReportUnhandledExceptionError("", e.ExceptionObject.ToString(), resourceAccessor);
        }

        private static void UnhandledFormsUIThreadException(object sender, ThreadExceptionEventArgs t)
        {
            ReportUnhandledExceptionError("", t.Exception.ToString(), resourceAccessor);
        }

        /// <summary>
        /// Logs and shows the fatal message, then detaches both handlers in the finally block, even
        /// if the display throws, so no later exception is routed here again. It then asks the
        /// message loop to exit. Both callers pass msg as an empty string.
        /// </summary>
        private static void ReportUnhandledExceptionError(string msg, string exceptionString, IResourceAccessor resourceAccessor)
        {
            try
            {
                ExceptionMessageDisplay.LogAndShowFatalExceptionMessage(msg, exceptionString, resourceAccessor);
            }
            finally
            {
                UnregisterUnhandledExceptionHandlers();
            }
            Application.Exit();
        }

        private static bool IsRunningAsStandalone()
        {
            // QuickScanUtility and FileServer should be in same folder (installed). If not, just assume standalone
            string fileServerMarker = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileServer.exe");
            // Example: with FileServer.exe in the same BaseDirectory, this gives false and both
            // stores are built in non-standalone mode.
            bool isRunningAsAStandalone = !File.Exists(fileServerMarker);
            return isRunningAsAStandalone;
        }

        private static void RegisterHelpAccessHandler()
        {
            // Routes help-topic requests from the shared static provider to the main dialog.
            // qsMainDlg must already exist, which is why this runs last in
            // InitializeMVPComponents.
            HelpDocProvider.ShowHelpTopic += new HelpDocProvider.HelpDocumentationPageAccessor(qsMainDlg.OnHelpDocumentationRequest);
        }
    }
}
