/*
 * Shows every record of the PP4_SURBL table in a read-only grid, lets the user reorder the records
 * with up and down buttons, and writes the new order back when OK is clicked. FillList turns each
 * record into a grid row. It keeps the record's SURBL_ID in the row Tag and its ORDER_ID in a
 * hidden SORT column, which the grid sorts ascending. The up and down handlers ask FindSortRow for
 * the neighbouring SORT value and swap the two values, so the set of order numbers stays the same
 * and only the rows holding them change. btnOK_Click then finds each record by its row Tag and
 * stores the row's SORT value as ORDER_ID. Most methods catch exceptions and show them in an
 * exception dialog instead of rethrowing.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Xceed.Grid;
	using Xceed.Grid.Collections;

	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;

	public class frmSURBLOrder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Panel panelUCClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colSort;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.GridControl gridItems;
		private System.Windows.Forms.Panel panelUpDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.ImageList imagelistItems;

		/// <summary>
		/// Supplies the Codebase used for every table access, the descriptor name that keys the
		/// saved window size, and the component handed to each error dialog.
		/// </summary>
		private PP_Folder Folder = null;

		public frmSURBLOrder(PP_Folder Folder)
		{
			try
			{
				InitializeComponent();
			
				this.Folder = Folder;

				this.Text						= ResourceUtils.GetString("PP4_ANTISPAM_FRMSURBLOPRDER_CAPTION");

				this.lblTitle.Text				= ResourceUtils.GetString("PP4_ANTISPAM_FRMSURBLOPRDER_CAPTION");

				// Restores the size saved under this descriptor name; Dispose saves it under the
				// same key.
				LayoutUtils.LoadControlSizeEx(
					Folder.Component.ComponentDescriptor.Name,
					this
					);

				// Sets the different column attributes
				this.colImage.CellViewer						= new Xceed.Grid.ImageViewer(imagelistItems);
				this.colName.Title								= ResourceUtils.GetString("PP4_ANTISPAM_FRMSURBLOPRDER_COLNAME");
				this.colDesc.Title								= ResourceUtils.GetString("PP4_ANTISPAM_FRMSURBLOPRDER_COLDESC");


				this.btnOK.Text									= ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text								= ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text								= ResourceUtils.GetString("BTN_HELP");

				// Runs last, after colImage has been given its ImageViewer, which maps each IMAGE
				// value to an index in imagelistItems.
				FillList();
			}
			catch(Exception e)
			{
				frmException frmE	= new frmException(e, this.Folder.Component);
				frmE.ShowDialog();	
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					LayoutUtils.SaveControlSizeEx(
						Folder.Component.ComponentDescriptor.Name,
						this
						);

					if(components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch(Exception e)
			{
				frmException frmE	= new frmException(e, Folder.Component);
				frmE.ShowDialog();	
			}
		}

		/// <summary>
		/// Writes the order back to the table. btnOK also has DialogResult OK, so a modally shown
		/// form closes after this returns, even on the early error return.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{

			try
			{
				// This part is to update the sort id in the SURBL table
				CodeBase.Data4			mSURBLItems		= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SURBL");
				// A nonzero errorCode after opening the table means the open failed, so the error
				// is shown and nothing is written.
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError d = new frmDataError(Folder.Component.Computer.Codebase);
					d.ShowDialog();
					d.Dispose();
					return;
				}
		
				CodeBase.Field4			mSURBLOrderID	= new CodeBase.Field4(mSURBLItems,	"ORDER_ID");

				CodeBase.Relate4set		rSURBL			= new CodeBase.Relate4set(mSURBLItems);

				// Spin through the grid, find the items, and update databse

				foreach(Xceed.Grid.DataRow row in gridItems.DataRows)
				{
					// Filters to the record whose SURBL_ID equals the row Tag, e.g. Tag 7 gives
					// "SURBL_ID=7"; eof() of 0 after top() means a match exists, and rows without
					// a matching record are skipped.
					rSURBL.querySet("SURBL_ID=" + row.Tag.ToString());
					rSURBL.top();
					if(rSURBL.eof() == 0)
					{
						// The lock is taken and released around each single assignment rather than
						// once for the whole loop.
						mSURBLItems.lockAll();
						mSURBLOrderID.assignInt(System.Convert.ToInt32(row.Cells["SORT"].Value));
						mSURBLItems.unlock();
					}
				}

				// The relation set is freed before its table is closed.
				rSURBL.free();
				mSURBLItems.close();

			}
			catch(Exception exc)
			{
				frmException frmE	= new frmException(exc, Folder.Component);
				frmE.ShowDialog();
			}
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// SelectionMode is One, so the count is either 0 or 1.
				btnUp.Enabled	= gridItems.SelectedRows.Count > 0;
				btnDown.Enabled	= gridItems.SelectedRows.Count > 0;
			}
			catch(Exception exc)
			{
				frmException frmE	= new frmException(exc, Folder.Component);
				frmE.ShowDialog();
			}
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Find the selected row
				if(gridItems.SelectedRows.Count > 0)
				{
					// With SelectionMode One, index 0 is the only selected row.
					Xceed.Grid.DataRow	rSelected	= (Xceed.Grid.DataRow)gridItems.SelectedRows[0];

					// Gets the row with the largest SORT below the selected one. With values 10,
					// 20, 30 and 20 selected, the row holding 10 is found; after the swap the
					// selected row holds 10 and the ascending sort moves it up. A row already at
					// the lowest value gets null and nothing changes.
					Xceed.Grid.DataRow	rSortUp		= FindSortRow(System.Convert.ToInt32(rSelected.Cells["SORT"].Value), true);

					// Finds the smallest sort value from the selected one
					
					// Smaller values is closer to the top

					if(rSortUp != null)
					{
						// Swap values
						object TemporarySort		= rSortUp.Cells["SORT"].Value;
						
						rSortUp.Cells["SORT"].Value		= rSelected.Cells["SORT"].Value;
						rSelected.Cells["SORT"].Value	= TemporarySort;

						// Keeps the moved row visible after the grid re-sorts it.
						rSelected.BringIntoView();
					}
				}
			}
			catch(Exception exc)
			{
				frmException frmE	= new frmException(exc, Folder.Component);
				frmE.ShowDialog();
			}
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Find the selected row
				if(gridItems.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow	rSelected	= (Xceed.Grid.DataRow)gridItems.SelectedRows[0];

					// Mirrors the up case and gets the smallest SORT above the selected one: with
					// 10, 20, 30 and 20 selected, the row holding 30 is found.
					Xceed.Grid.DataRow	rSortDown	= FindSortRow(System.Convert.ToInt32(rSelected.Cells["SORT"].Value), false);

					// Finds the next larger sort value from the selected one
					
					// Smaller values is closer to the top

					if(rSortDown != null)
					{
						// Swap values
						object TemporarySort		= rSortDown.Cells["SORT"].Value;
						
						rSortDown.Cells["SORT"].Value		= rSelected.Cells["SORT"].Value;
						rSelected.Cells["SORT"].Value	= TemporarySort;

						rSelected.BringIntoView();
					}
				}
			}
			catch(Exception exc)
			{
				frmException frmE	= new frmException(exc, Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Adds one grid row per record, walking from top() until eof() and advancing with skip(1).
		/// </summary>
		private void FillList()
		{
			try
			{
				CodeBase.Data4			dSURBLItems		= new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SURBL");
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError d = new frmDataError(Folder.Component.Computer.Codebase);
					d.ShowDialog();
					d.Dispose();
					return;
				}
		
				CodeBase.Field4			dSURBLID		= new CodeBase.Field4(dSURBLItems,	"SURBL_ID");
				CodeBase.Field4			dSURBLName		= new CodeBase.Field4(dSURBLItems,	"NAME");
				CodeBase.Field4			dSURBLDesc		= new CodeBase.Field4(dSURBLItems,	"DESC");
				CodeBase.Field4			dSURBLEnable	= new CodeBase.Field4(dSURBLItems,	"ENABLE");
				CodeBase.Field4			dSURBLOrderID	= new CodeBase.Field4(dSURBLItems,	"ORDER_ID");

				// Spin through the file

				dSURBLItems.top();
				while(dSURBLItems.eof() == 0)
				{
					Xceed.Grid.DataRow newRow = gridItems.DataRows.AddNew();

					newRow.Cells["NAME"].Value			= dSURBLName.str();
					newRow.Cells["DESC"].Value			= dSURBLDesc.str();

					// An ENABLE of 1 shows image index 0; any other value shows index 1.
					if(dSURBLEnable.getInt() == 1)
						newRow.Cells["IMAGE"].Value		= 0;
					else
						newRow.Cells["IMAGE"].Value		= 1;

					// Stored only in the hidden SORT column, which drives both the display order
					// and the swaps.
					newRow.Cells["SORT"].Value			= dSURBLOrderID.getInt();

					// Add the ID as row tag
					newRow.Tag							= dSURBLID.getInt();

					// Commits the row that AddNew opened for editing.
					newRow.EndEdit();
					
					dSURBLItems.skip(1);
				}

                // Reapplies the ascending sort once all rows are loaded.
                colSort.SortDirection = Xceed.Grid.SortDirection.Ascending;

				// Clear selection and scroll to the top

                gridItems.SelectedRows.Clear();
				gridItems.Scroll(Xceed.Grid.ScrollDirection.Top);

				// Skipped when an exception or the early error return exits first.
				dSURBLItems.close();
			}
			catch(Exception exc)
			{
				frmException frmE	= new frmException(exc, Folder.Component);
				frmE.ShowDialog();
			}
		}

		// This finds the row with the smaller (or falsed disregarded) value up or down, has nothing to do with scroll
		private Xceed.Grid.DataRow FindSortRow(int SortID, bool FindSmaller)
		{
			// Stays null when no row has a strictly smaller (or larger) SORT, or when an exception
			// is caught, and callers then leave the order unchanged.
			Xceed.Grid.DataRow rFoundRow = null;

			try
			{
				if(FindSmaller)
				{
					// When used with up, look for lower values
					foreach(Xceed.Grid.DataRow	row	in	gridItems.DataRows)
					{
						// The strict comparison means rows sharing the selected SORT value are
						// never chosen, so duplicate values can't be swapped with each other.
						if(SortID > Convert.ToInt32(row.Cells["SORT"].Value))
						{
							if(rFoundRow != null)
							{
								// Keeps the largest value below SortID. Among equal candidates the
								// first one in DataRows order wins, because replacing it needs a
								// strictly larger value.
								if(Convert.ToInt32(row.Cells["SORT"].Value) > Convert.ToInt32(rFoundRow.Cells["SORT"].Value))
								{
									rFoundRow = row;
								}
							}
							else
							{
								rFoundRow = row;
							}
						}
					}
				}
				else
				{
					// When used with down, look for higher values
					foreach(Xceed.Grid.DataRow	row	in	gridItems.DataRows)
					{
						if(SortID < Convert.ToInt32(row.Cells["SORT"].Value))
						{
							if(rFoundRow != null)
							{
								// Keeps the smallest value above SortID, and equal candidates
								// again keep the first one found.
								if(Convert.ToInt32(row.Cells["SORT"].Value) < Convert.ToInt32(rFoundRow.Cells["SORT"].Value))
								{
									rFoundRow = row;
								}
							}
							else
							{
								rFoundRow = row;
							}
						}
					}					
				}
			}
			catch(Exception exc)
			{
				frmException frmE	= new frmException(exc, Folder.Component);
				frmE.ShowDialog();
			}

			return rFoundRow;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic page for this dialog.
			HelpUtils.ShowHelp(this, "SURBLOrder.htm");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSURBLOrder));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUCClient = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colSort = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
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
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colSort);
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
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
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 1;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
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
			this.colName.VisibleIndex = 2;
			this.colName.Width = 150;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.CanBeSorted = false;
			this.colDesc.VisibleIndex = 3;
			this.colDesc.Width = 150;
			this.colDesc.Initialize("DESC", typeof(string));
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
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("SORT");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.Initialize("NAME");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.Initialize("DESC");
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
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("SORT");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("DESC");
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
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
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
			// frmSURBLOrder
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
			this.Name = "frmSURBLOrder";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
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
