/*
 * Shows a modal dialog that lists the rules in the PP4_RULES table in a grid sorted by a hidden
 * SORT column, and lets the user reorder them. FillRuleList runs once from the constructor, and
 * the up and down buttons only swap SORT values between grid rows. btnOK_Click is the only step
 * that writes: it copies each row's SORT back into ORDER_ID, finding the record through the
 * RULE_ID kept in the row's Tag. Rules of an unknown type, or of a type the current license does
 * not cover, never get a row, so their ORDER_ID is left as it was. The window size is restored and
 * saved under the component descriptor's name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	///    Dialog - Standard PP dialog-box skeleton
	/// </summary>
	public class frmRuleOrder : Form
	{
		#region Private Class-level Member Variables
		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Panel panelUCClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;

		private System.Windows.Forms.Panel panelBottom_Sep2;
		#endregion

		#region Public Sub New()
		/// <summary>
		/// Folder is stored before the layout load and FillRuleList because both reach the
		/// database, license and layout key through Folder.Component.
		/// </summary>
		public frmRuleOrder(PP_Folder Folder)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				this.Folder = Folder;
				this.Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_CAPTION");
				LayoutUtils.LoadControlSizeEx(Folder.Component.ComponentDescriptor.Name,this);
				// The image viewers show the integer cell values as indexes into imagelistItems.
				// FillRuleList writes 0 to 3 into IMAGE, and 4 or -1 into NEXT.
				colImage.CellViewer = new ImageViewer(imagelistItems);
				colName.Title = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_COLNAME");
				colType.Title = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_COLTYPE");
				colDesc.Title = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_COLDESC");
				colProcessNext.CellViewer = new ImageViewer(imagelistItems);
				colProcessNext.Title = ResourceUtils.GetString("PP4_RULES_TASKPAD_FRMRULEOPRDER_COLPROCESSNEXT");
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
				FillRuleList();
			}
			catch (Exception e)
			{
				frmException form = new frmException(e,this.Folder.Component);
				form.ShowDialog();
			}
		}
		#endregion

		#region Protected Sub Dispose - Required for Windows.Forms
		/// <summary>
		/// The size is saved only on explicit disposal (disposing true), before the base class
		/// releases the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{   
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSizeEx(Folder.Component.ComponentDescriptor.Name,this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception e)
			{
				frmException form = new frmException(e,Folder.Component);
				form.ShowDialog();
			}
		}
		#endregion

		#region Component Designer generated code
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
		private Xceed.Grid.Column colProcessNext;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15 ;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Gives access to the Codebase connection, the license type that filters rules, and the
		/// layout key. It is set once in the constructor.
		/// </summary>
		private PP_Folder Folder = null;

		/// <summary>
		/// When the form is shown with ShowDialog, the button's DialogResult.OK closes it after
		/// this handler returns, even if the table failed to open and nothing was saved.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try{
				// The Codebase error code is checked right after the open. A nonzero code shows
				// the data error form and returns without writing anything.
				Data4 ppdata = new Data4(Folder.Component.Computer.Codebase, "PP4_RULES");
				if(Folder.Component.Computer.Codebase.errorCode!=0)
				{
					frmDataError form = new frmDataError(Folder.Component.Computer.Codebase);
					form.ShowDialog();
					form.Dispose();
					return;
				}
				Field4 OrderID = new Field4(ppdata,"ORDER_ID");
				Relate4set r = new Relate4set(ppdata);
				foreach (Xceed.Grid.DataRow row in gridItems.DataRows)
				{
 					// Looks up the record by the RULE_ID kept in Tag. If no record matches, eof
 					// stays nonzero and that row is skipped.
 					r.querySet("RULE_ID="+row.Tag);
					r.top();
					if(r.eof()==0)
					{
						// The lock is held only for the single ORDER_ID assignment on the current
						// record.
						ppdata.lockAll();
						OrderID.assignInt(Convert.ToInt32(row.Cells["SORT"].Value));
						ppdata.unlock();
					}
				}
				// The relation set is freed before the table is closed.
				r.free();			
				ppdata.close();
			}
			catch (Exception exc)
			{
				frmException form = new frmException(exc,Folder.Component);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// SelectionMode is One, so the buttons follow whether exactly one row is selected.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				btnUp.Enabled = gridItems.SelectedRows.Count>0;
				btnDown.Enabled = gridItems.SelectedRows.Count>0;
			}
			catch (Exception exc)
			{
				frmException form = new frmException(exc,Folder.Component);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Swaps SORT with the row holding the largest smaller SORT, and the ascending sort moves
		/// the rows. Example: with SORTs 10, 20 and 30 and 30 selected, the 20 row is found, the
		/// selected row becomes 20 and moves up, and the other becomes 30. On the top row
		/// FindSortRow returns null and nothing changes.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(gridItems.SelectedRows.Count>0)
				{
					Xceed.Grid.DataRow SourceRow = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					Xceed.Grid.DataRow TargetRow = FindSortRow(Convert.ToInt32(SourceRow.Cells["SORT"].Value), true);
					if(TargetRow!=null)
					{
						object d = TargetRow.Cells["SORT"].Value;
						TargetRow.Cells["SORT"].Value = SourceRow.Cells["SORT"].Value;
						SourceRow.Cells["SORT"].Value = d;
						SourceRow.BringIntoView();
					}
				}
			}
			catch (Exception exc)
			{
				frmException form = new frmException(exc,Folder.Component);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Mirrors btnUp_Click using the row holding the smallest larger SORT. On the last row
		/// nothing changes.
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(gridItems.SelectedRows.Count>0)
				{
					Xceed.Grid.DataRow SourceRow = (Xceed.Grid.DataRow)gridItems.SelectedRows[0];
					Xceed.Grid.DataRow TargetRow = FindSortRow(Convert.ToInt32(SourceRow.Cells["SORT"].Value), false);
					if(TargetRow!=null)
					{
						object d = TargetRow.Cells["SORT"].Value;
						TargetRow.Cells["SORT"].Value = SourceRow.Cells["SORT"].Value;
						SourceRow.Cells["SORT"].Value = d;
						SourceRow.BringIntoView();
					}
				}
			}
			catch (Exception exc)
			{
				frmException form = new frmException(exc,Folder.Component);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Walks every record from top to eof with skip(1) and adds one grid row for each visible
		/// rule. The table is closed only on the normal path.
		/// </summary>
		private void FillRuleList()
		{
			try
			{
				Data4 ppdata = new Data4(Folder.Component.Computer.Codebase, "PP4_RULES");
				if(Folder.Component.Computer.Codebase.errorCode!=0)
				{
					frmDataError form = new frmDataError(Folder.Component.Computer.Codebase);
					form.ShowDialog();
					form.Dispose();
					return;
				}
				Field4 RuleID = new Field4(ppdata,"RULE_ID");
				Field4 RuleName = new Field4(ppdata,"NAME");
				Field4 RuleType = new Field4(ppdata,"TYPE");
				Field4 RuleDesc = new Field4(ppdata,"DESC");
				Field4 RuleEnable = new Field4(ppdata,"ENABLE");
				Field4 RuleGlobal = new Field4(ppdata,"GLOBAL");
				Field4 RuleOrderID = new Field4(ppdata,"ORDER_ID");
				Field4 RuleProcessNext = new Field4(ppdata,"PROC_NEXT");
				ppdata.top();
				while(ppdata.eof()==0)
				{
					bool Hide = false;
					string strType = "";
					// Maps TYPE codes to a label and a license check. Codes 0 to 2 need
					// Enterprise, 3 needs Enterprise or Disclaimers, and 4 needs Enterprise or
					// Zip. Any other code is always hidden.
					switch(RuleType.getInt())
					{
						case 0: //General Rule
							strType = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_GENRAL");
							if((Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise))
							{
								Hide = true;
							}
							break;
						case 1: //Content Rule
							strType = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_CONTENT");
							if((Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise))
							{
								Hide = true;
							}
							break;
						case 2: //File Rule
							strType = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_FILE");
							if((Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise))
							{
								Hide = true;
							}
							break;
						case 3: //Disclaimer Rule
							strType = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_DISCLAIMER");
							if((Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise) && (Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Disclaimers))
							{
								Hide = true;
							}
							break;
						case 4:	//Compression Rule
							strType = ResourceUtils.GetString("PP4_RULES_TASKLIST_LISTVIEW_TYPE_COMPRESSION");
							if((Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Enterprise) && (Folder.Component.Computer.LicenseType != PP_LicenseTypeEnum.Zip))
							{
								Hide = true;
							}
							break;
						default:
							Hide = true;
							break;
					}

					if(Hide == false)
					{
						Xceed.Grid.DataRow row = gridItems.DataRows.AddNew();
						row.Cells["TYPE"].Value = strType;
						row.Cells["NAME"].Value = RuleName.str();
						row.Cells["DESC"].Value = RuleDesc.str();
						// The icon index comes from GLOBAL and ENABLE. GLOBAL 2 with ENABLE 1
						// gives 0, any other GLOBAL with ENABLE 1 gives 1, and GLOBAL 2 with
						// ENABLE 0 gives 2. Everything else gives 3, including any ENABLE value
						// other than 0 or 1; for example GLOBAL 1 with ENABLE 0 gives 3.
						if((RuleGlobal.getInt() == 2)&&(RuleEnable.getInt() == 1))
							row.Cells["IMAGE"].Value = 0;
						else if((RuleGlobal.getInt() != 2)&&(RuleEnable.getInt() == 1))
							row.Cells["IMAGE"].Value = 1;
						else if((RuleGlobal.getInt() == 2)&&(RuleEnable.getInt() == 0))
							row.Cells["IMAGE"].Value = 2;
						else
							row.Cells["IMAGE"].Value = 3;
						row.Cells["SORT"].Value = RuleOrderID.getInt();
						// A PROC_NEXT of 1 gives image index 4. Any other value stores -1.
						row.Cells["NEXT"].Value = (RuleProcessNext.getInt() == 1)?4:-1;	
						// Tag holds RULE_ID, which btnOK_Click uses to find the record to update.
						row.Tag = RuleID.getInt();
						// Commits the new row to the grid.
						row.EndEdit();
					}
					ppdata.skip(1);
				}
				// Reapplies the ascending SORT order after loading, then leaves the view at the
				// first row with no selection.
				colSort.SortDirection = SortDirection.Ascending;
				gridItems.SelectedRows.Clear();
				gridItems.Scroll(ScrollDirection.Home);
				ppdata.close();
			}
			catch (Exception e)
			{
				frmException form = new frmException(e,Folder.Component);
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Scans all rows linearly for the nearest SORT below SortID (FindSmaller true) or above it
		/// (false). The comparisons are strict, so rows sharing the same SORT value never pick each
		/// other. Example: SORTs 5, 10, 15 and SortID 15 with FindSmaller true; 5 is taken first,
		/// then replaced by 10, which is returned. It returns null when no row qualifies, or after
		/// an exception has been reported.
		/// </summary>
		private Xceed.Grid.DataRow FindSortRow(int SortID, bool FindSmaller)
		{
			Xceed.Grid.DataRow NextRow = null;
			try
			{
				if(FindSmaller)
				{
					foreach (Xceed.Grid.DataRow row in gridItems.DataRows)
					{
						if(SortID>Convert.ToInt32(row.Cells["SORT"].Value))
						{
							if(NextRow!=null)
							{
								if(Convert.ToInt32(row.Cells["SORT"].Value)>Convert.ToInt32(NextRow.Cells["SORT"].Value))
								{
									NextRow = row;
								}
							}
							else
							{
								NextRow = row;
							}
						}
					}
				}
				else
				{
					foreach (Xceed.Grid.DataRow row in gridItems.DataRows)
					{
						if(SortID<Convert.ToInt32(row.Cells["SORT"].Value))
						{
							if(NextRow!=null)
							{
								if(Convert.ToInt32(row.Cells["SORT"].Value)<Convert.ToInt32(NextRow.Cells["SORT"].Value))
								{
									NextRow = row;
								}
							}
							else
							{
								NextRow = row;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				frmException form = new frmException(e,Folder.Component);
				form.ShowDialog();
			}
			return NextRow;
		}	

		/// <summary>
		/// Builds the layout. The read-only, single-selection grid lists colSort in SortedColumns,
		/// so even though the column is hidden, the row order follows SORT.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleOrder));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUCClient = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colSort = new Xceed.Grid.Column();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colProcessNext = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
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
			this.gridItems.Columns.Add(this.colProcessNext);
			this.gridItems.Columns.Add(this.colType);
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
			this.colDesc.VisibleIndex = 4;
			this.colDesc.Width = 150;
			this.colDesc.Initialize("DESC", typeof(string));
			// 
			// colProcessNext
			// 
			this.colProcessNext.CanBeSorted = false;
			this.colProcessNext.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.colProcessNext.VisibleIndex = 5;
			this.colProcessNext.Initialize("NEXT", typeof(int));
			// 
			// colType
			// 
			this.colType.VisibleIndex = 3;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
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
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("NEXT");
			// 
			// celldataRowTemplate1column15
			// 
			this.celldataRowTemplate1column15.Initialize("TYPE");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = Color.FromArgb(224,224,224);
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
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
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("NEXT");
			// 
			// cellcolumnManagerRow1column15
			// 
			this.cellcolumnManagerRow1column15.Initialize("TYPE");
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
			this.btnDown.Image = ((Image)(resources.GetObject("btnDown.Image")));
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
			this.btnUp.Image = ((Image)(resources.GetObject("btnUp.Image")));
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
			this.picCaption.Image = ((Image)(resources.GetObject("picCaption.Image")));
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
			// frmRuleOrder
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
			this.Name = "frmRuleOrder";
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

		/// <summary>
		/// Passes this form and the RuleOrder.htm topic name to HelpUtils.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs e)
		{
			HelpUtils.ShowHelp(this,"RuleOrder.htm");
		}
		#endregion
	}
}
