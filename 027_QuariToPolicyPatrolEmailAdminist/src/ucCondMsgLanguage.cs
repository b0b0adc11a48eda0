/*
 * A rule-condition editor that lets the user pick languages by moving rows between an "available"
 * grid and a "selected" grid. SetData receives a pipe-separated list of language IDs, and
 * FillItemList reads the PP4_LANGUAGES table, putting each record into one grid or the other
 * depending on whether its LANG_ID is in that list. Each grid row keeps the integer ID in its Tag,
 * and the arrow buttons and cell double-clicks move rows by copying cell values and Tag. GetData
 * turns the selected grid back into the same pipe format plus a comma-separated name list. The New
 * and Properties actions reload both grids from the table while keeping the current selection.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using Xceed.Grid;

using CodeBase;
#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucCondMsgLanguage.
	/// </summary>
	public class ucCondMsgLanguage : ucBaseRuleDialog
	{
		 #region Fields

		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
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
	    private System.Windows.Forms.Panel panelItemOptionsBottom;
	    private System.Windows.Forms.Panel panel5;
	    private System.Windows.Forms.Panel panel6;

	    private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;

		private BaseCondition Condition = null;
		/// <summary>
		/// Set only by SetData and read by FillItemList, btnNew_Click and btnProperties_Click, so
		/// SetData has to run before any of those paths.
		/// </summary>
		private PP_Folder Folder = null;
		#endregion

		#region Constructor

		/// <summary>
		/// Builds the controls, restores the saved size, then replaces the designer's placeholder
		/// texts with localized strings; any exception is shown in a frmException dialog instead of
		/// being thrown to the caller.
		/// </summary>
		public ucCondMsgLanguage(BaseCondition condition)
		{
			try
			{
				InitializeComponent();
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);
				Condition = condition;

				// Index 1 is lblAvail because InitializeComponent adds gridAvailable, lblAvail and
				// panelItemOptions in that order; reordering those Add calls would put this text
				// on a different control.
				panelAvail.Controls[1].Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_LBLAVAILABLE");
				// The IMAGE column is declared as Int32 and FillItemList always writes 0 into it,
				// so the viewer draws that entry of imagelistItems on every row.
				colAvailImage.CellViewer = new ImageViewer(imagelistItems);
				colAvailName.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_COLNAME");
				colAvailDesc.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_COLDESC");

				// Index 1 is lblSel for the same reason: panelSel gets gridSelected, lblSel and
				// panel5 in that order.
				panelSel.Controls[1].Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_LBLSELECTED");
				colSelImage.CellViewer = new ImageViewer(imagelistItems);
				colSelName.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_COLNAME");
				colSelDesc.Title = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_COLDESC");

				btnNew.Text = ResourceUtils.GetString("BTN_NEW");
				btnProperties.Text = ResourceUtils.GetString("BTN_PROPERTIES");
			}
			catch(Exception exc)
			{
                frmException objfrmException = new frmException(exc);
                objfrmException.ShowDialog();
			}
		}

		#endregion

		#region Overriden methods

		/// <summary>
		/// Saves the control size before the components are disposed, pairing with LoadControlSize
		/// in the constructor; nothing is saved when disposing is false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(),this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception exc)
			{
                frmException objfrmException = new frmException(exc);
                objfrmException.ShowDialog();
			}
		} // end Dispose

		#endregion

		#region Properties

		/// <summary>
		/// The caption and category images come from two hidden picture boxes that only exist to
		/// carry images loaded from the resources.
		/// </summary>
		public override Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}
		
		/// <summary>
		/// Fixed at 450 by 300 whatever the current layout is.
		/// </summary>
		public override Size MinimumSize
		{
			get
			{
				return new Size(450,300);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Data is a pipe-separated list of integer IDs; for example "3|7|" splits into "3", "7"
		/// and "", the empty piece is skipped, and the set holds 3 and 7. A repeated ID makes
		/// Hashtable.Add throw, and a non-numeric piece makes Convert.ToInt32 throw; neither is
		/// caught here.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			string[] IDs;
			Hashtable SelRowIDs;

			// Must be assigned before FillItemList, which reads the folder rights and the database
			// handle through it.
			this.Folder = Folder;

			// create hash table with selected row ids
			SelRowIDs = new Hashtable();
			IDs = Data.Split("|".ToCharArray());
			foreach (string ID in IDs)
			{
				if (ID.Length > 0)
					SelRowIDs.Add(Convert.ToInt32(ID),null);
			}

			FillItemList(SelRowIDs);
		} // end SetData

		/// <summary>
		/// Returns the parameter data for this condition.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			// Rows are read in grid order; for example two selected rows tagged 3 and 7 named
			// English and German give Data "3|7" and Description "English,German". An empty grid
			// yields two empty strings, which SetData parses back to an empty set.
			Data = "";
			Description = "";

			foreach(Xceed.Grid.DataRow Row in gridSelected.DataRows)
			{
				if (Data.Length > 0)
					Data += "|";
				Data += Row.Tag.ToString();

				if (Description.Length > 0)
					Description += ",";
				Description += Row.Cells["NAME"].Value.ToString();
			} // end foreach RowIndex
		} // end GetData

		/// <summary>
		/// Validates selected of this condition and returns true if options are selected.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			// Only the row count is checked; passing ShowMessage false gives a silent check that
			// just returns the result.
			if (gridSelected.DataRows.Count == 0)
			{
				if (ShowMessage)
				{
					MessageBox.Show( this,
						ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGISOFLANGUAGE_VALIDATION_NOOPTIONSPECIFIED"),
						ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				return false;
			} // end if no language selected
			return true;
		} // end ValidateSelection

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgLanguage));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelAvail = new System.Windows.Forms.Panel();
			this.gridAvailable = new Xceed.Grid.GridControl();
			this.colAvailName = new Xceed.Grid.Column();
			this.colAvailDesc = new Xceed.Grid.Column();
			this.colAvailImage = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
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
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column12 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
			this.panelSel = new System.Windows.Forms.Panel();
			this.lblSel = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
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
			this.panelAvail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelItemOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			this.panelSel.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(28, 0);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(52, 0);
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
			this.panelAvail.Location = new System.Drawing.Point(0, 0);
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
			this.colAvailName.Initialize("NAME", typeof(String));
			// 
			// colAvailDesc
			// 
			this.colAvailDesc.VisibleIndex = 2;
			this.colAvailDesc.Width = 200;
			this.colAvailDesc.Initialize("DESC", typeof(String));
			// 
			// colAvailImage
			// 
			this.colAvailImage.CanBeSorted = false;
			this.colAvailImage.Title = "";
			this.colAvailImage.VisibleIndex = 0;
			this.colAvailImage.Width = 18;
			this.colAvailImage.Initialize("IMAGE", typeof(Int32));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column11.Initialize("DESC");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column12.Initialize("IMAGE");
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
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("DESC");
			this.cellcolumnManagerRow1column12.Initialize("IMAGE");
			// 
			// lblAvail
			// 
			this.lblAvail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAvail.Location = new System.Drawing.Point(0, 0);
			this.lblAvail.Name = "lblAvail";
			this.lblAvail.Size = new System.Drawing.Size(264, 16);
			this.lblAvail.TabIndex = 0;
			this.lblAvail.Text = "available languages:";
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
			this.column2.Initialize("column2", typeof(String));
			// 
			// gridSelected
			// 
			this.gridSelected.AllowCellNavigation = false;
			this.gridSelected.Columns.Add(this.colSelName);
			this.gridSelected.Columns.Add(this.colSelDesc);
			this.gridSelected.Columns.Add(this.colSelImage);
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
			this.gridSelected.Size = new System.Drawing.Size(288, 294);
			this.gridSelected.TabIndex = 19;
			this.gridSelected.SelectedRowsChanged += new System.EventHandler(this.gridSelected_SelectedRowsChanged);
			// 
			// colSelName
			// 
			this.colSelName.VisibleIndex = 1;
			this.colSelName.Initialize("NAME", typeof(String));
			// 
			// colSelDesc
			// 
			this.colSelDesc.VisibleIndex = 2;
			this.colSelDesc.Width = 200;
			this.colSelDesc.Initialize("DESC", typeof(String));
			// 
			// colSelImage
			// 
			this.colSelImage.CanBeSorted = false;
			this.colSelImage.Title = "";
			this.colSelImage.VisibleIndex = 0;
			this.colSelImage.Width = 18;
			this.colSelImage.Initialize("IMAGE", typeof(Int32));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column11);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column12);
			this.celldataRowTemplate2column1.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column1.Initialize("NAME");
			this.celldataRowTemplate2column11.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column11.Initialize("DESC");
			this.celldataRowTemplate2column12.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column12.Initialize("IMAGE");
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
			this.columnManagerRow2.AllowColumnReorder = false;
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Height = 16;
			this.cellcolumnManagerRow2column1.Initialize("NAME");
			this.cellcolumnManagerRow2column11.Initialize("DESC");
			this.cellcolumnManagerRow2column12.Initialize("IMAGE");
			// 
			// panelSel
			// 
			this.panelSel.Controls.Add(this.gridSelected);
			this.panelSel.Controls.Add(this.lblSel);
			this.panelSel.Controls.Add(this.panel5);
			this.panelSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSel.Location = new System.Drawing.Point(332, 0);
			this.panelSel.Name = "panelSel";
			this.panelSel.Size = new System.Drawing.Size(288, 340);
			this.panelSel.TabIndex = 20;
			// 
			// lblSel
			// 
			this.lblSel.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSel.Location = new System.Drawing.Point(0, 0);
			this.lblSel.Name = "lblSel";
			this.lblSel.Size = new System.Drawing.Size(288, 16);
			this.lblSel.TabIndex = 20;
			this.lblSel.Text = "selected languages:";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Controls.Add(this.picCategory);
			this.panel5.Controls.Add(this.picCaption);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Location = new System.Drawing.Point(0, 310);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(288, 30);
			this.panel5.TabIndex = 25;
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel6.Location = new System.Drawing.Point(284, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(4, 30);
			this.panel6.TabIndex = 11;
			// 
			// panel7
			// 
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.TabIndex = 0;
			// 
			// panel8
			// 
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.TabIndex = 0;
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
			this.panelButtons.Location = new System.Drawing.Point(264, 0);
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
			this.btnDelAll.Text = @"<<";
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
			this.btnDelOne.Text = @"<";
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
			this.btnAddAll.Text = @">>";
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
			this.btnAddOne.Text = @">";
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
			// ucCondMsgLanguage
			// 
			this.Controls.Add(this.panelSel);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelAvail);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte) (0)));
			this.Name = "ucCondMsgLanguage";
			this.Size = new System.Drawing.Size(620, 340);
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
			this.panel5.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		} // end InitializeComponent
		#endregion

		/// <summary>
		/// Reloads both grids from the PP4_LANGUAGES table, sending each record to gridSelected
		/// when its ID is in selectedIDs and to gridAvailable otherwise.
		/// </summary>
		private void FillItemList(Hashtable selectedIDs)
		{
		    try
		    {
		        var objRights = Folder.GetFolderRights();
		        // New needs both View and Create rights. Without View both grids are greyed and
		        // disabled and left as they were, so no table is opened.
		        btnNew.Enabled = objRights.View && objRights.Create;
		        if (!objRights.View)
		        {
		            gridAvailable.BackColor = Color.FromKnownColor(KnownColor.Control);
		            gridAvailable.Enabled = false;
		            gridSelected.BackColor = Color.FromKnownColor(KnownColor.Control);
		            gridSelected.Enabled = false;
		            return;
		        }
		        var objSQLData = new Data4(Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
		        // When opening the table sets a nonzero error code the error dialog is shown and
		        // the method returns before either grid is cleared, so the previous contents stay.
		        if (Folder.Component.Computer.Codebase.errorCode != 0)
		        {
		            var objfrmDataError = new frmDataError(Folder.Component.Computer.Codebase);
		            objfrmDataError.ShowDialog();
		            objfrmDataError.Dispose();
		            return;
		        }
		        gridAvailable.DataRows.Clear();
		        gridSelected.DataRows.Clear();
		        gridAvailable.BeginInit();
		        gridSelected.BeginInit();

		        var objLangID = new Field4(objSQLData, "LANG_ID");
		        var objName = new Field4(objSQLData, "NAME");
		        var objDesc = new Field4(objSQLData, "DESC");

		        // Walks the table from its first record until eof() returns nonzero, advancing one
		        // record per pass.
		        objSQLData.top();
		        while (objSQLData.eof() == 0)
		        {
		            // An ID in selectedIDs with no matching record produces no row, so it is
		            // dropped from what GetData returns afterwards.
		            DataRow objGridDataRow = selectedIDs.ContainsKey(objLangID.getInt())
		                ? gridSelected.DataRows.AddNew()
		                : gridAvailable.DataRows.AddNew();
		            objGridDataRow.Cells["IMAGE"].Value = 0;
		            objGridDataRow.Cells["NAME"].Value = objName.str();
		            objGridDataRow.Cells["DESC"].Value = objDesc.str();
		            // The Tag holds the integer LANG_ID; GetData writes it into Data, the move
		            // handlers copy it, and btnProperties_Click passes it as the item key.
		            objGridDataRow.Tag = objLangID.getInt();
		            objGridDataRow.EndEdit();
		            objSQLData.skip(1);
		        }
		        objSQLData.close();
		        gridAvailable.EndInit();
		        gridSelected.EndInit();
		        gridAvailable.Width += 1;
		        gridSelected.Width += 1;
		    }
		    catch (Exception exc)
		    {
                frmException objfrmException = new frmException(exc);
                objfrmException.ShowDialog();
		    }
		}

		/// <summary>
		/// Sets the spacer above the four buttons; for example a 340 px panel gives 340 / 2 - 42 =
		/// 128, so the first button starts 128 px from the top.
		/// </summary>
		private void panelButtons_SizeChanged(object sender, EventArgs e)
		{
			panelButtonsTop.Height = panelButtons.Height / 2 - 42;
		}

		private void ucCondMsgLanguage_Resize(object sender, EventArgs e)
		{
			// With integer division a 620 px control and a 68 px button panel give 310 - 34 = 276
			// for the left panel; panelSel fills the remaining 276 px, so both grids get equal
			// width.
			panelAvail.Width = Width / 2 - panelButtons.Width / 2;
		}

		private void gridAvailable_SelectedRowsChanged(object sender, EventArgs e)
		{
			btnAddOne.Enabled = gridAvailable.SelectedRows.Count > 0;
			btnAddAll.Enabled = gridAvailable.DataRows.Count > 0;
			// Properties works on one available row only, matching the check at the start of
			// btnProperties_Click.
			btnProperties.Enabled = gridAvailable.SelectedRows.Count == 1;
		}

		private void gridSelected_SelectedRowsChanged(object sender, EventArgs e)
		{
			btnDelOne.Enabled = gridSelected.SelectedRows.Count > 0;
			btnDelAll.Enabled = gridSelected.DataRows.Count > 0;
		}

		/// <summary>
		/// Also wired to double-clicks on every cell of the available grid's row template. Moves
		/// every selected row, not only one: each pass takes SelectedRows[0], and the loop ends
		/// only once removing that row from DataRows has also taken it out of SelectedRows.
		/// </summary>
		private void btnAddOne_Click(object sender, EventArgs e)
		{
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();
				while (gridAvailable.SelectedRows.Count > 0)
				{
					var objSourceDataRow = (DataRow)gridAvailable.SelectedRows[0];
					DataRow objTargetDataRow = gridSelected.DataRows.AddNew();
					// Values are copied by field name; both grids define NAME, DESC and IMAGE, so
					// every source column has a matching target cell.
					foreach (Column objColumn in gridAvailable.Columns)
					{
						objTargetDataRow.Cells[objColumn.FieldName].Value = objSourceDataRow.Cells[objColumn.FieldName].Value;
					}
					// The Tag has to travel with the row, because GetData reads the ID from Tag
					// and not from any cell.
					objTargetDataRow.Tag = objSourceDataRow.Tag;
					objTargetDataRow.EndEdit();
					gridAvailable.DataRows.Remove(objSourceDataRow);
				}
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception exc)
			{
                frmException objfrmException = new frmException(exc);
                objfrmException.ShowDialog();
			}
		}

		/// <summary>
		/// Moves every available row, always taking the first one, until the available grid is
		/// empty.
		/// </summary>
		private void btnAddAll_Click(object sender, EventArgs e)
		{
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();
				while (gridAvailable.DataRows.Count > 0)
				{
					Xceed.Grid.DataRow objSourceDataRow = gridAvailable.DataRows[0];
					Xceed.Grid.DataRow objTargetDataRow = gridSelected.DataRows.AddNew(); 
					foreach (Xceed.Grid.Column objColumn in gridAvailable.Columns)
					{
						objTargetDataRow.Cells[objColumn.FieldName].Value = objSourceDataRow.Cells[objColumn.FieldName].Value;
					}
					objTargetDataRow.Tag = objSourceDataRow.Tag;
					objTargetDataRow.EndEdit();
					gridAvailable.DataRows.Remove(objSourceDataRow);
				}
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception exc)
			{
                frmException objfrmException = new frmException(exc);
                objfrmException.ShowDialog();
			}
		}

		/// <summary>
		/// Also wired to double-clicks on the selected grid's cells. Field names are read from
		/// gridAvailable's columns, which works because both grids share the same three fields.
		/// </summary>
		private void btnDelOne_Click(object sender, EventArgs e)
		{
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();
				while (gridSelected.SelectedRows.Count > 0)
				{
					var objSourceDataRow = (DataRow)gridSelected.SelectedRows[0];
					DataRow objTargetDataRow = gridAvailable.DataRows.AddNew();
					foreach (Column objColumn in gridAvailable.Columns)
					{
						objTargetDataRow.Cells[objColumn.FieldName].Value = objSourceDataRow.Cells[objColumn.FieldName].Value;
					}
					objTargetDataRow.Tag = objSourceDataRow.Tag;
					objTargetDataRow.EndEdit();
					gridSelected.DataRows.Remove(objSourceDataRow);
				}
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception exc)
			{
                frmException objfrmException = new frmException(exc);
                objfrmException.ShowDialog();
			}
		}

		/// <summary>
		/// Empties the selected grid into the available grid, taking the first row each pass.
		/// </summary>
		private void btnDelAll_Click(object sender, EventArgs e)
		{
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();
				while (gridSelected.DataRows.Count > 0)
				{
					Xceed.Grid.DataRow objSourceDataRow = gridSelected.DataRows[0];
					Xceed.Grid.DataRow objTargetDataRow = gridAvailable.DataRows.AddNew(); 
					foreach (Xceed.Grid.Column objColumn in gridAvailable.Columns)
					{
						objTargetDataRow.Cells[objColumn.FieldName].Value = objSourceDataRow.Cells[objColumn.FieldName].Value;
					}
					objTargetDataRow.Tag = objSourceDataRow.Tag;
					objTargetDataRow.EndEdit();
					gridSelected.DataRows.Remove(objSourceDataRow);
				}
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception exc)
			{
                frmException objfrmException = new frmException(exc);
                objfrmException.ShowDialog();
			}
		}

		/// <summary>
		/// Runs the language component's new-item wizard; when it returns true, the current
		/// selection is captured through GetData, parsed back into an ID set the same way SetData
		/// does, and both grids are reloaded so the new language appears while the selected ones
		/// stay selected.
		/// </summary>
		private void btnNew_Click(object sender, EventArgs e)
		{
			try
			{
				// When no component of this name is found the click does nothing.
				PP_Component oComponent = Folder.Component.Computer.GetComponent(@"PP4_LANGUAGES.DLL");
				if (oComponent != null)
					if (oComponent.ParentFolder.NewItemWizard(""))
					{
						string Data,Description;
						Data = "";
						GetData(out Data,out Description);

						Hashtable SelectedIDs = new Hashtable();
						string[] IDs = Data.Split("|".ToCharArray());
						foreach (string ID in IDs)
						{
							if (ID.Length > 0)
								SelectedIDs.Add(Convert.ToInt32(ID),null);
						}
						
						FillItemList(SelectedIDs);
					}
			}
			catch (Exception exc)
			{
                frmException objfrmException = new frmException(exc);
                objfrmException.ShowDialog();
			}
		}

		/// <summary>
		/// Opens the property pages of the single selected available language, keyed by its Tag and
		/// name.
		/// </summary>
		private void btnProperties_Click(object sender, EventArgs e)
		{
		    try
		    {
		        if (gridAvailable.SelectedRows.Count == 1)
		        {
		            var po = Folder.Component.Computer.GetComponent(@"PP4_LANGUAGES.DLL");
		            if (po != null)
		            {
		                Control[] pages = po.ComponentDescriptor.GetItemPropertyPages("");
		                // When no pages are returned nothing is opened.
		                if (pages != null)
		                    if (
		                        po.ParentFolder.ItemProperties(FindForm(), pages, gridAvailable.SelectedRows[0].Tag.ToString(),
		                            ((DataRow) gridAvailable.SelectedRows[0]).Cells["NAME"].Value.ToString()))
		                    {
		                        // After a confirmed edit the grids are reloaded with the current
		                        // selection preserved, so changed names and descriptions appear.
		                        string Data, Description;
		                        Data = "";
		                        GetData(out Data, out Description);
		                        var SelectedIDs = new Hashtable();
		                        string[] IDs = Data.Split("|".ToCharArray());
		                        foreach (string ID in IDs)
		                        {
		                            if (ID.Length > 0)
		                                SelectedIDs.Add(Convert.ToInt32(ID), null);
		                        }
		                        FillItemList(SelectedIDs);
		                    }
		            }
		        }
		    }
		    catch (Exception exc)
		    {
                frmException objfrmException = new frmException(exc);
                objfrmException.ShowDialog();
		    }
		}
	}
}
