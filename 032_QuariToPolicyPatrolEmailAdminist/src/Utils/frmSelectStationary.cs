/*
 * A modal dialog that lists the .xsl stationery files of a folder's computer and lets the user
 * pick one. The caller passes a folder to FillList, which checks the folder's view right and gets
 * a local or remote Monitoring object. It then reads the stationery path from that computer's
 * registry and adds one grid row per file, with the full path in the row Tag and a display name in
 * the NAME cell. After the dialog closes, SelectedFilename and SelectedName read the first
 * selected row. Typed keys in the grid are fed to a GridSearch on the NAME column.
 */
using System;
using System.Drawing;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Dialog to select a stationery file.
	/// </summary>
	public class frmSelectStationary : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButton_sep1;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblTitle;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.Column colName;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelItems;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		/// <summary>
		/// Set by FillList. Folder is the folder last listed, and Rights holds that folder's
		/// rights.
		/// </summary>
		private PP_Folder Folder			= null;
		private PP_FolderRights Rights		= null;
		/// <summary>
		/// Created on the first key press in the grid and reused for every later key.
		/// </summary>
		private GridSearch gridSearch		= null;

		public frmSelectStationary()
		{
			// Required for Xceed Controls

            try
            {
                // The licence key is assigned first, before InitializeComponent creates the Xceed
                // grid and its rows.
                Xceed.Grid.Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";

                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                //paint control 
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                //language resources
                this.Text = ResourceUtils.GetString("FRM_SELECTSTATIONARY_CAPTION");
                // Resource strings replace the placeholder texts the designer code assigns.
                lblTitle.Text = ResourceUtils.GetString("FRM_SELECTSTATIONARY_CAPTION");
                lblDesc.Text = ResourceUtils.GetString("FRM_SELECTSTATIONARY_LBLDESC");
                // The IMAGE column shows its integer value as an index into imagelistItems.
                // FillList stores 0, so every row shows the first image.
                colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
                colName.Title = ResourceUtils.GetString("FRM_SELECTSTATIONARY_COLNAME");
                btnOK.Text = ResourceUtils.GetString("BTN_OK");
                btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
            }
            catch (Exception ex)
            {
                // A failure here is shown in an exception dialog and the constructor still
                // returns, so the caller gets a form that may be only partly set up.
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    // Only on a real dispose is the current size saved. LoadControlSize in the
                    // constructor reads it back the next time the dialog is built.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                // base.Dispose runs inside the try, so an exception from it is shown in a dialog
                // instead of being thrown to the caller.
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
		}

		/// <summary>
		/// Returns the currently selected file
		/// </summary>
		public string		SelectedFilename
        { 
			get
			{ 
				// The Tag holds the file path exactly as GetFileList returned it. Only the first
				// selected row counts, and the result is an empty string when nothing is selected.
				if (gridItems.SelectedRows.Count > 0) { return gridItems.SelectedRows[0].Tag.ToString(); }
				else										{ return ""; }
			} 
		}

		/// <summary>
		/// Returns the name of the currently selected item
		/// </summary>
		public string		SelectedName
        { 
			get
			{ 
				// Reads the display name stored in FillList through the NAME cell, not the path.
				if (gridItems.SelectedRows.Count > 0) { return ((CellRow)(gridItems.SelectedRows[0] as DataRow)).Cells["NAME"].Value.ToString(); }
				else										{ return ""; }
			} 
		}
	
		/// <summary>
		/// Fills the list with items
		/// </summary>
		/// <param name="Folder">The folder</param>
		public void FillList(PP_Folder Folder)
		{
            try { 
			    this.Folder = Folder;			

			    // Clearing first stops a repeat call from adding the same files twice.
			    gridItems.DataRows.Clear();				

			    Rights = Folder.GetFolderRights();

			    // Without the view right, the grid is emptied, greyed and disabled, and no
			    // connection to the computer is made.
			    if (!Rights.View)
			    {
				    gridItems.DataRows.Clear();
				    gridItems.BackColor = Color.FromKnownColor(KnownColor.Control);
				    gridItems.Enabled = false;
				    return;
			    }
			
			    // Undoes the grey, disabled state a previous call may have left when the view
			    // right was missing.
			    gridItems.ResetBackColor();
			    gridItems.Enabled = true;
			
			    // Set up Remoting Object on the corrispondly computer
			    Monitoring FileMonitor		    = null;
			    IChannel    Chan			    = null;
			    string					sErrMsg = "";

			    // A local computer uses an in-process Monitoring object, and Chan stays null. A
			    // remote one needs a proxy built from the computer's IP and RemotePort.
			    if (this.Folder.Component.Computer.IsLocal)
				    FileMonitor = new Monitoring();
			    else
			    {
				    // If the connection fails, an error box names the IP and reason, and the
				    // method returns with the grid empty but enabled.
				    if (!RemotingUtils.GetRemoteMonitorObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out  FileMonitor, out Chan, out sErrMsg))
				    {
					    MessageBox.Show(this, ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", 
							    this.Folder.Component.Computer.IP, sErrMsg), 
							    ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					    return;	// Can't initialize tree, server not available
				    }
			    }

			    // Get the Stationary path for this computer and get the file list from folder
                string sStationaryPath = "";
                // The local path comes from this machine's registry, and a remote path from the
                // target computer's registry.
                if (this.Folder.Component.Computer.IsLocal)
                    sStationaryPath = RegUtils.GetPPString("StationeryPath");
                else                
                    sStationaryPath = RegUtils.GetPPStringEx(this.Folder.Component.Computer, "StationeryPath");
                
                sStationaryPath = MiscUtils.StripBackslash(sStationaryPath);

                string[] sItems = null;
                // If GetFileList fails, no rows are added and no message is shown, so the list
                // simply stays empty.
                if (FileMonitor.GetFileList(sStationaryPath, "*.xsl", out sItems, out sErrMsg))
                {
                    foreach (string item in sItems)
                    {
                        // Each row is committed with EndEdit after its cells and Tag are set. For
                        // an item such as a path ending in Blue.xsl, the Tag keeps that full
                        // string and NAME gets the ExtractFilename result.
                        DataRow dataRow = gridItems.DataRows.AddNew();
                        ((CellRow)dataRow).Cells["IMAGE"].Value = 0;
                        ((CellRow)dataRow).Cells["NAME"].Value = MiscUtils.ExtractFilename(item, true);
                        dataRow.Tag = item;
                        ((CellRow)dataRow).EndEdit();
                    }
                }

                // Only a remote connection opens a channel, so only then is it closed. Any error
                // text from closing is ignored.
                if (Chan != null)
                    RemotingUtils.CloseMonitoringObject(Chan, out sErrMsg);

			    gridItems.EndInit();
			    // The grid grows by one pixel on each pass that reaches this point, which changes
			    // its size and makes it lay out again.
			    gridItems.Width += 1;
            }
            catch (Exception ex)
            {
                // Exceptions from the registry, remoting or grid calls are shown in a dialog and
                // not passed to the caller.
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
		}

        /// <summary>
        /// Sets button enable 
        /// </summary>
        private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
        {
            try
            {
                // btnOK starts disabled in the designer code and follows the selection from here
                // on.
                btnOK.Enabled = (gridItems.SelectedRows.Count > 0);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
        }

		/// <summary>
		/// Sets the result to Ok & close
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// This handler is also reached by double-clicking either data cell and by Enter
			// through AcceptButton, so the selection is checked again before closing with OK.
			if (gridItems.SelectedRows.Count > 0)
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Shows the help
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog.
			HelpUtils.ShowHelp(this, "SelectStationery.htm");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectStationary));
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelItems = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colImage = new Xceed.Grid.Column();
            this.colName = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButton_sep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
            this.panelClient.SuspendLayout();
            this.panelItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelBottom_Sep1.SuspendLayout();
            this.panelCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.panelItems);
            this.panelClient.Controls.Add(this.splitter1);
            this.panelClient.Controls.Add(this.lblDesc);
            this.panelClient.Controls.Add(this.panelSep1);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 36);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(484, 246);
            this.panelClient.TabIndex = 3;
            // 
            // panelItems
            // 
            this.panelItems.Controls.Add(this.gridItems);
            this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelItems.Location = new System.Drawing.Point(14, 42);
            this.panelItems.Name = "panelItems";
            this.panelItems.Size = new System.Drawing.Size(460, 170);
            this.panelItems.TabIndex = 1;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridItems.Location = new System.Drawing.Point(0, 0);
            this.gridItems.Name = "gridItems";
            this.gridItems.ReadOnly = true;
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.Size = new System.Drawing.Size(460, 170);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
            this.gridItems.SynchronizeDetailGrids = false;
            this.gridItems.TabIndex = 9;
            this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            // 
            // colImage
            // 
            this.colImage.CanBeSorted = false;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // colName
            // 
            this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 200;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnOK_Click);
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnOK_Click);
            this.celldataRowTemplate1column11.Initialize("NAME");
            // 
            // visualGridElementStyle1
            // 
            this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle2
            // 
            this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("NAME");
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(10, 42);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 170);
            this.splitter1.TabIndex = 13;
            this.splitter1.TabStop = false;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(10, 10);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(464, 32);
            this.lblDesc.TabIndex = 10;
            this.lblDesc.Text = "PP30_UTILS_FRMSELECTFILE_LBLDESC";
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSep1.Location = new System.Drawing.Point(10, 212);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(464, 6);
            this.panelSep1.TabIndex = 8;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButton_sep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.panelBottom_Sep1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 218);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(464, 28);
            this.panelButtons.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(276, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButton_sep1
            // 
            this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButton_sep1.Location = new System.Drawing.Point(368, 6);
            this.panelButton_sep1.Name = "panelButton_sep1";
            this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButton_sep1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(372, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 22);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "BTN_CANCEL";
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHelp.Location = new System.Drawing.Point(0, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(92, 22);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "BTN_HELP";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panelBottom_Sep1
            // 
            this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
            this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
            this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep1.Name = "panelBottom_Sep1";
            this.panelBottom_Sep1.Size = new System.Drawing.Size(464, 6);
            this.panelBottom_Sep1.TabIndex = 4;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(464, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(464, 1);
            this.panelBottom_Sep2.TabIndex = 0;
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.White;
            this.panelCaption.Controls.Add(this.lblTitle);
            this.panelCaption.Controls.Add(this.picCaption);
            this.panelCaption.Controls.Add(this.panelCaption_Sep1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep2);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(484, 36);
            this.panelCaption.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(452, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(32, 34);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // panelCaption_Sep1
            // 
            this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
            this.panelCaption_Sep1.Name = "panelCaption_Sep1";
            this.panelCaption_Sep1.Size = new System.Drawing.Size(484, 1);
            this.panelCaption_Sep1.TabIndex = 2;
            // 
            // panelCaption_Sep2
            // 
            this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_Sep2.Name = "panelCaption_Sep2";
            this.panelCaption_Sep2.Size = new System.Drawing.Size(484, 1);
            this.panelCaption_Sep2.TabIndex = 3;
            // 
            // frmSelectStationary
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 297);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelCaption);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "frmSelectStationary";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
            this.panelClient.ResumeLayout(false);
            this.panelItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Every character typed while the grid has focus is handed to the same GridSearch over the
        /// NAME column.
        /// </summary>
        private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (gridSearch == null)
                gridSearch = new GridSearch(gridItems, "NAME");

            gridSearch.DoSearch(e.KeyChar);
        }
	}
}
