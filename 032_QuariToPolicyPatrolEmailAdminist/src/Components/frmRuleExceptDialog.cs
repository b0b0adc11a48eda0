/*
 * Shows a modal dialog that edits a list of excluded users for a folder's rule, held as rows in a
 * grid. The caller loads it with FillList, passing a Hashtable whose values are five-string
 * arrays, and reads it back through SelectedUsers after the dialog returns OK. Add opens a user
 * picker that is pre-filled with the current list, and appends only the picked keys not already
 * shown. Remove deletes the selected rows. Errors in most handlers are shown in an exception form
 * tied to the folder's component, and the window size is restored on construction and saved on
 * dispose.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.AccessControl;

using Xceed.Grid;


using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmRuleExceptDialog : System.Windows.Forms.Form
	{
		#region Components

		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Panel panelUCClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnHelp;

        private System.Windows.Forms.Panel panelBottom_Sep1;
        private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelDesc;
		public System.Windows.Forms.Label lblTitle;
		public System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
        private System.Windows.Forms.Panel panelCaption;
        private Label lblDesc;
        private Button btnOK;
        private Panel panelButtons_sep1;
        private Button btnCancel;
        private Panel panel1;
        private Panel panelUsers;
        private Panel panel2;
        private Button btnNew;
        private Panel panelButton_sep1;
        private Button btnDel;
        private Panel panel3;
        private ImageList imagelistItems;
        private Panel panel4;
        private GridControl gridItems;
        private Column colEmail;
        private Column colImage;
        private Column colType;
        private DataRow dataRowTemplate1;
        private DataCell celldataRowTemplate1column1;
        private DataCell celldataRowTemplate1column11;
        private DataCell celldataRowTemplate1column13;
        private DataCell celldataRowTemplate1column12;
        private VisualGridElementStyle visualGridElementStyle1;
        private VisualGridElementStyle visualGridElementStyle2;
        private ColumnManagerRow columnManagerRow1;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        private ColumnManagerCell cellcolumnManagerRow1column11;
        private ColumnManagerCell cellcolumnManagerRow1column13;
        private ColumnManagerCell cellcolumnManagerRow1column12;
        private Column colName;
        private Column colPath;
        private ColumnManagerCell cellcolumnManagerRow1column14;
        private DataCell celldataRowTemplate1column14;
        
		#endregion

        /// <summary>
        /// Folder given to the constructor; it is handed to the user picker in btnNew_Click and
        /// supplies the component for every exception form.
        /// </summary>
        private PP_Folder Folder = null;

        public frmRuleExceptDialog(PP_Folder Folder)
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Restores the stored window size for this form from the executing assembly;
                // Dispose saves it back.
                LayoutUtils.LoadControlSize( System.Reflection.Assembly.GetExecutingAssembly( ), this );

                this.Folder = Folder;

                this.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_CAPTION");
                lblTitle.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_CAPTION");
                this.lblDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_LBLDESC");

                // Makes the image column draw the integer in each IMAGE cell as an index into
                // imagelistItems, so an IMAGE value of 2 shows the third icon.
                colImage.CellViewer = new ImageViewer(imagelistItems);

                colName.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_COLNAME");
                colType.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_COLTYPE");
                colEmail.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_COLEMAIL");

                btnNew.Text = ResourceUtils.GetString("BTN_ADD");
                btnDel.Text = ResourceUtils.GetString("BTN_REMOVE");
                btnOK.Text = ResourceUtils.GetString("BTN_OK");
                btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
            }
            catch(Exception ex)
            {
                frmException frmErr = new frmException(ex, this.Folder.Component);
                frmErr.ShowDialog();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Saves the size while the form's controls still exist, before the container
                    // and the base form are disposed.
                    LayoutUtils.SaveControlSize( System.Reflection.Assembly.GetExecutingAssembly( ), this ); 
                
                    if (components != null)
                    {
                        components.Dispose();
                    }

                }
                base.Dispose(disposing);
            }
            catch(Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }
        }

        

  

        /// <summary>
        /// Builds a new Hashtable on each read from the grid rows, keyed by each row's Tag. Each
        /// value array uses the same order FillList expects: name, type, email, image index as a
        /// string, then path. This lets the result be passed straight back into FillList.
        /// </summary>
        public Hashtable SelectedUsers
        {
            get
            {
                Hashtable sUsers = new Hashtable();

                foreach(DataRow dr in this.gridItems.DataRows)
                {
                    // If two rows share a Tag, only the first row's values are kept.
                    if(!sUsers.ContainsKey(dr.Tag))
                    {
                        String[] str = new String[5];
                        str[0] = ( dr.Cells["NAME"].Value).ToString();
                        str[1] = ( dr.Cells["TYPE"].Value).ToString();
                        str[2] = ( dr.Cells["EMAIL"].Value).ToString();
                        str[3] = ( dr.Cells["IMAGE"].Value).ToString();
                        str[4] = ( dr.Cells["PATH"].Value).ToString();
                        sUsers.Add(dr.Tag,str);
                    }
                }

                return sUsers;

            }
        }

        /// <summary>
        /// Appends one grid row per entry without clearing the rows already shown, so callers pass
        /// only the entries that are new. Entries whose array does not have exactly five items are
        /// skipped. Element 3 goes through Convert.ToInt32, so "2" becomes image index 2, while a
        /// non-numeric string throws. That exception is caught below, and the rows added before it
        /// stay in the grid.
        /// </summary>
        public void FillList(Hashtable excludedUsers)
        {            
            try
            {                
                foreach(DictionaryEntry de in excludedUsers)
                {
                    String[] str = (String[]) de.Value;

                    if (str.Length == 5)
                    {
                        DataRow dr = this.gridItems.DataRows.AddNew();
                        dr.Cells["IMAGE"].Value = Convert.ToInt32(str[3]);
                        dr.Cells["NAME"].Value = str[0];
                        dr.Cells["TYPE"].Value = str[1];
                        dr.Cells["EMAIL"].Value = str[2];
                        dr.Cells["PATH"].Value = str[4];
                        // Keeps the dictionary key on the row so SelectedUsers can rebuild the
                        // same keys.
                        dr.Tag = de.Key;
                        // Commits the new row's cell values to the grid.
                        dr.EndEdit();
                    }
                }                
            }
            catch(Exception ex)
            {
                frmException frm = new frmException( ex, this.Folder.Component);
                frm.ShowDialog();
            }
        }

        
             
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The OK result is what makes the caller's ShowDialog report acceptance; Cancel
                // gets its result from the designer's DialogResult and CancelButton settings.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch(Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog();
            }

          
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleExceptDialog));
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelUCClient = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colName = new Xceed.Grid.Column();
            this.colEmail = new Xceed.Grid.Column();
            this.colImage = new Xceed.Grid.Column();
            this.colType = new Xceed.Grid.Column();
            this.colPath = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnNew = new System.Windows.Forms.Button();
            this.panelButton_sep1 = new System.Windows.Forms.Panel();
            this.btnDel = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtons_sep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDesc = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.panelUsers = new System.Windows.Forms.Panel();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelClient.SuspendLayout();
            this.panelUCClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelCaption.SuspendLayout();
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
            this.panelClient.Size = new System.Drawing.Size(476, 290);
            this.panelClient.TabIndex = 5;
            // 
            // panelUCClient
            // 
            this.panelUCClient.Controls.Add(this.gridItems);
            this.panelUCClient.Controls.Add(this.panel2);
            this.panelUCClient.Controls.Add(this.panelCaption);
            this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUCClient.Location = new System.Drawing.Point(10, 10);
            this.panelUCClient.Name = "panelUCClient";
            this.panelUCClient.Size = new System.Drawing.Size(456, 252);
            this.panelUCClient.TabIndex = 0;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colEmail);
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colType);
            this.gridItems.Columns.Add(this.colPath);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridItems.Location = new System.Drawing.Point(0, 32);
            this.gridItems.Name = "gridItems";
            this.gridItems.ReadOnly = true;
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.gridItems.Size = new System.Drawing.Size(456, 190);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
            this.gridItems.TabIndex = 56;
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            // 
            // colName
            // 
            this.colName.CanBeGrouped = false;
            this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colName.Title = "NAME";
            this.colName.VisibleIndex = 1;
            this.colName.Width = 150;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // colEmail
            // 
            this.colEmail.FormatSpecifier = "";
            this.colEmail.SortDirection = Xceed.Grid.SortDirection.None;
            this.colEmail.Title = "EMAIL";
            this.colEmail.VisibleIndex = 3;
            this.colEmail.Width = 200;
            this.colEmail.Initialize("EMAIL", typeof(string));
            // 
            // colImage
            // 
            this.colImage.CanBeSorted = false;
            this.colImage.MaxWidth = 18;
            this.colImage.MinWidth = 18;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // colType
            // 
            this.colType.VisibleIndex = 2;
            this.colType.Width = 100;
            this.colType.Initialize("TYPE", typeof(string));
            // 
            // colPath
            // 
           
            this.colPath.Visible = false;
            this.colPath.VisibleIndex = 4;            
            this.colPath.Initialize("PATH", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
            this.dataRowTemplate1.ShowTreeLine = true;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("NAME");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.Initialize("EMAIL");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.Initialize("TYPE");

            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.Initialize("PATH");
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
            this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.WithoutWrap;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("NAME");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("EMAIL");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("TYPE");// 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize("PATH");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnNew);
            this.panel2.Controls.Add(this.panelButton_sep1);
            this.panel2.Controls.Add(this.btnDel);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 222);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(456, 30);
            this.panel2.TabIndex = 55;
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNew.Location = new System.Drawing.Point(268, 4);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(92, 22);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "BTN_ADD";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // panelButton_sep1
            // 
            this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButton_sep1.Location = new System.Drawing.Point(360, 4);
            this.panelButton_sep1.Name = "panelButton_sep1";
            this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButton_sep1.TabIndex = 1;
            // 
            // btnDel
            // 
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDel.Location = new System.Drawing.Point(364, 4);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(92, 22);
            this.btnDel.TabIndex = 1;
            this.btnDel.Text = "BTN_REMOVE";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(456, 4);
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 26);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(456, 4);
            this.panel4.TabIndex = 3;
            // 
            // panelCaption
            // 
            this.panelCaption.Controls.Add(this.lblDesc);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(456, 32);
            this.panelCaption.TabIndex = 9;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(456, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP2_LBLDESC";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtons_sep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.panelBottom_Sep1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 262);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(456, 28);
            this.panelButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(268, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtons_sep1
            // 
            this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons_sep1.Location = new System.Drawing.Point(360, 6);
            this.panelButtons_sep1.Name = "panelButtons_sep1";
            this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButtons_sep1.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(364, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 22);
            this.btnCancel.TabIndex = 9;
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
            this.panelBottom_Sep1.Size = new System.Drawing.Size(456, 6);
            this.panelBottom_Sep1.TabIndex = 4;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(456, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(456, 1);
            this.panelBottom_Sep2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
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
            this.panelDesc.Size = new System.Drawing.Size(476, 36);
            this.panelDesc.TabIndex = 6;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(444, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "[PROPERTIES CAPTION]";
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
            this.panelCaption_sep2.Size = new System.Drawing.Size(476, 1);
            this.panelCaption_sep2.TabIndex = 2;
            // 
            // panelCaption_sep1
            // 
            this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep1.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_sep1.Name = "panelCaption_sep1";
            this.panelCaption_sep1.Size = new System.Drawing.Size(476, 1);
            this.panelCaption_sep1.TabIndex = 3;
            // 
            // panelUsers
            // 
            this.panelUsers.Location = new System.Drawing.Point(0, 0);
            this.panelUsers.Name = "panelUsers";
            this.panelUsers.TabIndex = 0;
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // frmRuleExceptDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(476, 341);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelDesc);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "frmRuleExceptDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RuleDescriptionForm";
            this.panelClient.ResumeLayout(false);
            this.panelUCClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.panelDesc.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Remove is enabled exactly when one or more rows are selected, whenever the selection
        /// changes.
        /// </summary>
        private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
        {
            this.btnDel.Enabled = this.gridItems.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Shows a progress form while the picker is filled with a snapshot of the current list,
        /// then closes it before the picker is shown. After OK, each picked key that is not yet in
        /// the snapshot is added both to the snapshot and to newUsers. Only newUsers goes to
        /// FillList, because FillList appends. For example, if the grid holds A and B and the
        /// picker returns B and C, only C is added. Rows the picker does not return stay in the
        /// grid, since this handler never removes anything.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            frmRuleSelectUsers frm = new frmRuleSelectUsers(this.Folder);
            ProgressFormEx pFrm = new ProgressFormEx(this.FindForm(),ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
            Hashtable userHash = this.SelectedUsers;
            frm.FillList(userHash);
            pFrm.CloseIt();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                Hashtable newUsers = new Hashtable();
                foreach (DictionaryEntry de in frm.SelectedUsers)
                {
                    if (!userHash.ContainsKey(de.Key))
                    {
                        userHash.Add(de.Key, de.Value);
                        newUsers.Add(de.Key, de.Value);
                    }
                }
                this.FillList(newUsers);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Remove all selected users
                while (this.gridItems.SelectedRows.Count > 0) this.gridItems.SelectedRows[0].Remove();       
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, Folder.Component);
                frm.ShowDialog(); 	
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help topic for this dialog, with the form as the help owner.
            HelpUtils.ShowHelp(this, "ExcludeUsers.htm");             
        }
	}
}
