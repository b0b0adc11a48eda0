/*
 * Lets the user pick mail-enabled directory entries (users, groups, contacts, public folders) from
 * an LDAP server typed into txtServer or chosen with btnServer, as one step of the import wizard.
 * In "all users" mode ValidateData runs the search itself and puts every accepted entry straight
 * into gridSelUsers. In "selected users" mode FillEx55UserList fills gridAvailUsers, and the four
 * buttons move rows between the two grids, copying each cell by field name along with the row Tag.
 * For both modes ValidateData then checks the selection against the PP4_USERS table for duplicate
 * addresses, the license limit and the system user limit. GetNextStep then hands the selected rows
 * on through ItemDataList. Both grids declare the same fourteen field names, which is what lets
 * rows be copied cell by cell in either direction.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;

using System.DirectoryServices;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucImportStep2_Ex55.
	/// </summary>
	public class ucImportStep2_Ex55 : BaseUCWizard
	{
		/// <summary>
		/// Stays hidden on the control; only its image is used, returned by Init as the wizard's
		/// caption image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelUsers;
		private Xceed.Grid.GridControl gridAvailUsers;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colAvailEmail;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colAvailName;
		private Xceed.Grid.Column colAvailImage;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtonsTop;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private System.Windows.Forms.Button btnAddAll;
		private System.Windows.Forms.Panel panelButtonsSep2;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Panel panelButtonsSep3;
		private System.Windows.Forms.Button btnDelAll;
		private Xceed.Grid.GridControl gridSelUsers;
		private Xceed.Grid.Column colSelImage;
		private Xceed.Grid.Column colSelName;
		private Xceed.Grid.Column colSelEmail;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell dataCell3;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell3;
		private System.Windows.Forms.Panel panelSelUsers;
		private System.Windows.Forms.Label lblSelUsers;
		private System.Windows.Forms.Panel panelAvailUsers;
		private System.Windows.Forms.Label lblAvailUsers;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colAvailType;
		private Xceed.Grid.Column colAvailPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.Column colAvailDomainName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.Column colSelType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRow1column1;
		private Xceed.Grid.Column colSelPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell celldataRow1column11;
		private Xceed.Grid.Column colSelDomainName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Grid.Column colAvailManagerName;
		private Xceed.Grid.Column colAvailManEmail;
		private Xceed.Grid.Column colSelManName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column13;
		private Xceed.Grid.DataCell celldataRow1column13;
		private Xceed.Grid.Column colSelManEmail;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column14;
		private Xceed.Grid.DataCell celldataRow1column14;
		private System.Windows.Forms.ImageList imagelistTreeview;
		private System.Windows.Forms.Panel panelComputer;
		private System.Windows.Forms.Panel panelDC;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Button btnServer;
		private Xceed.Grid.Column colAvailComputer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column18;
		private Xceed.Grid.DataCell celldataRowTemplate1column18;
		private Xceed.Grid.Column colSelComputer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column15;
		private Xceed.Grid.DataCell celldataRow1column15;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox chkResolve;
		private Xceed.Grid.Column colAvailMbxServer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column19;
		private Xceed.Grid.DataCell celldataRowTemplate1column19;
		private Xceed.Grid.Column colAvailJunkEnable;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column110;
		private Xceed.Grid.DataCell celldataRowTemplate1column110;
		private Xceed.Grid.Column colAvailAccName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column111;
		private Xceed.Grid.DataCell celldataRowTemplate1column111;
		private Xceed.Grid.Column colSelMbxServer;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column16;
		private Xceed.Grid.DataCell celldataRow1column16;
		private Xceed.Grid.Column colSelAccName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column17;
		private Xceed.Grid.DataCell celldataRow1column17;
		private Xceed.Grid.Column colSelJunkEnable;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column18;
		private Xceed.Grid.DataCell celldataRow1column18;
		private Xceed.Grid.Column colAvailOtherMailbox;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column112;
		private Xceed.Grid.DataCell celldataRowTemplate1column112;
		private Xceed.Grid.Column colSelOtherMailbox;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column19;
		private Xceed.Grid.DataCell celldataRow1column19;
		private Xceed.Grid.Column colAvailMbxPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column113;
		private Xceed.Grid.DataCell celldataRowTemplate1column113;
		private Xceed.Grid.Column colSelMbxPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column110;
		private Xceed.Grid.DataCell celldataRow1column110;
        private RadioButton radioOnlyUsers;
        private RadioButton radioAllUsers;
        private Panel panel5;
        private Panel panelOptions;
        private Panel panelQuery;
        private TextBox txtQuery;
        private Label lblQuery;
        private Panel panelQueryLeft;

		/// <summary>
		/// Joined with a backslash to an entry's uid to form the DOMAINNAME cell, in both
		/// ValidateData and FillEx55UserList.
		/// </summary>
		private string DomainName = "";
		/// <summary>
		/// Server name that txtDC_Validated last loaded into gridAvailUsers, so validating the same
		/// name again does not repeat the LDAP search.
		/// </summary>
		private string CurrentComputerName = "";

		/// <summary>
		/// Sets the grid license key before InitializeComponent creates the grids, then restores
		/// the saved control size and replaces the designer placeholder texts with localized
		/// resource strings. Any failure is shown in the exception dialog, and the control is left
		/// partly initialized.
		/// </summary>
		public ucImportStep2_Ex55()
		{
			// This call is required by the Windows.Forms Designer.
            try
            {
                Xceed.Grid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";

                InitializeComponent();

                QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(
                    System.Reflection.Assembly.GetExecutingAssembly(),
                    this);

                lblDesc.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_LBLDESC");

                lblServer.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_LBLSERVER");

                radioAllUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_RADIOALLUSERS");
                radioOnlyUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_RADIOONLYUSERS");
                lblAvailUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_LBLAVAILABLEUSERS");
                lblQuery.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_LBLFILTER");
                lblSelUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_LBLSELECTEDUSERS");
                // The image viewer turns the integer IMAGE cell into an icon from imagelistItems:
                // 0 user, 1 group, 2 contact, 3 public folder, as assigned by the type switches
                // below.
                colAvailImage.CellViewer = new ImageViewer(imagelistItems);
                colAvailName.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_COLNAME");
                colAvailEmail.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_COLEMAIL");
                colSelImage.CellViewer = new ImageViewer(imagelistItems);
                colSelName.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_COLNAME");
                colSelEmail.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_COLEMAIL");
                chkResolve.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_CHKRESOLVE");
                btnAdd.Text = ResourceUtils.GetString("BTN_ADDONE");
                btnAddAll.Text = ResourceUtils.GetString("BTN_ADDALL");
                btnDel.Text = ResourceUtils.GetString("BTN_REMOVEONE");
                btnDelAll.Text = ResourceUtils.GetString("BTN_REMOVEALL");
            }
            catch (Exception ex)
            {
                (new frmException(ex)).ShowDialog();
            }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // The size is saved only when disposing is true, so the LoadControlSize call in the
            // constructor can restore it the next time the control is built.
            try
            {
                if( disposing )
                {
                    QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(
                        System.Reflection.Assembly.GetExecutingAssembly(),
                        this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch (Exception ex)
            {
                (new frmException(ex, Folder.Component)).ShowDialog();
            }
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep2_Ex55));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.imagelistTreeview = new System.Windows.Forms.ImageList(this.components);
            this.panelUsers = new System.Windows.Forms.Panel();
            this.panelSelUsers = new System.Windows.Forms.Panel();
            this.gridSelUsers = new Xceed.Grid.GridControl();
            this.colSelImage = new Xceed.Grid.Column();
            this.colSelName = new Xceed.Grid.Column();
            this.colSelEmail = new Xceed.Grid.Column();
            this.colSelType = new Xceed.Grid.Column();
            this.colSelPath = new Xceed.Grid.Column();
            this.colSelDomainName = new Xceed.Grid.Column();
            this.colSelManName = new Xceed.Grid.Column();
            this.colSelManEmail = new Xceed.Grid.Column();
            this.colSelComputer = new Xceed.Grid.Column();
            this.colSelMbxServer = new Xceed.Grid.Column();
            this.colSelAccName = new Xceed.Grid.Column();
            this.colSelJunkEnable = new Xceed.Grid.Column();
            this.colSelOtherMailbox = new Xceed.Grid.Column();
            this.colSelMbxPath = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.dataCell3 = new Xceed.Grid.DataCell();
            this.celldataRow1column1 = new Xceed.Grid.DataCell();
            this.celldataRow1column11 = new Xceed.Grid.DataCell();
            this.celldataRow1column12 = new Xceed.Grid.DataCell();
            this.celldataRow1column13 = new Xceed.Grid.DataCell();
            this.celldataRow1column14 = new Xceed.Grid.DataCell();
            this.celldataRow1column15 = new Xceed.Grid.DataCell();
            this.celldataRow1column16 = new Xceed.Grid.DataCell();
            this.celldataRow1column17 = new Xceed.Grid.DataCell();
            this.celldataRow1column18 = new Xceed.Grid.DataCell();
            this.celldataRow1column19 = new Xceed.Grid.DataCell();
            this.celldataRow1column110 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
            this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell2 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column15 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column16 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column17 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column18 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column19 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column110 = new Xceed.Grid.ColumnManagerCell();
            this.lblSelUsers = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.panelButtonsSep3 = new System.Windows.Forms.Panel();
            this.btnDel = new System.Windows.Forms.Button();
            this.panelButtonsSep2 = new System.Windows.Forms.Panel();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panelButtonsTop = new System.Windows.Forms.Panel();
            this.panelAvailUsers = new System.Windows.Forms.Panel();
            this.gridAvailUsers = new Xceed.Grid.GridControl();
            this.colAvailImage = new Xceed.Grid.Column();
            this.colAvailName = new Xceed.Grid.Column();
            this.colAvailEmail = new Xceed.Grid.Column();
            this.colAvailType = new Xceed.Grid.Column();
            this.colAvailPath = new Xceed.Grid.Column();
            this.colAvailDomainName = new Xceed.Grid.Column();
            this.colAvailManagerName = new Xceed.Grid.Column();
            this.colAvailManEmail = new Xceed.Grid.Column();
            this.colAvailComputer = new Xceed.Grid.Column();
            this.colAvailMbxServer = new Xceed.Grid.Column();
            this.colAvailJunkEnable = new Xceed.Grid.Column();
            this.colAvailAccName = new Xceed.Grid.Column();
            this.colAvailOtherMailbox = new Xceed.Grid.Column();
            this.colAvailMbxPath = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column18 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column19 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column110 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column111 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column112 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column113 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column18 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column19 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column110 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column111 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column112 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column113 = new Xceed.Grid.ColumnManagerCell();
            this.lblAvailUsers = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelComputer = new System.Windows.Forms.Panel();
            this.panelDC = new System.Windows.Forms.Panel();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.btnServer = new System.Windows.Forms.Button();
            this.lblServer = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkResolve = new System.Windows.Forms.CheckBox();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.radioOnlyUsers = new System.Windows.Forms.RadioButton();
            this.radioAllUsers = new System.Windows.Forms.RadioButton();
            this.panelQuery = new System.Windows.Forms.Panel();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.lblQuery = new System.Windows.Forms.Label();
            this.panelQueryLeft = new System.Windows.Forms.Panel();
            this.panelCaption.SuspendLayout();
            this.panelUsers.SuspendLayout();
            this.panelSelUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelAvailUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panelComputer.SuspendLayout();
            this.panelDC.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.panelQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(404, 8);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 20);
            this.picCaption.TabIndex = 6;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panelCaption
            // 
            this.panelCaption.Controls.Add(this.picCaption);
            this.panelCaption.Controls.Add(this.lblDesc);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(696, 32);
            this.panelCaption.TabIndex = 8;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(696, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
            // 
            // imagelistTreeview
            // 
            this.imagelistTreeview.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistTreeview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTreeview.ImageStream")));
            this.imagelistTreeview.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelUsers
            // 
            this.panelUsers.Controls.Add(this.panelSelUsers);
            this.panelUsers.Controls.Add(this.panelButtons);
            this.panelUsers.Controls.Add(this.panelAvailUsers);
            this.panelUsers.Controls.Add(this.panel5);
            this.panelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUsers.Location = new System.Drawing.Point(0, 156);
            this.panelUsers.Name = "panelUsers";
            this.panelUsers.Size = new System.Drawing.Size(696, 208);
            this.panelUsers.TabIndex = 1;
            // 
            // panelSelUsers
            // 
            this.panelSelUsers.Controls.Add(this.gridSelUsers);
            this.panelSelUsers.Controls.Add(this.lblSelUsers);
            this.panelSelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSelUsers.Location = new System.Drawing.Point(348, 0);
            this.panelSelUsers.Name = "panelSelUsers";
            this.panelSelUsers.Size = new System.Drawing.Size(348, 208);
            this.panelSelUsers.TabIndex = 3;
            // 
            // gridSelUsers
            // 
            this.gridSelUsers.AllowCellNavigation = false;
            this.gridSelUsers.Columns.Add(this.colSelImage);
            this.gridSelUsers.Columns.Add(this.colSelName);
            this.gridSelUsers.Columns.Add(this.colSelEmail);
            this.gridSelUsers.Columns.Add(this.colSelType);
            this.gridSelUsers.Columns.Add(this.colSelPath);
            this.gridSelUsers.Columns.Add(this.colSelDomainName);
            this.gridSelUsers.Columns.Add(this.colSelManName);
            this.gridSelUsers.Columns.Add(this.colSelManEmail);
            this.gridSelUsers.Columns.Add(this.colSelComputer);
            this.gridSelUsers.Columns.Add(this.colSelMbxServer);
            this.gridSelUsers.Columns.Add(this.colSelAccName);
            this.gridSelUsers.Columns.Add(this.colSelJunkEnable);
            this.gridSelUsers.Columns.Add(this.colSelOtherMailbox);
            this.gridSelUsers.Columns.Add(this.colSelMbxPath);
            this.gridSelUsers.DataRowTemplate = this.dataRow1;
            this.gridSelUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle3);
            this.gridSelUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle4);
            this.gridSelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelUsers.FixedHeaderRows.Add(this.columnManagerRow2);
            this.gridSelUsers.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridSelUsers.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridSelUsers.Location = new System.Drawing.Point(0, 16);
            this.gridSelUsers.Name = "gridSelUsers";
            this.gridSelUsers.ReadOnly = true;
            this.gridSelUsers.RowSelectorPane.Visible = false;
            this.gridSelUsers.Size = new System.Drawing.Size(348, 192);
            this.gridSelUsers.SynchronizeDetailGrids = false;
            this.gridSelUsers.TabIndex = 2;
            this.gridSelUsers.SelectedRowsChanged += new System.EventHandler(this.gridSelUsers_SelectedRowsChanged);
            // 
            // colSelImage
            // 
            this.colSelImage.CanBeSorted = false;
            this.colSelImage.Title = "";
            this.colSelImage.VisibleIndex = 0;
            this.colSelImage.Width = 18;
            this.colSelImage.Initialize("IMAGE", typeof(int));
            // 
            // colSelName
            // 
            this.colSelName.VisibleIndex = 1;
            this.colSelName.Width = 150;
            this.colSelName.Initialize("NAME", typeof(string));
            // 
            // colSelEmail
            // 
            this.colSelEmail.VisibleIndex = 2;
            this.colSelEmail.Width = 150;
            this.colSelEmail.Initialize("EMAIL", typeof(string));
            // 
            // colSelType
            // 
            this.colSelType.Visible = false;
            this.colSelType.VisibleIndex = 3;
            this.colSelType.Initialize("TYPE", typeof(string));
            // 
            // colSelPath
            // 
            this.colSelPath.Visible = false;
            this.colSelPath.VisibleIndex = 4;
            this.colSelPath.Initialize("PATH", typeof(string));
            // 
            // colSelDomainName
            // 
            this.colSelDomainName.Visible = false;
            this.colSelDomainName.VisibleIndex = 5;
            this.colSelDomainName.Initialize("DOMAINNAME", typeof(string));
            // 
            // colSelManName
            // 
            this.colSelManName.Visible = false;
            this.colSelManName.VisibleIndex = 6;
            this.colSelManName.Initialize("MAN_NAME", typeof(string));
            // 
            // colSelManEmail
            // 
            this.colSelManEmail.Visible = false;
            this.colSelManEmail.VisibleIndex = 7;
            this.colSelManEmail.Initialize("MAN_EMAIL", typeof(string));
            // 
            // colSelComputer
            // 
            this.colSelComputer.Visible = false;
            this.colSelComputer.VisibleIndex = 8;
            this.colSelComputer.Initialize("COMPUTER", typeof(string));
            // 
            // colSelMbxServer
            // 
            this.colSelMbxServer.Visible = false;
            this.colSelMbxServer.VisibleIndex = 9;
            this.colSelMbxServer.Initialize("MBX_SERVER", typeof(string));
            // 
            // colSelAccName
            // 
            this.colSelAccName.Visible = false;
            this.colSelAccName.VisibleIndex = 11;
            this.colSelAccName.Initialize("ACC_NAME", typeof(string));
            // 
            // colSelJunkEnable
            // 
            this.colSelJunkEnable.Visible = false;
            this.colSelJunkEnable.VisibleIndex = 12;
            this.colSelJunkEnable.Initialize("JUNKENABLE", typeof(bool));
            // 
            // colSelOtherMailbox
            // 
            this.colSelOtherMailbox.Visible = false;
            this.colSelOtherMailbox.VisibleIndex = 13;
            this.colSelOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
            // 
            // colSelMbxPath
            // 
            this.colSelMbxPath.Visible = false;
            this.colSelMbxPath.VisibleIndex = 10;
            this.colSelMbxPath.Initialize("MBX_PATH", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.dataCell1);
            this.dataRow1.Cells.Add(this.dataCell2);
            this.dataRow1.Cells.Add(this.dataCell3);
            this.dataRow1.Cells.Add(this.celldataRow1column1);
            this.dataRow1.Cells.Add(this.celldataRow1column11);
            this.dataRow1.Cells.Add(this.celldataRow1column12);
            this.dataRow1.Cells.Add(this.celldataRow1column13);
            this.dataRow1.Cells.Add(this.celldataRow1column14);
            this.dataRow1.Cells.Add(this.celldataRow1column15);
            this.dataRow1.Cells.Add(this.celldataRow1column16);
            this.dataRow1.Cells.Add(this.celldataRow1column17);
            this.dataRow1.Cells.Add(this.celldataRow1column18);
            this.dataRow1.Cells.Add(this.celldataRow1column19);
            this.dataRow1.Cells.Add(this.celldataRow1column110);
            // 
            // dataCell1
            // 
            this.dataCell1.Initialize("IMAGE");
            // 
            // dataCell2
            // 
            this.dataCell2.Initialize("NAME");
            // 
            // dataCell3
            // 
            this.dataCell3.Initialize("EMAIL");
            // 
            // celldataRow1column1
            // 
            this.celldataRow1column1.Initialize("TYPE");
            // 
            // celldataRow1column11
            // 
            this.celldataRow1column11.Initialize("PATH");
            // 
            // celldataRow1column12
            // 
            this.celldataRow1column12.Initialize("DOMAINNAME");
            // 
            // celldataRow1column13
            // 
            this.celldataRow1column13.Initialize("MAN_NAME");
            // 
            // celldataRow1column14
            // 
            this.celldataRow1column14.Initialize("MAN_EMAIL");
            // 
            // celldataRow1column15
            // 
            this.celldataRow1column15.Initialize("COMPUTER");
            // 
            // celldataRow1column16
            // 
            this.celldataRow1column16.Initialize("MBX_SERVER");
            // 
            // celldataRow1column17
            // 
            this.celldataRow1column17.Initialize("ACC_NAME");
            // 
            // celldataRow1column18
            // 
            this.celldataRow1column18.Initialize("JUNKENABLE");
            // 
            // celldataRow1column19
            // 
            this.celldataRow1column19.Initialize("OTHER_MAILBOX");
            // 
            // celldataRow1column110
            // 
            this.celldataRow1column110.Initialize("MBX_PATH");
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
            this.columnManagerRow2.Cells.Add(this.columnManagerCell1);
            this.columnManagerRow2.Cells.Add(this.columnManagerCell2);
            this.columnManagerRow2.Cells.Add(this.columnManagerCell3);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column13);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column14);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column15);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column16);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column17);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column18);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column19);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column110);
            this.columnManagerRow2.Height = 16;
            // 
            // columnManagerCell1
            // 
            this.columnManagerCell1.Initialize("IMAGE");
            // 
            // columnManagerCell2
            // 
            this.columnManagerCell2.Initialize("NAME");
            // 
            // columnManagerCell3
            // 
            this.columnManagerCell3.Initialize("EMAIL");
            // 
            // cellcolumnManagerRow2column1
            // 
            this.cellcolumnManagerRow2column1.Initialize("TYPE");
            // 
            // cellcolumnManagerRow2column11
            // 
            this.cellcolumnManagerRow2column11.Initialize("PATH");
            // 
            // cellcolumnManagerRow2column12
            // 
            this.cellcolumnManagerRow2column12.Initialize("DOMAINNAME");
            // 
            // cellcolumnManagerRow2column13
            // 
            this.cellcolumnManagerRow2column13.Initialize("MAN_NAME");
            // 
            // cellcolumnManagerRow2column14
            // 
            this.cellcolumnManagerRow2column14.Initialize("MAN_EMAIL");
            // 
            // cellcolumnManagerRow2column15
            // 
            this.cellcolumnManagerRow2column15.Initialize("COMPUTER");
            // 
            // cellcolumnManagerRow2column16
            // 
            this.cellcolumnManagerRow2column16.Initialize("MBX_SERVER");
            // 
            // cellcolumnManagerRow2column17
            // 
            this.cellcolumnManagerRow2column17.Initialize("ACC_NAME");
            // 
            // cellcolumnManagerRow2column18
            // 
            this.cellcolumnManagerRow2column18.Initialize("JUNKENABLE");
            // 
            // cellcolumnManagerRow2column19
            // 
            this.cellcolumnManagerRow2column19.Initialize("OTHER_MAILBOX");
            // 
            // cellcolumnManagerRow2column110
            // 
            this.cellcolumnManagerRow2column110.Initialize("MBX_PATH");
            // 
            // lblSelUsers
            // 
            this.lblSelUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelUsers.Location = new System.Drawing.Point(0, 0);
            this.lblSelUsers.Name = "lblSelUsers";
            this.lblSelUsers.Size = new System.Drawing.Size(348, 16);
            this.lblSelUsers.TabIndex = 3;
            this.lblSelUsers.Text = "Sel users:";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnDelAll);
            this.panelButtons.Controls.Add(this.panelButtonsSep3);
            this.panelButtons.Controls.Add(this.btnDel);
            this.panelButtons.Controls.Add(this.panelButtonsSep2);
            this.panelButtons.Controls.Add(this.btnAddAll);
            this.panelButtons.Controls.Add(this.panelButtonsSep1);
            this.panelButtons.Controls.Add(this.btnAdd);
            this.panelButtons.Controls.Add(this.panelButtonsTop);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButtons.Location = new System.Drawing.Point(292, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(56, 208);
            this.panelButtons.TabIndex = 1;
            // 
            // btnDelAll
            // 
            this.btnDelAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDelAll.Location = new System.Drawing.Point(0, 152);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(56, 24);
            this.btnDelAll.TabIndex = 3;
            this.btnDelAll.Text = "<<";
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // panelButtonsSep3
            // 
            this.panelButtonsSep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsSep3.Location = new System.Drawing.Point(0, 148);
            this.panelButtonsSep3.Name = "panelButtonsSep3";
            this.panelButtonsSep3.Size = new System.Drawing.Size(56, 4);
            this.panelButtonsSep3.TabIndex = 6;
            // 
            // btnDel
            // 
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDel.Location = new System.Drawing.Point(0, 124);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(56, 24);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "<";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // panelButtonsSep2
            // 
            this.panelButtonsSep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsSep2.Location = new System.Drawing.Point(0, 120);
            this.panelButtonsSep2.Name = "panelButtonsSep2";
            this.panelButtonsSep2.Size = new System.Drawing.Size(56, 4);
            this.panelButtonsSep2.TabIndex = 4;
            // 
            // btnAddAll
            // 
            this.btnAddAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddAll.Location = new System.Drawing.Point(0, 96);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(56, 24);
            this.btnAddAll.TabIndex = 1;
            this.btnAddAll.Text = ">>";
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsSep1.Location = new System.Drawing.Point(0, 92);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(56, 4);
            this.panelButtonsSep1.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAdd.Location = new System.Drawing.Point(0, 68);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(56, 24);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = ">";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panelButtonsTop
            // 
            this.panelButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop.Name = "panelButtonsTop";
            this.panelButtonsTop.Size = new System.Drawing.Size(56, 68);
            this.panelButtonsTop.TabIndex = 0;
            // 
            // panelAvailUsers
            // 
            this.panelAvailUsers.Controls.Add(this.gridAvailUsers);
            this.panelAvailUsers.Controls.Add(this.lblAvailUsers);
            this.panelAvailUsers.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAvailUsers.Location = new System.Drawing.Point(16, 0);
            this.panelAvailUsers.Name = "panelAvailUsers";
            this.panelAvailUsers.Size = new System.Drawing.Size(276, 208);
            this.panelAvailUsers.TabIndex = 0;
            // 
            // gridAvailUsers
            // 
            this.gridAvailUsers.AllowCellNavigation = false;
            this.gridAvailUsers.Columns.Add(this.colAvailImage);
            this.gridAvailUsers.Columns.Add(this.colAvailName);
            this.gridAvailUsers.Columns.Add(this.colAvailEmail);
            this.gridAvailUsers.Columns.Add(this.colAvailType);
            this.gridAvailUsers.Columns.Add(this.colAvailPath);
            this.gridAvailUsers.Columns.Add(this.colAvailDomainName);
            this.gridAvailUsers.Columns.Add(this.colAvailManagerName);
            this.gridAvailUsers.Columns.Add(this.colAvailManEmail);
            this.gridAvailUsers.Columns.Add(this.colAvailComputer);
            this.gridAvailUsers.Columns.Add(this.colAvailMbxServer);
            this.gridAvailUsers.Columns.Add(this.colAvailJunkEnable);
            this.gridAvailUsers.Columns.Add(this.colAvailAccName);
            this.gridAvailUsers.Columns.Add(this.colAvailOtherMailbox);
            this.gridAvailUsers.Columns.Add(this.colAvailMbxPath);
            this.gridAvailUsers.DataRowTemplate = this.dataRowTemplate1;
            this.gridAvailUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
            this.gridAvailUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
            this.gridAvailUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAvailUsers.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridAvailUsers.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridAvailUsers.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridAvailUsers.Location = new System.Drawing.Point(0, 16);
            this.gridAvailUsers.Name = "gridAvailUsers";
            this.gridAvailUsers.ReadOnly = true;
            this.gridAvailUsers.RowSelectorPane.Visible = false;
            this.gridAvailUsers.Size = new System.Drawing.Size(276, 192);
            this.gridAvailUsers.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colAvailName});
            this.gridAvailUsers.SynchronizeDetailGrids = false;
            this.gridAvailUsers.TabIndex = 0;
            this.gridAvailUsers.SelectedRowsChanged += new System.EventHandler(this.gridAvailUsers_SelectedRowsChanged);
            // 
            // colAvailImage
            // 
            this.colAvailImage.CanBeSorted = false;
            this.colAvailImage.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAvailImage.Title = "";
            this.colAvailImage.VisibleIndex = 0;
            this.colAvailImage.Width = 18;
            this.colAvailImage.Initialize("IMAGE", typeof(int));
            // 
            // colAvailName
            // 
            this.colAvailName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colAvailName.VisibleIndex = 1;
            this.colAvailName.Width = 150;
            this.colAvailName.Initialize("NAME", typeof(string));
            // 
            // colAvailEmail
            // 
            this.colAvailEmail.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAvailEmail.VisibleIndex = 2;
            this.colAvailEmail.Width = 150;
            this.colAvailEmail.Initialize("EMAIL", typeof(string));
            // 
            // colAvailType
            // 
            this.colAvailType.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAvailType.Visible = false;
            this.colAvailType.VisibleIndex = 3;
            this.colAvailType.Initialize("TYPE", typeof(string));
            // 
            // colAvailPath
            // 
            this.colAvailPath.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAvailPath.Visible = false;
            this.colAvailPath.VisibleIndex = 4;
            this.colAvailPath.Initialize("PATH", typeof(string));
            // 
            // colAvailDomainName
            // 
            this.colAvailDomainName.SortDirection = Xceed.Grid.SortDirection.None;
            this.colAvailDomainName.Visible = false;
            this.colAvailDomainName.VisibleIndex = 5;
            this.colAvailDomainName.Initialize("DOMAINNAME", typeof(string));
            // 
            // colAvailManagerName
            // 
            this.colAvailManagerName.Visible = false;
            this.colAvailManagerName.VisibleIndex = 6;
            this.colAvailManagerName.Initialize("MAN_NAME", typeof(string));
            // 
            // colAvailManEmail
            // 
            this.colAvailManEmail.Visible = false;
            this.colAvailManEmail.VisibleIndex = 7;
            this.colAvailManEmail.Initialize("MAN_EMAIL", typeof(string));
            // 
            // colAvailComputer
            // 
            this.colAvailComputer.Visible = false;
            this.colAvailComputer.VisibleIndex = 8;
            this.colAvailComputer.Initialize("COMPUTER", typeof(string));
            // 
            // colAvailMbxServer
            // 
            this.colAvailMbxServer.Visible = false;
            this.colAvailMbxServer.VisibleIndex = 9;
            this.colAvailMbxServer.Initialize("MBX_SERVER", typeof(string));
            // 
            // colAvailJunkEnable
            // 
            this.colAvailJunkEnable.Visible = false;
            this.colAvailJunkEnable.VisibleIndex = 12;
            this.colAvailJunkEnable.Initialize("JUNKENABLE", typeof(bool));
            // 
            // colAvailAccName
            // 
            this.colAvailAccName.Visible = false;
            this.colAvailAccName.VisibleIndex = 11;
            this.colAvailAccName.Initialize("ACC_NAME", typeof(string));
            // 
            // colAvailOtherMailbox
            // 
            this.colAvailOtherMailbox.Visible = false;
            this.colAvailOtherMailbox.VisibleIndex = 13;
            this.colAvailOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
            // 
            // colAvailMbxPath
            // 
            this.colAvailMbxPath.Visible = false;
            this.colAvailMbxPath.VisibleIndex = 10;
            this.colAvailMbxPath.Initialize("MBX_PATH", typeof(string));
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
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column17);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column18);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column19);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column110);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column111);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column112);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column113);
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.Initialize("NAME");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.Initialize("EMAIL");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.Initialize("TYPE");
            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.Initialize("PATH");
            // 
            // celldataRowTemplate1column15
            // 
            this.celldataRowTemplate1column15.Initialize("DOMAINNAME");
            // 
            // celldataRowTemplate1column16
            // 
            this.celldataRowTemplate1column16.Initialize("MAN_NAME");
            // 
            // celldataRowTemplate1column17
            // 
            this.celldataRowTemplate1column17.Initialize("MAN_EMAIL");
            // 
            // celldataRowTemplate1column18
            // 
            this.celldataRowTemplate1column18.Initialize("COMPUTER");
            // 
            // celldataRowTemplate1column19
            // 
            this.celldataRowTemplate1column19.Initialize("MBX_SERVER");
            // 
            // celldataRowTemplate1column110
            // 
            this.celldataRowTemplate1column110.Initialize("JUNKENABLE");
            // 
            // celldataRowTemplate1column111
            // 
            this.celldataRowTemplate1column111.Initialize("ACC_NAME");
            // 
            // celldataRowTemplate1column112
            // 
            this.celldataRowTemplate1column112.Initialize("OTHER_MAILBOX");
            // 
            // celldataRowTemplate1column113
            // 
            this.celldataRowTemplate1column113.Initialize("MBX_PATH");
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
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column18);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column19);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column110);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column111);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column112);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column113);
            this.columnManagerRow1.Height = 16;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("NAME");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("EMAIL");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("TYPE");
            // 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize("PATH");
            // 
            // cellcolumnManagerRow1column15
            // 
            this.cellcolumnManagerRow1column15.Initialize("DOMAINNAME");
            // 
            // cellcolumnManagerRow1column16
            // 
            this.cellcolumnManagerRow1column16.Initialize("MAN_NAME");
            // 
            // cellcolumnManagerRow1column17
            // 
            this.cellcolumnManagerRow1column17.Initialize("MAN_EMAIL");
            // 
            // cellcolumnManagerRow1column18
            // 
            this.cellcolumnManagerRow1column18.Initialize("COMPUTER");
            // 
            // cellcolumnManagerRow1column19
            // 
            this.cellcolumnManagerRow1column19.Initialize("MBX_SERVER");
            // 
            // cellcolumnManagerRow1column110
            // 
            this.cellcolumnManagerRow1column110.Initialize("JUNKENABLE");
            // 
            // cellcolumnManagerRow1column111
            // 
            this.cellcolumnManagerRow1column111.Initialize("ACC_NAME");
            // 
            // cellcolumnManagerRow1column112
            // 
            this.cellcolumnManagerRow1column112.Initialize("OTHER_MAILBOX");
            // 
            // cellcolumnManagerRow1column113
            // 
            this.cellcolumnManagerRow1column113.Initialize("MBX_PATH");
            // 
            // lblAvailUsers
            // 
            this.lblAvailUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAvailUsers.Location = new System.Drawing.Point(0, 0);
            this.lblAvailUsers.Name = "lblAvailUsers";
            this.lblAvailUsers.Size = new System.Drawing.Size(276, 16);
            this.lblAvailUsers.TabIndex = 4;
            this.lblAvailUsers.Text = "Avail users:";
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(16, 208);
            this.panel5.TabIndex = 4;
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelComputer
            // 
            this.panelComputer.Controls.Add(this.panelDC);
            this.panelComputer.Controls.Add(this.lblServer);
            this.panelComputer.Controls.Add(this.panel3);
            this.panelComputer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelComputer.Location = new System.Drawing.Point(0, 32);
            this.panelComputer.Name = "panelComputer";
            this.panelComputer.Size = new System.Drawing.Size(696, 41);
            this.panelComputer.TabIndex = 11;
            // 
            // panelDC
            // 
            this.panelDC.Controls.Add(this.txtServer);
            this.panelDC.Controls.Add(this.btnServer);
            this.panelDC.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDC.Location = new System.Drawing.Point(0, 16);
            this.panelDC.Name = "panelDC";
            this.panelDC.Size = new System.Drawing.Size(228, 21);
            this.panelDC.TabIndex = 2;
            // 
            // txtServer
            // 
            this.txtServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtServer.Location = new System.Drawing.Point(0, 0);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(204, 21);
            this.txtServer.TabIndex = 1;
            this.txtServer.Text = "";
            this.txtServer.Validated += new System.EventHandler(this.txtDC_Validated);
            // 
            // btnServer
            // 
            this.btnServer.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnServer.Location = new System.Drawing.Point(204, 0);
            this.btnServer.Name = "btnServer";
            this.btnServer.Size = new System.Drawing.Size(24, 21);
            this.btnServer.TabIndex = 0;
            this.btnServer.TabStop = false;
            this.btnServer.Text = "...";
            this.btnServer.Click += new System.EventHandler(this.btnDC_Click);
            // 
            // lblServer
            // 
            this.lblServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblServer.Location = new System.Drawing.Point(0, 0);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(696, 16);
            this.lblServer.TabIndex = 4;
            this.lblServer.Text = "server name";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 37);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(696, 4);
            this.panel3.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkResolve);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.DockPadding.Left = 2;
            this.panel1.Location = new System.Drawing.Point(0, 364);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 24);
            this.panel1.TabIndex = 12;
            this.panel1.Visible = false;
            // 
            // chkResolve
            // 
            this.chkResolve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkResolve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkResolve.Location = new System.Drawing.Point(2, 0);
            this.chkResolve.Name = "chkResolve";
            this.chkResolve.Size = new System.Drawing.Size(694, 24);
            this.chkResolve.TabIndex = 0;
            this.chkResolve.Text = "groups";
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.radioOnlyUsers);
            this.panelOptions.Controls.Add(this.panelQuery);
            this.panelOptions.Controls.Add(this.radioAllUsers);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptions.Location = new System.Drawing.Point(0, 73);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(696, 83);
            this.panelOptions.TabIndex = 13;
            // 
            // radioOnlyUsers
            // 
            this.radioOnlyUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioOnlyUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioOnlyUsers.Location = new System.Drawing.Point(0, 60);
            this.radioOnlyUsers.Name = "radioOnlyUsers";
            this.radioOnlyUsers.Size = new System.Drawing.Size(696, 20);
            this.radioOnlyUsers.TabIndex = 2;
            this.radioOnlyUsers.Text = "import selected users:";
            this.radioOnlyUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
            // 
            // radioAllUsers
            // 
            this.radioAllUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioAllUsers.Location = new System.Drawing.Point(0, 0);
            this.radioAllUsers.Name = "radioAllUsers";
            this.radioAllUsers.Size = new System.Drawing.Size(696, 20);
            this.radioAllUsers.TabIndex = 1;
            this.radioAllUsers.Text = "import all users in ad";
            this.radioAllUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
            // 
            // panelQuery
            // 
            this.panelQuery.Controls.Add(this.txtQuery);
            this.panelQuery.Controls.Add(this.lblQuery);
            this.panelQuery.Controls.Add(this.panelQueryLeft);
            this.panelQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQuery.Enabled = false;
            this.panelQuery.Location = new System.Drawing.Point(0, 20);
            this.panelQuery.Name = "panelQuery";
            this.panelQuery.Size = new System.Drawing.Size(696, 40);
            this.panelQuery.TabIndex = 4;
            // 
            // txtQuery
            // 
            this.txtQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtQuery.Location = new System.Drawing.Point(16, 16);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(680, 21);
            this.txtQuery.TabIndex = 5;
            this.txtQuery.Text = "";
            // 
            // lblQuery
            // 
            this.lblQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblQuery.Location = new System.Drawing.Point(16, 0);
            this.lblQuery.Name = "lblQuery";
            this.lblQuery.Size = new System.Drawing.Size(680, 16);
            this.lblQuery.TabIndex = 4;
            this.lblQuery.Text = "Use the following custom query filter:";
            // 
            // panelQueryLeft
            // 
            this.panelQueryLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelQueryLeft.Location = new System.Drawing.Point(0, 0);
            this.panelQueryLeft.Name = "panelQueryLeft";
            this.panelQueryLeft.Size = new System.Drawing.Size(16, 40);
            this.panelQueryLeft.TabIndex = 3;
            // 
            // ucImportStep2_Ex55
            // 
            this.Controls.Add(this.panelUsers);
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.panelComputer);
            this.Controls.Add(this.panelCaption);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucImportStep2_Ex55";
            this.Size = new System.Drawing.Size(696, 388);
            this.Resize += new System.EventHandler(this.ucImportStep2_AD_Resize);
            this.panelCaption.ResumeLayout(false);
            this.panelUsers.ResumeLayout(false);
            this.panelSelUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelAvailUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panelComputer.ResumeLayout(false);
            this.panelDC.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelOptions.ResumeLayout(false);
            this.panelQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region Aranea Methods

		/// <summary>
		/// Fills the wizard frame for step 2 of 3 with Back disabled, then restores the server name
		/// and the all/selected choice from ItemDataList. Setting a radio button raises
		/// radioAllUsers_CheckedChanged, which in selected mode loads the available list at once.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// *******************************************************************
			// Init UC (called before showing UC).
			// *******************************************************************
			StepIndex = 2;
			StepCount = 3;

			// The caption resource receives the step numbers as text, here "2" and "3".
			FormCaption		= ResourceUtils.GetString(	"PP4_USERS_IMPORT_WIZARD_CAPTION",
														StepIndex.ToString(),
														StepCount.ToString()
														);
			WizardCaption	= ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_CAPTION");

			CaptionImage	= this.picCaption.Image;

			EnableBack		= false;
			EnableNext		= true;

			try
			{
				// The server must be restored before the radio button is checked, because the
				// CheckedChanged handler reads txtServer to decide whether to load entries.
				this.txtServer.Text = this.ItemDataList.GetItemValueStr("EX55_SERVER", "");

				// ALL_USERS defaults to true, so a first run opens in "import all users" mode.
				if (this.ItemDataList.GetItemValueBool("ALL_USERS", true))
				{
					this.radioAllUsers.Checked = true;
				}
				else
				{
					this.radioOnlyUsers.Checked = true;
				}
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		/// <summary>
		/// Returns true only when gridSelUsers ends up non-empty and passes the duplicate, license
		/// and system-limit checks. In all-users mode the selected grid is rebuilt from LDAP on
		/// every call. In that mode each failure exit clears the grid and calls EndInit.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			// *******************************************************************
			// Validate valuest
			// Return true if valid.
			// Return false on error.
			// *******************************************************************
			try
			{
				if (radioAllUsers.Checked)
				{
					#region Import all users

					// An empty server name fails at once, before any progress form or grid
					// BeginInit.
					if (this.txtServer.Text.Length == 0)
					{
						if (ShowMessages)
						{
							MessageBox.Show(this,
								ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_VALIDATION_NOSERVERSPECIFIED"),
								ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						}

						return false;
					}

					ProgressFormEx progressForm;
					// The Cancel flag of this progress form is polled after each search result
					// below.
					progressForm = new ProgressFormEx(FindForm(),
						ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_READINGUSERS"),
						true);

					// In all-users mode every exit from this method ends with
					// gridSelUsers.EndInit: the success path near the end and each failure path
					// guarded by radioAllUsers.Checked.
					this.gridSelUsers.BeginInit();

					DirectorySearcher		searcher	= null;
					DirectoryEntry			entry		= null;
					SearchResultCollection	results		= null;

					try
					{
						// Both grids are emptied so rows from an earlier selection or run are not
						// mixed in. DoEvents lets them repaint before the search blocks the UI.
						this.gridSelUsers.DataRows.Clear();
						this.gridAvailUsers.DataRows.Clear();
						Application.DoEvents();

						this.gridAvailUsers.BeginInit();

						entry = new DirectoryEntry();
						entry.Path = "LDAP://" + this.txtServer.Text;

						searcher = new DirectorySearcher();
						searcher.SearchRoot = entry;

						// A non-empty custom query replaces the default filter completely.
						// panelQuery, which holds txtQuery, is enabled only in all-users mode.
						if (this.txtQuery.Text.Length > 0)
						{
							searcher.Filter = this.txtQuery.Text;
						}
						else
						{
							// Default filter: any entry whose objectClass is one of the five
							// listed classes and that has some mail value.
							searcher.Filter = "(&(|(objectClass=organizationalPerson)";
							searcher.Filter+= "(objectClass=Public-Folder)";
							searcher.Filter+= "(objectClass=person)(objectClass=Remote-Address)";
							searcher.Filter+= "(objectClass=groupOfNames))(mail=*))";
						}

						// A non-zero PageSize makes DirectorySearcher use paged retrieval, so the
						// results are not limited to a single server page.
						searcher.PageSize = 100000;
						searcher.SearchScope = SearchScope.Subtree;

						searcher.PropertiesToLoad.Add("objectClass");
						searcher.PropertiesToLoad.Add("cn");
						searcher.PropertiesToLoad.Add("distinguishedName");
						searcher.PropertiesToLoad.Add("mail");
						searcher.PropertiesToLoad.Add("member");
						searcher.PropertiesToLoad.Add("memberOf");
						searcher.PropertiesToLoad.Add("OtherMailbox");
						searcher.PropertiesToLoad.Add("uid");
						// The hide-from-address-lists flag is requested only here;
						// FillEx55UserList does not load it and never filters on it.
						searcher.PropertiesToLoad.Add("msExchHideFromAddressLists");

						Application.DoEvents();
						results = searcher.FindAll();
						progressForm.ShowStatus(results.Count, false);

						DataRow		row;
						bool		skip;

						// A parameter counts as enabled only when its value is exactly "1"; the
						// default "0" or any other value excludes hidden entries.
						bool	pp4Ex55IncludeHidden	= DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,
							"SYS_SYNC_EX55_INCLUDE_HIDDEN",
							"0").Equals("1");

						bool	pp4Ex55IncludeContacts	= DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,
							"SYS_SYNC_EX55_INCLUDE_CONTACTS",
							"0").Equals("1");

						foreach (SearchResult result in results)
						{
							#region For each result

							// Entries missing cn, mail or distinguishedName add no row but still
							// advance the progress step further down.
							if (result.Properties.Contains("cn") &&
								result.Properties.Contains("mail") &&
								result.Properties.Contains("distinguishedName"))
							{
								skip = false;

								if (!pp4Ex55IncludeHidden)
								{
									#region Check msExchHideFromAddressLists

									if (result.Properties.Contains("msExchHideFromAddressLists") &&
										((bool)result.Properties["msExchHideFromAddressLists"][0]))
									{
										skip = true;
									}

									#endregion
								}

								if (!pp4Ex55IncludeContacts)
								{
									#region Check if user

									// The last objectClass value is taken as the entry's type. For
									// values top, person, organizationalPerson, contact the code
									// compares "contact", so the entry is skipped when contacts
									// are not included.
									if (result.Properties["objectClass"][result.Properties["objectClass"].Count-1].ToString().ToLower().Equals("contact") ||
										result.Properties["objectClass"][result.Properties["objectClass"].Count-1].ToString().ToLower().Equals("person") ||
										result.Properties["objectClass"][result.Properties["objectClass"].Count-1].ToString().ToLower().Equals("remote-address"))
									{
										skip = true;
									}

									#endregion
								}

								if (!skip)
								{
									#region Add imageand name

									// In all-users mode accepted entries go directly into the
									// selected grid; the available grid stays empty.
									row = gridSelUsers.DataRows.AddNew();

									// Types not listed in the switch leave IMAGE unset, so the row
									// gets no icon.
									switch(result.Properties["objectClass"][result.Properties["objectClass"].Count-1].ToString().ToLower())
									{
										case "user":
										case "organizationalperson":
											row.Cells["IMAGE"].Value = 0;
											break;

										case "group":
										case "groupofnames":
											row.Cells["IMAGE"].Value = 1;
											break;

										case "contact":
										case "person":
										case "remote-address":
											row.Cells["IMAGE"].Value = 2;
											break;

										case "publicfolder":
										case "public-folder":
											row.Cells["IMAGE"].Value = 3;
											break;
									}

									row.Cells["NAME"].Value = result.Properties["cn"][0].ToString();

									if (result.Properties.Contains("uid"))
									{
										row.Cells["DOMAINNAME"].Value = this.DomainName + "\\" + result.Properties["uid"][0].ToString();
									}
									else
									{
										row.Cells["DOMAINNAME"].Value = "";
									}

									row.Cells["EMAIL"].Value = result.Properties["mail"][0].ToString();
									row.Cells["TYPE"].Value = result.Properties["objectClass"][result.Properties["objectClass"].Count-1].ToString();
									// PATH and the row Tag both hold result.Path. The Tag is what
									// the move buttons carry between grids.
									row.Cells["PATH"].Value = result.Path;

									// COMPUTER and MBX_SERVER take the server text box, not a
									// value read from the entry.
									row.Cells["COMPUTER"].Value = this.txtServer.Text;

									// Row.Tag is the entry path, which FillEx55UserList
									// compares against result.Path to hide rows that are
									// already selected.
									row.Tag = result.Path;

									// Defaults used when the entry has no uid. MBX_PATH is never
									// filled by this search.
									row.Cells["ACC_NAME"].Value	= "";
									row.Cells["MBX_SERVER"].Value	= "";
									row.Cells["MBX_PATH"].Value	= "";
									row.Cells["JUNKENABLE"].Value = false;

									if (result.Properties.Contains("uid"))
									{
										row.Cells["ACC_NAME"].Value	= result.Properties["uid"][0].ToString();
										row.Cells["MBX_SERVER"].Value	= this.txtServer.Text;
										// JUNKENABLE is true only when both values are non-empty.
										// For uid "jdoe" on server "srv1" it is true; an empty uid
										// gives false.
										row.Cells["JUNKENABLE"].Value	= (row.Cells["ACC_NAME"].Value.ToString().Length > 0) && (row.Cells["MBX_SERVER"].Value.ToString().Length > 0); 
									}

									string OtherMailbox;
									row.Cells["OTHER_MAILBOX"].Value = "";

									// Only values starting with "smtp" in any letter case are
									// kept, each formatted by MiscUtils.FormatProxyAddressString
									// and joined with "|". For three values of which two are smtp,
									// the result is "a|b".
									if (result.Properties.Contains("OtherMailbox"))
									{
										OtherMailbox = "";

										for (int i = 0; i < result.Properties["OtherMailbox"].Count; i++)
										{
											if (result.Properties["OtherMailbox"][i].ToString().ToLower().StartsWith("smtp"))
											{
												if (OtherMailbox.Length > 0) OtherMailbox += "|";
												OtherMailbox += MiscUtils.FormatProxyAddressString(result.Properties["OtherMailbox"][i].ToString());
											}
										}

										row.Cells["OTHER_MAILBOX"].Value	= OtherMailbox;
									}

									string ManagerName = "";
									string ManagerEmail = "";
									// One extra manager lookup against the same server runs for
									// every accepted entry, so large directories cost one more
									// call per row.
									ADUtils.GetManagerNameAndEmail(txtServer.Text, result.Path, out ManagerName, out ManagerEmail);

									row.Cells["MAN_NAME"].Value = ManagerName;
									row.Cells["MAN_EMAIL"].Value = ManagerEmail;

									row.EndEdit();

									progressForm.UpdateDetailMessage(ResourceUtils.GetString(
										"PP4_USERS_WIZARD_STEP1_PROGRESS_FOUNDUSERS",
										gridSelUsers.DataRows.Count.ToString()));

									#endregion
								}
							}

							// Cancelling stops the loop but keeps the rows added so far;
							// validation then continues with those rows.
							progressForm.StepStatus();
							if (progressForm.Cancel) break;

							#endregion
						}

						// Closes the gridAvailUsers.BeginInit opened before the search.
						progressForm.CloseIt();
						this.gridAvailUsers.EndInit();

						if (gridSelUsers.DataRows.Count == 0)
						{
							if (ShowMessages)
							{
								MessageBox.Show(this,
									ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_VALIDATION_NOUSERFOUND"),
									ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
							}

							if (this.radioAllUsers.Checked)
							{
								gridSelUsers.DataRows.Clear();
								gridSelUsers.EndInit();
							}

							return false;
						}
					}
					catch (Exception ex)
					{
						// On a search failure the error is shown even when ShowMessages is false.
						if (progressForm != null) progressForm.CloseIt();

						MessageBox.Show(this,
							ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_ERROR_FAILEDTOREADUSERS", ex.Message),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);

						if (this.radioAllUsers.Checked)
						{
							gridSelUsers.DataRows.Clear();
							gridSelUsers.EndInit();
						}

						return false;
					}

					#endregion
				}

				#region Validate users

				// From here on the checks apply to both modes, to whatever rows gridSelUsers
				// holds.
				if (this.gridSelUsers.DataRows.Count > 0)
				{
					#region Check for duplicates

					ProgressFormEx progressForm;
					progressForm = new ProgressFormEx(FindForm(),
						ResourceUtils.GetString("PROGRESSFORM_DEFAULT_VALIDATING"),
						this.gridSelUsers.DataRows.Count,
						false);

					CodeBase.Data4			dbfFile;
					// Opens the PP4_USERS table. A non-zero errorCode on the shared Codebase after
					// opening means the open failed, so the data error dialog is shown and
					// validation stops.
					dbfFile = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");

					if (Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError		box;
						box = new frmDataError(Folder.Component.Computer.Codebase);
						box.ShowDialog();
						box.Dispose();

						if (this.radioAllUsers.Checked)
						{
							gridSelUsers.DataRows.Clear();
							gridSelUsers.EndInit();
						}

						return false;
					}

					CodeBase.Relate4set		parentChildSet;
					parentChildSet = new CodeBase.Relate4set(dbfFile);

					ArrayList	duplicated;
					duplicated = new ArrayList();

					int		licensedUsers;
					// Count of users already stored, used for both limit checks below.
					licensedUsers = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetLicensedUsersCount(dbfFile);

					foreach (DataRow row in this.gridSelUsers.DataRows)
					{
						if (row.Cells["EMAIL"].Value != null)
						{
							parentChildSet.querySet("EMAIL_HASH=" + row.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
							parentChildSet.top();
							// After top(), eof() returning 0 means the query matched at least one
							// record.
							if (parentChildSet.eof() == 0)
							{
								duplicated.Add(row);
							}
						}

						progressForm.StepStatus();
					}

					// The relation and table are released before any dialog opens, so the table is
					// not held while the user decides.
					parentChildSet.free();
					dbfFile.close();

					// OK in the duplicates dialog removes the duplicated rows from the selection
					// and carries on. Any other result ends validation with false.
					if (duplicated.Count > 0)
					{
						progressForm.Hide();

						frmDuplicatedUsers	dialogForm;
						dialogForm = new frmDuplicatedUsers();
						dialogForm.FillUserList(duplicated);

						if (dialogForm.ShowDialog(this.FindForm()) != DialogResult.OK)
						{
							progressForm.CloseIt();

							if (this.radioAllUsers.Checked)
							{
								gridSelUsers.DataRows.Clear();
								gridSelUsers.EndInit();
							}

							return false;
						}

						progressForm.Show();

						this.gridSelUsers.BeginInit();

						foreach (DataRow row in duplicated)
						{
							row.Remove();
						}

						this.gridSelUsers.EndInit();
					}

					#endregion

					#region Check license

					if (!Folder.Component.Computer.HasValidLicense)
					{
						progressForm.CloseIt();

						if (ShowMessages)
						{
							MessageBox.Show(this,
								ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOVALIDLICENSEFOUND"),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						}

						if (this.radioAllUsers.Checked)
						{
							gridSelUsers.DataRows.Clear();
							gridSelUsers.EndInit();
						}

						return false;
					}

					// LicenseUserCountEx of -1 skips the check. Otherwise, with 40 stored users,
					// 15 selected and a limit of 50, the sum 55 exceeds 50 and fails; the message
					// reports 15 selected and 10 still free.
					if ((licensedUsers + gridSelUsers.DataRows.Count) > Folder.Component.Computer.LicenseUserCountEx &&
						Folder.Component.Computer.LicenseUserCountEx != -1)
					{
						progressForm.CloseIt();

						if (ShowMessages)
						{
							MessageBox.Show(this,
								ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_TOOMANYUSERS",
								gridSelUsers.DataRows.Count.ToString(),
								Convert.ToString(Folder.Component.Computer.LicenseUserCountEx-licensedUsers)),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						}

						if (this.radioAllUsers.Checked)
						{
							gridSelUsers.DataRows.Clear();
							gridSelUsers.EndInit();
						}

						return false;
					}
					#endregion

					#region Check system param

					// Defaults to 10000 when the parameter is absent. For example, 9990 stored
					// plus 20 selected gives 10010 and fails.
					int maxUserCount = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,
						"SYS_MAX_USER_COUNT",
						10000);

					int totalUsers = licensedUsers + gridSelUsers.DataRows.Count;

					if ((licensedUsers + gridSelUsers.DataRows.Count) > maxUserCount)
					{
						progressForm.CloseIt();

						if (ShowMessages)
						{
							MessageBox.Show(this,
								ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_SYSTEMUSERLIMITEXCEEDED", maxUserCount.ToString(), totalUsers.ToString()),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						}

						if (this.radioAllUsers.Checked)
						{
							gridSelUsers.DataRows.Clear();
							gridSelUsers.EndInit();
						}

						return false;
					}

					#endregion

					progressForm.CloseIt();
				}

				// Also catches a selection emptied by removing duplicates, or an empty selection
				// in selected mode.
				if (gridSelUsers.DataRows.Count == 0)
				{
					if (ShowMessages)
					{
						MessageBox.Show(
							this,
							ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_EX55_VALIDATION_NOUSERSELECTED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information
							);
					}

					if (this.radioAllUsers.Checked)
					{
						gridSelUsers.DataRows.Clear();
						gridSelUsers.EndInit();
					}

					return false;
				}

				#endregion

				// Closes the gridSelUsers.BeginInit opened at the start of the all-users branch.
				if (this.radioAllUsers.Checked)
				{
					gridSelUsers.EndInit();
				}

				// Stored only after all checks pass, so a failed validation leaves IMPORT_RESOLVE
				// unchanged.
				this.ItemDataList.UpdateItem("IMPORT_RESOLVE",	this.chkResolve.Checked);
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
				return false;
			}

			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			// *******************************************************************
			// Get next step
			// Return null on error
			// *******************************************************************
			try
			{
				// The selected grid's row collection is stored under "USERS" before the next step
				// is created.
				this.ItemDataList.UpdateItem("USERS", gridSelUsers.DataRows);
				return new ucImportStep3();
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
			return null;
		}


		public override BaseUCWizard GetPrevStep()
		{
			// *******************************************************************
			// Get previous step
			// Return null on error
			// *******************************************************************
			try
			{
				// Back is disabled in Init, so this is reached only if the wizard asks for the
				// previous step by other means.
				return new ucImportStep1();
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
			return null;
		}

        #endregion

		/// <summary>
		/// Splits panelUsers so the two grids share the width around the button strip. At width 696
		/// the available panel gets 348 - 28 = 320. The top spacer is set to half the strip height
		/// minus 56, for example 104 - 56 = 48 at height 208, which places the four buttons and
		/// their gaps (108 pixels) near the middle.
		/// </summary>
		private void ucImportStep2_AD_Resize(object sender, System.EventArgs e)
		{
			try
			{
				this.panelAvailUsers.Width = (this.panelUsers.Width / 2) - (this.panelButtons.Width / 2);
				this.panelButtonsTop.Height = (this.panelButtons.Height / 2) - 56;
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		/// <summary>
		/// Moves the selected available rows to the selected grid. Each pass takes SelectedRows[0],
		/// because removing the copied row also drops it from the selection, which ends the loop.
		/// Cells are copied by FieldName, which works because both grids share field names. The Tag
		/// goes with the row so FillEx55UserList can still recognise it.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// *******************************************************************
			// add
			// *******************************************************************
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();

				DataRow	availRow;
				DataRow	selRow;

				while (this.gridAvailUsers.SelectedRows.Count > 0)
				{
					availRow = (DataRow)this.gridAvailUsers.SelectedRows[0];

					selRow = gridSelUsers.DataRows.AddNew();

					foreach (DataCell cell in availRow.Cells)
					{
						selRow.Cells[cell.FieldName].Value = availRow.Cells[cell.FieldName].Value;
					}

					selRow.Tag = availRow.Tag;
					selRow.EndEdit();

					gridAvailUsers.DataRows.Remove(availRow);
				}

				this.gridAvailUsers.EndInit();
				this.gridSelUsers.EndInit();
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		/// <summary>
		/// Same copy as btnAdd_Click but for every available row, whether selected or not, taking
		/// row 0 until the grid is empty.
		/// </summary>
		private void btnAddAll_Click(object sender, System.EventArgs e)
		{
			// *******************************************************************
			// add all
			// *******************************************************************
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();

				DataRow	availRow;
				DataRow	selRow;

				while (this.gridAvailUsers.DataRows.Count > 0)
				{
					availRow = (DataRow)this.gridAvailUsers.DataRows[0];

					selRow = gridSelUsers.DataRows.AddNew();

					foreach (DataCell cell in availRow.Cells)
					{
						selRow.Cells[cell.FieldName].Value = availRow.Cells[cell.FieldName].Value;
					}

					selRow.Tag = availRow.Tag;
					selRow.EndEdit();

					gridAvailUsers.DataRows.Remove(availRow);
				}

				this.gridAvailUsers.EndInit();
				this.gridSelUsers.EndInit();
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		/// <summary>
		/// Reverse of btnAdd_Click: moves the selected rows of gridSelUsers back to the available
		/// grid, keeping their Tag.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			// *******************************************************************
			// remove
			// *******************************************************************
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();

				DataRow	availRow;
				DataRow	selRow;

				while (this.gridSelUsers.SelectedRows.Count > 0)
				{
					selRow = (DataRow)this.gridSelUsers.SelectedRows[0];

					availRow = gridAvailUsers.DataRows.AddNew();

					foreach (DataCell cell in selRow.Cells)
					{
						availRow.Cells[cell.FieldName].Value = selRow.Cells[cell.FieldName].Value;
					}

					availRow.Tag = selRow.Tag;
					availRow.EndEdit();

					this.gridSelUsers.DataRows.Remove(selRow);
				}

				this.gridAvailUsers.EndInit();
				this.gridSelUsers.EndInit();
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		/// <summary>
		/// Moves every selected-grid row back to the available grid, taking row 0 until none
		/// remain.
		/// </summary>
		private void btnDelAll_Click(object sender, System.EventArgs e)
		{
			// *******************************************************************
			// remove all
			// *******************************************************************
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();

				DataRow	availRow;
				DataRow	selRow;

				while (this.gridSelUsers.DataRows.Count > 0)
				{
					selRow = (DataRow)this.gridSelUsers.DataRows[0];

					availRow = gridAvailUsers.DataRows.AddNew();

					foreach (DataCell cell in selRow.Cells)
					{
						availRow.Cells[cell.FieldName].Value = selRow.Cells[cell.FieldName].Value;
					}

					availRow.Tag = selRow.Tag;
					availRow.EndEdit();

					this.gridSelUsers.DataRows.Remove(selRow);
				}

				this.gridAvailUsers.EndInit();
				this.gridSelUsers.EndInit();
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		/// <summary>
		/// Add needs a selection; Add All needs at least one row in the grid.
		/// </summary>
		private void gridAvailUsers_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				btnAdd.Enabled = gridAvailUsers.SelectedRows.Count>0;
				btnAddAll.Enabled = gridAvailUsers.DataRows.Count>0;
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		private void gridSelUsers_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				btnDel.Enabled = gridSelUsers.SelectedRows.Count>0;
				btnDelAll.Enabled = gridSelUsers.DataRows.Count>0;
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		/// <summary>
		/// Loads entries only in selected-users mode, for a non-empty name that differs from the
		/// last loaded one. CurrentComputerName is updated only after the load returns.
		/// </summary>
		private void txtDC_Validated(object sender, System.EventArgs e)
		{
			if ((this.txtServer.Text.Length > 0) && (!this.CurrentComputerName.Equals(this.txtServer.Text)) && this.radioOnlyUsers.Checked)
			{
				FillEx55UserList(this.txtServer.Text);
				this.CurrentComputerName = this.txtServer.Text;
			}
		}

		/// <summary>
		/// Fills the computer list behind a progress form, then on OK copies the chosen name and
		/// calls the Validated handler directly, because setting Text in code does not raise
		/// Validated.
		/// </summary>
		private void btnDC_Click(object sender, System.EventArgs e)
		{
			frmSelectComputer	box;
			box = new frmSelectComputer();

			ProgressFormEx	progressForm;
			progressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			box.FillComputerList();
			progressForm.CloseIt();

			if (box.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				this.txtServer.Text = box.ComputerName;
				txtDC_Validated(sender, new EventArgs());
			}
		}

		/// <summary>
		/// Both radio buttons share this handler, so a switch raises it once for the button being
		/// unchecked and once for the one being checked; each time it acts on
		/// radioAllUsers.Checked. Entering selected mode reloads the available list whenever a
		/// server is set, without checking CurrentComputerName.
		/// </summary>
		private void radioAllUsers_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioAllUsers.Checked)
			{
				this.panelUsers.Enabled = false;
				this.gridAvailUsers.BackColor = Color.FromKnownColor(KnownColor.Control);
				this.gridSelUsers.BackColor = Color.FromKnownColor(KnownColor.Control);
				this.panelQuery.Enabled = true;
			}
			else
			{
				this.panelUsers.Enabled = true;
				this.gridAvailUsers.BackColor = Color.FromKnownColor(KnownColor.Window);
				this.gridSelUsers.BackColor = Color.FromKnownColor(KnownColor.Window);
				this.panelQuery.Enabled = false;

				if (this.txtServer.Text.Length > 0)
				{
					this.FillEx55UserList(this.txtServer.Text);
				}
			}
		}

		/// <summary>
		/// Fills gridAvailUsers from the server with the fixed default filter, ignoring txtQuery
		/// and the hidden and contact parameters. Any entry whose path equals the Tag of a row
		/// already selected is left out. The LDAP path comes from ComputerName, while COMPUTER,
		/// MBX_SERVER and the manager lookup read txtServer.Text.
		/// </summary>
		void FillEx55UserList(string ComputerName)
		{
			try
			{
				DirectorySearcher		searcher	= null;
				DirectoryEntry			entry		= null;
				SearchResultCollection	results		= null;

				try
				{
					this.gridAvailUsers.DataRows.Clear();
					Application.DoEvents();

					this.gridAvailUsers.BeginInit();

					entry = new DirectoryEntry();
					entry.Path = "LDAP://" + ComputerName;

					searcher = new DirectorySearcher();
					searcher.SearchRoot = entry;

					searcher.Filter = "(&(|(objectClass=organizationalPerson)";
					searcher.Filter+= "(objectClass=Public-Folder)";
					searcher.Filter+= "(objectClass=person)(objectClass=Remote-Address)";
					searcher.Filter+= "(objectClass=groupOfNames))(mail=*))";

					searcher.PageSize = 100000;
					searcher.SearchScope = SearchScope.Subtree;

					searcher.PropertiesToLoad.Add("objectClass");
					searcher.PropertiesToLoad.Add("cn");
					searcher.PropertiesToLoad.Add("distinguishedName");
					searcher.PropertiesToLoad.Add("mail");
					searcher.PropertiesToLoad.Add("member");
					searcher.PropertiesToLoad.Add("memberOf");
					searcher.PropertiesToLoad.Add("OtherMailbox");
					searcher.PropertiesToLoad.Add("uid");

					Application.DoEvents();
					results = searcher.FindAll();

					ProgressFormEx	progressForm	= null;

					int	resultCount;
					resultCount = results.Count;

					// A progress form, which can be cancelled, appears only for more than 10
					// results; smaller loads run without one.
					if (resultCount > 10)
					{
						progressForm = new ProgressFormEx(
							FindForm(),
							ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"),
							resultCount,
							true,
							false
							);
					}

					DataRow	row;

					bool	found;

					foreach (SearchResult result in results)
					{
						#region For each result

						if (result.Properties.Contains("cn") &&
							result.Properties.Contains("mail") &&
							result.Properties.Contains("distinguishedName"))
						{
							found = false;

							// Each result scans every selected row, so the cost grows with result
							// count times selection size.
							foreach (DataRow drow in this.gridSelUsers.DataRows)
							{
								if (drow.Tag.ToString().Equals(result.Path))
								{
									found = true;
								}
							}

							if (!found)
							{
								#region Image and name

								row = gridAvailUsers.DataRows.AddNew();

								switch(result.Properties["objectClass"][result.Properties["objectClass"].Count-1].ToString().ToLower())
								{
									case "user":
									case "organizationalperson":
										row.Cells["IMAGE"].Value = 0;
										break;

									case "group":
									case "groupofnames":
										row.Cells["IMAGE"].Value = 1;
										break;

									case "contact":
									case "person":
									case "remote-address":
										row.Cells["IMAGE"].Value = 2;
										break;

									case "publicfolder":
									case "public-folder":
										row.Cells["IMAGE"].Value = 3;
										break;
								}

								row.Cells["NAME"].Value = result.Properties["cn"][0].ToString();

								if (result.Properties.Contains("uid"))
								{
									row.Cells["DOMAINNAME"].Value = this.DomainName + "\\" + result.Properties["uid"][0].ToString();
								}
								else
								{
									row.Cells["DOMAINNAME"].Value = "";
								}

								row.Cells["EMAIL"].Value = result.Properties["mail"][0].ToString();
								row.Cells["TYPE"].Value = result.Properties["objectClass"][result.Properties["objectClass"].Count-1].ToString();
								row.Cells["PATH"].Value = result.Path;

								row.Cells["COMPUTER"].Value = this.txtServer.Text;
								row.Tag = result.Path;

								row.Cells["ACC_NAME"].Value	= "";
								row.Cells["MBX_SERVER"].Value	= "";
								row.Cells["MBX_PATH"].Value	= "";
								row.Cells["JUNKENABLE"].Value = false;

								if (result.Properties.Contains("uid"))
								{
									row.Cells["ACC_NAME"].Value		= result.Properties["uid"][0].ToString();
									row.Cells["MBX_SERVER"].Value	= this.txtServer.Text;
									row.Cells["JUNKENABLE"].Value	= ((row.Cells["ACC_NAME"].Value.ToString().Length > 0) && 
										(row.Cells["MBX_SERVER"].Value.ToString().Length > 0)); 
								}

								string OtherMailbox;
								row.Cells["OTHER_MAILBOX"].Value = "";

								if (result.Properties.Contains("OtherMailbox"))
								{
									OtherMailbox = "";

									for (int i = 0; i < result.Properties["OtherMailbox"].Count; i++)
									{
										if (result.Properties["OtherMailbox"][i].ToString().ToLower().StartsWith("smtp"))
										{
											if (OtherMailbox.Length > 0) OtherMailbox += "|";
											OtherMailbox += MiscUtils.FormatProxyAddressString(result.Properties["OtherMailbox"][i].ToString());
										}
									}

									row.Cells["OTHER_MAILBOX"].Value	= OtherMailbox;
								}

								string ManagerName = "";
								string ManagerEmail = "";
								ADUtils.GetManagerNameAndEmail(txtServer.Text, result.Path, out ManagerName, out ManagerEmail);

								row.Cells["MAN_NAME"].Value = ManagerName;
								row.Cells["MAN_EMAIL"].Value = ManagerEmail;

								row.EndEdit();

								#endregion
							}
						}

						if (progressForm != null)
						{
							progressForm.StepStatus();
							if (progressForm.Cancel) break;
						}

						#endregion
					}

					if (progressForm != null) progressForm.CloseIt();

					// Clears the selection and scrolls to the first row, so the Add button starts
					// disabled.
					this.gridAvailUsers.SelectedRows.Clear();
					this.gridAvailUsers.Scroll(ScrollDirection.First);
				}
				catch (Exception ex)
				{
					MessageBox.Show(this,
						ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_ERROR_FAILEDTOREADUSERS", ex.Message),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return;
				}
				finally
				{
					// Runs on success and after the error return alike: closes the grid's
					// BeginInit, releases the search objects and recomputes all four button states
					// from the final row counts.
					this.gridAvailUsers.EndInit();
					this.gridAvailUsers.Width +=1;

					if (results != null) results.Dispose();

					if (entry != null)
					{
						entry.Close();
						entry.Dispose();
					}

					if (searcher != null) searcher.Dispose();

					this.btnAddAll.Enabled = this.gridAvailUsers.DataRows.Count > 0;
					this.btnAdd.Enabled = this.gridAvailUsers.SelectedRows.Count > 0;
					this.btnDelAll.Enabled = this.gridSelUsers.DataRows.Count>0;
					this.btnDel.Enabled = gridSelUsers.SelectedRows.Count>0;

				}
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		/// <summary>
		/// Adds an empty child marked by the Tag "~~REMOVE~~". HasDummyNode and RemoveDummyNode
		/// find that child by the same Tag.
		/// </summary>
		void CreateDummyNode(Node parentnode)
		{
			try
			{
				Node node;
				node = new Node();
				node.Text = "";
				node.Tag = "~~REMOVE~~";

				parentnode.Items.Add(node);
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		/// <summary>
		/// Removes the first child tagged "~~REMOVE~~". The break ends enumeration right after the
		/// removal, so the loop never continues over the collection it has just changed.
		/// </summary>
		void RemoveDummyNode(Node parentnode)
		{
			try
			{
				foreach (Node child in parentnode.Items)
				{
					if (child.Tag.ToString().Equals("~~REMOVE~~"))
					{
						parentnode.Items.Remove(child);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
		}

		/// <summary>
		/// Returns true when any child carries the "~~REMOVE~~" Tag. An exception is shown in the
		/// dialog and the method then returns false.
		/// </summary>
		bool HasDummyNode(Node parentnode)
		{
			try
			{
				foreach (Node child in parentnode.Items)
				{
					if (child.Tag.ToString().Equals("~~REMOVE~~"))
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				(new frmException(ex, Folder.Component)).ShowDialog();
			}
			return false;
		}
	}
}
