/*
 * Lets the user build a list of filters by moving rows between an "available" grid and a
 * "selected" grid, with a folder tree choosing which folder's filters are listed as available.
 * SetData parses a pipe-separated ID string, fills the selected grid from the PP4_FILTERS table,
 * then builds the tree and selects its first node. Each tree selection, new item or property edit
 * reads the current selection back through GetData and refills the available grid, so a filter ID
 * never shows in both grids. Rows carry a PP_FolderItem in their Tag, which moves with the row and
 * supplies the ID that GetData writes out.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondHeaderInFilter : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelAvail;
		private System.Windows.Forms.Label lblAvail;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colAvailName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.Column colAvailDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.GridControl gridAvailable;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.DataRow dataRowTemplate2;
		private Xceed.Grid.Column colSelName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRowTemplate2column1;
		private Xceed.Grid.Column colSelDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell celldataRowTemplate2column11;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
		private System.Windows.Forms.Panel panelSel;
		private System.Windows.Forms.Label lblSel;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtonsTop;
		private System.Windows.Forms.Button btnAddOne;
		private System.Windows.Forms.Panel panelButtonsLeft;
		private System.Windows.Forms.Panel panelButtonsRight;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private System.Windows.Forms.Button btnAddAll;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnDelOne;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnDelAll;
		private Xceed.Grid.GridControl gridSelected;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colSelImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRowTemplate2column12;
		private Xceed.Grid.Column colAvailImage;
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.Panel panelItemOptions;
		private System.Windows.Forms.Panel panelItemOptionsTop;
		private System.Windows.Forms.Button btnProperties;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnNew;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
		private System.Windows.Forms.Panel panelItemOptionsBottom;
		private BaseCondition Condition = null;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ImageList imagelistTree;
		/// <summary>
		/// Tree node that was last given image index 1 by treeviewItems_SelectedItemChanged, kept
		/// so its icon can be reset to 0 when another node is chosen.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.Node LastSelectedItem = null;
		private System.Windows.Forms.Label lblFolders;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colAvailThreshold;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column13;
		private Xceed.Grid.DataCell celldataRowTemplate2column13;
		private Xceed.Grid.Column colSelThreshold;
		private System.Windows.Forms.Button btnNewFolder;
		private System.Windows.Forms.Splitter splitter1;
		/// <summary>
		/// Parent folder of the PP4_FILTERS.DLL component, set by SetData; btnNewFolder_Click falls
		/// back to it when no node is selected and always rebuilds the tree from it.
		/// </summary>
		private Utils.PP_Folder Folder = null;
		public ucCondHeaderInFilter(BaseCondition condition) : base()
		{

			// Any exception here is shown in a dialog and swallowed, so the control can still be
			// created with some captions left at their designer text.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Runs after InitializeComponent so the stored size overrides the designer size;
				// Dispose saves the size back.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				Condition = condition;

				//Localize controls on this form
				lblFolders.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_LBLFOLDERS");

				lblAvail.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_LBLAVAILABLE");

				// The IMAGE column holds an int that this viewer draws as an index into
				// imagelistItems; every row filled by this control uses index 0.
				colAvailImage.CellViewer = new ImageViewer(imagelistItems);
				colAvailName.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_COLNAME");
				colAvailDesc.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_COLDESC");
				colAvailThreshold.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_COLTHRESHOLD");
				// Shown in THRESHOLD cells left null, which the fill methods do for filters whose
				// USE_SCORE field is not 1.
				colAvailThreshold.NullText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_NOTHRESHOLD");


				lblSel.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_LBLSELECTED");

				colSelImage.CellViewer = new ImageViewer(imagelistItems);
				colSelName.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_COLNAME");
				colSelDesc.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_COLDESC");
				colSelThreshold.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_COLTHRESHOLD");
				colSelThreshold.NullText = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_NOTHRESHOLD");


				btnNew.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_NEW");
				btnProperties.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_PROPERTIES");
				btnNewFolder.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_NEWFOLDER");

			}
			catch (System.Exception ex)
			{
				Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				dlg.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saved while the child controls still exist, before the container is
					// disposed; errors during disposal are shown in a dialog rather than rethrown.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (System.Exception ex)
			{
				Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				dlg.ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get
			{
				return this.picCaption.Image;
			}

		}

		public override Image CategoryImage
		{
			get
			{
				return this.picCategory.Image;
			}
		}

		public override Size MinimumSize
		{
			get
			{
				// Fixed at 600 by 300, smaller than the 784 by 340 designer size.
				return new Size(600,300);
			}

		}

		public override void SetData(Administration.Utils.PP_Folder Folder, string Data)
		{
			// The Folder parameter hides the field of the same name and is only used to reach the
			// computer; if the filters component is missing, nothing is cleared or filled.
			PolicyPatrol.Email.Administration.Utils.PP_Component Component = Folder.Component.Computer.GetComponent("PP4_FILTERS.DLL");

			if (Component != null)
			{
				gridAvailable.DataRows.Clear();
				gridSelected.DataRows.Clear();
				this.Folder = Component.ParentFolder;
				Hashtable SelectedIDs = new Hashtable();

				// For example "12|7|" splits into "12", "7" and an empty string; the empty part is
				// skipped, giving keys 12 and 7. A repeated ID makes Hashtable.Add throw, and a
				// non-numeric part makes Convert throw; neither is caught here.
				string [] SelArray = Data.Split("|".ToCharArray());
				foreach (string s in SelArray)
				{
					if (s.Length > 0)
					{
						SelectedIDs.Add(Convert.ToInt32(s),null);
					}
				}

				//Fill selected list
				this.FillSelectedItemList(Component.ParentFolder,SelectedIDs);	

				//Fill folder list
				this.FillFolderList(Component.ParentFolder);

				if (treeviewItems.Items.Count > 0)
				{
					// The first node is the root added by FillFolderList with image index 2, for
					// which FillItemList disables the available grid until a folder node is
					// chosen.
					treeviewItems.SelectedItem = treeviewItems.Items[0];
				}
			}
		}

		/// <summary>
		/// Joins row IDs with "|" and names with "," in grid order: rows with IDs 12 and 7 named A
		/// and B give "12|7" and "A,B". An empty grid gives two empty strings, which
		/// ValidateSelection treats as no selection.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			foreach (DataRow r in gridSelected.DataRows)
			{
				// Every row-creating path in this control sets a PP_FolderItem as the Tag, and the
				// move handlers carry it across grids.
				Utils.PP_FolderItem Item = r.Tag as Utils.PP_FolderItem;
					
				if (Data.Length > 0)
				{
					Data += "|";
				}
				Data += Item.ID;

				if (Description.Length > 0)
				{
					Description += ",";
				}
				Description += r.Cells["NAME"].Value.ToString();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			// An empty selected grid is the only failing case; the message is shown only when
			// asked for.
			if (this.gridSelected.DataRows.Count == 0)
			{
				if (ShowMessage)
					System.Windows.Forms.MessageBox.Show(this,Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_VALIDATION_NOOPTIONSPECIFIED"),Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);

				return false;
			}
			else
				return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondHeaderInFilter));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelAvail = new System.Windows.Forms.Panel();
			this.gridAvailable = new Xceed.Grid.GridControl();
			this.colAvailName = new Xceed.Grid.Column();
			this.colAvailDesc = new Xceed.Grid.Column();
			this.colAvailImage = new Xceed.Grid.Column();
			this.colAvailThreshold = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.lblAvail = new System.Windows.Forms.Label();
			this.panelItemOptions = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnProperties = new System.Windows.Forms.Button();
			this.panelItemOptionsTop = new System.Windows.Forms.Panel();
			this.panelItemOptionsBottom = new System.Windows.Forms.Panel();
			this.column2 = new Xceed.Grid.Column();
			this.gridSelected = new Xceed.Grid.GridControl();
			this.colSelName = new Xceed.Grid.Column();
			this.colSelDesc = new Xceed.Grid.Column();
			this.colSelImage = new Xceed.Grid.Column();
			this.colSelThreshold = new Xceed.Grid.Column();
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column13 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column13 = new Xceed.Grid.ColumnManagerCell();
			this.panelSel = new System.Windows.Forms.Panel();
			this.lblSel = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnDelAll = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnDelOne = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAddAll = new System.Windows.Forms.Button();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnAddOne = new System.Windows.Forms.Button();
			this.panelButtonsTop = new System.Windows.Forms.Panel();
			this.panelButtonsLeft = new System.Windows.Forms.Panel();
			this.panelButtonsRight = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imagelistTree = new System.Windows.Forms.ImageList(this.components);
			this.lblFolders = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnNewFolder = new System.Windows.Forms.Button();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelAvail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelItemOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			this.panelSel.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(36, 0);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(60, 12);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelAvail
			// 
			this.panelAvail.Controls.Add(this.gridAvailable);
			this.panelAvail.Controls.Add(this.lblAvail);
			this.panelAvail.Controls.Add(this.panelItemOptions);
			this.panelAvail.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAvail.Location = new System.Drawing.Point(150, 0);
			this.panelAvail.Name = "panelAvail";
			this.panelAvail.Size = new System.Drawing.Size(264, 340);
			this.panelAvail.TabIndex = 18;
			// 
			// gridAvailable
			// 
			this.gridAvailable.AllowCellNavigation = false;
			this.gridAvailable.Columns.Add(this.colAvailName);
			this.gridAvailable.Columns.Add(this.colAvailDesc);
			this.gridAvailable.Columns.Add(this.colAvailImage);
			this.gridAvailable.Columns.Add(this.colAvailThreshold);
			this.gridAvailable.DataRowTemplate = this.dataRowTemplate1;
			this.gridAvailable.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridAvailable.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAvailable.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridAvailable.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridAvailable.Location = new System.Drawing.Point(0, 16);
			this.gridAvailable.Name = "gridAvailable";
			this.gridAvailable.ReadOnly = true;
			this.gridAvailable.RowSelectorPane.Visible = false;
			this.gridAvailable.Size = new System.Drawing.Size(264, 294);
			this.gridAvailable.TabIndex = 19;
			this.gridAvailable.SelectedRowsChanged += new System.EventHandler(this.gridAvailable_SelectedRowsChanged);
			// 
			// colAvailName
			// 
			this.colAvailName.VisibleIndex = 1;
			this.colAvailName.Initialize("NAME", typeof(string));
			// 
			// colAvailDesc
			// 
			this.colAvailDesc.VisibleIndex = 2;
			this.colAvailDesc.Width = 200;
			this.colAvailDesc.Initialize("DESC", typeof(string));
			// 
			// colAvailImage
			// 
			this.colAvailImage.CanBeSorted = false;
			this.colAvailImage.Title = "";
			this.colAvailImage.VisibleIndex = 0;
			this.colAvailImage.Width = 18;
			this.colAvailImage.Initialize("IMAGE", typeof(int));
			// 
			// colAvailThreshold
			// 
			this.colAvailThreshold.VisibleIndex = 3;
			this.colAvailThreshold.Width = 75;
			this.colAvailThreshold.Initialize("THRESHOLD", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column1.Initialize("NAME");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column11.Initialize("DESC");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column12.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column13.Initialize("THRESHOLD");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((byte)(224)), ((byte)(224)), ((byte)(224)));
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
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
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("THRESHOLD");
			// 
			// lblAvail
			// 
			this.lblAvail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAvail.Location = new System.Drawing.Point(0, 0);
			this.lblAvail.Name = "lblAvail";
			this.lblAvail.Size = new System.Drawing.Size(264, 16);
			this.lblAvail.TabIndex = 0;
			this.lblAvail.Text = "available filters:";
			// 
			// panelItemOptions
			// 
			this.panelItemOptions.Controls.Add(this.btnNew);
			this.panelItemOptions.Controls.Add(this.panel3);
			this.panelItemOptions.Controls.Add(this.btnProperties);
			this.panelItemOptions.Controls.Add(this.panelItemOptionsTop);
			this.panelItemOptions.Controls.Add(this.panelItemOptionsBottom);
			this.panelItemOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelItemOptions.Location = new System.Drawing.Point(0, 310);
			this.panelItemOptions.Name = "panelItemOptions";
			this.panelItemOptions.Size = new System.Drawing.Size(264, 30);
			this.panelItemOptions.TabIndex = 23;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNew.Enabled = false;
			this.btnNew.Location = new System.Drawing.Point(76, 4);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(92, 22);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "new";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(168, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(4, 22);
			this.panel3.TabIndex = 11;
			// 
			// btnProperties
			// 
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnProperties.Enabled = false;
			this.btnProperties.Location = new System.Drawing.Point(172, 4);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(92, 22);
			this.btnProperties.TabIndex = 1;
			this.btnProperties.Text = "properties";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panelItemOptionsTop
			// 
			this.panelItemOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelItemOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelItemOptionsTop.Name = "panelItemOptionsTop";
			this.panelItemOptionsTop.Size = new System.Drawing.Size(264, 4);
			this.panelItemOptionsTop.TabIndex = 9;
			// 
			// panelItemOptionsBottom
			// 
			this.panelItemOptionsBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelItemOptionsBottom.Location = new System.Drawing.Point(0, 26);
			this.panelItemOptionsBottom.Name = "panelItemOptionsBottom";
			this.panelItemOptionsBottom.Size = new System.Drawing.Size(264, 4);
			this.panelItemOptionsBottom.TabIndex = 12;
			// 
			// column2
			// 
			this.column2.VisibleIndex = 2147483647;
			this.column2.Initialize("column2", typeof(string));
			// 
			// gridSelected
			// 
			this.gridSelected.AllowCellNavigation = false;
			this.gridSelected.Columns.Add(this.colSelName);
			this.gridSelected.Columns.Add(this.colSelDesc);
			this.gridSelected.Columns.Add(this.colSelImage);
			this.gridSelected.Columns.Add(this.colSelThreshold);
			this.gridSelected.DataRowTemplate = this.dataRowTemplate2;
			this.gridSelected.DataRowTemplateStyles.Add(this.visualGridElementStyle3);
			this.gridSelected.DataRowTemplateStyles.Add(this.visualGridElementStyle4);
			this.gridSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSelected.FixedHeaderRows.Add(this.columnManagerRow2);
			this.gridSelected.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridSelected.Location = new System.Drawing.Point(0, 16);
			this.gridSelected.Name = "gridSelected";
			this.gridSelected.ReadOnly = true;
			this.gridSelected.RowSelectorPane.Visible = false;
			this.gridSelected.Size = new System.Drawing.Size(302, 294);
			this.gridSelected.TabIndex = 19;
			this.gridSelected.SelectedRowsChanged += new System.EventHandler(this.gridSelected_SelectedRowsChanged);
			// 
			// colSelName
			// 
			this.colSelName.VisibleIndex = 1;
			this.colSelName.Initialize("NAME", typeof(string));
			// 
			// colSelDesc
			// 
			this.colSelDesc.VisibleIndex = 2;
			this.colSelDesc.Width = 200;
			this.colSelDesc.Initialize("DESC", typeof(string));
			// 
			// colSelImage
			// 
			this.colSelImage.CanBeSorted = false;
			this.colSelImage.Title = "";
			this.colSelImage.VisibleIndex = 0;
			this.colSelImage.Width = 18;
			this.colSelImage.Initialize("IMAGE", typeof(int));
			// 
			// colSelThreshold
			// 
			this.colSelThreshold.VisibleIndex = 3;
			this.colSelThreshold.Width = 75;
			this.colSelThreshold.Initialize("THRESHOLD", typeof(int));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column11);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column12);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column13);
			// 
			// celldataRowTemplate2column1
			// 
			this.celldataRowTemplate2column1.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column1.Initialize("NAME");
			// 
			// celldataRowTemplate2column11
			// 
			this.celldataRowTemplate2column11.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column11.Initialize("DESC");
			// 
			// celldataRowTemplate2column12
			// 
			this.celldataRowTemplate2column12.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column12.Initialize("IMAGE");
			// 
			// celldataRowTemplate2column13
			// 
			this.celldataRowTemplate2column13.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column13.Initialize("THRESHOLD");
			// 
			// visualGridElementStyle3
			// 
			this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle4
			// 
			this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb(((byte)(224)), ((byte)(224)), ((byte)(224)));
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.AllowColumnReorder = false;
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column13);
			this.columnManagerRow2.Height = 16;
			// 
			// cellcolumnManagerRow2column1
			// 
			this.cellcolumnManagerRow2column1.Initialize("NAME");
			// 
			// cellcolumnManagerRow2column11
			// 
			this.cellcolumnManagerRow2column11.Initialize("DESC");
			// 
			// cellcolumnManagerRow2column12
			// 
			this.cellcolumnManagerRow2column12.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow2column13
			// 
			this.cellcolumnManagerRow2column13.Initialize("THRESHOLD");
			// 
			// panelSel
			// 
			this.panelSel.Controls.Add(this.gridSelected);
			this.panelSel.Controls.Add(this.lblSel);
			this.panelSel.Controls.Add(this.panel9);
			this.panelSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSel.Location = new System.Drawing.Point(482, 0);
			this.panelSel.Name = "panelSel";
			this.panelSel.Size = new System.Drawing.Size(302, 340);
			this.panelSel.TabIndex = 20;
			// 
			// lblSel
			// 
			this.lblSel.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSel.Location = new System.Drawing.Point(0, 0);
			this.lblSel.Name = "lblSel";
			this.lblSel.Size = new System.Drawing.Size(302, 16);
			this.lblSel.TabIndex = 20;
			this.lblSel.Text = "selected filters:";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.panel10);
			this.panel9.Controls.Add(this.panel11);
			this.panel9.Controls.Add(this.panel12);
			this.panel9.Controls.Add(this.picCategory);
			this.panel9.Controls.Add(this.picCaption);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel9.Location = new System.Drawing.Point(0, 310);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(302, 30);
			this.panel9.TabIndex = 25;
			// 
			// panel10
			// 
			this.panel10.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel10.Location = new System.Drawing.Point(298, 4);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(4, 22);
			this.panel10.TabIndex = 11;
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(302, 4);
			this.panel11.TabIndex = 9;
			// 
			// panel12
			// 
			this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel12.Location = new System.Drawing.Point(0, 26);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(302, 4);
			this.panel12.TabIndex = 12;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDelAll);
			this.panelButtons.Controls.Add(this.panel2);
			this.panelButtons.Controls.Add(this.btnDelOne);
			this.panelButtons.Controls.Add(this.panel1);
			this.panelButtons.Controls.Add(this.btnAddAll);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnAddOne);
			this.panelButtons.Controls.Add(this.panelButtonsTop);
			this.panelButtons.Controls.Add(this.panelButtonsLeft);
			this.panelButtons.Controls.Add(this.panelButtonsRight);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(414, 0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(68, 340);
			this.panelButtons.TabIndex = 21;
			this.panelButtons.SizeChanged += new System.EventHandler(this.panelButtons_SizeChanged);
			// 
			// btnDelAll
			// 
			this.btnDelAll.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDelAll.Enabled = false;
			this.btnDelAll.Location = new System.Drawing.Point(4, 146);
			this.btnDelAll.Name = "btnDelAll";
			this.btnDelAll.Size = new System.Drawing.Size(60, 22);
			this.btnDelAll.TabIndex = 9;
			this.btnDelAll.Text = "<<";
			this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(4, 142);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(60, 4);
			this.panel2.TabIndex = 8;
			// 
			// btnDelOne
			// 
			this.btnDelOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDelOne.Enabled = false;
			this.btnDelOne.Location = new System.Drawing.Point(4, 120);
			this.btnDelOne.Name = "btnDelOne";
			this.btnDelOne.Size = new System.Drawing.Size(60, 22);
			this.btnDelOne.TabIndex = 7;
			this.btnDelOne.Text = "<";
			this.btnDelOne.Click += new System.EventHandler(this.btnDelOne_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(4, 116);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(60, 4);
			this.panel1.TabIndex = 6;
			// 
			// btnAddAll
			// 
			this.btnAddAll.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAddAll.Enabled = false;
			this.btnAddAll.Location = new System.Drawing.Point(4, 94);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size(60, 22);
			this.btnAddAll.TabIndex = 5;
			this.btnAddAll.Text = ">>";
			this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsSep1.Location = new System.Drawing.Point(4, 90);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(60, 4);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnAddOne
			// 
			this.btnAddOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAddOne.Enabled = false;
			this.btnAddOne.Location = new System.Drawing.Point(4, 68);
			this.btnAddOne.Name = "btnAddOne";
			this.btnAddOne.Size = new System.Drawing.Size(60, 22);
			this.btnAddOne.TabIndex = 1;
			this.btnAddOne.Text = ">";
			this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
			// 
			// panelButtonsTop
			// 
			this.panelButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop.Location = new System.Drawing.Point(4, 0);
			this.panelButtonsTop.Name = "panelButtonsTop";
			this.panelButtonsTop.Size = new System.Drawing.Size(60, 68);
			this.panelButtonsTop.TabIndex = 0;
			// 
			// panelButtonsLeft
			// 
			this.panelButtonsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonsLeft.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsLeft.Name = "panelButtonsLeft";
			this.panelButtonsLeft.Size = new System.Drawing.Size(4, 340);
			this.panelButtonsLeft.TabIndex = 2;
			// 
			// panelButtonsRight
			// 
			this.panelButtonsRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsRight.Location = new System.Drawing.Point(64, 0);
			this.panelButtonsRight.Name = "panelButtonsRight";
			this.panelButtonsRight.Size = new System.Drawing.Size(4, 340);
			this.panelButtonsRight.TabIndex = 3;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.treeviewItems);
			this.panel4.Controls.Add(this.lblFolders);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(148, 340);
			this.panel4.TabIndex = 22;
			// 
			// treeviewItems
			// 
			this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeviewItems.ItemsImageList = this.imagelistTree;
			this.treeviewItems.Location = new System.Drawing.Point(0, 16);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(148, 294);
			this.treeviewItems.TabIndex = 0;
			this.treeviewItems.Text = "treeviewItems";
			this.treeviewItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
			// 
			// imagelistTree
			// 
			this.imagelistTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTree.ImageStream")));
			this.imagelistTree.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// lblFolders
			// 
			this.lblFolders.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolders.Location = new System.Drawing.Point(0, 0);
			this.lblFolders.Name = "lblFolders";
			this.lblFolders.Size = new System.Drawing.Size(148, 16);
			this.lblFolders.TabIndex = 1;
			this.lblFolders.Text = "folders:";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.btnNewFolder);
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Controls.Add(this.panel7);
			this.panel5.Controls.Add(this.panel8);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(0, 310);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(148, 30);
			this.panel5.TabIndex = 24;
			// 
			// btnNewFolder
			// 
			this.btnNewFolder.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnNewFolder.Enabled = false;
			this.btnNewFolder.Location = new System.Drawing.Point(0, 4);
			this.btnNewFolder.Name = "btnNewFolder";
			this.btnNewFolder.Size = new System.Drawing.Size(92, 22);
			this.btnNewFolder.TabIndex = 15;
			this.btnNewFolder.Text = "new folder";
			this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel6.Location = new System.Drawing.Point(144, 4);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(4, 22);
			this.panel6.TabIndex = 11;
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(148, 4);
			this.panel7.TabIndex = 9;
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel8.Location = new System.Drawing.Point(0, 26);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(148, 4);
			this.panel8.TabIndex = 12;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(148, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(2, 340);
			this.splitter1.TabIndex = 23;
			this.splitter1.TabStop = false;
			// 
			// ucCondHeaderInFilter
			// 
			this.Controls.Add(this.panelSel);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelAvail);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel4);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucCondHeaderInFilter";
			this.Size = new System.Drawing.Size(784, 340);
			this.Resize += new System.EventHandler(this.ucCondMsgLanguage_Resize);
			this.panelAvail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelItemOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			this.panelSel.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds a root node tagged with the component folder, a "predefined" child tagged with
		/// the same folder, and then copies of the component folder's own tree under the root.
		/// Clearing the items discards every earlier node, including the one LastSelectedItem
		/// points to.
		/// </summary>
		private void FillFolderList(Administration.Utils.PP_Folder componentFolder)
		{
			this.treeviewItems.SuspendUpdate();
			this.treeviewItems.Items.Clear();

			Xceed.SmartUI.Controls.TreeView.Node NewTreeNode = new Xceed.SmartUI.Controls.TreeView.Node();
			NewTreeNode.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_PREDEFINED_FILTERCAPTION");
			NewTreeNode.Tag = componentFolder;
			// Image index 2 marks the root; both FillItemList and
			// treeviewItems_SelectedItemChanged treat indexes above 1 as not a folder, while 0 and
			// 1 mark unselected and selected folders.
			NewTreeNode.ImageIndex = 2;
			this.treeviewItems.Items.Add(NewTreeNode);

			Xceed.SmartUI.Controls.TreeView.Node PredefinedItem = new Xceed.SmartUI.Controls.TreeView.Node();
			PredefinedItem.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_PREDEFINED_FOLDERNAME");
			PredefinedItem.Tag = componentFolder;
			PredefinedItem.ImageIndex = 0;
			NewTreeNode.Items.Add(PredefinedItem);

			// Walks the nodes of the folder's own FolderNode tree; those nodes are copied, never
			// moved, so that tree is left unchanged.
			foreach (Xceed.SmartUI.Controls.TreeView.Node n in componentFolder.FolderNode.Items)
			{
				FillSubFolderList(n,NewTreeNode);
			}

			this.treeviewItems.ResumeUpdate();
		}

		/// <summary>
		/// Copies one node's text and Tag, then recurses depth-first over its children, keeping
		/// their order; a null createUnderNode puts the copy at the top level, though
		/// FillFolderList always passes a parent.
		/// </summary>
		private void FillSubFolderList(Xceed.SmartUI.Controls.TreeView.Node parentNode, Xceed.SmartUI.Controls.TreeView.Node createUnderNode)
		{
			Xceed.SmartUI.Controls.TreeView.Node Node = new Xceed.SmartUI.Controls.TreeView.Node();
			Node.Text = parentNode.Text;
			Node.ImageIndex = 0;
			Node.Tag = parentNode.Tag;
			
			if (createUnderNode == null)
			{
				this.treeviewItems.Items.Add(Node);
			}
			else
			{
				createUnderNode.Items.Add(Node);
			}

			foreach (Xceed.SmartUI.Controls.TreeView.Node child in parentNode.Items)
			{
				FillSubFolderList(child, Node);
			}
		}

		/// <summary>
		/// Sets button states from the folder's rights, then either disables the available grid or
		/// refills it with TYPE=1 filters of that folder whose IDs are not in selectedIDs. It reads
		/// treeviewItems.SelectedItem, so callers must run it with a node selected.
		/// </summary>
		private void FillItemList(Administration.Utils.PP_Folder currentFolder, Hashtable selectedIDs)
		{
			try
			{
				PolicyPatrol.Email.Administration.Utils.PP_FolderRights FolderRights = currentFolder.GetFolderRights();
				// New needs both View and Create rights and a folder whose ParentID is not -1, so
				// the component folder itself, shown as the root and the predefined node, never
				// allows new items.
				this.btnNew.Enabled = FolderRights.View && FolderRights.Create && (currentFolder.ParentID != -1);
				// The predefined node is recognised by its display text, so folders cannot be
				// created under it even for an owner.
				this.btnNewFolder.Enabled = FolderRights.Owner && (!this.treeviewItems.SelectedItem.Text.Equals(Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMHEADERWORDPHRASE_PREDEFINED_FOLDERNAME")));

				// Without View rights, or on the root node (image index 2), the grid is emptied,
				// greyed and disabled; the remove handlers then drop rows instead of returning
				// them here.
				if (!FolderRights.View || this.treeviewItems.SelectedItem.ImageIndex > 1)
				{
					this.gridAvailable.DataRows.Clear();
					this.gridAvailable.BackColor = Color.FromKnownColor(KnownColor.Control);
					this.gridAvailable.Enabled = false;
				}
				else
				{
					this.gridAvailable.ResetBackColor();
					this.gridAvailable.Enabled = true;

					CodeBase.Data4 SourceData = new CodeBase.Data4(currentFolder.Component.Computer.Codebase, "PP4_FILTERS");
					// On a table open error the dialog is shown and the method returns before the
					// grid is cleared, leaving it enabled with its earlier rows.
					if (currentFolder.Component.Computer.Codebase.errorCode != 0)
					{
						PolicyPatrol.Email.Administration.Utils.frmDataError dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(currentFolder.Component.Computer.Codebase);
						dlg.ShowDialog();
						dlg.Dispose();
						return;
					}
      			
					gridAvailable.DataRows.Clear();
					gridAvailable.BeginInit();

					CodeBase.Field4 FilterIDField = new CodeBase.Field4 (SourceData, "FLT_ID");
					CodeBase.Field4 TypeField = new CodeBase.Field4 (SourceData, "TYPE");
					CodeBase.Field4 NameField = new CodeBase.Field4 (SourceData, "NAME");
					CodeBase.Field4 DescField = new CodeBase.Field4 (SourceData, "DESC");
					CodeBase.Field4 UseScoreField = new CodeBase.Field4 (SourceData, "USE_SCORE");
					CodeBase.Field4 ThresholdField = new CodeBase.Field4 (SourceData, "THRESHOLD");
					CodeBase.Field4 FolderField = new CodeBase.Field4 (SourceData, "FOLDER_ID");

					CodeBase.Relate4set RelSet = new CodeBase.Relate4set(SourceData);
					// The component folder maps to FOLDER_ID 0; a folder with FolderID 14 gives
					// "FOLDER_ID=14.AND.TYPE=1".
					RelSet.querySet("FOLDER_ID=" + ((currentFolder.ParentID != -1) ? currentFolder.FolderID.ToString() : "0") + ".AND.TYPE=1");
					RelSet.top();
      			
					while (RelSet.eof()==0)
					{
						//Get the row to which this data is to be assigned later in the function
						DataRow currRow = null;
            
						// IDs already selected are left out so that a filter is listed in only one
						// grid at a time.
						if (!selectedIDs.ContainsKey(FilterIDField.getInt()))
						{
							currRow = gridAvailable.DataRows.AddNew();
							currRow.Cells["IMAGE"].Value = 0;
							currRow.Cells["NAME"].Value = NameField.str();
							currRow.Cells["DESC"].Value = DescField.str();
							if (UseScoreField.getInt() == 1)
							{
								currRow.Cells["THRESHOLD"].Value = ThresholdField.getInt();
							}
							else
							{
								currRow.Cells["THRESHOLD"].Value = null;
							}
							// The row remembers the folder being listed; the remove handlers
							// compare its FolderID with the tree selection to decide whether the
							// row comes back here.
							currRow.Tag = new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_FolderItem(currentFolder,FilterIDField.getInt().ToString());
							currRow.EndEdit();
						}
						RelSet.skip(1);
					}
					// The relation set is freed before the table it was built on is closed.
					RelSet.free();
					SourceData.close();
      			
					gridAvailable.EndInit();
					((Control)this.gridAvailable).Width += 1;
				}
			}
			catch (System.Exception ex)
			{
				Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Scans the whole table rather than one folder, because the selected filters can come from
		/// any folder. Rows follow table order, not the order of the incoming ID string, and IDs
		/// missing from the table are silently dropped.
		/// </summary>
		private void FillSelectedItemList(Administration.Utils.PP_Folder currentFolder, Hashtable selectedIDs)
		{
			try
			{
				CodeBase.Data4 SourceData = new CodeBase.Data4(currentFolder.Component.Computer.Codebase, "PP4_FILTERS");
				if (currentFolder.Component.Computer.Codebase.errorCode != 0)
				{
					PolicyPatrol.Email.Administration.Utils.frmDataError dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(currentFolder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return;
				}

				gridSelected.DataRows.Clear();
				gridSelected.BeginInit();

				CodeBase.Field4 FilterIDField = new CodeBase.Field4 (SourceData, "FLT_ID");
				CodeBase.Field4 TypeField = new CodeBase.Field4 (SourceData, "TYPE");
				CodeBase.Field4 NameField = new CodeBase.Field4 (SourceData, "NAME");
				CodeBase.Field4 DescField = new CodeBase.Field4 (SourceData, "DESC");
				CodeBase.Field4 UseScoreField = new CodeBase.Field4 (SourceData, "USE_SCORE");
				CodeBase.Field4 ThresholdField = new CodeBase.Field4 (SourceData, "THRESHOLD");
				CodeBase.Field4 FolderField = new CodeBase.Field4 (SourceData, "FOLDER_ID");
      
				SourceData.top();
				while(SourceData.eof()==0)
				{
					// Only records with TYPE 1 are considered, matching the query used for the
					// available grid.
					if (TypeField.getInt() == 1)
					{
						//Get the row to which this data is to be assigned later in the function
						DataRow currRow = null;
            
						if (selectedIDs.ContainsKey(FilterIDField.getInt()))
						{
							currRow = gridSelected.DataRows.AddNew();
							currRow.Cells["IMAGE"].Value = 0;
							currRow.Cells["NAME"].Value = NameField.str();
							currRow.Cells["DESC"].Value = DescField.str();
							if (UseScoreField.getInt() == 1)
							{
								currRow.Cells["THRESHOLD"].Value = ThresholdField.getInt();
							}
							else
							{
								currRow.Cells["THRESHOLD"].Value = null;
							}
							// Each selected row records the folder named by its own FOLDER_ID
							// field, so a later removal can send it back only while that folder is
							// shown.
							currRow.Tag = new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_FolderItem(currentFolder.Component.GetFolder(FolderField.getInt()),FilterIDField.getInt().ToString());
							currRow.EndEdit();
						}
					}

					SourceData.skip(1);
				}//END while not end of data

				SourceData.close();
      			
				gridSelected.EndInit();
				((Control)this.gridSelected).Width += 1;
			}
			catch (Exception ex)
			{
				Utils.frmException Exc = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				Exc.ShowDialog();
			}
		}

		private void panelButtons_SizeChanged(object sender, System.EventArgs e)
		{
			// For a panel 340 high the top spacer becomes 128, so the 100-pixel stack of four
			// 22-pixel buttons and three 4-pixel gaps starts at 128.
			panelButtonsTop.Height = (panelButtons.Height / 2) - 42;
		}

		private void ucCondMsgLanguage_Resize(object sender, System.EventArgs e)
		{
			// Gives the available panel half of the three panels' combined width less half the
			// button panel. With the designer sizes, 264 + 68 + 302 = 634, so it becomes 634 / 2 -
			// 34 = 283, and the filling selected panel also gets 283.
			panelAvail.Width = (panelAvail.Width + panelButtons.Width + panelSel.Width) / 2 - panelButtons.Width / 2;
		}

		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			if (this.treeviewItems.SelectedItem != null)
			{
				// The previous node's icon is reset first so that only one node shows the
				// selected-folder icon.
				if (this.LastSelectedItem != null)
				{
					this.LastSelectedItem.ImageIndex = 0;
				}

				// The root (index 2) keeps its icon and is never remembered, so it is never reset
				// to 0.
				if (this.treeviewItems.SelectedItem.ImageIndex < 2)
				{
					this.treeviewItems.SelectedItem.ImageIndex = 1;
					this.LastSelectedItem = this.treeviewItems.SelectedItem as Xceed.SmartUI.Controls.TreeView.Node;
				}

				string Data = "";
				string Description = null;

				// The current selection is read back from the selected grid so that the refill
				// leaves those IDs out of the available grid.
				this.GetData(out Data, out Description);
				Hashtable SelectedIDs = new Hashtable();

				string [] SelArray = Data.Split("|".ToCharArray());
				foreach (string s in SelArray)
				{
					if (s.Length > 0)
					{
						SelectedIDs.Add(Convert.ToInt32(s),null);
					}
				}

				//Fill available list
				this.FillItemList(this.treeviewItems.SelectedItem.Tag as Utils.PP_Folder,SelectedIDs);	
			}
			else
			{
				this.gridAvailable.DataRows.Clear();
			}
		}

		private void gridAvailable_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			// Add All depends on the row count but is only updated when the selection changes;
			// Properties needs exactly one row because btnProperties_Click edits a single item.
			this.btnAddOne.Enabled = this.gridAvailable.SelectedRows.Count > 0;
			this.btnAddAll.Enabled = this.gridAvailable.DataRows.Count > 0;
			this.btnProperties.Enabled = this.gridAvailable.SelectedRows.Count == 1;
		}

		private void gridSelected_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			this.btnDelOne.Enabled = this.gridSelected.SelectedRows.Count > 0;
			this.btnDelAll.Enabled = this.gridSelected.DataRows.Count > 0;
		}

		/// <summary>
		/// Also wired to double-clicks on available cells. Each pass takes the first selected row;
		/// removing it from the grid also drops it from SelectedRows, which is what ends the loop.
		/// </summary>
		private void btnAddOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataRow AvailableRow = null,
					SelectedRow = null;

				this.gridAvailable.BeginInit();
				this.gridSelected.BeginInit();
			
				while(gridAvailable.SelectedRows.Count > 0)
				{
					AvailableRow = ((DataRow)gridAvailable.SelectedRows[0]);
					SelectedRow = gridSelected.DataRows.AddNew();

					// Values are copied by field name, which relies on both grids defining the
					// same NAME, DESC, IMAGE and THRESHOLD fields.
					foreach (Column col in gridAvailable.Columns)
					{
						SelectedRow.Cells[col.FieldName].Value = AvailableRow.Cells[col.FieldName].Value;
					}
				
					// The Tag moves with the row so GetData can still read the filter ID.
					SelectedRow.Tag = AvailableRow.Tag;

					SelectedRow.EndEdit();

					gridAvailable.DataRows.Remove(AvailableRow);
				}
			
				this.gridAvailable.EndInit();
				this.gridSelected.EndInit();
			}
			catch (System.Exception ex)
			{
				Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Moves every available row in grid order, copying values and Tag the same way as
		/// btnAddOne_Click; the loop ends when the first row has been removed from an empty list.
		/// </summary>
		private void btnAddAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataRow AvailableRow = null,
					SelectedRow = null;

				this.gridAvailable.BeginInit();
				this.gridSelected.BeginInit();
			
				while(gridAvailable.DataRows.Count > 0)
				{
					AvailableRow = ((DataRow)gridAvailable.DataRows[0]);

					SelectedRow = gridSelected.DataRows.AddNew();
					foreach (Column col in gridAvailable.Columns)
					{
						SelectedRow.Cells[col.FieldName].Value = AvailableRow.Cells[col.FieldName].Value;
					}
				
					SelectedRow.Tag = AvailableRow.Tag;

					SelectedRow.EndEdit();

					gridAvailable.DataRows.Remove(AvailableRow);
				}
			
				this.gridAvailable.EndInit();
				this.gridSelected.EndInit();
			}
			catch (System.Exception ex)
			{
				Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				dlg.ShowDialog();
			}		
		}

		/// <summary>
		/// Also wired to double-clicks on selected cells. A removed row is added back to the
		/// available grid only when that grid is enabled and shows the row's own folder; otherwise
		/// it is just removed and reappears when its folder is next listed.
		/// </summary>
		private void btnDelOne_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataRow AvailableRow = null,
					SelectedRow = null;

				this.gridAvailable.BeginInit();
				this.gridSelected.BeginInit();
				

				while(gridSelected.SelectedRows.Count > 0)
				{
					bool AddToAvailable = false;

					SelectedRow = ((DataRow)gridSelected.SelectedRows[0]);

					if (this.gridAvailable.Enabled == true)
					{
						Utils.PP_FolderItem SelectedItem = SelectedRow.Tag as Utils.PP_FolderItem;
						// Folders are matched by FolderID, not by object, because the tree node's
						// folder and the row's folder may be separate instances.
						if ((this.treeviewItems.SelectedItem != null) && (SelectedItem.Folder.FolderID == (this.treeviewItems.SelectedItem.Tag as Utils.PP_Folder).FolderID))
						{
							AddToAvailable = true;
						}
					}

					if (AddToAvailable)
					{
						AvailableRow = gridAvailable.DataRows.AddNew();
						foreach (Column col in gridAvailable.Columns)
						{
							AvailableRow.Cells[col.FieldName].Value = SelectedRow.Cells[col.FieldName].Value;
						}
				
						AvailableRow.Tag = SelectedRow.Tag;

						AvailableRow.EndEdit();

					}

					gridSelected.DataRows.Remove(SelectedRow);
				}
			
				this.gridAvailable.EndInit();
				this.gridSelected.EndInit();
			}
			catch (System.Exception ex)
			{
				Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				dlg.ShowDialog();
			}		
		}

		/// <summary>
		/// Same return rule as btnDelOne_Click, applied to every selected row instead of only the
		/// highlighted ones.
		/// </summary>
		private void btnDelAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				DataRow AvailableRow = null,
					SelectedRow = null;

				this.gridAvailable.BeginInit();
				this.gridSelected.BeginInit();
			
				while(gridSelected.DataRows.Count > 0)
				{
					bool AddToAvailable = false;

					SelectedRow = ((DataRow)gridSelected.DataRows[0]);

					if (this.gridAvailable.Enabled == true)
					{
						Utils.PP_FolderItem SelectedItem = SelectedRow.Tag as Utils.PP_FolderItem;
						if ((this.treeviewItems.SelectedItem != null) && (SelectedItem.Folder.FolderID == (this.treeviewItems.SelectedItem.Tag as Utils.PP_Folder).FolderID))
						{
							AddToAvailable = true;
						}
					}

					if (AddToAvailable)
					{
						AvailableRow = gridAvailable.DataRows.AddNew();
						foreach (Column col in gridAvailable.Columns)
						{
							AvailableRow.Cells[col.FieldName].Value = SelectedRow.Cells[col.FieldName].Value;
						}
				
						AvailableRow.Tag = SelectedRow.Tag;
					
						AvailableRow.EndEdit();

					}

					gridSelected.DataRows.Remove(SelectedRow);
				}
			
				this.gridAvailable.EndInit();
				this.gridSelected.EndInit();
			}
			catch (System.Exception ex)
			{
				Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				dlg.ShowDialog();
			}		
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				Utils.PP_Folder Folder;
				if (this.treeviewItems.SelectedItem != null)
				{
					Folder = (Utils.PP_Folder)this.treeviewItems.SelectedItem.Tag;
					// The wizard is run on the node's folder; only when it reports success is the
					// available grid refilled, with the current selection still left out.
					if ((Folder != null) && Folder.NewItemWizard("WORD"))
					{
						string Data = "";
						string Description = null;

						this.GetData(out Data, out Description);
						Hashtable SelectedIDs = new Hashtable();

						string [] SelArray = Data.Split("|".ToCharArray());
						foreach (string s in SelArray)
						{
							if (s.Length > 0)
							{
								SelectedIDs.Add(Convert.ToInt32(s),null);
							}
						}

						//Refill available list
						this.FillItemList(Folder,SelectedIDs);
					}
				}

			}
			catch (System.Exception ex)
			{
				Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				dlg.ShowDialog();
			}
		}

		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				if ((this.gridAvailable.SelectedRows.Count == 1) && (this.treeviewItems.SelectedItem != null))
				{
					// The property pages come from the filters component, and the edit is made
					// through its parent folder, whatever tree node is selected.
					Administration.Utils.PP_Component Component = (this.treeviewItems.SelectedItem.Tag as Administration.Utils.PP_Folder).Component.Computer.GetComponent("PP4_FILTERS.DLL");

					if (Component != null)
					{
						Control [] ItemProps = Component.ComponentDescriptor.GetItemPropertyPages("WORD");
						if(ItemProps != null)
						{
							// The dialog gets the form, the pages, and the single selected row's
							// ID and name; a true result means the list is refilled to show the
							// edited values.
							if(Component.ParentFolder.ItemProperties(this.FindForm(),ItemProps,((this.gridAvailable.SelectedRows[0].Tag as PolicyPatrol.Email.Administration.Utils.PP_FolderItem).ID),((DataRow)this.gridAvailable.SelectedRows[0]).Cells["NAME"].Value.ToString()))
							{
								string Data = "";
								string Description = null;

								this.GetData(out Data, out Description);
								Hashtable SelectedIDs = new Hashtable();

								string [] SelArray = Data.Split("|".ToCharArray());
								foreach (string s in SelArray)
								{
									if (s.Length > 0)
									{
										SelectedIDs.Add(Convert.ToInt32(s),null);
									}
								}

								//Fill available list
								FillItemList(this.treeviewItems.SelectedItem.Tag as Utils.PP_Folder,SelectedIDs);	

							}
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Administration.Utils.frmException dlg = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				dlg.ShowDialog();
			}
		}

		private void btnNewFolder_Click(object sender, System.EventArgs e)
		{
			// Defaults to the component's parent folder from SetData when no node is selected.
			Utils.PP_Folder Folder = this.Folder;
			if (this.treeviewItems.SelectedItem != null)
			{
				Folder = (Utils.PP_Folder)this.treeviewItems.SelectedItem.Tag;
			}
			if (Folder.CreateSubFolder())
			{
				// The whole tree is rebuilt from the component's parent folder so the new
				// subfolder appears; unlike the other handlers, errors here are not caught.
				FillFolderList(this.Folder);
			}
		}
	}
}
