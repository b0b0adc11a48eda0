/*
 * Shows a modal checklist of the users stored in the PP4_USERS table of a folder's computer and
 * returns the ticked users' IDs and email addresses. FillList must run first, because the
 * SelectedEmailAddresses setter and both readers only walk rows that already exist in the grid.
 * All state lives in the grid: each row keeps its CHECK, NAME and EMAIL cells and carries the user
 * ID in its Tag. The window size is restored in the constructor and saved in Dispose. Most
 * failures are shown in an frmException dialog instead of being thrown to the caller.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	public class frmSelectUserCheck : System.Windows.Forms.Form
	{
		#region Member Variables
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imagelistUsers;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButton_sep1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colEmail;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.Column colCheck;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private System.Windows.Forms.Button btnSelAll;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSelNone;
		private Xceed.Grid.GridControl gridItems;

		#endregion

		#region Constructor
		public frmSelectUserCheck()
		{
			try
			{
				// *** Init Xceed licences ***
				Xceed.Grid.Licenser.LicenseKey = "YOUR-XCEED-GRID-LICENSE-KEY";

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Restores the saved size of this form. Dispose stores it again, so the size
				// carries over between openings.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				#region Init texts

				this.Text = ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTUSERSCHECK_CAPTION");

				colName.Title = ResourceUtils.GetString("FRM_SELECTUSER_COLNAME");
				colEmail.Title = ResourceUtils.GetString("FRM_SELECTUSER_COLEMAIL");

				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				btnSelAll.Text = ResourceUtils.GetString("BTN_SELALL");
				btnSelNone.Text = ResourceUtils.GetString("BTN_SELNONE");

				#endregion
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing == true)
				{
					// The size is saved only on an explicit dispose, and before the child
					// components are released.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
		#endregion

		#region Members

		/// <summary>
		/// Getter builds a table keyed by the row Tag, which holds the user ID set in FillList,
		/// with the trimmed email as the value. A duplicate ID keeps only its first row. If an
		/// exception occurs, the getter shows it and returns null.
		/// </summary>
		public Hashtable SelectedEmailAddresses
		{
			get
			{
				try
				{
					Hashtable emailAddresses = new Hashtable();

					foreach (Xceed.Grid.DataRow dataRow in this.gridItems.DataRows)
					{
						if ((bool) dataRow.Cells["CHECK"].Value == true)
						{
							// Guards Hashtable.Add, which throws on a key that is already present.
							if (! emailAddresses.ContainsKey(dataRow.Tag))
								emailAddresses.Add(dataRow.Tag, dataRow.Cells["EMAIL"].Value.ToString());
						}
					}
					return emailAddresses;
				}
				catch (Exception ex)
				{
					frmException frm = new frmException(ex);
					frm.ShowDialog();
				}

				return null;
			}
			set
			{
				foreach (Xceed.Grid.DataRow dataRow in this.gridItems.DataRows)
				{
					// An empty table ticks every row. Otherwise only rows whose Tag is a key of
					// the table are ticked. For example, {5: "x"} ticks only the row for user 5
					// and unticks all the others.
					if ((value.Count == 0) || (value.Contains(dataRow.Tag) == true))
					{
						dataRow.Cells["CHECK"].Value = true;
					}
					else
					{
						dataRow.Cells["CHECK"].Value = false;
					}
				}
			}
		}


		/// <summary>
		/// Returns true when no row is unticked, so an empty grid also counts as all selected.
		/// </summary>
		public bool AllUsersSelected
		{
			get
			{
				foreach (Xceed.Grid.DataRow dataRow in this.gridItems.DataRows)
				{
					if ((bool) dataRow.Cells["CHECK"].Value == false)
						return false;
				}
				return true;
			}
		}
		#endregion

		#region Private Methodes

		/// <summary>
		/// Rebuilds the grid from scratch each time it is called. The rows are ordered by name,
		/// because the designer sorts the NAME column in ascending order.
		/// </summary>
		public void FillList(PP_Folder Folder, bool ShowUsersWithEmailOnly)
		{
			try
			{
				this.gridItems.DataRows.Clear();
		    
				CodeBase.Data4 dbUsers = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");

				// On an open error, the error dialog is shown and the method returns with the grid
				// already cleared. This happens before BeginInit, so no EndInit is left pending.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
					frmError.ShowDialog();
					frmError.Dispose();
					return;
				}
		    
				// BeginInit and EndInit bracket the bulk insert so the grid refreshes once instead
				// of once per row.
				this.gridItems.BeginInit();

				CodeBase.Field4 fldUserID = new CodeBase.Field4(dbUsers, "USER_ID");
				CodeBase.Field4 fldType = new CodeBase.Field4(dbUsers, "TYPE");
				CodeBase.Field4 fldName = new CodeBase.Field4(dbUsers, "NAME");
				CodeBase.Field4 fldEmail = new CodeBase.Field4(dbUsers, "EMAIL");
				CodeBase.Field4 fldDomName = new CodeBase.Field4(dbUsers, "DOM_NAME");

				dbUsers.top();
				// eof() returns nonzero once the read moves past the last record. skip(1) advances
				// one record per pass.
				while (dbUsers.eof() == 0)
				{
					// The filter tests the trimmed address, as the cell stores it, so a
					// whitespace-only address counts as empty.
					if ((! ShowUsersWithEmailOnly) ||
						(ShowUsersWithEmailOnly && (fldEmail.str().Trim().Length > 0)))
					{
						Xceed.Grid.DataRow dataRow = this.gridItems.DataRows.AddNew();
						dataRow.Cells["CHECK"].Value = false;
						dataRow.Cells["NAME"].Value = fldName.str().Trim();
						dataRow.Cells["EMAIL"].Value = fldEmail.str().Trim();
			    
						// The user ID stored here is the key used by SelectedEmailAddresses in
						// both directions.
						dataRow.Tag = fldUserID.getInt();
			    
						// Commits the new row. Without this, the row would stay in edit state.
						dataRow.EndEdit();
					}
					dbUsers.skip(1);
				}

				dbUsers.close();

				this.gridItems.SelectedRows.Clear();
				this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Top);

				this.gridItems.EndInit();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
		#endregion

		#region Events

		private void btnSelAll_Click(object sender, EventArgs e)
		{
			// The batch bracket avoids a redraw for every row. The same applies to the select-none
			// handler.
			this.gridItems.BeginInit();
			foreach (Xceed.Grid.DataRow dataRow in this.gridItems.DataRows)
			{
				dataRow.Cells["CHECK"].Value = true;
			}
			this.gridItems.EndInit();
		}

		private void btnSelNone_Click(object sender, EventArgs e)
		{
			this.gridItems.BeginInit();
			foreach (Xceed.Grid.DataRow dataRow in this.gridItems.DataRows)
			{
				dataRow.Cells["CHECK"].Value = false;
			}
			this.gridItems.EndInit();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// OK requires at least one ticked row. Otherwise a message is shown and the dialog
			// stays open. Cancel closes through its DialogResult without this check.
			if (this.SelectedEmailAddresses.Count == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTUSERSCHECK_ERR_NOUSERSELECTED"), 
					ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required for Windows Form Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectUserCheck));
			this.panelClient = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colEmail = new Xceed.Grid.Column();
			this.colCheck = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnSelNone = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButton_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSelAll = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.imagelistUsers = new System.Windows.Forms.ImageList(this.components);
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.gridItems);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 0);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(412, 378);
			this.panelClient.TabIndex = 3;
			// 
			// gridItems
			// 
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colEmail);
			this.gridItems.Columns.Add(this.colCheck);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.HideSelection = true;
			this.gridItems.Location = new System.Drawing.Point(10, 10);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(392, 334);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.SynchronizeDetailGrids = false;
			this.gridItems.TabIndex = 0;
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 150;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colEmail
			// 
			this.colEmail.VisibleIndex = 2;
			this.colEmail.Width = 150;
			this.colEmail.Initialize("EMAIL", typeof(string));
			// 
			// colCheck
			// 
			this.colCheck.ReadOnly = false;
			this.colCheck.Title = "";
			this.colCheck.VisibleIndex = 0;
			this.colCheck.Width = 20;
			this.colCheck.Initialize("CHECK", typeof(bool));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.celldataRowTemplate1column11.CanBeCurrent = false;
			this.celldataRowTemplate1column11.Initialize("NAME");
			this.celldataRowTemplate1column12.CanBeCurrent = false;
			this.celldataRowTemplate1column12.Initialize("EMAIL");
			this.celldataRowTemplate1column1.Initialize("CHECK");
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
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column11.CanBeCurrent = false;
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			this.cellcolumnManagerRow1column12.CanBeCurrent = false;
			this.cellcolumnManagerRow1column12.Initialize("EMAIL");
			this.cellcolumnManagerRow1column1.Initialize("CHECK");
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(10, 344);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(392, 6);
			this.panelSep1.TabIndex = 8;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnSelNone);
			this.panelButtons.Controls.Add(this.panel1);
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButton_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnSelAll);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 350);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(392, 28);
			this.panelButtons.TabIndex = 1;
			// 
			// btnSelNone
			// 
			this.btnSelNone.BackColor = System.Drawing.SystemColors.Control;
			this.btnSelNone.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSelNone.Location = new System.Drawing.Point(96, 6);
			this.btnSelNone.Name = "btnSelNone";
			this.btnSelNone.Size = new System.Drawing.Size(92, 22);
			this.btnSelNone.TabIndex = 6;
			this.btnSelNone.Text = "BTN_SELNONE";
			this.btnSelNone.Click += new System.EventHandler(this.btnSelNone_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(92, 6);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 22);
			this.panel1.TabIndex = 5;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(204, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButton_sep1
			// 
			this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButton_sep1.Location = new System.Drawing.Point(296, 6);
			this.panelButton_sep1.Name = "panelButton_sep1";
			this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButton_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(300, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnSelAll
			// 
			this.btnSelAll.BackColor = System.Drawing.SystemColors.Control;
			this.btnSelAll.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSelAll.Location = new System.Drawing.Point(0, 6);
			this.btnSelAll.Name = "btnSelAll";
			this.btnSelAll.Size = new System.Drawing.Size(92, 22);
			this.btnSelAll.TabIndex = 2;
			this.btnSelAll.Text = "BTN_SELALL";
			this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(392, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(392, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(392, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// imagelistUsers
			// 
			this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistUsers.ImageStream")));
			this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// frmSelectUserCheck
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(412, 393);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(420, 300);
			this.Name = "frmSelectUserCheck";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
