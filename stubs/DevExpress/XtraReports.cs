// Stand-in for the DevExpress report engine: XtraReport keeps a data source and ShowPreviewDialog
// shows it modally in a PrintPreviewFormEx, one read-only grid per table in a tab control.
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        public object DataSource { get; set; }

        public void ShowPreviewDialog()
        {
            // Shows the raw tables in grids instead of laid-out report pages, so the report's
            // bands, formatting and printing never take part.
            using (PrintPreviewFormEx form = new PrintPreviewFormEx(DataSource))
            {
                form.ShowDialog();
            }
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>
    /// Preview window with a tab per table of its DataSource. Its PrintBarManager builds a tool bar
    /// (Bars[0], Close), a main menu (Bars[1], File - Close) and a status bar (Bars[2], table count).
    /// </summary>
    public class PrintPreviewFormEx : Form
    {
        public PrintPreviewFormEx(object dataSource)
        {
            DataSource = dataSource;
            Text = "Print Preview";
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            if (dataSource is DataSet set)
            {
                foreach (DataTable table in set.Tables)
                {
                    AddPage(tabs, table.TableName, table);
                }
            }
            else if (dataSource is DataTable table)
            {
                AddPage(tabs, table.TableName, table);
            }
            else if (dataSource is IList || dataSource is IListSource)
            {
                AddPage(tabs, "Data", dataSource);
            }
            Controls.Add(tabs);

            BarButtonItem close = new BarButtonItem { Caption = "Close" };
            close.ItemClick += delegate { Close(); };
            BarSubItem file = new BarSubItem { Caption = "File" };
            file.LinksPersistInfo.Add(new LinkPersistInfo(close));
            Bar toolBar = new Bar { BarName = "Toolbar" };
            toolBar.LinksPersistInfo.Add(new LinkPersistInfo(close));
            Bar mainMenu = new Bar { BarName = "Main Menu" };
            mainMenu.LinksPersistInfo.Add(new LinkPersistInfo(file));
            Bar statusBar = new Bar { BarName = "Status Bar", DockStyle = BarDockStyle.Bottom };
            statusBar.LinksPersistInfo.Add(new LinkPersistInfo(new BarStaticItem { Caption = tabs.TabPages.Count + " table(s)" }));
            PrintBarManager.Bars.AddRange(new[] { toolBar, mainMenu, statusBar });
            PrintBarManager.MainMenu = mainMenu;
            PrintBarManager.StatusBar = statusBar;
            PrintBarManager.Form = this;
            PrintBarManager.EndInit();
        }

        /// <summary>What the preview shows.</summary>
        public object DataSource { get; }
        public BarManager PrintBarManager { get; } = new BarManager();

        private static void AddPage(TabControl tabs, string name, object data)
        {
            TabPage page = new TabPage(name);
            page.Controls.Add(new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                BackgroundColor = SystemColors.Window,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                DataSource = data,
            });
            tabs.TabPages.Add(page);
        }
    }
}
