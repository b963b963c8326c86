/*
 * Shows the quick scan window: a tree of folder locations, a scan button, menus and a status bar,
 * and runs one scan at a time on a BackgroundWorker. A presenter fills the tree through
 * LoadLocationsIntoView and the Add methods, drives the buttons and status bar through the setter
 * methods, and listens to the public events that the click and selection handlers raise. StartScan
 * creates the Scanner and starts the worker. The worker's progress reports reach
 * StateNotificationDelegate, and its result reaches StateNotificationRunComplete. The _worker
 * field is the shared scan state: the scan button, the close guard and OnPause/OnResume/OnStop all
 * test it to decide what to do.
 */
using Newtonsoft.Json;
using NX.Engine.Search;
using NXUtilities;
using QuickScanUtility.View;
using SharedCS;
using SharedCS.Locations.View;
using FileServerFrontEnd;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using SharedCS.Counters;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace QuickScanUtility
{
    /// <summary>
    /// The form holds no scan logic of its own beyond creating the worker, forwarding pause, resume
    /// and stop to it, and turning control events into the parameterless events declared below.
    /// </summary>
    public class QSMainDlg : NXForm, IStatusBar, IMainDlgState, FileServerFrontEnd.View.ILocations, IMenuState, IParameterisedScan, SharedCS.Stopwatch.IStopwatch, IMainFormInForeground
    {
        /// <summary>
        /// The handler receives the Location of a FolderTree root node when that node is edited,
        /// either through the Edit command button or by a double-click.
        /// </summary>
        public delegate void EditRootFolderButtonClickedHandler(SharedCS.Location path);

        /// <summary>
        /// The handler receives each ScanState the worker reports. ProgressChanged raises it on the
        /// thread that called RunWorkerAsync.
        /// </summary>
        public delegate void StateNotification(ScanState scanState);

        /// <summary>
        /// The handler receives the ScanStateCounters returned from RunScanOnLocations once the
        /// worker finishes.
        /// </summary>
        public delegate void StateNotificationScanComplete(ScanStateCounters scanStateCounters);

        /// <summary>
        /// _worker is non-null only between StartScan and RunWorkerCompleted, so a non-null value
        /// means a scan is in progress.
        /// </summary>
        private IScanner _worker;
        /// <summary>
        /// Root nodes are kept in the order they were added. Sub-folder rules are appended under
        /// the last entry, and SetSelectedLocation searches only these nodes.
        /// </summary>
        private List<TreeListNode> _listParentRootNodes;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonAddFolders;
        private DevExpress.XtraBars.BarButtonItem barButtonAddMultipleFolders;
        private DevExpress.XtraBars.Bar bb;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonExit;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonQSReports;
        private DevExpress.XtraEditors.SimpleButton simpleButtonScan;
        private DevExpress.XtraBars.BarEditItem statusBarInformationIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraBars.BarStaticItem statusBarTimeDisplay;
        private DevExpress.XtraBars.BarStaticItem statusBarSeparator;
        private DevExpress.XtraBars.BarStaticItem statusBarDescription;
        private DevExpress.XtraTreeList.TreeList treeListFolders;
        private DevExpress.XtraTreeList.Columns.TreeListColumn foldersColumn;
        private DevExpress.XtraEditors.LabelControl labelControlEmptyFolders;
        private System.ComponentModel.BackgroundWorker backgroundWorkerMain;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.BarSubItem barSubItemHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonShowLicense;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBuyNow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonSearchHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonContactSupport;
        private DevExpress.XtraBars.Bar commandBar;
        private DevExpress.XtraBars.BarButtonItem commandBarButtonAddFolder;
        private DevExpress.XtraBars.BarButtonItem commandBarButtonAddMultipleFolders;
        private DevExpress.XtraBars.BarButtonItem commandBarButtonEdit;
        private DevExpress.XtraBars.BarButtonItem commandBarButtonRemove;

        public event DlgEventHandler AddFolderClicked;
        public event DlgEventHandler AddMultipleFoldersClicked;
        public event DlgEventHandler QuickScanReportsClicked;
        public event DlgEventHandler RemoveLocationBtnClicked;
        public event DlgEventHandler StartScanNotification;
        public event DlgEventHandlerWithBoolean PauseOrFinishScanNotification;
        public event DlgEventHandler MainDlgLoad;
        public event DlgEventHandler LocationsSelectionChanged;
        public event StateNotification StateNotificationDelegate;
        public event StateNotificationScanComplete StateNotificationRunComplete;
        public event DlgEventHandler ShowPerformanceMonitor;
        public event DlgEventHandler ShowLicence;
        public event EditRootFolderButtonClickedHandler EditRootFolderButtonClicked;

        /// <summary>
        /// InitializeComponent must run first, because it creates the help menu item and sets the
        /// title from resources. The lines after it then change both.
        /// </summary>
        public QSMainDlg(IResourceAccessor resourceAccessor, bool isRunningAsStandalone)
            : base(resourceAccessor)
        {
            InitializeComponent();

            if (!isRunningAsStandalone)
            {
                barSubItemHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // The version is appended to the localized title, so a title "T" with version "V"
            // becomes "T V".
            this.Text += " " + AssemblyProperties.GetVersion();
        }

        public void SetStatusBarIcon(Bitmap iconImage)
        {
            statusBarInformationIcon.EditValue = iconImage;
        }

        public string StopwatchDisplay
        {
            set
            {
                statusBarTimeDisplay.Caption = value;
            }
        }

        /// <summary>
        /// The time display and its separator are shown or hidden together, so the separator never
        /// appears on its own.
        /// </summary>
        public void SetStatusBarDisplayTimeAndSeparatorVisible(bool visible)
        {
            statusBarTimeDisplay.Visibility = visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            statusBarSeparator.Visibility = visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public void SetStatusBarDescription(string description)
        {
            statusBarDescription.Caption = description;
        }

        /// <summary>
        /// This sets only the command bar copies of the add buttons; SetMenuAddFolderOptionsEnabled
        /// toggles the main menu copies separately.
        /// </summary>
        public void SetAddLocationButtonEnableState(bool enabled)
        {
            commandBarButtonAddFolder.Enabled = enabled;
            commandBarButtonAddMultipleFolders.Enabled = enabled;
        }

        public void SetRemoveLocationButtonEnableState(bool enabled)
        {
            commandBarButtonRemove.Enabled = enabled;
        }

        public void SetEditLocationButtonEnableState(bool enabled)
        {
            commandBarButtonEdit.Enabled = enabled;
        }
        public void SetStartStopButtonText(string startStopButtonText)
        {
            this.simpleButtonScan.Text = startStopButtonText;
        }

        public void SetStartStopButtonEnableState(bool enabled)
        {
            this.simpleButtonScan.Enabled = enabled;
        }

        public void SetMenuAddFolderOptionsEnabled(bool enabled)
        {
            barButtonAddFolders.Enabled = enabled;
            barButtonAddMultipleFolders.Enabled = enabled;
        }

        /// <summary>
        /// Forwards the form's Load event. The null check skips the call when nothing has
        /// subscribed.
        /// </summary>
        private void MainDlg_Load(object sender, EventArgs e)
        {
            if (MainDlgLoad != null)
            {
                MainDlgLoad();
            }
        }

        /// <summary>
        /// InitializeComponent wires both the menu item and the command bar button to this handler.
        /// </summary>
        private void barButtonAddMultipleFolders_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (AddMultipleFoldersClicked != null)
            {
                AddMultipleFoldersClicked();
            }
        }

        private void foldersTreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Check whether the current row should be dislayed in grey i.e. if the Folder does not exist
            LocationDisplayable locDispTemp = e.Node.Tag as LocationDisplayable;
            // A node whose Tag is not a LocationDisplayable keeps the default colour.
            if ((null != locDispTemp) && (!locDispTemp.Exists))
            {
                e.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            }
        }

        /// <summary>
        /// The list is created lazily, so a root can be added without LoadLocationsIntoView having
        /// run first.
        /// </summary>
        public void AddRootNodeLocationToView(LocationDisplayable locDisp)
        {
            if (null == _listParentRootNodes)
            {
                _listParentRootNodes = new List<TreeListNode>();
            }
            // A null parent makes a root node. The Tag is then set on the last list entry, which
            // is the node just appended.
            _listParentRootNodes.Add(treeListFolders.AppendNode(new object[] { locDisp.Location.Path, locDisp.FileTypesProfName, locDisp.SettingsProfName }, null));
            _listParentRootNodes[_listParentRootNodes.Count - 1].Tag = locDisp;
            // ExpandAll runs after every append so children are always visible, because expanding
            // on double-click is turned off in InitializeComponent.
            this.treeListFolders.ExpandAll();
        }

        /// <summary>
        /// Precondition: a root must already have been added. If _listParentRootNodes is null,
        /// indexing it throws NullReferenceException; if it is empty, it throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void AddInclSubfolderRuleToView(LocationDisplayable locDisp)
        {
            TreeListNode node = this.treeListFolders.AppendNode(new object[] { locDisp.Location.Path, locDisp.FileTypesProfName, locDisp.SettingsProfName }, _listParentRootNodes[_listParentRootNodes.Count - 1]);
            node.Tag = locDisp;
            node.Tag = locDisp;
            this.treeListFolders.ExpandAll();
        }

        /// <summary>
        /// Excluded rules show only their path, and the two profile columns are left empty.
        /// </summary>
        public void AddExclSubfolderRuleToView(LocationDisplayable locDisp)
        {
            TreeListNode node = this.treeListFolders.AppendNode(new object[] { locDisp.Location.Path, "", "" }, _listParentRootNodes[_listParentRootNodes.Count - 1]);
            node.Tag = locDisp;
            this.treeListFolders.ExpandAll();
        }

        /// <summary>
        /// This hides the empty-locations label; only SetEmptyLocationsLabelToVisible shows it
        /// again.
        /// </summary>
        public void PrepareToLoadLocations()
        {
            this.labelControlEmptyFolders.Visible = false;
            this.treeListFolders.ClearNodes();
        }

        public void FinishLoadingLocations()
        {
        }

        /// <summary>
        /// Root folders become root nodes, in list order, so node Ids follow the list's positions;
        /// sub-folder rules go under the root before them.
        /// </summary>
        public void LoadLocationsIntoView(List<LocationDisplayable> locations)
        {
            PrepareToLoadLocations();
            // A fresh list is needed because ClearNodes removed the old roots, and later rules
            // must not be appended under them.
            _listParentRootNodes = new List<TreeListNode>();
            foreach (LocationDisplayable locDisp in locations)
            {
                // Each entry is placed by its FolderType. For example, [root A, include A\x,
                // exclude A\y, root B] gives A with two children, followed by B.
                if (SharedCS.Location.RuleType.FolderTree == locDisp.Location.FolderType)
                {
                    AddRootNodeLocationToView(locDisp);
                }
                else if (SharedCS.Location.RuleType.INCLUDE == locDisp.Location.FolderType)
                {
                    AddInclSubfolderRuleToView(locDisp);
                }
                else
                {
                    AddExclSubfolderRuleToView(locDisp);
                }
            }
            FinishLoadingLocations();
        }

        /// <summary>
        /// Selects the node of the given path, or nothing for an empty path, and reports the
        /// selection as the list's own selection changes are reported.
        /// </summary>
        public void SetSelectedLocation(string path)
        {
            // Clearing first means an empty or unmatched path leaves nothing selected.
            this.treeListFolders.Selection.Clear();
            // Requires _listParentRootNodes to exist, so at least one location must have been
            // loaded. Only roots are compared, so a rule's path never matches, and every root with
            // an equal path is selected.
            foreach (TreeListNode node in _listParentRootNodes)
            {
                LocationDisplayable locDisp = node.Tag as LocationDisplayable;
                if (path != string.Empty && null != locDisp && locDisp.Location.Path == path)
                {
                    this.treeListFolders.Selection.Set(node);
                }
            }
            // The handler is called directly, so LocationsSelectionChanged fires once after the
            // update, even when nothing matched.
            treeListFolders_SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the Id of each selected node in selection order, or an empty list when nothing
        /// is selected. GetSingleSelectionNode uses only the first Id.
        /// </summary>
        public List<int> GetLocationsListSelectedIndices()
        {
            TreeListMultiSelection selection = this.treeListFolders.Selection;
            List<int> res = new List<int>();
            foreach (TreeListNode node in selection)
            {
                res.Add(node.Id);
            }
            return res;
        }

        public void SetEmptyLocationsLabelToVisible()
        {
            this.labelControlEmptyFolders.Visible = true;
        }

        /// <summary>
        /// _worker is set before RunWorkerAsync, so it is already non-null when the scan begins.
        /// The list reaches DoWork as e.Argument.
        /// </summary>
        public void StartScan(List<SharedCS.Location> locations)
        {
            _worker = new Scanner(backgroundWorkerMain);
            backgroundWorkerMain.RunWorkerAsync(locations);
        }

        /// <summary>
        /// Casts sender to PrintPreviewFormEx and turns off customization and the drag borders of
        /// bars 0 and 2. A sender of another type, or one with fewer than three bars, throws.
        /// </summary>
        private void PreviewFormEx_VisibleChanged(object sender, EventArgs e)
        {
            ((DevExpress.XtraPrinting.Preview.PrintPreviewFormEx)sender).PrintBarManager.AllowQuickCustomization = false;
            ((DevExpress.XtraPrinting.Preview.PrintPreviewFormEx)sender).PrintBarManager.Bars[2].OptionsBar.DrawDragBorder = false;
            ((DevExpress.XtraPrinting.Preview.PrintPreviewFormEx)sender).PrintBarManager.Bars[0].OptionsBar.DrawDragBorder = false;
        }

        private void barButtonQSReports_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != QuickScanReportsClicked)
            {
                QuickScanReportsClicked();
            }
        }

        /// <summary>
        /// The menu's Add Folders item and the command bar's Add Folder button share this handler.
        /// </summary>
        private void barButtonAddFolders_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (AddFolderClicked != null)
            {
                AddFolderClicked();
            }
        }

        private void commandBarButtonRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (RemoveLocationBtnClicked != null)
            {
                RemoveLocationBtnClicked();
            }
        }

        #region Background Worker Methods

        /// <summary>
        /// Runs on a thread-pool thread. The returned value becomes e.Result in RunWorkerCompleted,
        /// which casts it to ScanStateCounters. Passing e gives the scanner access to the argument
        /// and the cancellation flag.
        /// </summary>
        private void backgroundWorkerMain_DoWork(object sender, DoWorkEventArgs e)
        {
          e.Result = _worker.RunScanOnLocations(e);
        }

        // This event handler updates the display based on state notifications from the file scan worker thread.
        private void backgroundWorkerMain_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
          // UserState must be a ScanState; any other type throws InvalidCastException here on the
          // UI thread.
          if (StateNotificationDelegate != null)
            StateNotificationDelegate((ScanState)e.UserState);
        }

        // This event handler is called when the background worker has finished.
        private void backgroundWorkerMain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
          // Clearing _worker first means the scan button starts a new scan and closing is allowed
          // again by the time subscribers react.
          _worker = null;

          // If DoWork threw, reading e.Result rethrows the error wrapped in
          // TargetInvocationException. If the run was cancelled, reading it throws
          // InvalidOperationException.
          ScanStateCounters scanStateCounters = (ScanStateCounters)e.Result;

          // The error message is shown before the completion event is raised, so the user sees it
          // before subscribers update the view.
          if (ReportStatus.ErrorEnc == scanStateCounters.Status)
          {
            ExceptionMessageDisplay.LogAndShowNonFatalExceptionMessage(scanStateCounters.ErrorMsg, _resourceAccessor.ScanningUnexpectedErrorMessage, _resourceAccessor);
          }
          if (null != StateNotificationRunComplete)
            StateNotificationRunComplete(scanStateCounters);
        }
        #endregion

        /// <summary>
        /// Three cases. With no scan, it raises StartScanNotification. With a paused scan, it
        /// resumes the worker directly. With a running scan, it raises
        /// PauseOrFinishScanNotification with true and leaves the next step to the subscriber.
        /// </summary>
        private void simpleButtonScan_Click(object sender, EventArgs e)
        {
            if (null != _worker)
            {
                if (_worker.IsPaused())
                {
                    _worker.Continue();
                }
                else
                {
                    if (PauseOrFinishScanNotification != null)
                    {
                        const bool scanRunComplete = true;
                        PauseOrFinishScanNotification(scanRunComplete);
                    }
                }

            }
            else
            {
                if (null != StartScanNotification)
                {
                    StartScanNotification();
                }
            }
        }

        /// <summary>
        /// SetSelectedLocation also calls this handler directly, outside any user action.
        /// </summary>
        private void treeListFolders_SelectionChanged(object sender, EventArgs e)
        {
            if (LocationsSelectionChanged != null)
            {
                LocationsSelectionChanged();
            }
        }

        /// <summary>
        /// Close raises FormClosing, so the QSMainDlg_FormClosing guard refuses Exit while a scan
        /// runs.
        /// </summary>
        private void barButtonExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != ShowPerformanceMonitor)
            {
                ShowPerformanceMonitor();
            }
        }

        #region IMainFormInForeground Methods

        /// <summary>
        /// Returns true only when the window is not minimized and this form is the application's
        /// active form. If another application or another form of this application is active, it
        /// returns false.
        /// </summary>
        public bool IsInForeground()
        {
            return this.WindowState != FormWindowState.Minimized && Object.ReferenceEquals(this, Form.ActiveForm);
        }

        public void SetMainFormTaskBarFlashNotificationState(bool start)
        {
            TaskBarFlasherUtil.FlashFormUntilInForeground((Form)this, start);
        }
        #endregion

        #region IParameterisedScan methods

        /// <summary>
        /// OnPause, OnResume and OnStop do nothing when no scan is running.
        /// </summary>
        public void OnPause()
        {
            if (null != _worker)
            {
                _worker.Pause();
            }
        }

        public void OnResume()
        {
            if (null != _worker)
            {
                _worker.Continue();
            }
        }

        public void OnStop()
        {
            if (null != _worker)
            {
                _worker.Stop();
            }
        }

        #endregion

        /// <summary>
        /// Shows a tooltip only for tree cells, containing the cell value, the column caption and
        /// the node Id, for example "C:\Data (Column: &lt;caption&gt;, Node ID: 0)". Other hit
        /// areas and other controls get no tooltip from here.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is DevExpress.XtraTreeList.TreeList treeList)
            {
                DevExpress.XtraTreeList.TreeListHitInfo info = treeList.CalcHitInfo(e.ControlMousePosition);
                if (info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                {
                    // The object identifies the cell, so the controller can tell one cell from
                    // another as the mouse moves between them.
                    object obj = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(info.Node, info.Column, null);
                    string tooltipText = $"{info.Node[info.Column]} (Column: {info.Column.Caption}, Node ID: {info.Node.Id})";
                    e.Info = new DevExpress.Utils.ToolTipControlInfo(obj, tooltipText);
                }
            }
        }

        /// <summary>
        /// With several nodes selected, only the first selected node is edited; with none selected,
        /// nothing happens.
        /// </summary>
        private void commandBarButtonEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeListNode singleSelectionNode = GetSingleSelectionNode();
            EditSelectedNode(singleSelectionNode);
        }

        /// <summary>
        /// Returns null when the selection is empty.
        /// </summary>
        private TreeListNode GetSingleSelectionNode()
        {
            TreeListNode singleSeelectionNode = null;
            List<int> list = GetLocationsListSelectedIndices();
            if (0 < list.Count)
            {
                singleSeelectionNode = this.treeListFolders.FindNodeByID(list[0]);
            }
            return singleSeelectionNode;
        }

        /// <summary>
        /// Only FolderTree nodes raise EditRootFolderButtonClicked; rule nodes are ignored. The
        /// hard cast throws if a Tag holds another type.
        /// </summary>
        private void EditSelectedNode(TreeListNode node)
        {
            if (node != null && node.Tag != null)
            {
                LocationDisplayable locationDisplayable = (LocationDisplayable)node.Tag;
                if (locationDisplayable != null && this.EditRootFolderButtonClicked != null && locationDisplayable.Location.FolderType == SharedCS.Location.RuleType.FolderTree)
                {
                    this.EditRootFolderButtonClicked(locationDisplayable.Location);
                }
            }
        }


        /// <summary>
        /// Hit-tests the current cursor position converted to the tree's client coordinates. It
        /// uses the node under the cursor rather than the selection, and does nothing when the
        /// click is not on a node.
        /// </summary>
        private void treeListFolders_doubleclick(object sender, EventArgs e)
        {
            TreeListHitInfo hitInfo = ((TreeList)sender).CalcHitInfo(((TreeList)sender).PointToClient(Control.MousePosition));
            if (hitInfo.Node != null)
            {
                TreeListNode singleSelectionNode = hitInfo.Node;
                EditSelectedNode(singleSelectionNode);
            }
        }

        /// <summary>
        /// Blocks until the user closes the single-button dialog. All of its text comes from
        /// resources.
        /// </summary>
        public static void ShowCustomTaskDialog()
        {
            var config = new CustomTaskDialogConfig
            {
                acceptButton = ButtonEnum.Button1,
                button1String = QuickScanUtility.Properties.Resources.MsgBoxButtonClose,
                titleString = QuickScanUtility.Properties.Resources.QSUTitleString,
                headerString = QuickScanUtility.Properties.Resources.WarningAttemptingCloseWhileScanRunningHeader,
                contentString = QuickScanUtility.Properties.Resources.WarningAttemptingCloseWhileScanRunningContent,
                icon = SharedCS.Properties.Resources.alert
            };

            CustomTaskDialog.ShowCustomTaskDialogSync(config);

        }

        private void QSMainDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            //if scan is running disable closing of the application with the close button
            if (this._worker != null)
            {
                // Cancel is set before the modal dialog, so closing is refused whatever the dialog
                // returns.
                e.Cancel = true;
                ShowCustomTaskDialog();
            }
        }

        /// <summary>
        /// InitializeComponent wires the license menu item to this handler.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (null != this.ShowLicence)
            {
                ShowLicence();
            }
        }

        /// <summary>
        /// The interface entry point; it only forwards the topic to ShowHelp.
        /// </summary>
        public void OnHelpDocumentationRequest(string topic)
        {
            this.ShowHelp(topic);
        }

        public void ShowHelp(string topic)
        {
            // Only a Japanese UI culture gets "ja"; every other culture, such as de-DE, gets "en".
            // The topic is appended as given as the last path segment.
            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? "ja" : "en";
            string url = "https://help.example/serverhelp/" + language + "/" + topic;
            // On .NET Framework, Process.Start with a URL opens it in the default browser. Mono on
            // Linux does not hand a URL on to the desktop's opener, so the opener is named there.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                System.Diagnostics.Process.Start("xdg-open", url);
            }
            else
            {
                System.Diagnostics.Process.Start(url);
            }
        }

        /// <summary>
        /// opens the topic page about quick scan in the browser
        /// </summary>
        private void barButtonSearchHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ShowHelp("quick-scan-overview");
        }

        /// <summary>
        /// opens the contact support page in the browser
        /// </summary>
        private void barButtonContactSupport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ShowHelp("contact-support");
        }

        /// <summary>
        /// barManager1 and toolTipController1 were created with components as their container, so
        /// disposing components releases both of them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies localized text and sizes from resources, and wires every
        /// handler above to its control. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket
        /// the setup. MaxItemId is 25, one above the highest item Id of 24, so new bar items get
        /// unused Ids.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSMainDlg));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonAddFolders = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAddMultipleFolders = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExit = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonQSReports = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemHelp = new DevExpress.XtraBars.BarSubItem();
            this.barButtonSearchHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonContactSupport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonShowLicense = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bb = new DevExpress.XtraBars.Bar();
            this.statusBarInformationIcon = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.statusBarTimeDisplay = new DevExpress.XtraBars.BarStaticItem();
            this.statusBarSeparator = new DevExpress.XtraBars.BarStaticItem();
            this.statusBarDescription = new DevExpress.XtraBars.BarStaticItem();
            this.commandBar = new DevExpress.XtraBars.Bar();
            this.commandBarButtonAddFolder = new DevExpress.XtraBars.BarButtonItem();
            this.commandBarButtonAddMultipleFolders = new DevExpress.XtraBars.BarButtonItem();
            this.commandBarButtonEdit = new DevExpress.XtraBars.BarButtonItem();
            this.commandBarButtonRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBuyNow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.simpleButtonScan = new DevExpress.XtraEditors.SimpleButton();
            this.treeListFolders = new DevExpress.XtraTreeList.TreeList();
            this.foldersColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControlEmptyFolders = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.backgroundWorkerMain = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFolders)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bb,
            this.commandBar});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barButtonAddFolders,
            this.barButtonAddMultipleFolders,
            this.barButtonExit,
            this.barSubItem2,
            this.barButtonQSReports,
            this.statusBarInformationIcon,
            this.statusBarTimeDisplay,
            this.statusBarSeparator,
            this.statusBarDescription,
            this.barSubItem3,
            this.barButtonItem1,
            this.barSubItemHelp,
            this.barButtonItem2,
            this.barButtonShowLicense,
            this.barButtonItemBuyNow,
            this.barButtonItem4,
            this.barButtonSearchHelp,
            this.barButtonContactSupport,
            this.commandBarButtonAddFolder,
            this.commandBarButtonAddMultipleFolders,
            this.commandBarButtonEdit,
            this.commandBarButtonRemove});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 25;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.barManager1.StatusBar = this.bb;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemHelp),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barSubItem3, false)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.RotateWhenVertical = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 1;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddFolders),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddMultipleFolders),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonExit, true)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonAddFolders
            // 
            resources.ApplyResources(this.barButtonAddFolders, "barButtonAddFolders");
            this.barButtonAddFolders.Id = 2;
            this.barButtonAddFolders.Name = "barButtonAddFolders";
            this.barButtonAddFolders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddFolders_ItemClick);
            // 
            // barButtonAddMultipleFolders
            // 
            resources.ApplyResources(this.barButtonAddMultipleFolders, "barButtonAddMultipleFolders");
            this.barButtonAddMultipleFolders.Id = 3;
            this.barButtonAddMultipleFolders.Name = "barButtonAddMultipleFolders";
            this.barButtonAddMultipleFolders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddMultipleFolders_ItemClick);
            // 
            // barButtonExit
            // 
            resources.ApplyResources(this.barButtonExit, "barButtonExit");
            this.barButtonExit.Id = 4;
            this.barButtonExit.Name = "barButtonExit";
            this.barButtonExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExit_ItemClick);
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 5;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonQSReports)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barButtonQSReports
            // 
            resources.ApplyResources(this.barButtonQSReports, "barButtonQSReports");
            this.barButtonQSReports.Id = 6;
            this.barButtonQSReports.Name = "barButtonQSReports";
            this.barButtonQSReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonQSReports_ItemClick);
            // 
            // barSubItemHelp
            // 
            resources.ApplyResources(this.barSubItemHelp, "barSubItemHelp");
            this.barSubItemHelp.Id = 13;
            this.barSubItemHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSearchHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonContactSupport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonShowLicense, true)});
            this.barSubItemHelp.Name = "barSubItemHelp";
            // 
            // barButtonSearchHelp
            // 
            resources.ApplyResources(this.barButtonSearchHelp, "barButtonSearchHelp");
            this.barButtonSearchHelp.Id = 19;
            this.barButtonSearchHelp.Name = "barButtonSearchHelp";
            this.barButtonSearchHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSearchHelp_ItemClick);
            // 
            // barButtonContactSupport
            // 
            resources.ApplyResources(this.barButtonContactSupport, "barButtonContactSupport");
            this.barButtonContactSupport.Id = 20;
            this.barButtonContactSupport.Name = "barButtonContactSupport";
            this.barButtonContactSupport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonContactSupport_ItemClick);
            // 
            // barButtonShowLicense
            // 
            resources.ApplyResources(this.barButtonShowLicense, "barButtonShowLicense");
            this.barButtonShowLicense.Id = 15;
            this.barButtonShowLicense.Name = "barButtonShowLicense";
            this.barButtonShowLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barSubItem3
            // 
            resources.ApplyResources(this.barSubItem3, "barSubItem3");
            this.barSubItem3.Id = 11;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 12;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // bb
            // 
            this.bb.BarName = "Status bar";
            this.bb.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bb.DockCol = 0;
            this.bb.DockRow = 0;
            this.bb.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bb.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.statusBarInformationIcon),
            new DevExpress.XtraBars.LinkPersistInfo(this.statusBarTimeDisplay),
            new DevExpress.XtraBars.LinkPersistInfo(this.statusBarSeparator, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.statusBarDescription)});
            this.bb.OptionsBar.AllowQuickCustomization = false;
            this.bb.OptionsBar.DrawDragBorder = false;
            this.bb.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bb, "bb");
            // 
            // statusBarInformationIcon
            // 
            this.statusBarInformationIcon.Edit = this.repositoryItemPictureEdit1;
            resources.ApplyResources(this.statusBarInformationIcon, "statusBarInformationIcon");
            this.statusBarInformationIcon.Id = 7;
            this.statusBarInformationIcon.ItemAppearance.Normal.BackColor = System.Drawing.Color.Transparent;
            this.statusBarInformationIcon.ItemAppearance.Normal.Options.UseBackColor = true;
            this.statusBarInformationIcon.Name = "statusBarInformationIcon";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemPictureEdit1.Appearance.Options.UseBackColor = true;
            this.repositoryItemPictureEdit1.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemPictureEdit1.AppearanceDisabled.Options.UseBackColor = true;
            this.repositoryItemPictureEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ReadOnly = true;
            this.repositoryItemPictureEdit1.ShowMenu = false;
            // 
            // statusBarTimeDisplay
            // 
            this.statusBarTimeDisplay.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.statusBarTimeDisplay, "statusBarTimeDisplay");
            this.statusBarTimeDisplay.Id = 8;
            this.statusBarTimeDisplay.Name = "statusBarTimeDisplay";
            // 
            // statusBarSeparator
            // 
            this.statusBarSeparator.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.statusBarSeparator.Id = 9;
            this.statusBarSeparator.Name = "statusBarSeparator";
            // 
            // statusBarDescription
            // 
            this.statusBarDescription.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.statusBarDescription, "statusBarDescription");
            this.statusBarDescription.Id = 10;
            this.statusBarDescription.Name = "statusBarDescription";
            // 
            // commandBar
            // 
            this.commandBar.BarItemHorzIndent = 8;
            this.commandBar.BarItemVertIndent = 10;
            this.commandBar.BarName = "Command Bar";
            this.commandBar.DockCol = 0;
            this.commandBar.DockRow = 1;
            this.commandBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.commandBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.commandBarButtonAddFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.commandBarButtonAddMultipleFolders),
            new DevExpress.XtraBars.LinkPersistInfo(this.commandBarButtonEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.commandBarButtonRemove)});
            this.commandBar.OptionsBar.DrawDragBorder = false;
            this.commandBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.commandBar, "commandBar");
            // 
            // commandBarButtonAddFolder
            // 
            resources.ApplyResources(this.commandBarButtonAddFolder, "commandBarButtonAddFolder");
            this.commandBarButtonAddFolder.Id = 21;
            this.commandBarButtonAddFolder.Name = "commandBarButtonAddFolder";
            this.commandBarButtonAddFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddFolders_ItemClick);
            // 
            // commandBarButtonAddMultipleFolders
            // 
            resources.ApplyResources(this.commandBarButtonAddMultipleFolders, "commandBarButtonAddMultipleFolders");
            this.commandBarButtonAddMultipleFolders.Id = 22;
            this.commandBarButtonAddMultipleFolders.Name = "commandBarButtonAddMultipleFolders";
            this.commandBarButtonAddMultipleFolders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddMultipleFolders_ItemClick);
            // 
            // commandBarButtonEdit
            // 
            resources.ApplyResources(this.commandBarButtonEdit, "commandBarButtonEdit");
            this.commandBarButtonEdit.Id = 23;
            this.commandBarButtonEdit.Name = "commandBarButtonEdit";
            this.commandBarButtonEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.commandBarButtonEdit_ItemClick);
            // 
            // commandBarButtonRemove
            // 
            resources.ApplyResources(this.commandBarButtonRemove, "commandBarButtonRemove");
            this.commandBarButtonRemove.Id = 24;
            this.commandBarButtonRemove.Name = "commandBarButtonRemove";
            this.commandBarButtonRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.commandBarButtonRemove_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = 16;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItemBuyNow
            // 
            resources.ApplyResources(this.barButtonItemBuyNow, "barButtonItemBuyNow");
            this.barButtonItemBuyNow.Id = 17;
            this.barButtonItemBuyNow.Name = "barButtonItemBuyNow";
            // 
            // barButtonItem4
            // 
            resources.ApplyResources(this.barButtonItem4, "barButtonItem4");
            this.barButtonItem4.Id = 18;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // simpleButtonScan
            // 
            resources.ApplyResources(this.simpleButtonScan, "simpleButtonScan");
            this.simpleButtonScan.Name = "simpleButtonScan";
            this.simpleButtonScan.Click += new System.EventHandler(this.simpleButtonScan_Click);
            // 
            // treeListFolders
            // 
            resources.ApplyResources(this.treeListFolders, "treeListFolders");
            this.treeListFolders.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.foldersColumn});
            this.treeListFolders.Name = "treeListFolders";
            this.treeListFolders.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeListFolders.OptionsMenu.EnableColumnMenu = false;
            this.treeListFolders.OptionsSelection.MultiSelect = true;
            this.treeListFolders.OptionsSelection.UseIndicatorForSelection = true;
            this.treeListFolders.OptionsView.ShowHorzLines = false;
            this.treeListFolders.OptionsView.ShowIndicator = false;
            this.treeListFolders.OptionsView.ShowRoot = false;
            this.treeListFolders.OptionsView.ShowVertLines = false;
            this.treeListFolders.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.foldersTreeList_NodeCellStyle);
            this.treeListFolders.SelectionChanged += new System.EventHandler(this.treeListFolders_SelectionChanged);
            this.treeListFolders.DoubleClick += new System.EventHandler(this.treeListFolders_doubleclick);
            this.treeListFolders.ToolTipController = this.toolTipController1;
            // 
            // foldersColumn
            // 
            resources.ApplyResources(this.foldersColumn, "foldersColumn");
            this.foldersColumn.FieldName = "Folders";
            this.foldersColumn.Name = "foldersColumn";
            this.foldersColumn.OptionsColumn.AllowEdit = false;
            this.foldersColumn.OptionsColumn.AllowFocus = false;
            this.foldersColumn.OptionsColumn.AllowMove = false;
            this.foldersColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.foldersColumn.OptionsColumn.AllowSize = false;
            this.foldersColumn.OptionsColumn.ReadOnly = true;
            this.foldersColumn.OptionsFilter.AllowFilter = false;
            // 
            // labelControlEmptyFolders
            // 
            resources.ApplyResources(this.labelControlEmptyFolders, "labelControlEmptyFolders");
            this.labelControlEmptyFolders.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.labelControlEmptyFolders.Appearance.Options.UseBackColor = true;
            this.labelControlEmptyFolders.Appearance.Options.UseTextOptions = true;
            this.labelControlEmptyFolders.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlEmptyFolders.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlEmptyFolders.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControlEmptyFolders.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControlEmptyFolders.Name = "labelControlEmptyFolders";
            this.labelControlEmptyFolders.ToolTipController = this.toolTipController1;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // backgroundWorkerMain
            // 
            this.backgroundWorkerMain.WorkerReportsProgress = true;
            this.backgroundWorkerMain.WorkerSupportsCancellation = true;
            this.backgroundWorkerMain.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerMain_DoWork);
            this.backgroundWorkerMain.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerMain_ProgressChanged);
            this.backgroundWorkerMain.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerMain_RunWorkerCompleted);
            // 
            // QSMainDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlEmptyFolders);
            this.Controls.Add(this.treeListFolders);
            this.Controls.Add(this.simpleButtonScan);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "QSMainDlg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QSMainDlg_FormClosing);
            this.Load += new System.EventHandler(this.MainDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFolders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
