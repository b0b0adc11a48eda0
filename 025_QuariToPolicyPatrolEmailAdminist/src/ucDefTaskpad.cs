/*
 * Shows the report definitions from the PP4_REPORTS table in a read-only grid. It also holds a
 * reporting on/off checkbox and a SQL server picker, whose values are stored as system parameters
 * in the folder's Codebase. UpdateInformation reads those parameters and the table rows, filtering
 * the rows by license type. Changes in selection, combined with the folder Rights that
 * UpdateSecurity refreshes, decide which run, auto-generate and edit actions are available. The
 * inherited Loading flag stops the checkbox handler from writing settings while a refresh fills
 * it, and blocks a second report run while one is in progress. Toolbar and menu items are kept on
 * hidden bars and handed to a host through UpdateToolbar and UpdateContextMenu.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.UIStyle;
using Xceed.Grid.UIStyle;
using MenuItem = Xceed.SmartUI.Controls.MenuBar.MenuItem;

using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Folder, Rights, Loading and StatusBarEvent are not declared here, so they come from
    /// ucBaseTaskpad; every handler reads Folder.Component.Computer for the Codebase and license
    /// type.
    /// </summary>
    public class ucDefTaskpad : ucBaseTaskpad
    {

        #region Private variables
        private System.Windows.Forms.Panel panelTop;
        internal System.Windows.Forms.Label lblCaption;
        internal System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelTopLine;
        private System.Windows.Forms.Panel panelLeft2;
        private System.Windows.Forms.Panel panelTop2;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelSep1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.ImageList imagelistItems;
        /// <summary>
        /// Kept invisible; it only stores the folder-properties and refresh tools that
        /// UpdateToolbar passes to the host toolbar.
        /// </summary>
        private SmartToolBar smartToolBar1;
        private Tool toolFolderProperties;
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.Column colName;
        private Xceed.Grid.Column colDesc;
        private Xceed.Grid.Column colImage;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column13;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
        /// <summary>
        /// Invisible holder whose parent item supplies the entries that UpdateContextMenu copies
        /// into the host's popup menu.
        /// </summary>
        private SmartMenuBar contextMenuBar;
        private MainMenuItem contextMenuParent;
        private MenuItem contextMenuComponentProperties;
        /// <summary>
        /// Invisible bar that ShowItemContextMenu moves to the click point, so its drop-down
        /// appears where the user clicked in the grid.
        /// </summary>
        private SmartMenuBar contextMenuBarItems;
        private PopupMenuItem contextMenuItemParent;
        private MenuItem contextMenuItemRefresh;
        private SeparatorMenuItem contextMenuItemSeparator1;
        private System.Windows.Forms.Button btnRun;
        private MenuItem contextMenuItemRun;
        private System.Windows.Forms.Button btnAddReport;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAutoGen;
        private Xceed.Grid.Column colAutoGen;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
        private Xceed.Grid.DataCell celldataRowTemplate1column12;
        /// <summary>
        /// Hidden column holding the CAN_AG value of each row; a value above zero makes the
        /// auto-generate actions available.
        /// </summary>
        private Xceed.Grid.Column colCanAG;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
        private Xceed.Grid.DataCell celldataRowTemplate1column14;
        private System.Windows.Forms.GroupBox groupOptions;
        private System.Windows.Forms.Panel panelServer;
        private System.Windows.Forms.Panel panelFrom;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblReportList;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.Button btnDeleteReport;
        private MenuItem contextMenuItemAutoGen;
        private SeparatorMenuItem contextMenuItemSeparator2;
        private System.Windows.Forms.Button btnEditReport;
        private SeparatorTool separatorTool1;
        private Tool toolRefresh;
        private System.Windows.Forms.Panel panel9;
        #endregion

        #region Control methods

        /// <summary>
        /// Builds the controls, restores the saved control size, stores the status bar handler and
        /// replaces the designer placeholder texts with resource strings. Any exception is shown in
        /// an frmException dialog and is not rethrown, so construction still completes.
        /// </summary>
        public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
        {
            try
            {
                // Set before InitializeComponent creates the grid objects that the licence applies
                // to.
                Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";

                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // Load the layout
                LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this);

                // UpdateStatusbar calls this handler directly, so it must be set before
                // UpdateInformation runs.
                StatusBarEvent = StatusbarEventHandler;
            
                // Fill in the labels etc
                lblCaption.Text		   = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LBLCAPTION");
                lblDesc.Text		   = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LBLDESC");
                groupOptions.Text      = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_GROUP_DATASOURCE");
                chkEnable.Text         = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_CHKENABLE");
                lblServer.Text         = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LBLSQLSERVER");
                btnServer.Text         = ResourceUtils.GetString("BTN_CHANGE");
                lblReportList.Text     = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LBLLIST");

                // The image column draws the imagelistItems entry at the index held in the cell;
                // UpdateInformation always stores 0 there.
                colImage.CellViewer    = new ImageViewer(imagelistItems);
                colName.Title          = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_COLNAME");
                colDesc.Title          = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_COLDESC");
                colAutoGen.Title       = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_COLAUTOGEN");

                contextMenuComponentProperties.Text		= ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
                contextMenuItemRun.Text					= ResourceUtils.GetString("BTN_RUN");
                contextMenuItemAutoGen.Text             = ResourceUtils.GetString("ALLFORMS_MENU_AUTOGENERATE");
                contextMenuItemRefresh.Text             = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");

                btnRun.Text             = ResourceUtils.GetString("BTN_RUN");
                btnAutoGen.Text         = ResourceUtils.GetString("BTN_AUTOGEN");

                // The add, delete and edit buttons are shown only when the ShowAddReport setting
                // is exactly "1". The other two buttons copy that visibility, and
                // gridItems_SelectedRowsChanged relies on btnEditReport.Visible when it enables
                // editing.
                btnAddReport.Visible    = RegUtils.GetPPString("ShowAddReport").Equals("1");
                btnDeleteReport.Visible = btnAddReport.Visible;
                btnEditReport.Visible   = btnAddReport.Visible;
            }
            catch (Exception E)
            {
                frmException ex = new frmException(E);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Saves the control size when disposing, to pair with the LoadControlSize call in the
            // constructor. The size is saved before the components are released.
            try
            {
                if (disposing)
                {
                    LayoutUtils.SaveControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
            catch (Exception E)
            {
                frmException ex = new frmException(E, Folder.Component);
                ex.ShowDialog();
            }
        }

        #endregion

        #region Public procedures

        /// <summary>
        /// Empties the grid and the server box. The Tag is reset to an empty string, not null,
        /// because btnServer_Click calls Tag.ToString().
        /// </summary>
        public override void ClearInformation()
        {
            try
            {
                gridItems.DataRows.Clear();
                txtServer.Text    = "";
                txtServer.Tag     = "";
            }
            catch (Exception E)
            {
                frmException ex = new frmException(E, Folder.Component);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Re-reads the folder rights. Run needs a selected row and Create rights, the checkbox
        /// needs Edit rights, and the folder-properties tool is shown only to owners.
        /// </summary>
        public override void UpdateSecurity()
        {
            try
            {
                Rights                   = Folder.GetFolderRights();
                btnRun.Enabled           = ((gridItems.SelectedRows.Count > 0) && Rights.Create);
                chkEnable.Enabled        = Rights.Edit;
                toolFolderProperties.Visible = (Rights.Owner == true);
            }
            catch (Exception E)
            {
                frmException ex = new frmException(E, Folder.Component);
                ex.ShowDialog();
            }
        }

        public override void Leaving()
        {
            // If the checkbox is editable and checked but no server was ever chosen, reporting is
            // switched off in the stored parameters. This stops the setting from staying enabled
            // without a server.
            if (chkEnable.Enabled && chkEnable.Checked && txtServer.Text.Length == 0)
            {
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "0");
            }
        }

        /// <summary>
        /// Adds the hidden toolbar's items to the host toolbar without clearing the host first.
        /// </summary>
        public override void UpdateToolbar(SmartToolBar toolbar)
        {
            try
            {
                // Use ranges to put items in
                for (int i = 0; i < smartToolBar1.Items.Count; i++)
                {
                    toolbar.Items.Add(smartToolBar1.Items[i]);
                }
            }
            catch (Exception E)
            {
                frmException ex = new frmException(E, Folder.Component);
                ex.ShowDialog();
            }
        }

		/// <summary>
		/// Unlike UpdateToolbar, this clears the host menu before adding the items, so repeated
		/// calls do not stack duplicate entries.
		/// </summary>
		public override void UpdateContextMenu(PopupMenuItem contextMenu) 
		{
			try
			{
				// Clear it - just to be sure
				contextMenu.Items.Clear();

				// Use ranges to put items in
				for (int i = 0; i < contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
			catch (Exception E)
			{
				frmException ex = new frmException(E, Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Before the popup opens, the component-properties entry is shown only when the user owns
		/// the folder.
		/// </summary>
		public override void PoppingContextMenu()
		{
			try
			{
				contextMenuComponentProperties.Visible   = (Rights.Owner == true);
			}
 			catch (Exception E)
			{
				frmException ex = new frmException(E, Folder.Component);
				ex.ShowDialog();
			}
		}

        /// <summary>
        /// Reloads the settings and the report list. Loading stays true while the checkbox is
        /// filled, so chkEnable_CheckedChanged does not write the loaded value back.
        /// </summary>
        public override void UpdateInformation()
        {
            try
            {
                // DoEvents after clearing lblItems lets the emptied label repaint before the
                // slower table read begins.
                Loading     = true;
                lblItems.Text = "";
                Application.DoEvents();


                // Get the reporting settings
                chkEnable.Checked = (DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "0").Equals("1"));
                // The server name is for display; the full connection string is kept in Tag, where
                // btnServer_Click reads it to seed its dialog.
                txtServer.Text    = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_REPORT_SERVER", "");
                txtServer.Tag     = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_REPORT_CONNECTION", "");
                Application.DoEvents();

                // remember selected row
                object oSel = null;
                // Remembers the REPORT_ID of the selected row so the same report can be selected
                // again after the grid is rebuilt.
                if (gridItems.SelectedRows.Count > 0) oSel = (gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Tag;

                // Fill in the taskpad list
                gridItems.DataRows.Clear();
 
                // If opening the table sets a Codebase error code, the error dialog is shown and
                // Loading is reset before returning early, leaving the grid empty.
                Data4 ds = new Data4( Folder.Component.Computer.Codebase, "PP4_REPORTS");
                if ( Folder.Component.Computer.Codebase.errorCode != 0 )
                {
                    frmDataError frmD = new frmDataError(Folder.Component.Computer.Codebase);
                    frmD.ShowDialog();
                    frmD.Dispose();
                    Loading = false;
                    return;
                }

                // BeginInit and EndInit bracket the row additions so the grid updates once at the
                // end rather than after every row.
                gridItems.BeginInit();
                // Build up list out of table info
                Field4 fldId = new Field4( ds, "REPORT_ID");
                Field4 fldName = new Field4( ds, "NAME");
                Field4 fldDesc = new Field4( ds, "DESC");
                Field4 fldCanAG = new Field4( ds, "CAN_AG");
                Field4 fldAutoGen = new Field4( ds, "AUTOGEN");
                Field4 fldAGIVal = new Field4( ds, "AG_IVAL");
                Field4 fldLicType = new Field4( ds, "LICTYPE");

                ds.top();
                while( ds.eof() == 0)
                {
                    // Enterprise licenses list every row, and Trial licenses list only rows whose
                    // LICTYPE is 1. Other license types list no rows, but every record still
                    // advances the progress.
                    if (((Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Trial) && (fldLicType.getInt() == 1))
                                 || (Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Enterprise))
                    {
                        Xceed.Grid.DataRow dataRow;
                        dataRow = gridItems.DataRows.AddNew();

                        dataRow.Cells["IMAGE"].Value = 0;
                        dataRow.Cells["NAME"].Value  = fldName.str();
                        dataRow.Cells["DESC"].Value = fldDesc.str();
                        dataRow.Cells["CAN_AG"].Value = fldCanAG.getInt();

                        // Builds the AUTOGEN text. When CAN_AG is 0 or less, it shows
                        // not-applicable. Otherwise, AUTOGEN 1 picks the interval: AG_IVAL 0 gives
                        // daily, 1 weekly and 2 monthly, while any other interval leaves the cell
                        // unset. An AUTOGEN value other than 1 shows no. For example, CAN_AG 2,
                        // AUTOGEN 1 and AG_IVAL 1 gives weekly.
                        if (fldCanAG.getInt() > 0)
                        {
                            if (fldAutoGen.getInt() == 1)
                            {
                                switch (fldAGIVal.getInt())
                                {
                                    case 0 : 
                                        dataRow.Cells["AUTOGEN"].Value = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_DAILY");
                                        break;
                                    case 1 : 
                                        dataRow.Cells["AUTOGEN"].Value = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_WEEKLY");
                                        break;
                                    case 2 : 
                                        dataRow.Cells["AUTOGEN"].Value = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_MONTHLY");
                                        break;
                                }
                            } else dataRow.Cells["AUTOGEN"].Value = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_NO");
                        } else 
                        {
                            dataRow.Cells["AUTOGEN"].Value = ResourceUtils.GetString("PP4_REPORTS_TASKPAD_LISTVIEW_AUTOGEN_NA");
                        }

                        // The boxed REPORT_ID in Tag identifies the row for run, auto-generate,
                        // edit, delete and reselection.
                        dataRow.Tag = fldId.getInt();

                        dataRow.EndEdit();
                    }
                    // Reports loading progress from the current record number against the total
                    // record count, including records the license filter skipped.
                    UpdateStatusbar(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), MiscUtils.GetPercentage(ds.recNo(), ds.recCount()));
                    ds.skip(1);
                }
                ds.close();
                gridItems.EndInit();
                // Re-select selected item
                gridItems.SelectedRows.Clear();
                // Tags are boxed ints, so Equals compares the values. When nothing was selected
                // before, oSel is null, no row matches, and the selection stays empty.
                foreach (Xceed.Grid.DataRow rw in gridItems.DataRows)
                {
                    if ((rw.Tag).Equals(oSel))
                    {
                        gridItems.CurrentRow = rw;
                        gridItems.SelectedRows.Add(rw);
                    }
                }

                // Make sure that the selected row is visible
                gridItems.Scroll(ScrollDirection.Right);

                // Update listview count label
                lblItems.Text = ResourceUtils.GetString("ALLFORMS_TASKLIST_LBLITEMCOUNT", gridItems.DataRows.Count.ToString());

                // Reset the statusbar
                UpdateStatusbar("", 0);

                Loading = false;
            }
            catch (Exception E)
            {
                frmException ex = new frmException(E, Folder.Component);
                ex.ShowDialog();

            }
        }
        #endregion

        #region Private procedures

        /// <summary>
        /// Raises the status bar handler with a text and a progress value; UpdateInformation passes
        /// "" and 0 to reset it.
        /// </summary>
        private void UpdateStatusbar(string text, int progress)
        {
            try
            {
                StatusBarEvent(this, new PP_StatusBarUpdateEventArgs(text, progress));
            }
            catch (Exception E)
            {
                frmException ex = new frmException(E, Folder.Component);
                ex.ShowDialog();
            }

        }

        /// <summary>
        /// Compares the NAME cells without regard to case, skipping ExcludeRow. For example,
        /// "Daily" matches an existing "DAILY" in another row. It returns false if an exception
        /// occurs.
        /// </summary>
        private bool NameExistsInGrid( string Name, Xceed.Grid.DataRow ExcludeRow)
        {
            try
            {
                foreach (Xceed.Grid.DataRow rw in gridItems.DataRows)
                {
                    if ((!rw.Equals(ExcludeRow)) && ((rw.Cells["NAME"].Value).ToString().ToUpper().Equals(Name.ToUpper())))
                    {
                        return true;
                    }
                }
            }
            catch (Exception E)
            {
                frmException ex = new frmException(E, Folder.Component);
                ex.ShowDialog();
            }

            return false;
        }

        /// <summary>
        /// When the sender is a cell, it first selects that cell's row and converts the point from
        /// the cell's coordinates; otherwise the point is taken as grid coordinates. Both paths end
        /// in this control's client coordinates, where the hidden menu bar is placed.
        /// </summary>
        private void ShowItemContextMenu(object sender, System.Drawing.Point pt)
        {
            try
            {
                if (sender is Xceed.Grid.DataCell)
                {
                    Xceed.Grid.DataCell dCell = (sender as Xceed.Grid.DataCell);
                    // Select row
                    gridItems.SelectedRows.Clear();
                    gridItems.SelectedRows.Add(dCell.ParentRow as Xceed.Grid.Row);
                    gridItems.CurrentRow = dCell.ParentRow as Xceed.Grid.Row;
                    // Set location
                    pt = dCell.PointToScreen(pt);
                    pt = this.PointToClient(pt);
                }
                else
                {
                    pt = gridItems.PointToScreen(pt);
                    pt = this.PointToClient(pt);
                }

                // Run and its separator need a selected row and Create rights, the same rule that
                // UpdateSecurity applies to btnRun.
                contextMenuItemRun.Visible = ((gridItems.SelectedRows.Count > 0) && (Rights.Create));
                contextMenuItemSeparator1.Visible = ((gridItems.SelectedRows.Count > 0) && (Rights.Create));

                bool bAG = false;
                // Auto-generate is offered only with Edit rights and when the selected row's
                // CAN_AG value is above zero. Its separator follows the same flag.
                if ((gridItems.SelectedRows.Count > 0) && (Rights.Edit))
                    bAG = (Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["CAN_AG"].Value) > 0);
                contextMenuItemAutoGen.Visible = bAG;
                contextMenuItemSeparator2.Visible = bAG;


                // The bar is parented here and shrunk to zero size at the origin, and its parent
                // item is hidden, so no visible strip appears. Moving the bar to the point
                // afterwards makes the drop-down open at the click position.
                contextMenuBarItems.Parent         = this;
                contextMenuBarItems.Dock           = DockStyle.None;
                contextMenuBarItems.Left           = 0;
                contextMenuBarItems.Top            = 0;
                contextMenuBarItems.Width          = 0;
                contextMenuBarItems.Height         = 0;
                contextMenuItemParent.FitHeightToLayout     = false;
                contextMenuItemParent.FitWidthToLayout     = false;
                contextMenuItemParent.Visible              = false;

                contextMenuBarItems.Left       = pt.X;
                contextMenuBarItems.Top        = pt.Y;
                contextMenuItemParent.OpenDropDown();

            }
            catch (Exception E)
            {
                frmException ex = new frmException(E);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Repeats the owner check because the toolbar's folder-properties tool is wired to this
        /// handler too, not just the menu entry.
        /// </summary>
        private void contextMenuComponentProperties_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                if (Rights.Owner)
                {
                    Folder.Component.ComponentProperties();
                }
            }
            catch (Exception E)
			{
				frmException ex = new frmException(E, Folder.Component);
				ex.ShowDialog();
			}
        }

        /// <summary>
        /// Delegates to the button handler, so the Loading guard and the connection check there
        /// also apply to the menu entry.
        /// </summary>
        private void contextMenuItemRun_Click(object sender, SmartItemClickEventArgs e)
        {
            this.btnRun_Click(sender, new EventArgs());
        }

        /// <summary>
        /// btnAutoGen_Click re-checks the selection, Edit rights and CAN_AG itself, so reaching it
        /// from the menu cannot bypass those checks.
        /// </summary>
        private void contextMenuItemAutoGen_Click(object sender, SmartItemClickEventArgs e)
        {
            this.btnAutoGen_Click(sender, new EventArgs());
        }

        private void contextMenuItemRefresh_Click(object sender, SmartItemClickEventArgs e)
        {
            try
            {
                UpdateInformation();
            }
            catch (Exception E)
			{
				frmException ex = new frmException(E, Folder.Component);
				ex.ShowDialog();
			}
        }

        /// <summary>
        /// Re-evaluates the button states on every selection change. Edit is enabled only when the
        /// button is shown and exactly one row is selected.
        /// </summary>
        private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
        {
            try
            {
                btnRun.Enabled           = ((gridItems.SelectedRows.Count > 0) && (Rights.Create));
                bool bAG = false;
                if ((gridItems.SelectedRows.Count > 0) && (Rights.Edit) && (Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["CAN_AG"].Value) > 0))
                    bAG = true;
                
                btnAutoGen.Enabled = bAG;
                btnEditReport.Enabled = ((btnEditReport.Visible == true) && (gridItems.SelectedRows.Count == 1));
            }
            catch (Exception E)
			{
				frmException ex = new frmException(E, Folder.Component);
				ex.ShowDialog();
			}
        }

        private void gridItems_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The Apps key opens the menu at the grid's Left and Top; that point is then
                // converted from the grid's or the cell's coordinates in ShowItemContextMenu.
                if (e.KeyCode == Keys.Apps) ShowItemContextMenu(sender, new Point(gridItems.Left, gridItems.Top));
            }
            catch (Exception E)
            {
                frmException ex = new frmException(E);
                ex.ShowDialog();
            }
        }

        private void gridItems_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button opens the menu; the point is relative to the sender, which
                // may be the grid or a data cell.
                if (e.Button == MouseButtons.Right) ShowItemContextMenu(sender, new Point(e.X, e.Y));
            }
            catch (Exception E)
            {
                frmException ex = new frmException(E);
                ex.ShowDialog();
            }
        }

        private void chkEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            // The server panel is usable only when the checkbox is enabled and checked and the
            // user has Edit rights. This line also runs during loading.
            panelServer.Enabled = (chkEnable.Enabled && (chkEnable.Checked == true) && (Rights.Edit == true));

            // During loading or without Edit rights, nothing is stored. Checked with a server
            // stores "1". Checked without a server opens the server dialog, which stores "1" only
            // on OK. Unchecked stores "0". A cancelled dialog leaves the box checked with no
            // server, which Leaving later turns into "0".
            if (chkEnable.Enabled && !Loading)
            {
                if ((chkEnable.Checked) && (txtServer.Text.Length > 0))
                {
                    DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "1");

                } else if ((chkEnable.Checked) && (txtServer.Text.Length == 0))
                {
                    btnServer_Click(sender, new EventArgs());
                } else
                {
                    DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "0");
                }
            }
        }

        /// <summary>
        /// The dialog is seeded with the current connection string. On OK, the server name, the
        /// connection string and the enabled flag are all written, so choosing a server also
        /// switches reporting on. The dialog is disposed whether or not it was accepted.
        /// </summary>
        private void btnServer_Click(object sender, System.EventArgs e)
        {
            frmSQLServer frmSQLServer = new frmSQLServer( Folder );

            frmSQLServer.ConnectionString = txtServer.Tag.ToString();
            
            if (frmSQLServer.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                txtServer.Text = frmSQLServer.SQLServer;
                txtServer.Tag  = frmSQLServer.ConnectionString;

                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_REPORT_SERVER", frmSQLServer.SQLServer);
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_REPORT_CONNECTION", frmSQLServer.ConnectionString);
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_REPORTING_ENABLE", "1");
            }
            frmSQLServer.Dispose();
        }

        private void btnRun_Click(object sender, System.EventArgs e)
        {
            ProgressFormEx frmPF = null;

            try
            {
                // Double-clicking cells is also wired here, so the Loading flag keeps a second run
                // from starting while one is in progress. Every exit path resets the flag.
                if (Loading) return;
                Loading = true;

                if (gridItems.SelectedRows.Count > 0)
                {
                    // The connection string is read fresh from the stored parameters rather than
                    // from txtServer.Tag.
                    string sCon = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_REPORT_CONNECTION", "");
                    if (sCon.Trim().Length == 0)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_TASKPAD_ERR_NOREPORTDATABASESPECIFIED"),
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Loading = false;
                        return;
                    }
                    // Only the exact lowercase text is replaced. For example, "...;connect
                    // timeout=30;" becomes "...;connect timeout=360;", and any other spelling is
                    // left unchanged.
                    sCon = sCon.Replace("connect timeout=30", "connect timeout=360");
                    frmReport frmR = new frmReport( Folder );
                    frmPF = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_REPORTS_TASKPAD_PROGRESS_CREATINGREPORT"), false);

                    string Error = "";
                    // Runs the report for the selected REPORT_ID while the progress form is shown.
                    // The form is closed before any failure message, which includes the error text
                    // returned by RunReport. On success, the report window is shown modally.
                    bool bResult = frmR.RunReport(sCon, Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Tag), out Error);
                    frmPF.CloseIt();
                    if (bResult == false)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_TASKPAD_ERR_CREATINGREPORT", Error), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Loading = false;
                        return;
                    }

                    frmR.ShowDialog(this.FindForm());
                }
                Loading = false;
            }
            catch (Exception E)
			{
				Loading = false;
				frmException ex = new frmException(E, Folder.Component);
				ex.ShowDialog();
			}
        }

        private void btnAutoGen_Click(object sender, System.EventArgs e)
        {
            // Opens the auto-generate form with the report id and its CAN_AG value, and reloads
            // the grid only when the form returns OK.
            if ((gridItems.SelectedRows.Count > 0) && (Rights.Edit) && (Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["CAN_AG"].Value) > 0))
            {
                frmAutoGen frmAG = new frmAutoGen(Folder, Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Tag), Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["CAN_AG"].Value));
                frmAG.FillInformation();
                if (frmAG.ShowDialog(this) == DialogResult.OK)
                {
                    UpdateInformation();
                }
                frmAG.Dispose();
            }
        }

        private void btnAddReport_Click(object sender, System.EventArgs e)
        {
            // The grid is reloaded after the dialog closes, whatever its result.
            frmAddReport frmAR = new frmAddReport(Folder);
            frmAR.ShowDialog(this);
            frmAR.Dispose();
            UpdateInformation();
            
        }

        private void btnDeleteReport_Click(object sender, System.EventArgs e)
        {
            // After a Yes confirmation, the table row matching the selected REPORT_ID is deleted
            // and the grid row is removed in place, without reloading.
            if ((gridItems.SelectedRows.Count > 0) && (MessageBox.Show(this, "Do you want to remove this report?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
            {
                DataUtils.DeleteFromTable(Folder.Component.Computer.Codebase, "PP4_REPORTS", "REPORT_ID=" + (gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Tag.ToString(), true);
                (gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Remove();
            }

        }

        private void btnEditReport_Click(object sender, System.EventArgs e)
        {
            // Requires exactly one selected row and opens the same form as Add, this time with the
            // selected report's id; the grid is reloaded afterwards.
            if (gridItems.SelectedRows.Count == 1)
            {
                frmAddReport frmAR = new frmAddReport(Folder, Convert.ToInt32((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Tag));
                frmAR.ShowDialog(this);
                frmAR.Dispose();
                UpdateInformation();
            }
        }

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		
		}

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
		
		}
        #endregion
        
        #region Component Designer generated code
        /// <summary>
        /// Several of the texts set here are placeholders that the constructor replaces with
        /// resource strings. Docked controls are laid out from the end of the Controls list, so the
        /// top, bottom and side panels take their space before gridItems fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelTop2 = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnAddReport = new System.Windows.Forms.Button();
            this.btnDeleteReport = new System.Windows.Forms.Button();
            this.btnEditReport = new System.Windows.Forms.Button();
            this.btnAutoGen = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRun = new System.Windows.Forms.Button();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelRight = new System.Windows.Forms.Panel();
            this.smartToolBar1 = new SmartToolBar(this.components);
            this.toolFolderProperties = new Tool();
            this.separatorTool1 = new SeparatorTool();
            this.toolRefresh = new Tool();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colName = new Xceed.Grid.Column();
            this.colDesc = new Xceed.Grid.Column();
            this.colImage = new Xceed.Grid.Column();
            this.colAutoGen = new Xceed.Grid.Column();
            this.colCanAG = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.contextMenuBar = new SmartMenuBar(this.components);
            this.contextMenuParent = new MainMenuItem("contextMenuParent");
            this.contextMenuComponentProperties = new MenuItem("contextMenuComponentProperties");
            this.contextMenuBarItems = new SmartMenuBar(this.components);
            this.contextMenuItemParent = new PopupMenuItem("contextMenuItemParent");
            this.contextMenuItemRun = new MenuItem("contextMenuItemRun");
            this.contextMenuItemSeparator1 = new SeparatorMenuItem();
            this.contextMenuItemAutoGen = new MenuItem("contextMenuItemAutoGen");
            this.contextMenuItemSeparator2 = new SeparatorMenuItem();
            this.contextMenuItemRefresh = new MenuItem("contextMenuItemRefresh");
            this.groupOptions = new System.Windows.Forms.GroupBox();
            this.panelServer = new System.Windows.Forms.Panel();
            this.panelFrom = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnServer = new System.Windows.Forms.Button();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblReportList = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblItems = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            this.panelTop2.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
            this.groupOptions.SuspendLayout();
            this.panelServer.SuspendLayout();
            this.panelFrom.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.lblCaption,
                                                                                   this.picCaption});
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 74);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(716, 36);
            this.panelTop.TabIndex = 26;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCaption.Location = new System.Drawing.Point(32, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(684, 36);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "PP30_FILTERS_TASKLIST_LBLCAPTION";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.UseMnemonic = false;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(32, 36);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // panelTopLine
            // 
            this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLine.Location = new System.Drawing.Point(12, 110);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(704, 4);
            this.panelTopLine.TabIndex = 37;
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 110);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(12, 390);
            this.panelLeft2.TabIndex = 36;
            // 
            // panelTop2
            // 
            this.panelTop2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.lblDesc});
            this.panelTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop2.Location = new System.Drawing.Point(12, 114);
            this.panelTop2.Name = "panelTop2";
            this.panelTop2.Size = new System.Drawing.Size(696, 50);
            this.panelTop2.TabIndex = 38;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(696, 50);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDesc.UseMnemonic = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(12, 476);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(704, 24);
            this.panelBottom.TabIndex = 39;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.btnAddReport,
                                                                                       this.btnDeleteReport,
                                                                                       this.btnEditReport,
                                                                                       this.btnAutoGen,
                                                                                       this.panel2,
                                                                                       this.btnRun});
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(12, 454);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(696, 22);
            this.panelButtons.TabIndex = 1;
            // 
            // btnAddReport
            // 
            this.btnAddReport.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAddReport.Location = new System.Drawing.Point(420, 0);
            this.btnAddReport.Name = "btnAddReport";
            this.btnAddReport.Size = new System.Drawing.Size(92, 22);
            this.btnAddReport.TabIndex = 1;
            this.btnAddReport.Text = "Add report";
            this.btnAddReport.Click += new System.EventHandler(this.btnAddReport_Click);
            // 
            // btnDeleteReport
            // 
            this.btnDeleteReport.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDeleteReport.Location = new System.Drawing.Point(512, 0);
            this.btnDeleteReport.Name = "btnDeleteReport";
            this.btnDeleteReport.Size = new System.Drawing.Size(92, 22);
            this.btnDeleteReport.TabIndex = 4;
            this.btnDeleteReport.Text = "Delete report";
            this.btnDeleteReport.Click += new System.EventHandler(this.btnDeleteReport_Click);
            // 
            // btnEditReport
            // 
            this.btnEditReport.BackColor = System.Drawing.SystemColors.Control;
            this.btnEditReport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditReport.Location = new System.Drawing.Point(604, 0);
            this.btnEditReport.Name = "btnEditReport";
            this.btnEditReport.Size = new System.Drawing.Size(92, 22);
            this.btnEditReport.TabIndex = 5;
            this.btnEditReport.Text = "Edit report";
            this.btnEditReport.Click += new System.EventHandler(this.btnEditReport_Click);
            // 
            // btnAutoGen
            // 
            this.btnAutoGen.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoGen.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAutoGen.Enabled = false;
            this.btnAutoGen.Location = new System.Drawing.Point(96, 0);
            this.btnAutoGen.Name = "btnAutoGen";
            this.btnAutoGen.Size = new System.Drawing.Size(128, 22);
            this.btnAutoGen.TabIndex = 3;
            this.btnAutoGen.Text = "BTN_AUTOGEN";
            this.btnAutoGen.Click += new System.EventHandler(this.btnAutoGen_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(92, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 22);
            this.panel2.TabIndex = 2;
            // 
            // btnRun
            // 
            this.btnRun.BackColor = System.Drawing.SystemColors.Control;
            this.btnRun.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRun.Location = new System.Drawing.Point(0, 0);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(92, 22);
            this.btnRun.TabIndex = 0;
            this.btnRun.Text = "BTN_RUN";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSep1.Location = new System.Drawing.Point(12, 450);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(696, 4);
            this.panelSep1.TabIndex = 46;
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(708, 114);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 362);
            this.panelRight.TabIndex = 48;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                this.toolFolderProperties,
                                                                                this.separatorTool1,
                                                                                this.toolRefresh});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(716, 26);
            this.smartToolBar1.TabIndex = 50;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.Visible = false;
            // 
            // toolFolderProperties
            // 
            this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
            this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // toolRefresh
            // 
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colDesc);
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colAutoGen);
            this.gridItems.Columns.Add(this.colCanAG);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridItems.Location = new System.Drawing.Point(12, 271);
            this.gridItems.Name = "gridItems";
            this.gridItems.ReadOnly = true;
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridItems.Size = new System.Drawing.Size(696, 179);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                              this.colName});
            this.gridItems.TabIndex = 0;
            this.gridItems.UIStyle = Xceed.Grid.UIStyle.UIStyle.OfficeXP;
            this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
            this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            // 
            // colName
            // 
            this.colName.CanBeGrouped = false;
            this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colName.Title = "PPIM_QUOTAS_TASKPAD_LISTVIEW_COLNAME";
            this.colName.VisibleIndex = 1;
            this.colName.Width = 200;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // colDesc
            // 
            this.colDesc.FormatSpecifier = "# KB";
            this.colDesc.SortDirection = Xceed.Grid.SortDirection.None;
            this.colDesc.Title = "PPIM_QUOTAS_TASKPAD_LISTVIEW_COLBANDWIDTHTOTAL";
            this.colDesc.VisibleIndex = 2;
            this.colDesc.Width = 300;
            this.colDesc.Initialize("DESC", typeof(string));
            // 
            // colImage
            // 
            this.colImage.CanBeSorted = false;
            this.colImage.MaxWidth = 18;
            this.colImage.MinWidth = 18;
            this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // colAutoGen
            // 
            this.colAutoGen.VisibleIndex = 3;
            this.colAutoGen.Initialize("AUTOGEN", typeof(string));
            // 
            // colCanAG
            // 
            this.colCanAG.Visible = false;
            this.colCanAG.VisibleIndex = 4;
            this.colCanAG.Initialize("CAN_AG", typeof(int));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
            this.dataRowTemplate1.ShowTreeLine = true;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnRun_Click);
            this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column1.Initialize("NAME");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnRun_Click);
            this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column11.Initialize("DESC");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnRun_Click);
            this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.celldataRowTemplate1column13.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.Initialize("AUTOGEN");
            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.Initialize("CAN_AG");
            // 
            // visualGridElementStyle1
            // 
            this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle2
            // 
            this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.Height;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("NAME");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("DESC");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("AUTOGEN");
            // 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize("CAN_AG");
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                 this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(716, 24);
            this.contextMenuBar.TabIndex = 51;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                    this.contextMenuComponentProperties});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextMenuComponentProperties
            // 
            this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
            this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
            this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // contextMenuBarItems
            // 
            this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                      this.contextMenuItemParent});
            this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBarItems.Name = "contextMenuBarItems";
            this.contextMenuBarItems.Size = new System.Drawing.Size(716, 24);
            this.contextMenuBarItems.TabIndex = 62;
            this.contextMenuBarItems.Text = "contextMenuBarItems";
            this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
            this.contextMenuBarItems.Visible = false;
            // 
            // contextMenuItemParent
            // 
            this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                        this.contextMenuItemRun,
                                                                                        this.contextMenuItemSeparator1,
                                                                                        this.contextMenuItemAutoGen,
                                                                                        this.contextMenuItemSeparator2,
                                                                                        this.contextMenuItemRefresh});
            this.contextMenuItemParent.Text = "contextMenuItemParent";
            // 
            // contextMenuItemRun
            // 
            this.contextMenuItemRun.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.contextMenuItemRun.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRun.Image")));
            this.contextMenuItemRun.Text = "contextMenuItemRun";
            this.contextMenuItemRun.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRun_Click);
            // 
            // contextMenuItemAutoGen
            // 
            this.contextMenuItemAutoGen.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemAutoGen.Image")));
            this.contextMenuItemAutoGen.Text = "contextMenuItemAutoGen";
            this.contextMenuItemAutoGen.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemAutoGen_Click);
            // 
            // contextMenuItemRefresh
            // 
            this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
            this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
            this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
            // 
            // groupOptions
            // 
            this.groupOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.panelServer,
                                                                                       this.chkEnable,
                                                                                       this.panel8,
                                                                                       this.panel9});
            this.groupOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOptions.Location = new System.Drawing.Point(12, 164);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.Size = new System.Drawing.Size(696, 87);
            this.groupOptions.TabIndex = 66;
            this.groupOptions.TabStop = false;
            this.groupOptions.Text = "report database";
            // 
            // panelServer
            // 
            this.panelServer.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.panelFrom,
                                                                                      this.lblServer,
                                                                                      this.panel4});
            this.panelServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelServer.Enabled = false;
            this.panelServer.Location = new System.Drawing.Point(7, 41);
            this.panelServer.Name = "panelServer";
            this.panelServer.Size = new System.Drawing.Size(686, 41);
            this.panelServer.TabIndex = 79;
            // 
            // panelFrom
            // 
            this.panelFrom.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.panel3,
                                                                                    this.btnServer,
                                                                                    this.txtServer});
            this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFrom.Location = new System.Drawing.Point(12, 16);
            this.panelFrom.Name = "panelFrom";
            this.panelFrom.Size = new System.Drawing.Size(674, 21);
            this.panelFrom.TabIndex = 77;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.panel3.Location = new System.Drawing.Point(260, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(4, 21);
            this.panel3.TabIndex = 3;
            // 
            // btnServer
            // 
            this.btnServer.BackColor = System.Drawing.SystemColors.Control;
            this.btnServer.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnServer.Location = new System.Drawing.Point(168, 0);
            this.btnServer.Name = "btnServer";
            this.btnServer.Size = new System.Drawing.Size(92, 21);
            this.btnServer.TabIndex = 2;
            this.btnServer.Text = "...";
            this.btnServer.Click += new System.EventHandler(this.btnServer_Click);
            // 
            // txtServer
            // 
            this.txtServer.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtServer.Location = new System.Drawing.Point(0, 0);
            this.txtServer.Name = "txtServer";
            this.txtServer.ReadOnly = true;
            this.txtServer.Size = new System.Drawing.Size(168, 21);
            this.txtServer.TabIndex = 0;
            this.txtServer.Text = "";
            // 
            // lblServer
            // 
            this.lblServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblServer.Location = new System.Drawing.Point(12, 0);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(674, 16);
            this.lblServer.TabIndex = 76;
            this.lblServer.Text = "specify sql server name or ip adress:";
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(12, 41);
            this.panel4.TabIndex = 75;
            // 
            // chkEnable
            // 
            this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEnable.Location = new System.Drawing.Point(7, 21);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(686, 20);
            this.chkEnable.TabIndex = 74;
            this.chkEnable.Text = "enable reporting";
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(3, 21);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(4, 63);
            this.panel8.TabIndex = 77;
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 17);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(690, 4);
            this.panel9.TabIndex = 78;
            // 
            // panel5
            // 
            this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.lblReportList,
                                                                                 this.panel6});
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(12, 251);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(696, 20);
            this.panel5.TabIndex = 67;
            // 
            // lblReportList
            // 
            this.lblReportList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReportList.Location = new System.Drawing.Point(0, 0);
            this.lblReportList.Name = "lblReportList";
            this.lblReportList.Size = new System.Drawing.Size(556, 20);
            this.lblReportList.TabIndex = 0;
            this.lblReportList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReportList.UseMnemonic = false;
            // 
            // panel6
            // 
            this.panel6.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.lblItems});
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(556, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(140, 20);
            this.panel6.TabIndex = 7;
            // 
            // lblItems
            // 
            this.lblItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItems.Location = new System.Drawing.Point(0, 0);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(140, 20);
            this.lblItems.TabIndex = 0;
            this.lblItems.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucDefTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.gridItems,
                                                                          this.panel5,
                                                                          this.groupOptions,
                                                                          this.panelSep1,
                                                                          this.panelButtons,
                                                                          this.panelTop2,
                                                                          this.panelRight,
                                                                          this.panelBottom,
                                                                          this.panelTopLine,
                                                                          this.panelLeft2,
                                                                          this.panelTop,
                                                                          this.smartToolBar1,
                                                                          this.contextMenuBar,
                                                                          this.contextMenuBarItems});
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucDefTaskpad";
            this.Size = new System.Drawing.Size(716, 500);
            this.panelTop.ResumeLayout(false);
            this.panelTop2.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
            this.groupOptions.ResumeLayout(false);
            this.panelServer.ResumeLayout(false);
            this.panelFrom.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Creates the name search on the first key press and feeds each typed character to it, so
        /// typing jumps to a matching report in the NAME column.
        /// </summary>
        private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // search for a matching report name
            if (gridSearch == null) gridSearch = new GridSearch(gridItems, "NAME");
            gridSearch.DoSearch(e.KeyChar);
        }
    }
}
