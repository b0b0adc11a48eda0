/*
 * Lets the user view, add, edit and delete name/value system parameters held in the PP4_SYSPARAMS
 * table of the given computer's Codebase. The constructor localises the texts and calls
 * FillSysParamList, which copies every table record into the grid and hides names starting with
 * "$" unless a system parameter enables them. The Delete key removes selected rows and records
 * their names in deletedItemList, and the insertion row rejects a new row with an empty name.
 * Nothing is written until OK, which deletes the recorded names and then writes every grid row
 * back. Each handler catches its own exceptions and shows them in frmException.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Xceed.Grid;
using Xceed.Grid.Collections;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils {
	/// <summary>
	/// Summary description for frmSysParam.
	/// </summary>
	public class frmSysParam : System.Windows.Forms.Form
	{
	  
        private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.PictureBox picCaption;
    private System.Windows.Forms.Panel panelCaption_sep1;
    private System.Windows.Forms.Panel panelCaption_sep2;
    private System.Windows.Forms.Panel panelClient;
    private System.Windows.Forms.Label lblDesc;
    private System.Windows.Forms.Panel panelButtons;
    private System.Windows.Forms.Button btnHelp;
    private System.Windows.Forms.Panel panelBottom_Sep1;
    private System.Windows.Forms.Panel panelBottom_Sep3;
    private System.Windows.Forms.Panel panelBottom_Sep2;
    private System.Windows.Forms.Panel panelBottom_sep4;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Panel panelButtons_sep1;
    private System.Windows.Forms.Button btnCancel;
    private GridControl gridItems;
	private Xceed.Grid.ColumnManagerRow columnManagerRow1;
	private Xceed.Grid.DataRow dataRowTemplate1;
	private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
	private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
	private Xceed.Grid.Column colName;
	private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
	private Xceed.Grid.DataCell celldataRowTemplate1column1;
	private Xceed.Grid.Column colValue;
	private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
	private Xceed.Grid.DataCell celldataRowTemplate1column2;
	private Xceed.Grid.InsertionRow insertionRow1;
	private Xceed.Grid.InsertionCell cellinsertionRow1NAME;
	private Xceed.Grid.InsertionCell cellinsertionRow1VALUE;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Supplies the Codebase for every read and write and is passed to the error dialogs. It is
        /// assigned only after InitializeComponent and LoadControlSize, so an exception raised in
        /// those calls is reported with a null computer.
        /// </summary>
        private PP_Computer Computer = null;
        /// <summary>
        /// Deletions are only recorded here and are applied in btnOK_Click, so Cancel leaves the
        /// table unchanged.
        /// </summary>
        private ArrayList deletedItemList = new ArrayList();
		public frmSysParam(PP_Computer Computer) {
            try {
            InitializeComponent();
            // Restores the size that Dispose stored with SaveControlSize.
            LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
            this.Computer = Computer;

            this.Text                 = ResourceUtils.GetString("FRMSYSPARAM_CAPTION");
            lblTitle.Text             = ResourceUtils.GetString("FRMSYSPARAM_CAPTION");
            lblDesc.Text              = ResourceUtils.GetString("FRMSYSPARAM_LBLDESC");
            colName.Title         = ResourceUtils.GetString("FRMSYSPARAM_COLNAME");
            colValue.Title          = ResourceUtils.GetString("FRMSYSPARAM_COLVALUE");

            btnOK.Text                = ResourceUtils.GetString("BTN_OK");
            btnCancel.Text            = ResourceUtils.GetString("BTN_CANCEL");
            btnHelp.Text              = ResourceUtils.GetString("BTN_HELP");

            FillSysParamList();

            } catch (Exception e) {
                frmException exc = new frmException(e, this.Computer);
                exc.ShowDialog();
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
            try {
			if( disposing ) {
                LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
				if(components != null)
					components.Dispose();
            }
			base.Dispose( disposing );
            } catch (Exception e) {
                frmException exc = new frmException(e, Computer);
                exc.ShowDialog();
            }
		}

		

		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
			if (sender is InsertionRow) {
				InsertionRow ir = (InsertionRow) sender;
				// A null or zero-length name cancels the edit, so the row is not committed. A
				// missing value becomes an empty string instead, because btnOK_Click skips any row
				// with a null cell.
				if (ir.Cells["NAME"].Value == null) {
					e.Cancel = true;
				} else if (ir.Cells["NAME"].Value.ToString().Length == 0) {
					e.Cancel = true;
				}
				if (ir.Cells["VALUE"].Value == null) {
					ir.Cells["VALUE"].Value = "";
				}
			}
            } catch (Exception exc) {
                frmException excDialog = new frmException(exc, Computer);
                excDialog.ShowDialog();
            }
		}

		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
		  try {
				if (e.KeyData == Keys.Delete) {

				  // SelectionMode is One, so this loop normally runs once. It re-reads index 0 on
				  // each pass and relies on Remove taking the row out of SelectedRows.
				  while(gridItems.SelectedRows.Count > 0) {
					deletedItemList.Add((gridItems.SelectedRows[0] as DataRow).Cells["NAME"].Value.ToString());
					gridItems.SelectedRows[0].Remove();

				  }
				}
			  } catch (Exception exc) {
				frmException excDialog = new frmException(exc, Computer);
				excDialog.ShowDialog();
			  }
		}

		private void btnOK_Click(object sender, System.EventArgs e) {
			try {
				// Deletions run before writes. A name that is deleted and then entered again
				// through the insertion row therefore ends up stored with its new value.
				foreach (string paramName in deletedItemList) {
					DataUtils.DelSystemParameter(Computer.Codebase, paramName);
				}

                foreach(DataRow row in gridItems.DataRows) {
                    // Every remaining row is written back, including hidden and unchanged ones,
                    // not just the rows that were edited.
                    if (row.Cells["NAME"].Value != null && row.Cells["VALUE"].Value != null) {
                        DataUtils.SetSystemParameter(Computer.Codebase, row.Cells["NAME"].Value.ToString(), row.Cells["VALUE"].Value.ToString());
                    }
                }
				
				this.DialogResult = DialogResult.OK;
                this.Close();
			} catch (Exception exc) {
				frmException excDialog = new frmException(exc, Computer);
				excDialog.ShowDialog();
			}

		}

		private void FillSysParamList() {
			try {
				// The default is "0", and only the exact string "1" shows hidden parameters.
				bool showHidden = DataUtils.GetSystemParameter(Computer.Codebase, "SYS_SHOW_HIDDEN_SYSPARAMS","0").Equals("1");


				CodeBase.Data4 tableParams = new CodeBase.Data4(Computer.Codebase, "PP4_SYSPARAMS");
				// If the table fails to open, the error dialog is shown and the grid stays empty.
				if (Computer.Codebase.errorCode != 0) {
					frmDataError errorForm = new frmDataError(Computer.Codebase);
					errorForm.ShowDialog();
					errorForm.Dispose();
					return;
				}

				CodeBase.Field4 fieldName = new CodeBase.Field4(tableParams, "Name");
				CodeBase.Field4 fieldValue = new CodeBase.Field4(tableParams, "Value");

                gridItems.BeginInit();

                tableParams.top();
				// Walks the table from its top record, advancing one record per pass, until eof()
				// returns nonzero. An empty table leaves the grid empty.
				while (tableParams.eof() == 0) {
					
                    Xceed.Grid.DataRow dr = gridItems.DataRows.AddNew();
                    dr.Cells["NAME"].Value  =   fieldName.str();
                    dr.Cells["VALUE"].Value =   fieldValue.str();
                    dr.EndEdit();
                    // For example, a name "$KEY" with the flag at "0" is loaded but hidden. It
                    // still counts among DataRows, so OK writes it back unchanged.
                    if (dr.Cells["NAME"].Value.ToString().StartsWith("$") && !showHidden) dr.Visible = false;
					tableParams.skip(1);
				}

				tableParams.close();


                gridItems.EndInit();

			} catch (Exception e) {
				frmException exc = new frmException(e, Computer);
				exc.ShowDialog();
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e) {
		    HelpUtils.ShowHelp(this, "SystemParameters.htm");
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSysParam));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colName = new Xceed.Grid.Column();
            this.colValue = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.insertionRow1 = new Xceed.Grid.InsertionRow();
            this.cellinsertionRow1NAME = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1VALUE = new Xceed.Grid.InsertionCell();
            this.panelBottom_sep4 = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtons_sep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            this.panelClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelBottom_Sep1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Controls.Add(this.panelCaption_sep1);
            this.panelTop.Controls.Add(this.panelCaption_sep2);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(492, 36);
            this.panelTop.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(460, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "PP30_COMPUTERPAD_FRM_LICENSES_CAPTION";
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
            // panelCaption_sep1
            // 
            this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep1.Location = new System.Drawing.Point(0, 34);
            this.panelCaption_sep1.Name = "panelCaption_sep1";
            this.panelCaption_sep1.Size = new System.Drawing.Size(492, 1);
            this.panelCaption_sep1.TabIndex = 2;
            // 
            // panelCaption_sep2
            // 
            this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_sep2.Name = "panelCaption_sep2";
            this.panelCaption_sep2.Size = new System.Drawing.Size(492, 1);
            this.panelCaption_sep2.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.gridItems);
            this.panelClient.Controls.Add(this.panelBottom_sep4);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Controls.Add(this.lblDesc);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 36);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(492, 381);
            this.panelClient.TabIndex = 4;
            // 
            // gridItems
            // 
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colValue);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.HeaderRows.Add(this.insertionRow1);
            this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridItems.Location = new System.Drawing.Point(10, 42);
            this.gridItems.Name = "gridItems";
            this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridItems.SingleClickEdit = true;
            this.gridItems.Size = new System.Drawing.Size(472, 303);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
            this.gridItems.TabIndex = 24;
            this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
            // 
            // colName
            // 
            this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 200;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // colValue
            // 
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 200;
            this.colValue.Initialize("VALUE", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.celldataRowTemplate1column1.Initialize("NAME");
            this.celldataRowTemplate1column2.Initialize("VALUE");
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
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Height = 16;
            this.cellcolumnManagerRow1column1.Initialize("NAME");
            this.cellcolumnManagerRow1column2.Initialize("VALUE");
            // 
            // insertionRow1
            // 
            this.insertionRow1.Cells.Add(this.cellinsertionRow1NAME);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1VALUE);
            this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
            this.cellinsertionRow1NAME.Initialize("NAME");
            this.cellinsertionRow1VALUE.Initialize("VALUE");
            // 
            // panelBottom_sep4
            // 
            this.panelBottom_sep4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom_sep4.Location = new System.Drawing.Point(10, 345);
            this.panelBottom_sep4.Name = "panelBottom_sep4";
            this.panelBottom_sep4.Size = new System.Drawing.Size(472, 8);
            this.panelBottom_sep4.TabIndex = 23;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtons_sep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.panelBottom_Sep1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 353);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(472, 28);
            this.panelButtons.TabIndex = 8;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(284, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtons_sep1
            // 
            this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons_sep1.Location = new System.Drawing.Point(376, 6);
            this.panelButtons_sep1.Name = "panelButtons_sep1";
            this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButtons_sep1.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(380, 6);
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
            this.panelBottom_Sep1.Size = new System.Drawing.Size(472, 6);
            this.panelBottom_Sep1.TabIndex = 4;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(472, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(472, 1);
            this.panelBottom_Sep2.TabIndex = 0;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(10, 10);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(472, 32);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "PP30_COMPUTERPAD_FRM_LICENSES_LBLDESC";
            // 
            // frmSysParam
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(492, 432);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelTop);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 440);
            this.Name = "frmSysParam";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PP30_COMPUTERPAD_FRM_LICENSES_CAPTION";
            this.panelTop.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

	}
}
