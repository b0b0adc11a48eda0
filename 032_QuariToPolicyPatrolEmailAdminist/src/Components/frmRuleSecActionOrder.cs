/*
 * Lists the folder component's selected non-primary actions in a grid sorted ascending by a hidden
 * integer SORT column. The up and down buttons swap the selected row's SORT value with its nearest
 * neighbour's. On OK, each row's SORT value is written back to the action object kept in that
 * row's Tag. Only btnOK_Click changes OrderID, so closing with Cancel leaves the actions as they
 * were. The window size is loaded in the constructor and saved on dispose, both under the
 * component descriptor's name.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

#endregion Using Directives


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Dialog for ordering the secondary actions of a rule
	/// </summary>
	public class frmRuleSecActionOrder : System.Windows.Forms.Form
	{
		#region Private Attributes
		/// <summary>required designer variable</summary>
		private System.ComponentModel.IContainer components;
		private Panel panelClient;
		public Panel panelUCClient;
		private Panel panelDesc;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Panel panelButtons;		
		/// <summary>
		/// Supplies the action list, the key for the saved window size and the component passed to
		/// frmException. It is read by every method after construction.
		/// </summary>
		private PP_Folder Folder = null;		
		private Button btnHelp;		
		private Label lblTitle;		
		private PictureBox picCaption;		
		private Panel panelCaption_sep2;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Panel panelBottom_Sep1;
		private Panel panelBottom_Sep3;
		private Panel panelBottom_Sep2;		
		private Button btnOK;		
		private Panel panelButtons_sep1;
		private Button btnCancel;
		private Panel panelCaption_sep1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colSort;		
		private Xceed.Grid.Column colName;		
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;		
		private Xceed.Grid.GridControl gridItems;		
		private Panel panelUpDown;
		private Button btnUp;
		private Button btnDown;
		private Panel panel1;
		private ImageList imagelistItems;		
		private Panel panel2;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;		
		#endregion Private Attributes

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public frmRuleSecActionOrder(PP_Folder Folder)
		{
			try
			{
				InitializeComponent();
				// Assigned before LoadControlSizeEx and FillActionList, because both read it.
				this.Folder = Folder;

				this.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_CAPTION");
				
				// Restores the size saved by Dispose under the same key, so the dialog reopens at
				// the size the user last left it.
				LayoutUtils.LoadControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);

				colName.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_FRMRULESECACTIONOPRDER_COLNAME");

				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

				// Runs after InitializeComponent, because it adds rows to a grid whose SORT and
				// NAME columns are set up there.
				FillActionList();
			}
			catch(Exception ex)
			{
				frmException f=new frmException(ex, this.Folder.Component);				
				f.ShowDialog();
			}			
		}
		#endregion Constructors
		#region Dispose

		/// <summary>
		/// Dispose Method
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// Saved only on an explicit dispose (disposing is true), not from a finalizer.
					LayoutUtils.SaveControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);
					// Clean up any resources being used.
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException f=new frmException(ex, this.Folder.Component);				
				f.ShowDialog();
			}			
		}
		#endregion Dispose

		#region Event Handling


		/// <summary>
		/// Because swaps only exchange existing values, OK reassigns the same set of OrderIDs in a
		/// new order. For example, A=1 and B=2 become A=2 and B=1 after moving B up. btnOK's
		/// DialogResult closes the form after this handler returns.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				foreach(Xceed.Grid.DataRow Row in gridItems.DataRows)
				{
					(Row.Tag as BaseAction).OrderID = Convert.ToInt32(Row.Cells["SORT"].Value);
				}
			}
			catch (Exception ex)
			{
				frmException f=new frmException(ex,Folder.Component);						
				f.ShowDialog();
			}
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Both buttons are usable only while a row is selected; with SelectionMode.One, at
				// most one row can be selected.
				btnUp.Enabled = (gridItems.SelectedRows.Count > 0) ? true : false;
				btnDown.Enabled = (gridItems.SelectedRows.Count > 0) ? true : false;
			}
			catch (Exception ex)
			{
				frmException f=new frmException(ex,Folder.Component);						
				f.ShowDialog();
			}		
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow SortRow = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];

					// Finds the row with the largest SORT value below the selected one. Swapping
					// the two values moves the selected row one place up, because the grid sorts
					// ascending on SORT. If the row is already first, Row is null and nothing
					// changes.
					Xceed.Grid.DataRow Row = FindSortRow(Convert.ToInt32(SortRow.Cells["SORT"].Value), true);
				
					if (Row != null)
					{
						object temp = Row.Cells["SORT"].Value;
						Row.Cells["SORT"].Value =SortRow.Cells["SORT"].Value;
						SortRow.Cells["SORT"].Value = temp;
					}
				}
			}
			catch (Exception ex)
			{
				frmException f=new frmException(ex,Folder.Component);						
				f.ShowDialog();
			}		
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow SortRow = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];

					// Finds the row with the smallest SORT value above the selected one. If the
					// row is already last, nothing is swapped.
					Xceed.Grid.DataRow Row = FindSortRow(Convert.ToInt32(SortRow.Cells["SORT"].Value),false);
				
					if (Row != null)
					{
						object temp = Row.Cells["SORT"].Value;
						Row.Cells["SORT"].Value =SortRow.Cells["SORT"].Value;
						SortRow.Cells["SORT"].Value = temp;
					}
				}
			}
			catch (Exception ex)
			{
				frmException f=new frmException(ex,Folder.Component);						
				f.ShowDialog();
			}		
		}
		#endregion Event Handling

		#region Private Methods

		private void FillActionList()
		{
			try
			{
				foreach(BaseAction ParActionItem in Folder.Component.Computer.Actions)
				{
					// Keeps only actions that are selected and not primary. Primary actions never
					// get a row, so OK leaves their OrderID unchanged.
					if (!ParActionItem.Primary && ParActionItem.Selected)
					{
						Xceed.Grid.DataRow dr = gridItems.DataRows.AddNew();
						dr.Cells["SORT"].Value = ParActionItem.OrderID;
						dr.Cells["NAME"].Value = ParActionItem.Name;
						// The Tag links the row to its action, so btnOK_Click can write the
						// reordered value back.
						dr.Tag = ParActionItem;
						// Commits the new row to the grid.
						dr.EndEdit();
					}
				}
				// Starts with no row selected, so nothing moves until the user picks a row.
				gridItems.SelectedRows.Clear();

			}
			catch (Exception ex)
			{
				frmException f=new frmException(ex,Folder.Component);						
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Scans every row linearly and ignores rows whose SORT equals SortID, so rows sharing a
		/// value are never swapped. For example, with SORT values 1, 3, 5 and SortID 3, FindSmaller
		/// true returns the row with 1 and false returns the row with 5. Returns null if no row
		/// qualifies or an error is caught.
		/// </summary>
		private Xceed.Grid.DataRow FindSortRow(int SortID, bool FindSmaller)
		{
			Xceed.Grid.DataRow Result = null;

			try
			{
				if (FindSmaller)
				{
					foreach(Xceed.Grid.DataRow Row in gridItems.DataRows)
					{				
						if (SortID > Convert.ToInt32(Row.Cells["SORT"].Value))
						{
							if (Result != null)
							{
								if (Convert.ToInt32(Row.Cells["SORT"].Value) > Convert.ToInt32(Result.Cells["SORT"].Value))
								{
									Result=Row;
								}
							}
							else
							{
								Result=Row;
							}
						}
					}
				}
				else
				{
					foreach(Xceed.Grid.DataRow Row in gridItems.DataRows)
					{				
						if (SortID < Convert.ToInt32(Row.Cells["SORT"].Value))
						{
							if (Result != null)
							{
								if (Convert.ToInt32(Row.Cells["SORT"].Value) < Convert.ToInt32(Result.Cells["SORT"].Value))
								{
									Result=Row;
								}
							}
							else
							{
								Result=Row;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException f=new frmException(ex,Folder.Component);						
				f.ShowDialog();
			}
			return Result;
		}
		#endregion Private Methods
		#region Designer Generated Code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleSecActionOrder));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUCClient = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colSort = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.panelUpDown = new System.Windows.Forms.Panel();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelClient.SuspendLayout();
			this.panelUCClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelUpDown.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.panelDesc.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelUCClient);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(548, 282);
			this.panelClient.TabIndex = 5;
			// 
			// panelUCClient
			// 
			this.panelUCClient.Controls.Add(this.gridItems);
			this.panelUCClient.Controls.Add(this.panelUpDown);
			this.panelUCClient.Controls.Add(this.panel2);
			this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUCClient.Location = new System.Drawing.Point(10, 10);
			this.panelUCClient.Name = "panelUCClient";
			this.panelUCClient.Size = new System.Drawing.Size(528, 244);
			this.panelUCClient.TabIndex = 0;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colSort);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(496, 240);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
          this.colSort});
			this.gridItems.TabIndex = 0;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colSort
			// 
			this.colSort.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colSort.Title = "";
			this.colSort.Visible = false;
			this.colSort.VisibleIndex = 0;
			this.colSort.Width = 30;
			this.colSort.Initialize("SORT", typeof(int));
			// 
			// colName
			// 
			this.colName.CanBeSorted = false;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 400;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.celldataRowTemplate1column11.Initialize("SORT");
			this.celldataRowTemplate1column12.Initialize("NAME");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column11.Initialize("SORT");
			this.cellcolumnManagerRow1column12.Initialize("NAME");
			// 
			// panelUpDown
			// 
			this.panelUpDown.Controls.Add(this.btnDown);
			this.panelUpDown.Controls.Add(this.btnUp);
			this.panelUpDown.Controls.Add(this.panel1);
			this.panelUpDown.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelUpDown.Location = new System.Drawing.Point(496, 0);
			this.panelUpDown.Name = "panelUpDown";
			this.panelUpDown.Size = new System.Drawing.Size(32, 240);
			this.panelUpDown.TabIndex = 1;
			// 
			// btnDown
			// 
			this.btnDown.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
			this.btnDown.Location = new System.Drawing.Point(4, 196);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(28, 44);
			this.btnDown.TabIndex = 3;
			this.btnDown.TabStop = false;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
			this.btnUp.Location = new System.Drawing.Point(4, 0);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(28, 44);
			this.btnUp.TabIndex = 2;
			this.btnUp.TabStop = false;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 240);
			this.panel1.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 240);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(528, 4);
			this.panel2.TabIndex = 2;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 254);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(528, 28);
			this.panelButtons.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(340, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(432, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 7;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(436, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "BTN_HELP";
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(528, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(528, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(528, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.White;
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(548, 36);
			this.panelDesc.TabIndex = 6;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(516, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "rule order";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(548, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(548, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// frmRuleSecActionOrder
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(548, 333);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.Name = "frmRuleSecActionOrder";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "rule ordering";
			this.panelClient.ResumeLayout(false);
			this.panelUCClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelUpDown.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		
	}
}
