using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.MenuBar;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
		#region " Windows Form Designer generated code "
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.panelWelcome = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelTopLeft = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupArchive = new System.Windows.Forms.GroupBox();
			this.panelArchivingNew1 = new System.Windows.Forms.Panel();
			this.panelArchivingLeft2 = new System.Windows.Forms.Panel();
			this.panelMaint = new System.Windows.Forms.Panel();
			this.lblFromArchive = new System.Windows.Forms.Label();
			this.panelSep2 = new System.Windows.Forms.Panel();
			this.comboMaintenance = new System.Windows.Forms.ComboBox();
			this.txtMaintence = new System.Windows.Forms.NumericUpDown();
			this.chkMaintenance = new System.Windows.Forms.CheckBox();
			this.panel37 = new System.Windows.Forms.Panel();
			this.panelConditions = new System.Windows.Forms.Panel();
			this.btnCondEdit = new System.Windows.Forms.Button();
			this.chkConditions = new System.Windows.Forms.CheckBox();
			this.panelConditionsTop = new System.Windows.Forms.Panel();
			this.panelFrom = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnServer = new System.Windows.Forms.Button();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.lblServer = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panelRestore = new System.Windows.Forms.Panel();
			this.groupSearch = new System.Windows.Forms.GroupBox();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colDateSent = new Xceed.Grid.Column();
			this.colFrom = new Xceed.Grid.Column();
			this.colTo = new Xceed.Grid.Column();
			this.colSubject = new Xceed.Grid.Column();
			this.colSize = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.colCC = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
			this.panel21 = new System.Windows.Forms.Panel();
			this.panel24 = new System.Windows.Forms.Panel();
			this.txtContent = new System.Windows.Forms.TextBox();
			this.lblContent = new System.Windows.Forms.Label();
			this.panel26 = new System.Windows.Forms.Panel();
			this.btnFind = new System.Windows.Forms.Button();
			this.panel28 = new System.Windows.Forms.Panel();
			this.panel36 = new System.Windows.Forms.Panel();
			this.panelRestoreSearchTop = new System.Windows.Forms.Panel();
			this.panelRestoreLeft = new System.Windows.Forms.Panel();
			this.panel32 = new System.Windows.Forms.Panel();
			this.panel33 = new System.Windows.Forms.Panel();
			this.txtCC = new System.Windows.Forms.TextBox();
			this.lblCC = new System.Windows.Forms.Label();
			this.panel31 = new System.Windows.Forms.Panel();
			this.panel13 = new System.Windows.Forms.Panel();
			this.panel14 = new System.Windows.Forms.Panel();
			this.txtTo = new System.Windows.Forms.TextBox();
			this.lblTo = new System.Windows.Forms.Label();
			this.panel12 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.txtFrom = new System.Windows.Forms.TextBox();
			this.lblFrom = new System.Windows.Forms.Label();
			this.panelRestoreRight = new System.Windows.Forms.Panel();
			this.panel17 = new System.Windows.Forms.Panel();
			this.panel18 = new System.Windows.Forms.Panel();
			this.dateTo = new System.Windows.Forms.DateTimePicker();
			this.lblDateTo = new System.Windows.Forms.Label();
			this.dateFrom = new System.Windows.Forms.DateTimePicker();
			this.lblDateFrom = new System.Windows.Forms.Label();
			this.panel34 = new System.Windows.Forms.Panel();
			this.panel19 = new System.Windows.Forms.Panel();
			this.panel20 = new System.Windows.Forms.Panel();
			this.txtAttach = new System.Windows.Forms.TextBox();
			this.lblAttach = new System.Windows.Forms.Label();
			this.panel15 = new System.Windows.Forms.Panel();
			this.panel22 = new System.Windows.Forms.Panel();
			this.panel23 = new System.Windows.Forms.Panel();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.lblSubject = new System.Windows.Forms.Label();
			this.panel16 = new System.Windows.Forms.Panel();
			this.panel35 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel29 = new System.Windows.Forms.Panel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.panel7 = new System.Windows.Forms.Panel();
			this.btnRestore = new System.Windows.Forms.Button();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnView = new System.Windows.Forms.Button();
			this.panel30 = new System.Windows.Forms.Panel();
			this.panel27 = new System.Windows.Forms.Panel();
			this.panel25 = new System.Windows.Forms.Panel();
			this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemView = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemView");
			this.contextMenuItemSeparator1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRestore = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRestore");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemSeparator2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemExport = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemExport");
			this.panelTop.SuspendLayout();
			this.panelWelcome.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.groupArchive.SuspendLayout();
			this.panelArchivingNew1.SuspendLayout();
			this.panelArchivingLeft2.SuspendLayout();
			this.panelMaint.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMaintence)).BeginInit();
			this.panelConditions.SuspendLayout();
			this.panelFrom.SuspendLayout();
			this.panelRestore.SuspendLayout();
			this.groupSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel21.SuspendLayout();
			this.panel24.SuspendLayout();
			this.panel26.SuspendLayout();
			this.panelRestoreSearchTop.SuspendLayout();
			this.panelRestoreLeft.SuspendLayout();
			this.panel32.SuspendLayout();
			this.panel33.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panelRestoreRight.SuspendLayout();
			this.panel17.SuspendLayout();
			this.panel18.SuspendLayout();
			this.panel19.SuspendLayout();
			this.panel20.SuspendLayout();
			this.panel22.SuspendLayout();
			this.panel23.SuspendLayout();
			this.panel29.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 75);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(720, 36);
			this.panelTop.TabIndex = 12;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblCaption.Location = new System.Drawing.Point(32, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(688, 36);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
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
			this.panelTopLine.Location = new System.Drawing.Point(0, 111);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(720, 4);
			this.panelTopLine.TabIndex = 26;
			// 
			// panelWelcome
			// 
			this.panelWelcome.Controls.Add(this.lblDesc);
			this.panelWelcome.Controls.Add(this.panelTopLeft);
			this.panelWelcome.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWelcome.Location = new System.Drawing.Point(0, 115);
			this.panelWelcome.Name = "panelWelcome";
			this.panelWelcome.Size = new System.Drawing.Size(720, 50);
			this.panelWelcome.TabIndex = 27;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(12, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(708, 50);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.Text = "PP30_FILTERS_TASKPAD_LBLDESC";
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDesc.UseMnemonic = false;
			// 
			// panelTopLeft
			// 
			this.panelTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTopLeft.Location = new System.Drawing.Point(0, 0);
			this.panelTopLeft.Name = "panelTopLeft";
			this.panelTopLeft.Size = new System.Drawing.Size(12, 50);
			this.panelTopLeft.TabIndex = 2;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.toolFolderProperties});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(720, 27);
			this.smartToolBar1.TabIndex = 28;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.smartToolBar1.Visible = false;
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(720, 24);
			this.contextMenuBar.TabIndex = 30;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Hosting;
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
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 536);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(720, 24);
			this.panelBottom.TabIndex = 40;
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(0, 165);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(12, 371);
			this.panelLeft2.TabIndex = 63;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(712, 165);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(8, 371);
			this.panel3.TabIndex = 64;
			// 
			// groupArchive
			// 
			this.groupArchive.Controls.Add(this.panelArchivingNew1);
			this.groupArchive.Controls.Add(this.chkEnable);
			this.groupArchive.Controls.Add(this.panel8);
			this.groupArchive.Controls.Add(this.panel9);
			this.groupArchive.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupArchive.Location = new System.Drawing.Point(12, 165);
			this.groupArchive.Name = "groupArchive";
			this.groupArchive.Size = new System.Drawing.Size(700, 135);
			this.groupArchive.TabIndex = 65;
			this.groupArchive.TabStop = false;
			this.groupArchive.Text = "email backup/restore";
			// 
			// panelArchivingNew1
			// 
			this.panelArchivingNew1.Controls.Add(this.panelArchivingLeft2);
			this.panelArchivingNew1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelArchivingNew1.Enabled = false;
			this.panelArchivingNew1.Location = new System.Drawing.Point(7, 41);
			this.panelArchivingNew1.Name = "panelArchivingNew1";
			this.panelArchivingNew1.Size = new System.Drawing.Size(690, 91);
			this.panelArchivingNew1.TabIndex = 79;
			// 
			// panelArchivingLeft2
			// 
			this.panelArchivingLeft2.Controls.Add(this.panelMaint);
			this.panelArchivingLeft2.Controls.Add(this.panel37);
			this.panelArchivingLeft2.Controls.Add(this.panelConditions);
			this.panelArchivingLeft2.Controls.Add(this.panelConditionsTop);
			this.panelArchivingLeft2.Controls.Add(this.panelFrom);
			this.panelArchivingLeft2.Controls.Add(this.lblServer);
			this.panelArchivingLeft2.Controls.Add(this.panel2);
			this.panelArchivingLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelArchivingLeft2.Location = new System.Drawing.Point(0, 0);
			this.panelArchivingLeft2.Name = "panelArchivingLeft2";
			this.panelArchivingLeft2.Size = new System.Drawing.Size(468, 91);
			this.panelArchivingLeft2.TabIndex = 83;
			// 
			// panelMaint
			// 
			this.panelMaint.Controls.Add(this.lblFromArchive);
			this.panelMaint.Controls.Add(this.panelSep2);
			this.panelMaint.Controls.Add(this.comboMaintenance);
			this.panelMaint.Controls.Add(this.txtMaintence);
			this.panelMaint.Controls.Add(this.chkMaintenance);
			this.panelMaint.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMaint.Location = new System.Drawing.Point(12, 67);
			this.panelMaint.Name = "panelMaint";
			this.panelMaint.Size = new System.Drawing.Size(456, 21);
			this.panelMaint.TabIndex = 82;
			// 
			// lblFromArchive
			// 
			this.lblFromArchive.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblFromArchive.Location = new System.Drawing.Point(352, 0);
			this.lblFromArchive.Name = "lblFromArchive";
			this.lblFromArchive.Size = new System.Drawing.Size(104, 21);
			this.lblFromArchive.TabIndex = 85;
			this.lblFromArchive.Text = "from archive";
			this.lblFromArchive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelSep2
			// 
			this.panelSep2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelSep2.Location = new System.Drawing.Point(348, 0);
			this.panelSep2.Name = "panelSep2";
			this.panelSep2.Size = new System.Drawing.Size(4, 21);
			this.panelSep2.TabIndex = 84;
			// 
			// comboMaintenance
			// 
			this.comboMaintenance.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboMaintenance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMaintenance.Enabled = false;
			this.comboMaintenance.Items.AddRange(new object[] {
																  "days",
																  "months",
																  "years"});
			this.comboMaintenance.Location = new System.Drawing.Point(272, 0);
			this.comboMaintenance.Name = "comboMaintenance";
			this.comboMaintenance.Size = new System.Drawing.Size(76, 21);
			this.comboMaintenance.TabIndex = 86;
			this.comboMaintenance.SelectedIndexChanged += new System.EventHandler(this.comboMaintenance_SelectedIndexChanged);
			// 
			// txtMaintence
			// 
			this.txtMaintence.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtMaintence.Enabled = false;
			this.txtMaintence.Location = new System.Drawing.Point(228, 0);
			this.txtMaintence.Maximum = new System.Decimal(new int[] {
																		 1000,
																		 0,
																		 0,
																		 0});
			this.txtMaintence.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.txtMaintence.Name = "txtMaintence";
			this.txtMaintence.Size = new System.Drawing.Size(44, 21);
			this.txtMaintence.TabIndex = 83;
			this.txtMaintence.Value = new System.Decimal(new int[] {
																	   90,
																	   0,
																	   0,
																	   0});
			this.txtMaintence.ValueChanged += new System.EventHandler(this.txtMaintence_ValueChanged);
			// 
			// chkMaintenance
			// 
			this.chkMaintenance.BackColor = System.Drawing.SystemColors.Window;
			this.chkMaintenance.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkMaintenance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkMaintenance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkMaintenance.Location = new System.Drawing.Point(0, 0);
			this.chkMaintenance.Name = "chkMaintenance";
			this.chkMaintenance.Size = new System.Drawing.Size(228, 21);
			this.chkMaintenance.TabIndex = 82;
			this.chkMaintenance.Text = "autmatically delete messages older than";
			this.chkMaintenance.CheckedChanged += new System.EventHandler(this.chkMaintenance_CheckedChanged);
			// 
			// panel37
			// 
			this.panel37.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel37.Location = new System.Drawing.Point(12, 63);
			this.panel37.Name = "panel37";
			this.panel37.Size = new System.Drawing.Size(456, 4);
			this.panel37.TabIndex = 84;
			// 
			// panelConditions
			// 
			this.panelConditions.Controls.Add(this.btnCondEdit);
			this.panelConditions.Controls.Add(this.chkConditions);
			this.panelConditions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelConditions.Location = new System.Drawing.Point(12, 41);
			this.panelConditions.Name = "panelConditions";
			this.panelConditions.Size = new System.Drawing.Size(456, 22);
			this.panelConditions.TabIndex = 85;
			this.panelConditions.Visible = false;
			// 
			// btnCondEdit
			// 
			this.btnCondEdit.BackColor = System.Drawing.SystemColors.Control;
			this.btnCondEdit.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnCondEdit.Enabled = false;
			this.btnCondEdit.Location = new System.Drawing.Point(180, 0);
			this.btnCondEdit.Name = "btnCondEdit";
			this.btnCondEdit.Size = new System.Drawing.Size(92, 22);
			this.btnCondEdit.TabIndex = 84;
			this.btnCondEdit.Text = "Edit...";
			this.btnCondEdit.Click += new System.EventHandler(this.btnCondEdit_Click);
			// 
			// chkConditions
			// 
			this.chkConditions.BackColor = System.Drawing.SystemColors.Window;
			this.chkConditions.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkConditions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkConditions.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkConditions.Location = new System.Drawing.Point(0, 0);
			this.chkConditions.Name = "chkConditions";
			this.chkConditions.Size = new System.Drawing.Size(180, 22);
			this.chkConditions.TabIndex = 83;
			this.chkConditions.Text = "use conditions";
			this.chkConditions.CheckedChanged += new System.EventHandler(this.chkConditions_CheckedChanged);
			// 
			// panelConditionsTop
			// 
			this.panelConditionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelConditionsTop.Location = new System.Drawing.Point(12, 37);
			this.panelConditionsTop.Name = "panelConditionsTop";
			this.panelConditionsTop.Size = new System.Drawing.Size(456, 4);
			this.panelConditionsTop.TabIndex = 83;
			this.panelConditionsTop.Visible = false;
			// 
			// panelFrom
			// 
			this.panelFrom.Controls.Add(this.panel1);
			this.panelFrom.Controls.Add(this.btnServer);
			this.panelFrom.Controls.Add(this.txtServer);
			this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFrom.Location = new System.Drawing.Point(12, 16);
			this.panelFrom.Name = "panelFrom";
			this.panelFrom.Size = new System.Drawing.Size(456, 21);
			this.panelFrom.TabIndex = 77;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panel1.Location = new System.Drawing.Point(272, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 21);
			this.panel1.TabIndex = 3;
			// 
			// btnServer
			// 
			this.btnServer.BackColor = System.Drawing.SystemColors.Control;
			this.btnServer.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnServer.Location = new System.Drawing.Point(180, 0);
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
			this.txtServer.Size = new System.Drawing.Size(180, 21);
			this.txtServer.TabIndex = 0;
			this.txtServer.Text = "";
			// 
			// lblServer
			// 
			this.lblServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblServer.Location = new System.Drawing.Point(12, 0);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(456, 16);
			this.lblServer.TabIndex = 77;
			this.lblServer.Text = "specify sql server name or ip adress:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 91);
			this.panel2.TabIndex = 76;
			// 
			// chkEnable
			// 
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnable.Location = new System.Drawing.Point(7, 21);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(690, 20);
			this.chkEnable.TabIndex = 74;
			this.chkEnable.Text = "enable email backup";
			this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.Location = new System.Drawing.Point(3, 21);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(4, 111);
			this.panel8.TabIndex = 77;
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(3, 17);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(694, 4);
			this.panel9.TabIndex = 78;
			// 
			// panelRestore
			// 
			this.panelRestore.Controls.Add(this.groupSearch);
			this.panelRestore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRestore.Location = new System.Drawing.Point(12, 300);
			this.panelRestore.Name = "panelRestore";
			this.panelRestore.Size = new System.Drawing.Size(700, 236);
			this.panelRestore.TabIndex = 66;
			this.panelRestore.Visible = false;
			// 
			// groupSearch
			// 
			this.groupSearch.Controls.Add(this.gridItems);
			this.groupSearch.Controls.Add(this.panel21);
			this.groupSearch.Controls.Add(this.panelRestoreSearchTop);
			this.groupSearch.Controls.Add(this.panel10);
			this.groupSearch.Controls.Add(this.panel11);
			this.groupSearch.Controls.Add(this.panel29);
			this.groupSearch.Controls.Add(this.panel25);
			this.groupSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupSearch.Location = new System.Drawing.Point(0, 0);
			this.groupSearch.Name = "groupSearch";
			this.groupSearch.Size = new System.Drawing.Size(700, 236);
			this.groupSearch.TabIndex = 0;
			this.groupSearch.TabStop = false;
			this.groupSearch.Text = "search and restore";
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colDateSent);
			this.gridItems.Columns.Add(this.colFrom);
			this.gridItems.Columns.Add(this.colTo);
			this.gridItems.Columns.Add(this.colSubject);
			this.gridItems.Columns.Add(this.colSize);
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colCC);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(7, 116);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.gridItems.Size = new System.Drawing.Size(690, 87);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colDateSent});
			this.gridItems.TabIndex = 80;
			this.gridItems.UIStyle = Xceed.Grid.UIStyle.UIStyle.Office2003;
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			// 
			// colDateSent
			// 
			this.colDateSent.FormatSpecifier = "g";
			this.colDateSent.SortDirection = Xceed.Grid.SortDirection.Descending;
			this.colDateSent.VisibleIndex = 1;
			this.colDateSent.Width = 120;
			this.colDateSent.Initialize("DATE_SENT", typeof(System.DateTime));
			// 
			// colFrom
			// 
			this.colFrom.SortDirection = Xceed.Grid.SortDirection.None;
			this.colFrom.VisibleIndex = 2;
			this.colFrom.Initialize("FROM", typeof(string));
			// 
			// colTo
			// 
			this.colTo.SortDirection = Xceed.Grid.SortDirection.None;
			this.colTo.VisibleIndex = 3;
			this.colTo.Initialize("TO", typeof(string));
			// 
			// colSubject
			// 
			this.colSubject.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSubject.VisibleIndex = 5;
			this.colSubject.Initialize("SUBJECT", typeof(string));
			// 
			// colSize
			// 
			this.colSize.FormatSpecifier = "0 KB";
			this.colSize.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSize.VisibleIndex = 6;
			this.colSize.Width = 60;
			this.colSize.Initialize("SIZE", typeof(int));
			// 
			// colImage
			// 
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colCC
			// 
			this.colCC.VisibleIndex = 4;
			this.colCC.Initialize("CC", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column17);
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DATE_SENT");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("FROM");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column13.Initialize("TO");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column14.Initialize("SUBJECT");
			// 
			// celldataRowTemplate1column15
			// 
			this.celldataRowTemplate1column15.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column15.Initialize("SIZE");
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column17
			// 
			this.celldataRowTemplate1column17.DoubleClick += new System.EventHandler(this.btnView_Click);
			this.celldataRowTemplate1column17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column17.Initialize("CC");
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
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("DATE_SENT");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("FROM");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("TO");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("SUBJECT");
			// 
			// cellcolumnManagerRow1column15
			// 
			this.cellcolumnManagerRow1column15.Initialize("SIZE");
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column17
			// 
			this.cellcolumnManagerRow1column17.Initialize("CC");
			// 
			// panel21
			// 
			this.panel21.Controls.Add(this.panel24);
			this.panel21.Controls.Add(this.panel26);
			this.panel21.Controls.Add(this.panel36);
			this.panel21.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel21.Location = new System.Drawing.Point(7, 92);
			this.panel21.Name = "panel21";
			this.panel21.Size = new System.Drawing.Size(690, 24);
			this.panel21.TabIndex = 79;
			// 
			// panel24
			// 
			this.panel24.Controls.Add(this.txtContent);
			this.panel24.Controls.Add(this.lblContent);
			this.panel24.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel24.Location = new System.Drawing.Point(0, 0);
			this.panel24.Name = "panel24";
			this.panel24.Size = new System.Drawing.Size(610, 20);
			this.panel24.TabIndex = 5;
			// 
			// txtContent
			// 
			this.txtContent.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtContent.Location = new System.Drawing.Point(56, 0);
			this.txtContent.Name = "txtContent";
			this.txtContent.Size = new System.Drawing.Size(554, 21);
			this.txtContent.TabIndex = 1;
			this.txtContent.Text = "";
			// 
			// lblContent
			// 
			this.lblContent.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblContent.Location = new System.Drawing.Point(0, 0);
			this.lblContent.Name = "lblContent";
			this.lblContent.Size = new System.Drawing.Size(56, 20);
			this.lblContent.TabIndex = 0;
			this.lblContent.Text = "content:";
			this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel26
			// 
			this.panel26.Controls.Add(this.btnFind);
			this.panel26.Controls.Add(this.panel28);
			this.panel26.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel26.Location = new System.Drawing.Point(610, 0);
			this.panel26.Name = "panel26";
			this.panel26.Size = new System.Drawing.Size(76, 24);
			this.panel26.TabIndex = 81;
			// 
			// btnFind
			// 
			this.btnFind.BackColor = System.Drawing.SystemColors.Control;
			this.btnFind.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnFind.Location = new System.Drawing.Point(4, 0);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(72, 21);
			this.btnFind.TabIndex = 6;
			this.btnFind.Text = "search";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// panel28
			// 
			this.panel28.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel28.Location = new System.Drawing.Point(0, 0);
			this.panel28.Name = "panel28";
			this.panel28.Size = new System.Drawing.Size(4, 24);
			this.panel28.TabIndex = 8;
			// 
			// panel36
			// 
			this.panel36.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel36.Location = new System.Drawing.Point(686, 0);
			this.panel36.Name = "panel36";
			this.panel36.Size = new System.Drawing.Size(4, 24);
			this.panel36.TabIndex = 86;
			// 
			// panelRestoreSearchTop
			// 
			this.panelRestoreSearchTop.Controls.Add(this.panelRestoreLeft);
			this.panelRestoreSearchTop.Controls.Add(this.panelRestoreRight);
			this.panelRestoreSearchTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRestoreSearchTop.Location = new System.Drawing.Point(7, 21);
			this.panelRestoreSearchTop.Name = "panelRestoreSearchTop";
			this.panelRestoreSearchTop.Size = new System.Drawing.Size(690, 71);
			this.panelRestoreSearchTop.TabIndex = 1;
			this.panelRestoreSearchTop.SizeChanged += new System.EventHandler(this.panel6_SizeChanged);
			// 
			// panelRestoreLeft
			// 
			this.panelRestoreLeft.Controls.Add(this.panel32);
			this.panelRestoreLeft.Controls.Add(this.panel31);
			this.panelRestoreLeft.Controls.Add(this.panel13);
			this.panelRestoreLeft.Controls.Add(this.panel12);
			this.panelRestoreLeft.Controls.Add(this.panel4);
			this.panelRestoreLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRestoreLeft.Location = new System.Drawing.Point(0, 0);
			this.panelRestoreLeft.Name = "panelRestoreLeft";
			this.panelRestoreLeft.Size = new System.Drawing.Size(394, 71);
			this.panelRestoreLeft.TabIndex = 0;
			// 
			// panel32
			// 
			this.panel32.Controls.Add(this.panel33);
			this.panel32.Controls.Add(this.lblCC);
			this.panel32.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel32.Location = new System.Drawing.Point(0, 48);
			this.panel32.Name = "panel32";
			this.panel32.Size = new System.Drawing.Size(394, 20);
			this.panel32.TabIndex = 6;
			// 
			// panel33
			// 
			this.panel33.Controls.Add(this.txtCC);
			this.panel33.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel33.Location = new System.Drawing.Point(56, 0);
			this.panel33.Name = "panel33";
			this.panel33.Size = new System.Drawing.Size(338, 20);
			this.panel33.TabIndex = 2;
			// 
			// txtCC
			// 
			this.txtCC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCC.Location = new System.Drawing.Point(0, 0);
			this.txtCC.Name = "txtCC";
			this.txtCC.Size = new System.Drawing.Size(338, 21);
			this.txtCC.TabIndex = 3;
			this.txtCC.Text = "";
			// 
			// lblCC
			// 
			this.lblCC.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblCC.Location = new System.Drawing.Point(0, 0);
			this.lblCC.Name = "lblCC";
			this.lblCC.Size = new System.Drawing.Size(56, 20);
			this.lblCC.TabIndex = 0;
			this.lblCC.Text = "cc:";
			this.lblCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel31
			// 
			this.panel31.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel31.Location = new System.Drawing.Point(0, 44);
			this.panel31.Name = "panel31";
			this.panel31.Size = new System.Drawing.Size(394, 4);
			this.panel31.TabIndex = 5;
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.panel14);
			this.panel13.Controls.Add(this.lblTo);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel13.Location = new System.Drawing.Point(0, 24);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(394, 20);
			this.panel13.TabIndex = 4;
			// 
			// panel14
			// 
			this.panel14.Controls.Add(this.txtTo);
			this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel14.Location = new System.Drawing.Point(56, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(338, 20);
			this.panel14.TabIndex = 2;
			// 
			// txtTo
			// 
			this.txtTo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtTo.Location = new System.Drawing.Point(0, 0);
			this.txtTo.Name = "txtTo";
			this.txtTo.Size = new System.Drawing.Size(338, 21);
			this.txtTo.TabIndex = 3;
			this.txtTo.Text = "";
			// 
			// lblTo
			// 
			this.lblTo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblTo.Location = new System.Drawing.Point(0, 0);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(56, 20);
			this.lblTo.TabIndex = 0;
			this.lblTo.Text = "to:";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel12
			// 
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 20);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(394, 4);
			this.panel12.TabIndex = 3;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Controls.Add(this.lblFrom);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(394, 20);
			this.panel4.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.txtFrom);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(56, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(338, 20);
			this.panel5.TabIndex = 2;
			// 
			// txtFrom
			// 
			this.txtFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFrom.Location = new System.Drawing.Point(0, 0);
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.Size = new System.Drawing.Size(338, 21);
			this.txtFrom.TabIndex = 3;
			this.txtFrom.Text = "";
			// 
			// lblFrom
			// 
			this.lblFrom.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblFrom.Location = new System.Drawing.Point(0, 0);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(56, 20);
			this.lblFrom.TabIndex = 0;
			this.lblFrom.Text = "from:";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelRestoreRight
			// 
			this.panelRestoreRight.Controls.Add(this.panel17);
			this.panelRestoreRight.Controls.Add(this.panel34);
			this.panelRestoreRight.Controls.Add(this.panel19);
			this.panelRestoreRight.Controls.Add(this.panel15);
			this.panelRestoreRight.Controls.Add(this.panel22);
			this.panelRestoreRight.Controls.Add(this.panel16);
			this.panelRestoreRight.Controls.Add(this.panel35);
			this.panelRestoreRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRestoreRight.Location = new System.Drawing.Point(394, 0);
			this.panelRestoreRight.Name = "panelRestoreRight";
			this.panelRestoreRight.Size = new System.Drawing.Size(296, 71);
			this.panelRestoreRight.TabIndex = 5;
			// 
			// panel17
			// 
			this.panel17.Controls.Add(this.panel18);
			this.panel17.Controls.Add(this.lblDateFrom);
			this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel17.Location = new System.Drawing.Point(4, 48);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(288, 20);
			this.panel17.TabIndex = 3;
			// 
			// panel18
			// 
			this.panel18.Controls.Add(this.dateTo);
			this.panel18.Controls.Add(this.lblDateTo);
			this.panel18.Controls.Add(this.dateFrom);
			this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel18.Location = new System.Drawing.Point(68, 0);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(220, 20);
			this.panel18.TabIndex = 2;
			// 
			// dateTo
			// 
			this.dateTo.Dock = System.Windows.Forms.DockStyle.Left;
			this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTo.Location = new System.Drawing.Point(124, 0);
			this.dateTo.Name = "dateTo";
			this.dateTo.ShowCheckBox = true;
			this.dateTo.Size = new System.Drawing.Size(100, 21);
			this.dateTo.TabIndex = 2;
			// 
			// lblDateTo
			// 
			this.lblDateTo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDateTo.Location = new System.Drawing.Point(100, 0);
			this.lblDateTo.Name = "lblDateTo";
			this.lblDateTo.Size = new System.Drawing.Size(24, 20);
			this.lblDateTo.TabIndex = 1;
			this.lblDateTo.Text = "to:";
			this.lblDateTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dateFrom
			// 
			this.dateFrom.CustomFormat = "";
			this.dateFrom.Dock = System.Windows.Forms.DockStyle.Left;
			this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateFrom.Location = new System.Drawing.Point(0, 0);
			this.dateFrom.Name = "dateFrom";
			this.dateFrom.ShowCheckBox = true;
			this.dateFrom.Size = new System.Drawing.Size(100, 21);
			this.dateFrom.TabIndex = 0;
			// 
			// lblDateFrom
			// 
			this.lblDateFrom.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDateFrom.Location = new System.Drawing.Point(0, 0);
			this.lblDateFrom.Name = "lblDateFrom";
			this.lblDateFrom.Size = new System.Drawing.Size(68, 20);
			this.lblDateFrom.TabIndex = 0;
			this.lblDateFrom.Text = "date from:";
			this.lblDateFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel34
			// 
			this.panel34.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel34.Location = new System.Drawing.Point(4, 44);
			this.panel34.Name = "panel34";
			this.panel34.Size = new System.Drawing.Size(288, 4);
			this.panel34.TabIndex = 9;
			// 
			// panel19
			// 
			this.panel19.Controls.Add(this.panel20);
			this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel19.Location = new System.Drawing.Point(4, 24);
			this.panel19.Name = "panel19";
			this.panel19.Size = new System.Drawing.Size(288, 20);
			this.panel19.TabIndex = 6;
			// 
			// panel20
			// 
			this.panel20.Controls.Add(this.txtAttach);
			this.panel20.Controls.Add(this.lblAttach);
			this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel20.Location = new System.Drawing.Point(0, 0);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(288, 20);
			this.panel20.TabIndex = 2;
			// 
			// txtAttach
			// 
			this.txtAttach.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAttach.Location = new System.Drawing.Point(68, 0);
			this.txtAttach.Name = "txtAttach";
			this.txtAttach.Size = new System.Drawing.Size(220, 21);
			this.txtAttach.TabIndex = 2;
			this.txtAttach.Text = "";
			// 
			// lblAttach
			// 
			this.lblAttach.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblAttach.Location = new System.Drawing.Point(0, 0);
			this.lblAttach.Name = "lblAttach";
			this.lblAttach.Size = new System.Drawing.Size(68, 20);
			this.lblAttach.TabIndex = 1;
			this.lblAttach.Text = "attachment:";
			this.lblAttach.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel15
			// 
			this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel15.Location = new System.Drawing.Point(4, 20);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(288, 4);
			this.panel15.TabIndex = 5;
			// 
			// panel22
			// 
			this.panel22.Controls.Add(this.panel23);
			this.panel22.Controls.Add(this.lblSubject);
			this.panel22.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel22.Location = new System.Drawing.Point(4, 0);
			this.panel22.Name = "panel22";
			this.panel22.Size = new System.Drawing.Size(288, 20);
			this.panel22.TabIndex = 8;
			// 
			// panel23
			// 
			this.panel23.Controls.Add(this.txtSubject);
			this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel23.Location = new System.Drawing.Point(68, 0);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(220, 20);
			this.panel23.TabIndex = 2;
			// 
			// txtSubject
			// 
			this.txtSubject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSubject.Location = new System.Drawing.Point(0, 0);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(220, 21);
			this.txtSubject.TabIndex = 3;
			this.txtSubject.Text = "";
			// 
			// lblSubject
			// 
			this.lblSubject.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblSubject.Location = new System.Drawing.Point(0, 0);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(68, 20);
			this.lblSubject.TabIndex = 0;
			this.lblSubject.Text = "subject:";
			this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel16
			// 
			this.panel16.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel16.Location = new System.Drawing.Point(0, 0);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(4, 71);
			this.panel16.TabIndex = 7;
			// 
			// panel35
			// 
			this.panel35.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel35.Location = new System.Drawing.Point(292, 0);
			this.panel35.Name = "panel35";
			this.panel35.Size = new System.Drawing.Size(4, 71);
			this.panel35.TabIndex = 86;
			// 
			// panel10
			// 
			this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel10.Location = new System.Drawing.Point(7, 17);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(690, 4);
			this.panel10.TabIndex = 2;
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel11.Location = new System.Drawing.Point(3, 17);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(4, 186);
			this.panel11.TabIndex = 78;
			// 
			// panel29
			// 
			this.panel29.Controls.Add(this.btnDelete);
			this.panel29.Controls.Add(this.panel7);
			this.panel29.Controls.Add(this.btnRestore);
			this.panel29.Controls.Add(this.panel6);
			this.panel29.Controls.Add(this.btnView);
			this.panel29.Controls.Add(this.panel30);
			this.panel29.Controls.Add(this.panel27);
			this.panel29.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel29.Location = new System.Drawing.Point(3, 203);
			this.panel29.Name = "panel29";
			this.panel29.Size = new System.Drawing.Size(694, 26);
			this.panel29.TabIndex = 81;
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(180, 4);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(84, 22);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(176, 4);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(4, 22);
			this.panel7.TabIndex = 4;
			// 
			// btnRestore
			// 
			this.btnRestore.BackColor = System.Drawing.SystemColors.Control;
			this.btnRestore.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnRestore.Enabled = false;
			this.btnRestore.Location = new System.Drawing.Point(92, 4);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(84, 22);
			this.btnRestore.TabIndex = 1;
			this.btnRestore.Text = "restore";
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(88, 4);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(4, 22);
			this.panel6.TabIndex = 3;
			// 
			// btnView
			// 
			this.btnView.BackColor = System.Drawing.SystemColors.Control;
			this.btnView.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnView.Enabled = false;
			this.btnView.Location = new System.Drawing.Point(4, 4);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(84, 22);
			this.btnView.TabIndex = 0;
			this.btnView.Text = "view";
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// panel30
			// 
			this.panel30.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel30.Location = new System.Drawing.Point(4, 0);
			this.panel30.Name = "panel30";
			this.panel30.Size = new System.Drawing.Size(690, 4);
			this.panel30.TabIndex = 1;
			// 
			// panel27
			// 
			this.panel27.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel27.Location = new System.Drawing.Point(0, 0);
			this.panel27.Name = "panel27";
			this.panel27.Size = new System.Drawing.Size(4, 26);
			this.panel27.TabIndex = 79;
			// 
			// panel25
			// 
			this.panel25.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel25.Location = new System.Drawing.Point(3, 229);
			this.panel25.Name = "panel25";
			this.panel25.Size = new System.Drawing.Size(694, 4);
			this.panel25.TabIndex = 82;
			// 
			// visualGridElementStyle3
			// 
			this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle4
			// 
			this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					  this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(720, 24);
			this.contextMenuBarItems.TabIndex = 67;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Hosting;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																						this.contextMenuItemView,
																						this.contextMenuItemSeparator1,
																						this.contextMenuItemRestore,
																						this.contextMenuItemDelete,
																						this.contextMenuItemSeparator2,
																						this.contextMenuItemExport});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemView
			// 
			this.contextMenuItemView.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contextMenuItemView.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemView.Image")));
			this.contextMenuItemView.Text = "contextMenuItemView";
			this.contextMenuItemView.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemView_Click);
			// 
			// contextMenuItemRestore
			// 
			this.contextMenuItemRestore.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRestore.Image")));
			this.contextMenuItemRestore.Text = "contextMenuItemRestore";
			this.contextMenuItemRestore.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRestore_Click);
			// 
			// contextMenuItemDelete
			// 
			this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
			this.contextMenuItemDelete.Text = "contextMenuItemDelete";
			this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
			// 
			// contextMenuItemExport
			// 
			this.contextMenuItemExport.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemExport.Image")));
			this.contextMenuItemExport.Text = "contextMenuItemExport";
			this.contextMenuItemExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemExport_Click);
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelRestore);
			this.Controls.Add(this.groupArchive);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelWelcome);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(720, 560);
			this.panelTop.ResumeLayout(false);
			this.panelWelcome.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.groupArchive.ResumeLayout(false);
			this.panelArchivingNew1.ResumeLayout(false);
			this.panelArchivingLeft2.ResumeLayout(false);
			this.panelMaint.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtMaintence)).EndInit();
			this.panelConditions.ResumeLayout(false);
			this.panelFrom.ResumeLayout(false);
			this.panelRestore.ResumeLayout(false);
			this.groupSearch.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel21.ResumeLayout(false);
			this.panel24.ResumeLayout(false);
			this.panel26.ResumeLayout(false);
			this.panelRestoreSearchTop.ResumeLayout(false);
			this.panelRestoreLeft.ResumeLayout(false);
			this.panel32.ResumeLayout(false);
			this.panel33.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panelRestoreRight.ResumeLayout(false);
			this.panel17.ResumeLayout(false);
			this.panel18.ResumeLayout(false);
			this.panel19.ResumeLayout(false);
			this.panel20.ResumeLayout(false);
			this.panel22.ResumeLayout(false);
			this.panel23.ResumeLayout(false);
			this.panel29.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion 
	}
}
