using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI.UIStyle;
using QuariTo.PolicyPatrol.Utility;
using QuariTo.PolicyPatrol.Email.Administration.Objects;
using QuariTo.PolicyPatrol.Email.Administration.Structures;
using QuariTo.PolicyPatrol.Email.Administration.Tools;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTasklist : ucBaseTasklist
	{
		#region Designer
		/// <summary>
		/// Controls are added with the grid first so its Fill docking takes whatever space the
		/// docked panels leave; reordering changes the layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTasklist));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelTop2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblItems = new System.Windows.Forms.Label();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnMove = new System.Windows.Forms.Button();
			this.panelButton_sep2 = new System.Windows.Forms.Panel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.panelButton_sep1 = new System.Windows.Forms.Panel();
			this.btnDeliver = new System.Windows.Forms.Button();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolNewItem = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colDateSent = new Xceed.Grid.Column();
			this.colSender = new Xceed.Grid.Column();
			this.colRecipients = new Xceed.Grid.Column();
			this.colSubject = new Xceed.Grid.Column();
			this.colSize = new Xceed.Grid.Column();
			this.colInformation = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.detailGridTemplate1 = new Xceed.Grid.DetailGrid();
			this.colRecipient = new Xceed.Grid.Column();
			this.colDetailImage = new Xceed.Grid.Column();
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column11 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.filterRow = new Xceed.Grid.ValueRow();
			this.cellvalueRow1IMAGE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1DATE_SENT = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SENDER = new Xceed.Grid.ValueCell();
			this.cellvalueRow1RECIPIENTS = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SUBJECT = new Xceed.Grid.ValueCell();
			this.cellvalueRow1SIZE = new Xceed.Grid.ValueCell();
			this.cellvalueRow1INFORMATION = new Xceed.Grid.ValueCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
			this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
			this.contextMenuItemDeliver = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDeliver");
			this.contextMenuItemDelete = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDelete");
			this.contextMenuItemMove = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemMove");
			this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemWhitelist = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemWhitelist");
			this.contextMenuItemIPWhitelist = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemIPWhitelist");
			this.contextMenuItemBlacklist = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemBlacklist");
			this.contextMenuItemIPBlacklist = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemIPBlacklist");
			this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemDetails");
			this.contextMenuItemSep4 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
			this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewItem");
			this.contextMenuFolderProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuFolderProperties");
			this.contextMenuDeleteFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuDeleteFolder");
			this.panelDetails = new System.Windows.Forms.Panel();
			this.panelMessageDetails = new System.Windows.Forms.Panel();
			this.tsDetails = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panelDetailsLeft = new System.Windows.Forms.Panel();
			this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.toolBarMessage = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.lblFromTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("From:");
			this.lblFrom = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.lblDateSentTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Date sent:");
			this.lblDateSent = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.toolPrint = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.lblToTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("To:");
			this.lblTo = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.lblCcTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Cc:");
			this.lblCc = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.lblSubjectTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Subject:");
			this.lblSubject = new Xceed.SmartUI.Controls.ToolBar.LabelTool();
			this.lblAttachTitle = new Xceed.SmartUI.Controls.ToolBar.LabelTool("Attachments:");
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelTop.SuspendLayout();
			this.panelTop2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detailGridTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.panelDetails.SuspendLayout();
			this.panelDetailsLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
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
			this.panelLeft2.Size = new System.Drawing.Size(12, 406);
			this.panelLeft2.TabIndex = 36;
			// 
			// panelTop2
			// 
			this.panelTop2.Controls.Add(this.lblDesc);
			this.panelTop2.Controls.Add(this.panel1);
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
			this.lblDesc.Size = new System.Drawing.Size(556, 50);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDesc.UseMnemonic = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblItems);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(556, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(140, 50);
			this.panel1.TabIndex = 7;
			// 
			// lblItems
			// 
			this.lblItems.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblItems.Location = new System.Drawing.Point(0, 34);
			this.lblItems.Name = "lblItems";
			this.lblItems.Size = new System.Drawing.Size(140, 16);
			this.lblItems.TabIndex = 0;
			this.lblItems.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(12, 508);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(704, 8);
			this.panelBottom.TabIndex = 39;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnMove);
			this.panelButtons.Controls.Add(this.panelButton_sep2);
			this.panelButtons.Controls.Add(this.btnDelete);
			this.panelButtons.Controls.Add(this.panelButton_sep1);
			this.panelButtons.Controls.Add(this.btnDeliver);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(12, 486);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(696, 22);
			this.panelButtons.TabIndex = 1;
			// 
			// btnMove
			// 
			this.btnMove.BackColor = System.Drawing.SystemColors.Control;
			this.btnMove.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnMove.Location = new System.Drawing.Point(192, 0);
			this.btnMove.Name = "btnMove";
			this.btnMove.Size = new System.Drawing.Size(92, 22);
			this.btnMove.TabIndex = 4;
			this.btnMove.Text = "BTN_MOVE";
			this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
			// 
			// panelButton_sep2
			// 
			this.panelButton_sep2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButton_sep2.Location = new System.Drawing.Point(188, 0);
			this.panelButton_sep2.Name = "panelButton_sep2";
			this.panelButton_sep2.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep2.TabIndex = 3;
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDelete.Location = new System.Drawing.Point(96, 0);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(92, 22);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "BTN_DELETE";
			this.btnDelete.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panelButton_sep1
			// 
			this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButton_sep1.Location = new System.Drawing.Point(92, 0);
			this.panelButton_sep1.Name = "panelButton_sep1";
			this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep1.TabIndex = 1;
			// 
			// btnDeliver
			// 
			this.btnDeliver.BackColor = System.Drawing.SystemColors.Control;
			this.btnDeliver.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnDeliver.Location = new System.Drawing.Point(0, 0);
			this.btnDeliver.Name = "btnDeliver";
			this.btnDeliver.Size = new System.Drawing.Size(92, 22);
			this.btnDeliver.TabIndex = 0;
			this.btnDeliver.Text = "BTN_DELIVER";
			this.btnDeliver.Click += new System.EventHandler(this.btnDeliver_Click);
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(12, 482);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(696, 4);
			this.panelSep1.TabIndex = 46;
			// 
			// panelRight
			// 
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(708, 114);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(8, 394);
			this.panelRight.TabIndex = 48;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new object[] {
															   this.toolNewItem,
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
			// toolNewItem
			// 
			this.toolNewItem.Image = ((System.Drawing.Image)(resources.GetObject("toolNewItem.Image")));
			this.toolNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// toolRefresh
			// 
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colDateSent);
			this.gridItems.Columns.Add(this.colSender);
			this.gridItems.Columns.Add(this.colRecipients);
			this.gridItems.Columns.Add(this.colSubject);
			this.gridItems.Columns.Add(this.colSize);
			this.gridItems.Columns.Add(this.colInformation);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.DetailGridTemplates.Add(this.detailGridTemplate1);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.filterRow);
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(12, 164);
			this.gridItems.Name = "gridItems";
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(696, 126);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colDateSent});
			this.gridItems.TabIndex = 57;
			this.gridItems.UIStyle = Xceed.Grid.UIStyle.UIStyle.VS2005;
			this.gridItems.Sorted += new System.EventHandler(this.gridItems_Sorted);
			this.gridItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colDateSent
			// 
			this.colDateSent.FormatSpecifier = "g";
			this.colDateSent.SortDirection = Xceed.Grid.SortDirection.Descending;
			this.colDateSent.VisibleIndex = 1;
			this.colDateSent.Width = 120;
			this.colDateSent.Initialize("DATE_SENT", typeof(System.DateTime));
			// 
			// colSender
			// 
			this.colSender.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSender.VisibleIndex = 2;
			this.colSender.Initialize("SENDER", typeof(string));
			// 
			// colRecipients
			// 
			this.colRecipients.SortDirection = Xceed.Grid.SortDirection.None;
			this.colRecipients.VisibleIndex = 3;
			this.colRecipients.Initialize("RECIPIENTS", typeof(string));
			// 
			// colSubject
			// 
			this.colSubject.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSubject.VisibleIndex = 4;
			this.colSubject.Initialize("SUBJECT", typeof(string));
			// 
			// colSize
			// 
			this.colSize.FormatSpecifier = "0 KB";
			this.colSize.SortDirection = Xceed.Grid.SortDirection.None;
			this.colSize.VisibleIndex = 5;
			this.colSize.Initialize("SIZE", typeof(int));
			// 
			// colInformation
			// 
			this.colInformation.SortDirection = Xceed.Grid.SortDirection.None;
			this.colInformation.VisibleIndex = 6;
			this.colInformation.Width = 200;
			this.colInformation.Initialize("INFORMATION", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column11.Initialize("DATE_SENT");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column12.Initialize("SENDER");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column13.Initialize("RECIPIENTS");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column14.Initialize("SUBJECT");
			// 
			// celldataRowTemplate1column15
			// 
			this.celldataRowTemplate1column15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column15.Initialize("SIZE");
			// 
			// celldataRowTemplate1column16
			// 
			this.celldataRowTemplate1column16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
			this.celldataRowTemplate1column16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
			this.celldataRowTemplate1column16.Initialize("INFORMATION");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// detailGridTemplate1
			// 
			this.detailGridTemplate1.AllowCellNavigation = false;
			this.detailGridTemplate1.Collapsed = true;
			this.detailGridTemplate1.Columns.Add(this.colRecipient);
			this.detailGridTemplate1.Columns.Add(this.colDetailImage);
			this.detailGridTemplate1.DataRowTemplate = this.dataRowTemplate2;
			this.detailGridTemplate1.DataRowTemplateStyles.Add(this.visualGridElementStyle3);
			this.detailGridTemplate1.DataRowTemplateStyles.Add(this.visualGridElementStyle4);
			this.detailGridTemplate1.HeaderRows.Add(this.columnManagerRow2);
			this.detailGridTemplate1.ReadOnly = true;
			this.detailGridTemplate1.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																						this.colRecipient});
			// 
			// colRecipient
			// 
			this.colRecipient.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colRecipient.VisibleIndex = 1;
			this.colRecipient.Width = 200;
			this.colRecipient.Initialize("RECIPIENT", typeof(string));
			// 
			// colDetailImage
			// 
			this.colDetailImage.CanBeSorted = false;
			this.colDetailImage.Title = "";
			this.colDetailImage.VisibleIndex = 0;
			this.colDetailImage.Width = 18;
			this.colDetailImage.Initialize("IMAGE", typeof(int));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column11);
			this.celldataRowTemplate2column1.Initialize("RECIPIENT");
			this.celldataRowTemplate2column11.Initialize("IMAGE");
			// 
			// visualGridElementStyle3
			// 
			this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle4
			// 
			this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Height = 16;
			this.cellcolumnManagerRow2column1.Initialize("RECIPIENT");
			this.cellcolumnManagerRow2column11.Initialize("IMAGE");
			// 
			// filterRow
			// 
			this.filterRow.AllowCellNavigation = true;
			this.filterRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(239)), ((System.Byte)(222)));
			this.filterRow.Cells.Add(this.cellvalueRow1IMAGE);
			this.filterRow.Cells.Add(this.cellvalueRow1DATE_SENT);
			this.filterRow.Cells.Add(this.cellvalueRow1SENDER);
			this.filterRow.Cells.Add(this.cellvalueRow1RECIPIENTS);
			this.filterRow.Cells.Add(this.cellvalueRow1SUBJECT);
			this.filterRow.Cells.Add(this.cellvalueRow1SIZE);
			this.filterRow.Cells.Add(this.cellvalueRow1INFORMATION);
			this.filterRow.Height = 17;
			// 
			// cellvalueRow1IMAGE
			// 
			this.cellvalueRow1IMAGE.CanBeCurrent = false;
			this.cellvalueRow1IMAGE.ReadOnly = true;
			this.cellvalueRow1IMAGE.Click += new System.EventHandler(this.cellvalueRow1IMAGE_Click);
			this.cellvalueRow1IMAGE.Initialize("IMAGE");
			// 
			// cellvalueRow1DATE_SENT
			// 
			this.cellvalueRow1DATE_SENT.CanBeCurrent = false;
			this.cellvalueRow1DATE_SENT.ReadOnly = true;
			this.cellvalueRow1DATE_SENT.Initialize("DATE_SENT");
			// 
			// cellvalueRow1SENDER
			// 
			this.cellvalueRow1SENDER.BackColor = System.Drawing.SystemColors.Window;
			this.cellvalueRow1SENDER.ReadOnly = false;
			this.cellvalueRow1SENDER.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			this.cellvalueRow1SENDER.Initialize("SENDER");
			// 
			// cellvalueRow1RECIPIENTS
			// 
			this.cellvalueRow1RECIPIENTS.BackColor = System.Drawing.SystemColors.Window;
			this.cellvalueRow1RECIPIENTS.ReadOnly = false;
			this.cellvalueRow1RECIPIENTS.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			this.cellvalueRow1RECIPIENTS.Initialize("RECIPIENTS");
			// 
			// cellvalueRow1SUBJECT
			// 
			this.cellvalueRow1SUBJECT.BackColor = System.Drawing.SystemColors.Window;
			this.cellvalueRow1SUBJECT.ReadOnly = false;
			this.cellvalueRow1SUBJECT.ValueChanged += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			this.cellvalueRow1SUBJECT.Initialize("SUBJECT");
			// 
			// cellvalueRow1SIZE
			// 
			this.cellvalueRow1SIZE.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(239)), ((System.Byte)(239)), ((System.Byte)(222)));
			this.cellvalueRow1SIZE.CanBeCurrent = false;
			this.cellvalueRow1SIZE.ReadOnly = true;
			this.cellvalueRow1SIZE.Click += new System.EventHandler(this.cellvalueRow1SENDER_ValueChanged);
			this.cellvalueRow1SIZE.Initialize("SIZE");
			// 
			// cellvalueRow1INFORMATION
			// 
			this.cellvalueRow1INFORMATION.CanBeCurrent = false;
			this.cellvalueRow1INFORMATION.ReadOnly = true;
			this.cellvalueRow1INFORMATION.Initialize("INFORMATION");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			this.cellcolumnManagerRow1column11.Initialize("DATE_SENT");
			this.cellcolumnManagerRow1column12.Initialize("SENDER");
			this.cellcolumnManagerRow1column13.Initialize("RECIPIENTS");
			this.cellcolumnManagerRow1column14.Initialize("SUBJECT");
			this.cellcolumnManagerRow1column15.Initialize("SIZE");
			this.cellcolumnManagerRow1column16.Initialize("INFORMATION");
			// 
			// contextMenuBarItems
			// 
			this.contextMenuBarItems.Items.AddRange(new object[] {
																	 this.contextMenuItemParent});
			this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBarItems.Name = "contextMenuBarItems";
			this.contextMenuBarItems.Size = new System.Drawing.Size(716, 24);
			this.contextMenuBarItems.TabIndex = 61;
			this.contextMenuBarItems.Text = "contextMenuBarItems";
			this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.VisualStudio2005;
			this.contextMenuBarItems.Visible = false;
			// 
			// contextMenuItemParent
			// 
			this.contextMenuItemParent.Items.AddRange(new object[] {
																	   this.contextMenuItemDeliver,
																	   this.contextMenuItemDelete,
																	   this.contextMenuItemMove,
																	   this.contextMenuItemSep1,
																	   this.contextMenuItemWhitelist,
																	   this.contextMenuItemIPWhitelist,
																	   this.contextMenuItemBlacklist,
																	   this.contextMenuItemIPBlacklist,
																	   this.contextMenuItemSep2,
																	   this.contextMenuItemDetails,
																	   this.contextMenuItemSep4,
																	   this.contextMenuItemRefresh});
			this.contextMenuItemParent.Text = "contextMenuItemParent";
			// 
			// contextMenuItemDeliver
			// 
			this.contextMenuItemDeliver.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDeliver.Image")));
			this.contextMenuItemDeliver.Text = "contextMenuItemDeliver";
			this.contextMenuItemDeliver.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDeliver_Click);
			// 
			// contextMenuItemDelete
			// 
			this.contextMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDelete.Image")));
			this.contextMenuItemDelete.Text = "contextMenuItemDelete";
			this.contextMenuItemDelete.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemDelete_Click);
			// 
			// contextMenuItemMove
			// 
			this.contextMenuItemMove.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemMove.Image")));
			this.contextMenuItemMove.Text = "contextMenuItemMove";
			this.contextMenuItemMove.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemMove_Click);
			// 
			// contextMenuItemWhitelist
			// 
			this.contextMenuItemWhitelist.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemWhitelist.Image")));
			this.contextMenuItemWhitelist.Text = "contextMenuItemWhitelist";
			this.contextMenuItemWhitelist.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemWhitelist_Click);
			// 
			// contextMenuItemIPWhitelist
			// 
			this.contextMenuItemIPWhitelist.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemIPWhitelist.Image")));
			this.contextMenuItemIPWhitelist.Text = "contextMenuItemIPWhitelist";
			this.contextMenuItemIPWhitelist.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemIPWhitelist_Click);
			// 
			// contextMenuItemBlacklist
			// 
			this.contextMenuItemBlacklist.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemBlacklist.Image")));
			this.contextMenuItemBlacklist.Text = "contextMenuItemBlacklist";
			this.contextMenuItemBlacklist.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemBlacklist_Click);
			// 
			// contextMenuItemIPBlacklist
			// 
			this.contextMenuItemIPBlacklist.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemIPBlacklist.Image")));
			this.contextMenuItemIPBlacklist.Text = "contextMenuItemIPBlacklist";
			this.contextMenuItemIPBlacklist.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemIPBlacklist_Click);
			// 
			// contextMenuItemDetails
			// 
			this.contextMenuItemDetails.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemDetails.Image")));
			this.contextMenuItemDetails.Text = "contextMenuItemDetails";
			this.contextMenuItemDetails.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDetails_Click);
			// 
			// contextMenuItemRefresh
			// 
			this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
			this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
			this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new object[] {
																this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(716, 24);
			this.contextMenuBar.TabIndex = 62;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.VisualStudio2005;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new object[] {
																   this.contextMenuNewItem,
																   this.contextMenuFolderProperties,
																   this.contextMenuDeleteFolder});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewItem
			// 
			this.contextMenuNewItem.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewItem.Image")));
			this.contextMenuNewItem.Text = "contextMenuNewItem";
			this.contextMenuNewItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
			// 
			// contextMenuFolderProperties
			// 
			this.contextMenuFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuFolderProperties.Image")));
			this.contextMenuFolderProperties.Text = "contextMenuFolderProperties";
			this.contextMenuFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuFolderProperties_Click);
			// 
			// contextMenuDeleteFolder
			// 
			this.contextMenuDeleteFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDeleteFolder.Image")));
			this.contextMenuDeleteFolder.Text = "contextMenuDeleteFolder";
			this.contextMenuDeleteFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDeleteFolder_Click);
			// 
			// panelDetails
			// 
			this.panelDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDetails.Controls.Add(this.panelMessageDetails);
			this.panelDetails.Controls.Add(this.tsDetails);
			this.panelDetails.Controls.Add(this.splitter2);
			this.panelDetails.Controls.Add(this.panelDetailsLeft);
			this.panelDetails.Controls.Add(this.toolBarMessage);
			this.panelDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDetails.Location = new System.Drawing.Point(12, 294);
			this.panelDetails.Name = "panelDetails";
			this.panelDetails.Size = new System.Drawing.Size(696, 188);
			this.panelDetails.TabIndex = 63;
			// 
			// panelMessageDetails
			// 
			this.panelMessageDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelMessageDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMessageDetails.Location = new System.Drawing.Point(192, 114);
			this.panelMessageDetails.Name = "panelMessageDetails";
			this.panelMessageDetails.Size = new System.Drawing.Size(500, 49);
			this.panelMessageDetails.TabIndex = 8;
			// 
			// tsDetails
			// 
			this.tsDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsDetails.ItemsImageList = this.imagelistItems;
			this.tsDetails.Location = new System.Drawing.Point(192, 163);
			this.tsDetails.Name = "tsDetails";
			this.tsDetails.Size = new System.Drawing.Size(500, 21);
			this.tsDetails.TabIndex = 6;
			this.tsDetails.Text = "tsDetails";
			this.tsDetails.SelectedItemChanged += new System.EventHandler(this.tsDetails_SelectedItemChanged);
			// 
			// splitter2
			// 
			this.splitter2.Location = new System.Drawing.Point(188, 114);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(4, 70);
			this.splitter2.TabIndex = 7;
			this.splitter2.TabStop = false;
			// 
			// panelDetailsLeft
			// 
			this.panelDetailsLeft.Controls.Add(this.treeviewItems);
			this.panelDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelDetailsLeft.Location = new System.Drawing.Point(0, 114);
			this.panelDetailsLeft.Name = "panelDetailsLeft";
			this.panelDetailsLeft.Size = new System.Drawing.Size(188, 70);
			this.panelDetailsLeft.TabIndex = 9;
			// 
			// treeviewItems
			// 
			this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeviewItems.ItemsImageList = this.imagelistItems;
			this.treeviewItems.Location = new System.Drawing.Point(0, 0);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(188, 70);
			this.treeviewItems.TabIndex = 5;
			this.treeviewItems.Text = "treeviewItems";
			this.treeviewItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
			this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
			// 
			// toolBarMessage
			// 
			this.toolBarMessage.Cursor = System.Windows.Forms.Cursors.Default;
			this.toolBarMessage.Items.AddRange(new object[] {
																this.lblFromTitle,
																this.lblFrom,
																this.lblDateSentTitle,
																this.lblDateSent,
																this.toolPrint,
																this.lblToTitle,
																this.lblTo,
																this.lblCcTitle,
																this.lblCc,
																this.lblSubjectTitle,
																this.lblSubject,
																this.lblAttachTitle});
			this.toolBarMessage.ItemsImageList = this.imagelistItems;
			this.toolBarMessage.Location = new System.Drawing.Point(0, 0);
			this.toolBarMessage.Name = "toolBarMessage";
			this.toolBarMessage.Size = new System.Drawing.Size(692, 114);
			this.toolBarMessage.TabIndex = 4;
			this.toolBarMessage.Text = "toolBarMessage";
			this.toolBarMessage.Resize += new System.EventHandler(this.smartToolBar2_Resize);
			// 
			// lblFromTitle
			// 
			this.lblFromTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFromTitle.Text = "From:";
			this.lblFromTitle.Width = 60;
			// 
			// lblFrom
			// 
			this.lblFrom.Width = 420;
			// 
			// lblDateSentTitle
			// 
			this.lblDateSentTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDateSentTitle.Text = "Date sent:";
			this.lblDateSentTitle.Width = 75;
			// 
			// lblDateSent
			// 
			this.lblDateSent.Width = 125;
			// 
			// toolPrint
			// 
			this.toolPrint.Enabled = false;
			this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
			this.toolPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPrint_Click);
			// 
			// lblToTitle
			// 
			this.lblToTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblToTitle.Text = "To:";
			this.lblToTitle.Width = 60;
			// 
			// lblTo
			// 
			this.lblTo.Width = 285;
			// 
			// lblCcTitle
			// 
			this.lblCcTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCcTitle.Text = "Cc:";
			this.lblCcTitle.Width = 60;
			// 
			// lblCc
			// 
			this.lblCc.Width = 285;
			// 
			// lblSubjectTitle
			// 
			this.lblSubjectTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubjectTitle.Text = "Subject:";
			this.lblSubjectTitle.Width = 60;
			// 
			// lblSubject
			// 
			this.lblSubject.Width = 610;
			// 
			// lblAttachTitle
			// 
			this.lblAttachTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAttachTitle.Text = "Attachments:";
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(12, 290);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(696, 4);
			this.splitter1.TabIndex = 64;
			this.splitter1.TabStop = false;
			// 
			// ucDefTasklist
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.gridItems);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelDetails);
			this.Controls.Add(this.panelSep1);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelTop2);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Controls.Add(this.contextMenuBarItems);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTasklist";
			this.Size = new System.Drawing.Size(716, 516);
			this.panelTop.ResumeLayout(false);
			this.panelTop2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detailGridTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.panelDetails.ResumeLayout(false);
			this.panelDetailsLeft.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
