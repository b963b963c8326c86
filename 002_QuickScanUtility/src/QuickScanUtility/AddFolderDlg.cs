/*
 * Hosts a folder-tree picker that serves both adding and editing a location, so one instance can
 * back two presenters. A private edit-mode flag, set through IsEditMode, decides whether each
 * notification goes out through the Add… or the Edit… event, and only one of each pair fires per
 * call. Tree selections and OK clicks report a path outward, while presenters push back warnings,
 * OK enablement and an initial path through the IAddLocation methods.
 */
using LogicNP.FolderViewControl;
using System;
using System.Windows.Forms;
using FileServerFrontEnd;
using SharedCS;
using SharedCS.Locations.View;
using SharedCS.Settings;

namespace QuickScanUtility
{
    public partial class AddFolderDlg : NXForm, IAddLocation
    {
        public delegate void DlgEventHandler();
        /// <summary>
        /// Both path events carry two profile IDs, but this dialog passes null for both in every
        /// call it makes.
        /// </summary>
        public delegate void OkClickedHandler(string selectedPath, UniqueProfileID settingsProfID, UniqueProfileID filetypesProfID);
        public delegate void PathSelectedHandler(string selPath, UniqueProfileID settingsId, UniqueProfileID filetypesId);
        public delegate void WarningChangedHandler(string warning);

        public event OkClickedHandler AddOkClicked;
        public event OkClickedHandler EditOkClicked;
        public event PathSelectedHandler AddPathSelected;
        public event PathSelectedHandler EditPathSelected;
        public event WarningChangedHandler AddWarningChanged;
        public event WarningChangedHandler EditWarningChanged;

        /// <summary>
        /// False until IsEditMode is set, so a dialog never told its mode raises only the Add…
        /// events.
        /// </summary>
        private bool _isEditMode;

        public bool IsEditMode
        {
            set { _isEditMode = value; }
        }

        public AddFolderDlg() : base(ResourceAccessor.Accessor)
        {
            InitializeComponent();
            // The warning label takes its icon from this one-image list at index 0; 32-bit depth
            // keeps the icon's alpha channel.
            ImageList il = new ImageList();
            il.ColorDepth = ColorDepth.Depth32Bit;
            var image = SharedCS.Properties.Resources.Warning;
            il.Images.Add(image);
            labelControlWarning.Appearance.ImageList = il;
            labelControlWarning.Appearance.ImageIndex = 0;
            labelControlWarning.Appearance.ForeColor = _resourceAccessor.WarningTextColour;
        }

        public void ShowAddLocationView()
        {
            ShowDialog();
        }

        /// <summary>
        /// Updates the label first, then echoes the same text to the current mode's presenter;
        /// nothing happens if the label has not been created yet.
        /// </summary>
        public void ChangeWarning(string warning)
        {
            if (labelControlWarning != null)
            {
                labelControlWarning.Text = warning;
                if (!_isEditMode && AddWarningChanged != null)
                {
                    AddWarningChanged(warning);
                }
                else if (_isEditMode && EditWarningChanged != null)
                {
                    EditWarningChanged(warning);
                }
            }
        }

        public void SetWarningVisibility(bool isVisible)
        {
            labelControlWarning.Visible = isVisible;
        }

        public void SetOKEnabled(bool state)
        {
            simpleButtonOK.Enabled = state;
        }

        /// <summary>
        /// Hides the warning and limits the tree to ordinary folders, with no drag-drop, renaming
        /// or zip browsing, rooted at the Desktop.
        /// </summary>
        public void SetInitialControlsState()
        {
            labelControlWarning.Visible = false;
            folderViewFolderBrowser.ShowHiddenObjects = false;
            folderViewFolderBrowser.ShowSpecialFolders = false;
            folderViewFolderBrowser.AllowDragDrop = false;
            folderViewFolderBrowser.AllowNodeRenaming = false;
            folderViewFolderBrowser.AllowZipFolders = false;
            folderViewFolderBrowser.SetSpecialFolderAsRoot(SpecialFolders.Desktop);
        }

        public void SetTitleText(string title)
        {
            Text = title;
        }

        public void SetSettingsId(ProfileNameIdPair settingsId)
        {
            //No settings currently required
        }

        public void SetFileTypesId(ProfileNameIdPair filetypesId)
        {
            //No settings currently required
        }

        /// <summary>
        /// Ignores null, empty or non-existent paths. Otherwise it selects the Network node for
        /// paths BasicPathUtils reports as network paths and My Computer for all others, then
        /// selects the target path itself.
        /// </summary>
        public void SelectFolderPath(string pathToSelect)
        {
            if (!String.IsNullOrEmpty(pathToSelect))
            {
                if (System.IO.Directory.Exists(pathToSelect))
                {
                    bool networkFolder = false;
                    if (BasicPathUtils.IsPathNetworkPath(pathToSelect))
                    {
                        folderViewFolderBrowser.SelectNode(folderViewFolderBrowser.Utilities.GetSpecialFolderPIDL(SpecialFolders.Network), false, true);
                        networkFolder = true;
                    }
                    else
                    {
                        folderViewFolderBrowser.SelectNode(folderViewFolderBrowser.Utilities.GetSpecialFolderPIDL(SpecialFolders.MyComputer), false, true);
                    }
                    folderViewFolderBrowser.SelectNode(pathToSelect, true, networkFolder);
                    // The handler ignores its arguments, so nulls are passed; it still does
                    // nothing while the dialog is hidden, so a call made before ShowDialog reports
                    // no path.
                    folderViewFolderBrowser_AfterSelect(null, null);
                }
            }
        }

        /// <summary>
        /// Forwards the selection's parsing name, a full path rather than the shown label, to the
        /// current mode's presenter; with no node selected an empty string is sent.
        /// </summary>
        private void folderViewFolderBrowser_AfterSelect(object sender, FolderViewEventArgs e)
        {
            if (Visible)//Don't trigger AfterSelect func when we're swapping drives
            {
                string selPath = string.Empty;
                if (folderViewFolderBrowser.SelectedNode != null)
                {
                    selPath = folderViewFolderBrowser.Utilities.GetDisplayNameFromPIDL(folderViewFolderBrowser.SelectedNode.Pidl, DisplayNameFlags.ForParsing);
                }
                if (!_isEditMode && AddPathSelected != null)
                {
                    AddPathSelected(selPath, null, null);
                }
                else if (_isEditMode && EditPathSelected != null)
                {
                    EditPathSelected(selPath, null, null);
                }
            }            
        }

        /// <summary>
        /// Reports the selected node's Path, not the parsing name the selection handler uses, and
        /// only when a node is selected; the dialog closes either way.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (folderViewFolderBrowser != null && folderViewFolderBrowser.SelectedNode != null)
            {
                if (!_isEditMode && AddOkClicked != null)
                {
                    AddOkClicked(folderViewFolderBrowser.SelectedNode.Path, null, null);
                }
                else if (_isEditMode && EditOkClicked != null)
                {
                    EditOkClicked(folderViewFolderBrowser.SelectedNode.Path, null, null);
                }
            }
            Close();
        }
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


    }
}
