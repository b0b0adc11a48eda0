/*
 * A dialog that lists the records of the PP4_DNSBL table in a read-only grid, ordered by their
 * ORDER_ID values, and lets the user change that order. FillList runs once from the constructor
 * and copies each record into a grid row, storing the record's DNSBL_ID in the row's Tag. The Up
 * and Down buttons only swap the hidden SORT values of two grid rows. The table is written only
 * when OK is clicked, which copies every row's SORT value back into ORDER_ID by looking up the
 * Tag. Errors are shown in frmException rather than thrown to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.UIStyle;
using Xceed.Grid.Interfaces;
using Xceed.Utils.Exceptions;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for frmDNSBLOrder.
	/// </summary>
	public class frmDNSBLOrder : System.Windows.Forms.Form
	{
		/// <summary>
		/// Assigned once by the constructor; its Component supplies the database handle, the key
		/// for saved window layout, and the context for error dialogs.
		/// </summary>
		private PP_Folder Folder = null;
		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Panel panelUCClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.ComponentModel.IContainer components;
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

		public frmDNSBLOrder(PP_Folder Folder)
		{
			try
			{
				InitializeComponent();
				this.Folder = Folder;

				// set winform caption
				this.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLOPRDER_CAPTION");
				// set title caption
				lblTitle.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLOPRDER_CAPTION");

				// load size/positions for a control here
				LayoutUtils.LoadControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);

				// Each IMAGE cell holds an index into imagelistItems: FillList writes 0 for
				// records whose ENABLE is 1 and 1 for all others.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);

				colName.Title = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLOPRDER_COLNAME");
				colDesc.Title = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLOPRDER_COLDESC");

				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

				// Must come after the column setup above, because it fills the cells of those
				// columns.
				FillList();
			}
			catch (Exception e)
			{
				// The exception is shown instead of rethrown, so the constructor still finishes
				// and the form can open with a partial or empty list.
				frmException ex = new frmException(e,this.Folder.Component);
				ex.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Layout is saved only on an explicit dispose, not during finalization.
				if (disposing)
				{
					// save size/positions for a control here
					LayoutUtils.SaveControlSizeEx(Folder.Component.ComponentDescriptor.Name, this);

					if (components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch(Exception e)
			{
				frmException ex = new frmException(e,Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// btnOK has DialogResult.OK, so the form closes after this handler even if saving stops
		/// early; Cancel closes without writing anything, because grid edits never touch the table
		/// directly.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				CodeBase.Data4 d = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_DNSBL");
				// The table is reopened here; if the open fails, the data error is shown and no
				// row is written.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError data = new frmDataError(Folder.Component.Computer.Codebase);
					data.ShowDialog();
					data.Dispose();
					return;
				}
				CodeBase.Field4 f_order_id = new CodeBase.Field4(d, "ORDER_ID");
				CodeBase.Relate4set relset = new CodeBase.Relate4set(d);
				// For each grid row, the query finds the record whose DNSBL_ID equals the row's
				// Tag; eof() == 0 means a match was found. Rows without a match are skipped
				// without any message.
				foreach (Xceed.Grid.DataRow r in gridItems.DataRows)
				{
					relset.querySet("DNSBL_ID=" + r.Tag.ToString());
					relset.top();
					if (relset.eof() == 0)
					{
						d.lockAll();
						// save new values
						f_order_id.assignInt(Convert.ToInt32(r.Cells["SORT"].Value));
						d.unlock();
					}
				}
				relset.free();
				d.close();
			}
			catch (Exception err)
			{
				frmException ex = new frmException(err,Folder.Component);
				ex.ShowDialog();
			}
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Up and Down only act on a selected row, so they are enabled only while one
				// exists.
				btnUp.Enabled = gridItems.SelectedRows.Count>0;
				btnDown.Enabled = gridItems.SelectedRows.Count>0;
			}
			catch(Exception err)
			{
				frmException ex = new frmException(err,Folder.Component);
				ex.ShowDialog();
			}
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0)
				{
					// SelectionMode.One means index 0 is the only selected row.
					Xceed.Grid.DataRow rSel = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					// Gets the neighbour with the largest SORT value below the selected one.
					// Example: selected 5, others 2, 4 and 7 gives 4; after the swap the selected
					// row holds 4, and the sort on colSort moves it up one place. The result is
					// null when the row is already first.
					Xceed.Grid.DataRow rNew = FindSortRow(Convert.ToInt32(rSel.Cells["SORT"].Value), true);
					if (rNew != null)
					{
						object val = rNew.Cells["SORT"].Value;
						rNew.Cells["SORT"].Value = rSel.Cells["SORT"].Value;
						rSel.Cells["SORT"].Value = val;
						rSel.BringIntoView();
					}
				}
			}
			catch(Exception err)
			{
				frmException ex = new frmException(err,Folder.Component);
				ex.ShowDialog();
			}
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (gridItems.SelectedRows.Count > 0)
				{
					Xceed.Grid.DataRow rSel = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					// Mirror of btnUp_Click: uses the smallest SORT value above the selected one,
					// so the selected row moves down one place, or stays where it is if it is
					// already last.
					Xceed.Grid.DataRow rNew = FindSortRow(Convert.ToInt32(rSel.Cells["SORT"].Value), false);
					if (rNew != null)
					{
						object val = rNew.Cells["SORT"].Value;
						rNew.Cells["SORT"].Value = rSel.Cells["SORT"].Value;
						rSel.Cells["SORT"].Value = val;
						rSel.BringIntoView();
					}
				}
			}
			catch(Exception err)
			{
				frmException ex = new frmException(err,Folder.Component);
				ex.ShowDialog();
			}
		}

		private void FillList()
		{
			try
			{
				CodeBase.Data4 d = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_DNSBL");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError data = new frmDataError(Folder.Component.Computer.Codebase);
					data.ShowDialog();
					data.Dispose();
					return;
				}
				CodeBase.Field4 f_id = new CodeBase.Field4( d, "DNSBL_ID");
				CodeBase.Field4 f_name = new CodeBase.Field4( d, "NAME");
				CodeBase.Field4 f_desc = new CodeBase.Field4( d, "DESC");
				CodeBase.Field4 f_enable = new CodeBase.Field4( d, "ENABLE");
				CodeBase.Field4 f_order_id = new CodeBase.Field4( d, "ORDER_ID");
				// Walks the table from the first record to eof, adding one grid row per record.
				d.top();
				while (d.eof() == 0)
				{
					Xceed.Grid.DataRow r = gridItems.DataRows.AddNew();
					r.Cells["NAME"].Value = f_name.str();
					r.Cells["DESC"].Value = f_desc.str();
					if (f_enable.getInt() == 1)
						r.Cells["IMAGE"].Value = 0;
					else
						r.Cells["IMAGE"].Value = 1;
					// SORT holds ORDER_ID, and Tag holds DNSBL_ID; btnOK_Click relies on both
					// values to write the order back.
					r.Cells["SORT"].Value = f_order_id.getInt();
					r.Tag = f_id.getInt();
					// end add
					r.EndEdit();
					// next row
					d.skip(1);
				}
				// sort list by number index
				this.colSort.SortDirection=Xceed.Grid.SortDirection.Ascending;
				// Starts with no row selected, so the user has to pick a row before moving it.
				gridItems.SelectedRows.Clear();
				gridItems.Scroll(Xceed.Grid.ScrollDirection.End);
				d.close();
			}
			catch(Exception err)
			{
				frmException ex = new frmException(err,Folder.Component);
				ex.ShowDialog();
			}
		}

		/// <summary>
		/// Linear scan over all rows. When FindSmaller is true it returns the row with the largest
		/// SORT value below SortID, otherwise the row with the smallest value above it. A row whose
		/// SORT equals SortID is never chosen, so rows with duplicate values cannot be swapped with
		/// each other. Because the comparisons are strict, the first of several tied candidates is
		/// kept. After an error it returns whatever it had found so far, possibly null.
		/// </summary>
		private Xceed.Grid.DataRow FindSortRow(int SortID, bool FindSmaller)
		{
			Xceed.Grid.DataRow ret_row = null;
			try
			{
				if (FindSmaller)
				{
					foreach (Xceed.Grid.DataRow r in gridItems.DataRows)
					{
						if (SortID > Convert.ToInt32(r.Cells["SORT"].Value))
						{
							if (ret_row != null)
							{
								if (Convert.ToInt32(r.Cells["SORT"].Value) > Convert.ToInt32(ret_row.Cells["SORT"].Value))
									ret_row = r;
							}
							else
								ret_row = r;
						}
					}
				}
				else
				{
					foreach (Xceed.Grid.DataRow r in gridItems.DataRows)
					{
						if (SortID < Convert.ToInt32(r.Cells["SORT"].Value))
						{
							if (ret_row != null)
							{
								if (Convert.ToInt32(r.Cells["SORT"].Value) < Convert.ToInt32(ret_row.Cells["SORT"].Value))
									ret_row = r;
							}
							else
								ret_row = r;
						}
					}
				}
			}
			catch(Exception err)
			{
				frmException ex = new frmException(err,Folder.Component);
				ex.ShowDialog();
			}
			return ret_row;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help page for this dialog.
			HelpUtils.ShowHelp(this,"DNSBLOrder.htm");
		}
		#region Designer generated code
		/// <summary>
		/// Designer setup: the grid is read-only, allows a single selected row, and is sorted
		/// ascending by the hidden SORT column. That sort is what makes the value swaps appear as
		/// row moves.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDNSBLOrder));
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
			this.colImage.Initialize("IMAGE", typeof(System.Int32));
			// 
			// colSort
			// 
			this.colSort.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colSort.Title = "";
			this.colSort.Visible = false;
			this.colSort.VisibleIndex = 0;
			this.colSort.Width = 30;
			this.colSort.Initialize("SORT", typeof(System.Int32));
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
			// frmDNSBLOrder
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
			this.Name = "frmDNSBLOrder";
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
