/*
 * Builds one step of an import wizard that collects mail-enabled directory entries (users, groups,
 * contacts, public folders) into the selected-users grid. In all-users mode, ValidateData runs one
 * subtree search and fills that grid itself. In selected-users mode, FillADList lazily builds a
 * tree of containers and organizational units, FillADUserList lists the entries of the chosen node
 * in the available grid, and the add and remove buttons move rows between the two grids.
 * ValidateData then checks the rows against the PP4_USERS table, the license and a system user
 * limit. GetNextStep stores the rows and, optionally, the groups they belong to in ItemDataList.
 * The fields DomainName and CurrentComputerName, the domain controller text box and the radio
 * buttons are state shared by all these paths.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Reflection;

using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard page derived from BaseUCWizard; it overrides Init, ValidateData, GetNextStep and
	/// GetPrevStep, and everything else is event handling and directory reading.
	/// </summary>
	public class ucImportStep2_AD : BaseUCWizard
	{
		private PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private Panel panelCaption;
		/// <summary>
		/// Grid of entries found directly under the selected tree node; its rows carry the same
		/// fourteen field names as gridSelUsers, which lets rows be copied cell by cell by field
		/// name.
		/// </summary>
		private Xceed.Grid.GridControl gridAvailUsers;
		private Xceed.Grid.Column colAvailName;
		private Xceed.Grid.Column colAvailEmail;
		private Xceed.Grid.Column colAvailDomainName;
		private Panel panelTree;
		private Splitter splitter1;
        private Label lblDirectory;
		/// <summary>
		/// Prefix for DOMAINNAME cells, built as DomainName + "\" + sAMAccountName (for example
		/// "CORP\jdoe" when this holds "CORP"); set by FillADList when the tree root is rebuilt and
		/// by ValidateData in all-users mode.
		/// </summary>
		private string DomainName = "";
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Panel panelUsers;
		private Panel panelButtons;
        					  
		private Xceed.Grid.Column colSelDomainName;
		private Xceed.Grid.Column colSelEmail;
		private Xceed.Grid.Column colSelName;
		private Xceed.Grid.Column colSelImage;
		private Panel panelButtonsTop;
		private Xceed.Grid.Column colAvailImage;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell3;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell dataCell3;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell celldataRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRow1column12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column13;
		private Xceed.Grid.DataCell celldataRow1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column14;
		private Xceed.Grid.DataCell celldataRow1column14;
		private Panel panelSelUsers;
		/// <summary>
		/// Grid whose rows become the import list; in selected-users mode the user fills it, and in
		/// all-users mode ValidateData clears and refills it.
		/// </summary>
		private Xceed.Grid.GridControl gridSelUsers;
		private Panel panelAvailUsers;
        private Label lblSelUsers;
        private Label lblAvailUsers;
        private Panel panelBottom;
		private Panel panelBottom2;
		private Label lblDesc;
		private Xceed.Grid.Column colSelType;
		private Xceed.Grid.Column colSelPath;
		private Xceed.Grid.Column colAvailType;
        private Xceed.Grid.Column colAvailPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
		private Xceed.Grid.DataCell celldataRowTemplate1column16;
		private Xceed.Grid.Column colAvailManagerName;
		private Xceed.Grid.Column colAvailManEmail;
		private Xceed.Grid.Column colSelManName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column15;
		private Xceed.Grid.DataCell celldataRow1column15;
        private Xceed.Grid.Column colSelManEmail;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column16;
		private Xceed.Grid.DataCell celldataRow1column16;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column17;
		private Xceed.Grid.DataCell celldataRow1column17;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column18;
		private Xceed.Grid.DataCell celldataRow1column18;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column19;
		private Xceed.Grid.DataCell celldataRow1column19;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column110;
		private Xceed.Grid.DataCell celldataRow1column110;
        private Button btnAdd;
        private Button btnAddAll;
        private Panel panelButtonsSep1;
        private Panel panelButtonsSep2;
        private Button btnDel;
        private Panel panelButtonsSep3;
        private Button btnDelAll;
        private ImageList imagelistItems;
		private ImageList imagelistTreeview;
		private Panel panelComputer;
		private Panel panelDC;
		private RadioButton radioDefaultDC;
		private RadioButton radioDC;
		private Panel panel4;
		private Button btnDC;
		private TextBox txtDC;
		private Panel panel3;
		/// <summary>
		/// Domain controller name the tree was last loaded from by txtDC_Validated, so
		/// re-validating the same text does not reload the tree.
		/// </summary>
		private string CurrentComputerName = "";
		/// <summary>
		/// Container tree; each real node's Tag holds the entry's ADsPath, and unexpanded nodes
		/// hold one placeholder child tagged "~~REMOVE~~".
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;

        private Xceed.Grid.Column colAvailComputer;
        private Xceed.Grid.Column colSelComputer;
        private Xceed.Grid.Column colAvailJunkEnable;
        private Xceed.Grid.Column colSelJunkEnable;
        private Xceed.Grid.Column colAvailMbxPath;
        private Xceed.Grid.Column colAvailAccName;
        private Xceed.Grid.Column colSelMbxPath;
        private Xceed.Grid.Column colSelAccName;
        private Xceed.Grid.Column colAvailMbxServer;
        private Xceed.Grid.Column colSelMbxServer;
        private Xceed.Grid.Column colAvailOtherMailbox;
        private Xceed.Grid.Column colSelOtherMailbox;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
		private Xceed.Grid.DataCell celldataRowTemplate1column17;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column18;
		private Xceed.Grid.DataCell celldataRowTemplate1column18;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column19;
		private Xceed.Grid.DataCell celldataRowTemplate1column19;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column110;
		private Xceed.Grid.DataCell celldataRowTemplate1column110;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column111;
		private Xceed.Grid.DataCell celldataRowTemplate1column111;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column112;
		private Xceed.Grid.DataCell celldataRowTemplate1column112;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column113;
		private Xceed.Grid.DataCell celldataRowTemplate1column113;
        private RadioButton radioAllUsers;
        private Panel panel5;
        private RadioButton radioOnlyUsers;
        private Panel panel1;
        /// <summary>
        /// When checked, GetNextStep also collects the groups the selected entries belong to;
        /// checked by default in the designer code.
        /// </summary>
        private CheckBox chkResolve;
        private TextBox txtQuery;
        private Panel panelQueryLeft;
        /// <summary>
        /// Enables txtQuery; in all-users mode a non-empty query replaces the default LDAP filter.
        /// </summary>
        private CheckBox chkQuery;
        /// <summary>
        /// Enables the search root box; in all-users mode a non-empty root replaces the domain
        /// naming context as the search base.
        /// </summary>
        private CheckBox chkSearchRoot;
        private TextBox txtSearchRoot;
        private Button btnSearchRoot;
        private Panel panelSearchRoot;
        private Panel panelUserOptions99;
        private Panel panelQuery99;
        private Panel panel99;

		/// <summary>
		/// Sets up the control; any failure is shown in frmException rather than thrown to the
		/// caller.
		/// </summary>
		public ucImportStep2_AD()
		{
			try
			{
				// set GridControl license
				Xceed.Grid.Licenser.LicenseKey="XXXXX-XXXXX-XXXXX-XXXX";

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

                // resize controls to solve dpi problems
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				//
				// customize GUI controls
				//
				this.lblDesc.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLDESC");

				// Designer texts are placeholders; every caption shown to the user is replaced
				// here by a resource string.
				this.radioDefaultDC.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_RADIODEFAULTDC");
				this.radioDC.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_RADIOUSEDC");

                this.radioAllUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_RADIOALLUSERS");
                this.chkQuery.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLFILTER");
                this.chkSearchRoot.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLSEARCHROOT");
                this.btnSearchRoot.Text = ResourceUtils.GetString("BTN_BROWSE");
                this.radioOnlyUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_RADIOONLYUSERS");

				this.lblDirectory.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLAD");

				this.lblAvailUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLAVAILABLEUSERS");
				// The IMAGE column holds an int index into imagelistItems: 0 user, 1 group, 2
				// contact, 3 public folder, as assigned in ValidateData and FillADUserList.
				this.colAvailImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				this.colAvailName.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_COLNAME");
				this.colAvailEmail.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_COLEMAIL");

				this.lblSelUsers.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_LBLSELECTEDUSERS");
				this.colSelImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
				this.colSelName.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_COLNAME");
				this.colSelEmail.Title = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_COLEMAIL");

				// Resource text for the group-resolution checkbox whose state GetNextStep reads.
				this.chkResolve.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_CHKRESOLVE");

				this.btnAdd.Text = ResourceUtils.GetString("BTN_ADDONE");
				this.btnAddAll.Text = ResourceUtils.GetString("BTN_ADDALL");
				this.btnDel.Text = ResourceUtils.GetString("BTN_REMOVEONE");
				this.btnDelAll.Text = ResourceUtils.GetString("BTN_REMOVEALL");
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt);
				frmE.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The layout is saved only on an explicit dispose, pairing with the
				// LoadControlSize call in the constructor.
				if( disposing )
				{
					// save control layout
		  		    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (System.Exception excpt)
			{
				// Errors here are reported with the folder component instead of being thrown out
				// of Dispose.
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep2_AD));
			this.picCaption = new PictureBox();
			this.panelCaption = new Panel();
			this.lblDesc = new Label();
			this.panelTree = new Panel();
            this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(((System.ComponentModel.IContainer)(this.components)));
			this.imagelistTreeview = new ImageList(this.components);
			this.panel5 = new Panel();
            this.lblDirectory = new Label();
			this.splitter1 = new Splitter();
			this.panelUsers = new Panel();
			this.panelSelUsers = new Panel();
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
            this.colSelJunkEnable = new Xceed.Grid.Column();
            this.colSelMbxPath = new Xceed.Grid.Column();
            this.colSelAccName = new Xceed.Grid.Column();
            this.colSelMbxServer = new Xceed.Grid.Column();
            this.colSelOtherMailbox = new Xceed.Grid.Column();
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
			this.lblSelUsers = new Label();
			this.panelButtons = new Panel();
			this.btnDelAll = new Button();
			this.panelButtonsSep3 = new Panel();
			this.btnDel = new Button();
			this.panelButtonsSep2 = new Panel();
			this.btnAddAll = new Button();
			this.panelButtonsSep1 = new Panel();
			this.btnAdd = new Button();
			this.panelButtonsTop = new Panel();
			this.panelAvailUsers = new Panel();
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
            this.colAvailJunkEnable = new Xceed.Grid.Column();
            this.colAvailMbxPath = new Xceed.Grid.Column();
            this.colAvailAccName = new Xceed.Grid.Column();
            this.colAvailMbxServer = new Xceed.Grid.Column();
            this.colAvailOtherMailbox = new Xceed.Grid.Column();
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
			this.lblAvailUsers = new Label();
            this.imagelistItems = new ImageList(this.components);
			this.panelComputer = new Panel();
			this.panelDC = new Panel();
			this.txtDC = new TextBox();
			this.panel4 = new Panel();
			this.btnDC = new Button();
			this.panel3 = new Panel();
			this.radioDC = new RadioButton();
			this.radioDefaultDC = new RadioButton();
            this.panelUserOptions99 = new Panel();
            this.radioOnlyUsers = new RadioButton();
            this.panelQuery99 = new Panel();
            this.panelSearchRoot = new Panel();
            this.txtSearchRoot = new TextBox();
            this.btnSearchRoot = new Button();
            this.chkSearchRoot = new CheckBox();
            this.panel99 = new Panel();
            this.txtQuery = new TextBox();
            this.chkQuery = new CheckBox();
            this.panelQueryLeft = new Panel();
            this.radioAllUsers = new RadioButton();
            this.panel1 = new Panel();
            this.chkResolve = new CheckBox();
			this.panelCaption.SuspendLayout();
			this.panelTree.SuspendLayout();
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
            this.panelUserOptions99.SuspendLayout();
            this.panelQuery99.SuspendLayout();
            this.panelSearchRoot.SuspendLayout();
			this.panel1.SuspendLayout();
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
			this.panelCaption.Dock = DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(696, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(696, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// panelTree
			// 
			this.panelTree.Controls.Add(this.treeviewItems);
			this.panelTree.Controls.Add(this.lblDirectory);
			this.panelTree.Controls.Add(this.panel5);
			this.panelTree.Dock = DockStyle.Left;
			this.panelTree.Location = new System.Drawing.Point(0, 220);
			this.panelTree.Name = "panelTree";
			this.panelTree.Size = new System.Drawing.Size(188, 144);
			this.panelTree.TabIndex = 0;
			// 
			// treeviewItems
			// 
            this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeviewItems.ItemsImageList = this.imagelistTreeview;
			this.treeviewItems.Location = new System.Drawing.Point(16, 16);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(172, 128);
			this.treeviewItems.TabIndex = 2;
			this.treeviewItems.Text = "treeviewItems";
			this.treeviewItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Default;
			this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treviewItems_SelectedItemChanged);
			this.treeviewItems.ItemDoubleClick += new Xceed.SmartUI.SmartItemEventHandler(this.treeviewItems_ItemDoubleClick);
			// 
			// imagelistTreeview
			// 
			this.imagelistTreeview.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistTreeview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTreeview.ImageStream")));
			this.imagelistTreeview.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// lblDirectory
			// 
			this.lblDirectory.Dock = DockStyle.Top;
			this.lblDirectory.Location = new System.Drawing.Point(16, 0);
			this.lblDirectory.Name = "lblDirectory";
			this.lblDirectory.Size = new System.Drawing.Size(172, 16);
			this.lblDirectory.TabIndex = 0;
			this.lblDirectory.Text = "Tree:";
			// 
			// panel5
			// 
			this.panel5.Dock = DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(16, 144);
			this.panel5.TabIndex = 3;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(188, 220);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(4, 144);
			this.splitter1.TabIndex = 10;
			this.splitter1.TabStop = false;
			this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
			// 
			// panelUsers
			// 
			this.panelUsers.Controls.Add(this.panelSelUsers);
			this.panelUsers.Controls.Add(this.panelButtons);
			this.panelUsers.Controls.Add(this.panelAvailUsers);
			this.panelUsers.Dock = DockStyle.Fill;
			this.panelUsers.Location = new System.Drawing.Point(192, 220);
			this.panelUsers.Name = "panelUsers";
			this.panelUsers.Size = new System.Drawing.Size(504, 144);
			this.panelUsers.TabIndex = 1;
			// 
			// panelSelUsers
			// 
			this.panelSelUsers.Controls.Add(this.gridSelUsers);
			this.panelSelUsers.Controls.Add(this.lblSelUsers);
			this.panelSelUsers.Dock = DockStyle.Fill;
			this.panelSelUsers.Location = new System.Drawing.Point(332, 0);
			this.panelSelUsers.Name = "panelSelUsers";
			this.panelSelUsers.Size = new System.Drawing.Size(172, 144);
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
            this.gridSelUsers.Columns.Add(this.colSelJunkEnable);
            this.gridSelUsers.Columns.Add(this.colSelMbxPath);
            this.gridSelUsers.Columns.Add(this.colSelAccName);
            this.gridSelUsers.Columns.Add(this.colSelMbxServer);
            this.gridSelUsers.Columns.Add(this.colSelOtherMailbox);
			this.gridSelUsers.DataRowTemplate = this.dataRow1;
			this.gridSelUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle3);
			this.gridSelUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle4);
			this.gridSelUsers.Dock = DockStyle.Fill;
			this.gridSelUsers.FixedHeaderRows.Add(this.columnManagerRow2);
			this.gridSelUsers.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridSelUsers.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridSelUsers.Location = new System.Drawing.Point(0, 16);
			this.gridSelUsers.Name = "gridSelUsers";
			this.gridSelUsers.ReadOnly = true;
			this.gridSelUsers.RowSelectorPane.Visible = false;
			this.gridSelUsers.Size = new System.Drawing.Size(172, 128);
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
            // colSelJunkEnable
            // 
            this.colSelJunkEnable.Visible = false;
            this.colSelJunkEnable.VisibleIndex = 12;
            this.colSelJunkEnable.Initialize("JUNKENABLE", typeof(bool));
            // 
            // colSelMbxPath
            // 
            this.colSelMbxPath.Visible = false;
            this.colSelMbxPath.VisibleIndex = 10;
            this.colSelMbxPath.Initialize("MBX_PATH", typeof(string));
            // 
            // colSelAccName
            // 
            this.colSelAccName.Visible = false;
            this.colSelAccName.VisibleIndex = 11;
            this.colSelAccName.Initialize("ACC_NAME", typeof(string));
            // 
            // colSelMbxServer
            // 
            this.colSelMbxServer.Visible = false;
            this.colSelMbxServer.VisibleIndex = 9;
            this.colSelMbxServer.Initialize("MBX_SERVER", typeof(string));
            // 
            // colSelOtherMailbox
            // 
            this.colSelOtherMailbox.Visible = false;
            this.colSelOtherMailbox.VisibleIndex = 13;
            this.colSelOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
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
			this.dataCell1.DoubleClick += new System.EventHandler(this.btnDel_Click);
			this.dataCell1.Initialize("IMAGE");
			// 
			// dataCell2
			// 
			this.dataCell2.DoubleClick += new System.EventHandler(this.btnDel_Click);
			this.dataCell2.Initialize("NAME");
			// 
			// dataCell3
			// 
			this.dataCell3.DoubleClick += new System.EventHandler(this.btnDel_Click);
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
            this.celldataRow1column16.Initialize("JUNKENABLE");
            // 
            // celldataRow1column17
            // 
            this.celldataRow1column17.Initialize("MBX_PATH");
            // 
            // celldataRow1column18
            // 
            this.celldataRow1column18.Initialize("ACC_NAME");
            // 
            // celldataRow1column19
            // 
            this.celldataRow1column19.Initialize("MBX_SERVER");
            // 
            // celldataRow1column110
            // 
            this.celldataRow1column110.Initialize("OTHER_MAILBOX");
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
            this.cellcolumnManagerRow2column16.Initialize("JUNKENABLE");
            // 
            // cellcolumnManagerRow2column17
            // 
            this.cellcolumnManagerRow2column17.Initialize("MBX_PATH");
            // 
            // cellcolumnManagerRow2column18
            // 
            this.cellcolumnManagerRow2column18.Initialize("ACC_NAME");
            // 
            // cellcolumnManagerRow2column19
            // 
            this.cellcolumnManagerRow2column19.Initialize("MBX_SERVER");
            // 
            // cellcolumnManagerRow2column110
            // 
            this.cellcolumnManagerRow2column110.Initialize("OTHER_MAILBOX");
			// 
			// lblSelUsers
			// 
			this.lblSelUsers.Dock = DockStyle.Top;
			this.lblSelUsers.Location = new System.Drawing.Point(0, 0);
			this.lblSelUsers.Name = "lblSelUsers";
			this.lblSelUsers.Size = new System.Drawing.Size(172, 16);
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
			this.panelButtons.Dock = DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(276, 0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(56, 144);
			this.panelButtons.TabIndex = 1;
			//
			// btnDelAll
			//
			this.btnDelAll.Dock = DockStyle.Top;
			this.btnDelAll.Location = new System.Drawing.Point(0, 152);
			this.btnDelAll.Name = "btnDelAll";
			this.btnDelAll.Size = new System.Drawing.Size(56, 24);
			this.btnDelAll.TabIndex = 3;
			this.btnDelAll.Text = "<<";
			this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
			// 
			// panelButtonsSep3
			// 
			this.panelButtonsSep3.Dock = DockStyle.Top;
			this.panelButtonsSep3.Location = new System.Drawing.Point(0, 148);
			this.panelButtonsSep3.Name = "panelButtonsSep3";
			this.panelButtonsSep3.Size = new System.Drawing.Size(56, 4);
			this.panelButtonsSep3.TabIndex = 6;
			// 
			// btnDel
			// 
			this.btnDel.Dock = DockStyle.Top;
			this.btnDel.Location = new System.Drawing.Point(0, 124);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(56, 24);
			this.btnDel.TabIndex = 2;
			this.btnDel.Text = "<";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panelButtonsSep2
			// 
			this.panelButtonsSep2.Dock = DockStyle.Top;
			this.panelButtonsSep2.Location = new System.Drawing.Point(0, 120);
			this.panelButtonsSep2.Name = "panelButtonsSep2";
			this.panelButtonsSep2.Size = new System.Drawing.Size(56, 4);
			this.panelButtonsSep2.TabIndex = 4;
			// 
			// btnAddAll
			// 
			this.btnAddAll.Dock = DockStyle.Top;
			this.btnAddAll.Location = new System.Drawing.Point(0, 96);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size(56, 24);
			this.btnAddAll.TabIndex = 1;
			this.btnAddAll.Text = ">>";
			this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = DockStyle.Top;
			this.panelButtonsSep1.Location = new System.Drawing.Point(0, 92);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(56, 4);
			this.panelButtonsSep1.TabIndex = 2;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = DockStyle.Top;
			this.btnAdd.Location = new System.Drawing.Point(0, 68);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(56, 24);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = ">";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// panelButtonsTop
			// 
			this.panelButtonsTop.Dock = DockStyle.Top;
			this.panelButtonsTop.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop.Name = "panelButtonsTop";
			this.panelButtonsTop.Size = new System.Drawing.Size(56, 68);
			this.panelButtonsTop.TabIndex = 0;
			// 
			// panelAvailUsers
			// 
			this.panelAvailUsers.Controls.Add(this.gridAvailUsers);
			this.panelAvailUsers.Controls.Add(this.lblAvailUsers);
			this.panelAvailUsers.Dock = DockStyle.Left;
			this.panelAvailUsers.Location = new System.Drawing.Point(0, 0);
			this.panelAvailUsers.Name = "panelAvailUsers";
			this.panelAvailUsers.Size = new System.Drawing.Size(276, 144);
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
            this.gridAvailUsers.Columns.Add(this.colAvailJunkEnable);
            this.gridAvailUsers.Columns.Add(this.colAvailMbxPath);
            this.gridAvailUsers.Columns.Add(this.colAvailAccName);
            this.gridAvailUsers.Columns.Add(this.colAvailMbxServer);
            this.gridAvailUsers.Columns.Add(this.colAvailOtherMailbox);
           this.gridAvailUsers.DataRowTemplate = this.dataRowTemplate1;
			this.gridAvailUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridAvailUsers.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridAvailUsers.Dock = DockStyle.Fill;
			this.gridAvailUsers.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridAvailUsers.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridAvailUsers.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridAvailUsers.Location = new System.Drawing.Point(0, 16);
			this.gridAvailUsers.Name = "gridAvailUsers";
			this.gridAvailUsers.ReadOnly = true;
			this.gridAvailUsers.RowSelectorPane.Visible = false;
			this.gridAvailUsers.Size = new System.Drawing.Size(276, 128);
			this.gridAvailUsers.SortedColumns.AddRange(new Xceed.Grid.Column[] { this.colAvailName });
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
            // colAvailJunkEnable
            // 
            this.colAvailJunkEnable.Visible = false;
            this.colAvailJunkEnable.VisibleIndex = 12;
            this.colAvailJunkEnable.Initialize("JUNKENABLE", typeof(bool));
            // 
            // colAvailMbxPath
            // 
            this.colAvailMbxPath.Visible = false;
            this.colAvailMbxPath.VisibleIndex = 10;
            this.colAvailMbxPath.Initialize("MBX_PATH", typeof(string));
            // 
            // colAvailAccName
            // 
            this.colAvailAccName.Visible = false;
            this.colAvailAccName.VisibleIndex = 11;
            this.colAvailAccName.Initialize("ACC_NAME", typeof(string));
            // 
            // colAvailMbxServer
            // 
            this.colAvailMbxServer.Visible = false;
            this.colAvailMbxServer.VisibleIndex = 9;
            this.colAvailMbxServer.Initialize("MBX_SERVER", typeof(string));
            // 
            // colAvailOtherMailbox
            // 
            this.colAvailOtherMailbox.Visible = false;
            this.colAvailOtherMailbox.VisibleIndex = 13;
            this.colAvailOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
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
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnAdd_Click);
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnAdd_Click);
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnAdd_Click);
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
            this.celldataRowTemplate1column19.Initialize("JUNKENABLE");
            // 
            // celldataRowTemplate1column110
            // 
            this.celldataRowTemplate1column110.Initialize("MBX_PATH");
			// 
			// celldataRowTemplate1column111
			// 
			this.celldataRowTemplate1column111.Initialize("ACC_NAME");
			// 
			// celldataRowTemplate1column112
			// 
			this.celldataRowTemplate1column112.Initialize("MBX_SERVER");
			// 
			// celldataRowTemplate1column113
			// 
			this.celldataRowTemplate1column113.Initialize("OTHER_MAILBOX");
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
            this.cellcolumnManagerRow1column19.Initialize("JUNKENABLE");
            // 
            // cellcolumnManagerRow1column110
            // 
            this.cellcolumnManagerRow1column110.Initialize("MBX_PATH");
			// 
			// cellcolumnManagerRow1column111
			// 
			this.cellcolumnManagerRow1column111.Initialize("ACC_NAME");
			// 
			// cellcolumnManagerRow1column112
			// 
			this.cellcolumnManagerRow1column112.Initialize("MBX_SERVER");
			// 
			// cellcolumnManagerRow1column113
			// 
			this.cellcolumnManagerRow1column113.Initialize("OTHER_MAILBOX");
			// 
			// lblAvailUsers
			// 
			this.lblAvailUsers.Dock = DockStyle.Top;
			this.lblAvailUsers.Location = new System.Drawing.Point(0, 0);
			this.lblAvailUsers.Name = "lblAvailUsers";
			this.lblAvailUsers.Size = new System.Drawing.Size(276, 16);
			this.lblAvailUsers.TabIndex = 4;
			this.lblAvailUsers.Text = "Avail users:";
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
			this.panelComputer.Controls.Add(this.panel3);
			this.panelComputer.Controls.Add(this.radioDC);
			this.panelComputer.Controls.Add(this.radioDefaultDC);
			this.panelComputer.Dock = DockStyle.Top;
			this.panelComputer.Location = new System.Drawing.Point(0, 32);
			this.panelComputer.Name = "panelComputer";
			this.panelComputer.Size = new System.Drawing.Size(696, 65);
			this.panelComputer.TabIndex = 11;
			// 
			// panelDC
			// 
			this.panelDC.Controls.Add(this.txtDC);
			this.panelDC.Controls.Add(this.panel4);
			this.panelDC.Controls.Add(this.btnDC);
			this.panelDC.Dock = DockStyle.Left;
			this.panelDC.Enabled = false;
			this.panelDC.Location = new System.Drawing.Point(0, 40);
			this.panelDC.Name = "panelDC";
			this.panelDC.Size = new System.Drawing.Size(228, 21);
			this.panelDC.TabIndex = 2;
			// 
			// txtDC
			// 
			this.txtDC.Dock = DockStyle.Fill;
			this.txtDC.Location = new System.Drawing.Point(16, 0);
			this.txtDC.Name = "txtDC";
			this.txtDC.Size = new System.Drawing.Size(188, 21);
			this.txtDC.TabIndex = 1;
			this.txtDC.Text = "";
			this.txtDC.Validated += new System.EventHandler(this.txtDC_Validated);
			// 
			// panel4
			// 
			this.panel4.Dock = DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(16, 21);
			this.panel4.TabIndex = 2;
			// 
			// btnDC
			// 
			this.btnDC.Dock = DockStyle.Right;
			this.btnDC.Location = new System.Drawing.Point(204, 0);
			this.btnDC.Name = "btnDC";
			this.btnDC.Size = new System.Drawing.Size(24, 21);
			this.btnDC.TabIndex = 0;
			this.btnDC.TabStop = false;
			this.btnDC.Text = "...";
			this.btnDC.Click += new System.EventHandler(this.btnDC_Click);
			// 
			// panel3
			// 
			this.panel3.Dock = DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 61);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(696, 4);
			this.panel3.TabIndex = 3;
			// 
			// radioDC
			// 
			this.radioDC.Dock = DockStyle.Top;
			this.radioDC.FlatStyle = FlatStyle.Flat;
			this.radioDC.Location = new System.Drawing.Point(0, 20);
			this.radioDC.Name = "radioDC";
			this.radioDC.Size = new System.Drawing.Size(696, 20);
			this.radioDC.TabIndex = 1;
			this.radioDC.Text = "use default domain controller";
			this.radioDC.CheckedChanged += new System.EventHandler(this.radioDC_CheckedChanged);
			// 
			// radioDefaultDC
			// 
			this.radioDefaultDC.Dock = DockStyle.Top;
			this.radioDefaultDC.FlatStyle = FlatStyle.Flat;
			this.radioDefaultDC.Location = new System.Drawing.Point(0, 0);
			this.radioDefaultDC.Name = "radioDefaultDC";
			this.radioDefaultDC.Size = new System.Drawing.Size(696, 20);
			this.radioDefaultDC.TabIndex = 0;
			this.radioDefaultDC.Text = "use default domain controller";
            // 
            // panelUserOptions99
            // 
            this.panelUserOptions99.Controls.Add(this.radioOnlyUsers);
            this.panelUserOptions99.Controls.Add(this.panelQuery99);
            this.panelUserOptions99.Controls.Add(this.radioAllUsers);
            this.panelUserOptions99.Dock = DockStyle.Top;
            this.panelUserOptions99.Location = new System.Drawing.Point(0, 97);
            this.panelUserOptions99.Name = "panelUserOptions99";
            this.panelUserOptions99.Size = new System.Drawing.Size(696, 123);
            this.panelUserOptions99.TabIndex = 12;
            // 
            // radioOnlyUsers
            // 
            this.radioOnlyUsers.Dock = DockStyle.Bottom;
            this.radioOnlyUsers.FlatStyle = FlatStyle.Flat;
            this.radioOnlyUsers.Location = new System.Drawing.Point(0, 103);
            this.radioOnlyUsers.Name = "radioOnlyUsers";
            this.radioOnlyUsers.Size = new System.Drawing.Size(696, 20);
            this.radioOnlyUsers.TabIndex = 2;
            this.radioOnlyUsers.Text = "import selected users:";
            this.radioOnlyUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
            // 
            // panelQuery99
            // 
            this.panelQuery99.Controls.Add(this.panelSearchRoot);
            this.panelQuery99.Controls.Add(this.chkSearchRoot);
            this.panelQuery99.Controls.Add(this.panel99);
            this.panelQuery99.Controls.Add(this.txtQuery);
            this.panelQuery99.Controls.Add(this.chkQuery);
            this.panelQuery99.Controls.Add(this.panelQueryLeft);
            this.panelQuery99.Dock = DockStyle.Top;
            this.panelQuery99.Enabled = false;
            this.panelQuery99.Location = new System.Drawing.Point(0, 20);
            this.panelQuery99.Name = "panelQuery99";
            this.panelQuery99.Size = new System.Drawing.Size(696, 80);
            this.panelQuery99.TabIndex = 3;
            // 
            // panelSearchRoot
            // 
            this.panelSearchRoot.Controls.Add(this.txtSearchRoot);
            this.panelSearchRoot.Controls.Add(this.btnSearchRoot);
            this.panelSearchRoot.Dock = DockStyle.Top;
            this.panelSearchRoot.Enabled = false;
            this.panelSearchRoot.Location = new System.Drawing.Point(16, 57);
            this.panelSearchRoot.Name = "panelSearchRoot";
            this.panelSearchRoot.Size = new System.Drawing.Size(680, 21);
            this.panelSearchRoot.TabIndex = 8;
            // 
            // txtSearchRoot
            // 
            this.txtSearchRoot.Dock = DockStyle.Fill;
            this.txtSearchRoot.Location = new System.Drawing.Point(0, 0);
            this.txtSearchRoot.Name = "txtSearchRoot";
            this.txtSearchRoot.Size = new System.Drawing.Size(656, 21);
            this.txtSearchRoot.TabIndex = 1;
            this.txtSearchRoot.Text = "";
            // 
            // btnSearchRoot
            // 
            this.btnSearchRoot.Dock = DockStyle.Right;
            this.btnSearchRoot.Location = new System.Drawing.Point(656, 0);
            this.btnSearchRoot.Name = "btnSearchRoot";
            this.btnSearchRoot.Size = new System.Drawing.Size(24, 21);
            this.btnSearchRoot.TabIndex = 0;
            this.btnSearchRoot.TabStop = false;
            this.btnSearchRoot.Text = "...";
            this.btnSearchRoot.Click += new System.EventHandler(this.btnSearchRoot_Click);
            // 
            // chkSearchRoot
            // 
            this.chkSearchRoot.Dock = DockStyle.Top;
            this.chkSearchRoot.FlatStyle = FlatStyle.Flat;
            this.chkSearchRoot.Location = new System.Drawing.Point(16, 41);
            this.chkSearchRoot.Name = "chkSearchRoot";
            this.chkSearchRoot.Size = new System.Drawing.Size(680, 16);
            this.chkSearchRoot.TabIndex = 7;
            this.chkSearchRoot.Text = "use the following search root";
            this.chkSearchRoot.CheckedChanged += new System.EventHandler(this.chkSearchRoot_CheckedChanged);
            // 
            // panel99
            // 
            this.panel99.Dock = DockStyle.Top;
            this.panel99.Location = new System.Drawing.Point(16, 37);
            this.panel99.Name = "panel99";
            this.panel99.Size = new System.Drawing.Size(680, 4);
            this.panel99.TabIndex = 6;
            // 
            // txtQuery
            // 
            this.txtQuery.Dock = DockStyle.Top;
            this.txtQuery.Enabled = false;
            this.txtQuery.Location = new System.Drawing.Point(16, 16);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(680, 21);
            this.txtQuery.TabIndex = 5;
            this.txtQuery.Text = "";
            // 
            // chkQuery
            // 
            this.chkQuery.Dock = DockStyle.Top;
            this.chkQuery.FlatStyle = FlatStyle.Flat;
            this.chkQuery.Location = new System.Drawing.Point(16, 0);
            this.chkQuery.Name = "chkQuery";
            this.chkQuery.Size = new System.Drawing.Size(680, 16);
            this.chkQuery.TabIndex = 4;
            this.chkQuery.Text = "use the following custom query filter";
            this.chkQuery.CheckedChanged += new System.EventHandler(this.chkQuery_CheckedChanged);
            // 
            // panelQueryLeft
            // 
            this.panelQueryLeft.Dock = DockStyle.Left;
            this.panelQueryLeft.Location = new System.Drawing.Point(0, 0);
            this.panelQueryLeft.Name = "panelQueryLeft";
            this.panelQueryLeft.Size = new System.Drawing.Size(16, 80);
            this.panelQueryLeft.TabIndex = 3;
            // 
            // radioAllUsers
            // 
            this.radioAllUsers.Dock = DockStyle.Top;
            this.radioAllUsers.FlatStyle = FlatStyle.Flat;
            this.radioAllUsers.Location = new System.Drawing.Point(0, 0);
            this.radioAllUsers.Name = "radioAllUsers";
            this.radioAllUsers.Size = new System.Drawing.Size(696, 20);
            this.radioAllUsers.TabIndex = 1;
            this.radioAllUsers.Text = "import all users in ad";
            this.radioAllUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkResolve);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.DockPadding.Left = 2;
            this.panel1.Location = new System.Drawing.Point(0, 364);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 24);
            this.panel1.TabIndex = 13;
            // 
            // chkResolve
            // 
            this.chkResolve.Dock = DockStyle.Fill;
            this.chkResolve.FlatStyle = FlatStyle.Flat;
            this.chkResolve.Location = new System.Drawing.Point(2, 0);
            this.chkResolve.Name = "chkResolve";
            this.chkResolve.Size = new System.Drawing.Size(694, 24);
            this.chkResolve.TabIndex = 0;
            this.chkResolve.Text = "groups";
            this.chkResolve.Checked = true;
            // 
            // ucImportStep2_AD
            // 
            this.Controls.Add(this.panelUsers);
            this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelTree);
            this.Controls.Add(this.panelUserOptions99);
			this.Controls.Add(this.panelComputer);
			this.Controls.Add(this.panelCaption);
            this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucImportStep2_AD";
			this.Size = new System.Drawing.Size(696, 388);
			this.Resize += new System.EventHandler(this.ucImportStep2_AD_Resize);
			this.panelCaption.ResumeLayout(false);
			this.panelTree.ResumeLayout(false);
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
            this.panelUserOptions99.ResumeLayout(false);
            this.panelQuery99.ResumeLayout(false);
            this.panelSearchRoot.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reports this page as step 2 of 3 with Back disabled, then restores the saved choices
		/// from ItemDataList. Setting the radio buttons raises their CheckedChanged handlers, so
		/// restoring the choices also enables the matching panels.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 2;
			StepCount = 3;

			// Caption resource takes the step index and count as format arguments, for example "2"
			// and "3".
			FormCaption = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_CAPTION");
			CaptionImage = this.picCaption.Image;

			EnableBack = false;
			EnableNext = true;
		
			try
			{
				// default dc
				if (base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", true) == true)
				{
					this.radioDefaultDC.Checked = true;
				}
				else
				{
					// The DC text is restored only in the explicit-controller case, and before the
					// ALL_USERS choice below, so a tree load triggered by
					// radioAllUsers_CheckedChanged already uses it.
					this.radioDC.Checked = true;
					this.txtDC.Text = base.ItemDataList.GetItemValueStr("DC", "");
				}

                // all users or only selected users
                if (base.ItemDataList.GetItemValueBool("ALL_USERS", true) == true)
                {
                    // Either assignment raises radioAllUsers_CheckedChanged; choosing
                    // selected-users mode with an empty tree loads the tree at this point.
                    this.radioAllUsers.Checked = true;
                }
                else
                {
                    this.radioOnlyUsers.Checked = true;
                }
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Returns true only when the selected grid holds at least one row that passes every check.
		/// In all-users mode it first fills gridSelUsers from a directory search between BeginInit
		/// and EndInit. Each failure exit in that mode clears the grid and calls EndInit, so the
		/// grid is balanced and empty for the next attempt. ShowMessages gates only the warnings
		/// about no entries, license and limits; read errors and the duplicates dialog appear in
		/// any case.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
                if (this.radioAllUsers.Checked == true)
                {
				    // read AD users
				    ProgressFormEx pf = new ProgressFormEx((Control)base.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_READINGUSERS"), true);
				    // Grid updates stay suspended until a matching EndInit on one of the exits
				    // below.
				    this.gridSelUsers.BeginInit();

				    DirectorySearcher dsAD = null;
				    DirectoryEntry de = null;
				    SearchResultCollection srColl = null;

				    try
				    {
					    this.gridSelUsers.DataRows.Clear();
					    de = new DirectoryEntry();
                        if (this.chkSearchRoot.Checked == true && this.txtSearchRoot.Text.Length > 0)
                        {
                            if (this.radioDefaultDC.Checked == true)
                            {
                                de.Path = "LDAP://" + this.txtSearchRoot.Text;
                            }
                            else
                            {
                                de.Path = "LDAP://" + this.txtDC.Text + "/" + this.txtSearchRoot.Text;
                            }
                        }
                        else
                        {
						    de.Path = ADUtils.GetNamingContextEx((this.radioDC.Checked == true) ? this.txtDC.Text : "");
                        }

					    dsAD = new DirectorySearcher();
					    dsAD.SearchRoot = de;
                        // An empty custom query falls back to the default filter: user,
                        // publicFolder, contact or group objects that have a mail attribute.
                        if (this.chkQuery.Checked == true && this.txtQuery.Text.Length > 0)
                        {
                            dsAD.Filter = this.txtQuery.Text;
                        }
                        else
                        {
                            dsAD.Filter = "(&(|(objectClass=user)(objectClass=publicFolder)(objectClass=contact)(objectClass=group))(mail=*))";
                        }
					    // A non-zero page size makes DirectorySearcher page the results, so more
					    // entries than a single server reply allows can be returned.
					    dsAD.PageSize = 100000;
					    dsAD.SearchScope = SearchScope.Subtree;				
					    dsAD.PropertiesToLoad.Add("objectClass");
					    dsAD.PropertiesToLoad.Add("displayName");
					    dsAD.PropertiesToLoad.Add("sAMAccountName");
					    dsAD.PropertiesToLoad.Add("mail");
					    dsAD.PropertiesToLoad.Add("distinguishedName");
                        dsAD.PropertiesToLoad.Add("manager");
                        dsAD.PropertiesToLoad.Add("homeMDB");
                        dsAD.PropertiesToLoad.Add("proxyAddresses");
                        dsAD.PropertiesToLoad.Add("msExchHideFromAddressLists");


					    srColl = dsAD.FindAll();
					    // The result count sets the progress range; StepStatus below advances it
					    // once per result, including skipped ones.
					    pf.ShowStatus(srColl.Count, false);

                        // Both options are off unless the system parameter is exactly "1";
                        // FillADUserList applies neither filter, so they affect only all-users
                        // mode.
                        bool IncHidden = Utils.DataUtils.GetSystemParameter(base.Folder.Component.Computer.Codebase, "SYS_SYNC_AD_INCLUDE_HIDDEN", "0").Equals("1");
                        bool IncContacts = Utils.DataUtils.GetSystemParameter(base.Folder.Component.Computer.Codebase, "SYS_SYNC_AD_INCLUDE_CONTACTS", "0").Equals("1");

                        this.DomainName = Utils.ADUtils.GetDomainNameEx(this.txtDC.Text);

					    foreach (SearchResult sr in srColl)
					    {
						    // Entries lacking a display name, mail or distinguished name are
						    // skipped without a row.
						    if (sr.Properties.Contains("displayName") == true && sr.Properties.Contains("mail") == true
							    && sr.Properties.Contains("distinguishedName") == true)
						    {
							    // do some filtering
							    bool bFilter = false;

                                // Entries flagged hidden from address lists are dropped unless
                                // hidden entries are included; the first attribute value is cast
                                // to bool.
                                if (IncHidden == false && sr.Properties.Contains("msExchHideFromAddressLists") == true && ((bool)sr.Properties["msExchHideFromAddressLists"][0]) == true)
                                {
                                    bFilter = true;
                                }

                                // The last objectClass value is taken as the entry's class, so
                                // "contact" there marks a contact.
                                if (IncContacts == false && sr.Properties["objectClass"][sr.Properties["objectClass"].Count-1].ToString().ToLower().Equals("contact") == true)
                                {
                                    bFilter = true;
                                }

							    if (bFilter == false)
							    {
								    DataRow dr = this.gridSelUsers.DataRows.AddNew();
								    // Maps the class to an image index; a class matching none of
								    // the four cases leaves IMAGE unset.
								    switch (sr.Properties["objectClass"][sr.Properties["objectClass"].Count-1].ToString().ToLower())
								    {
									    case "user":
										    dr.Cells["IMAGE"].Value = 0;
										    break;
									    case "group":
										    dr.Cells["IMAGE"].Value = 1;
										    break;
									    case "contact":
										    dr.Cells["IMAGE"].Value = 2;
										    break;
									    case "publicfolder":
										    dr.Cells["IMAGE"].Value = 3;										
										    break;
								    }
								    dr.Cells["NAME"].Value = sr.Properties["displayName"][0].ToString();
								    dr.Cells["ACC_NAME"].Value = "";
								    dr.Cells["DOMAINNAME"].Value = "";
								    if (sr.Properties.Contains("sAMAccountName"))
								    {
									    dr.Cells["ACC_NAME"].Value = sr.Properties["sAMAccountName"][0].ToString();
									    dr.Cells["DOMAINNAME"].Value = this.DomainName + "\\" + sr.Properties["sAMAccountName"][0].ToString();
								    }
								    dr.Cells["EMAIL"].Value = sr.Properties["mail"][0].ToString();
								    dr.Cells["TYPE"].Value = sr.Properties["objectClass"][sr.Properties["objectClass"].Count-1].ToString();
								    dr.Cells["PATH"].Value = sr.Path;
                                    dr.Cells["COMPUTER"].Value = this.txtDC.Text;
                                    dr.Cells["MBX_PATH"].Value = "";
                                    dr.Cells["MBX_SERVER"].Value = "";
                                    dr.Cells["JUNKENABLE"].Value = false;
                                    if (sr.Properties.Contains("homeMDB") == true)
                                    {
                                        dr.Cells["MBX_PATH"].Value = sr.Properties["homeMDB"][0].ToString();
							            // A server lookup runs only for users (IMAGE 0) that have
							            // both a mailbox store and an email address.
							            if (dr.Cells["MBX_PATH"].Value.ToString().Length > 0 && dr.Cells["EMAIL"].Value.ToString().Length > 0 && Convert.ToInt32(dr.Cells["IMAGE"].Value) == 0)
							            {
								            // USER!
								            bool bMbxFound = false;
								            // Reuses the server name of a committed row on the
								            // same mailbox store; rows still being edited,
								            // including the current one, are skipped. Only the
								            // first user per store costs an ADUtils lookup.
								            foreach (DataRow drTEST in this.gridSelUsers.DataRows)
								            {
									            if (drTEST.IsBeingEdited == false && drTEST.Cells["MBX_PATH"].Value.ToString().Equals(dr.Cells["MBX_PATH"].Value.ToString()) == true)
									            {
										            dr.Cells["MBX_SERVER"].Value = drTEST.Cells["MBX_SERVER"].Value.ToString();
										            bMbxFound = true;
                                                    break;
									            }
								            }
								            if (bMbxFound == false)
								            {
									            string strMbxServer = "";
                                                ADUtils.GetMbxServerName((this.radioDC.Checked == true) ? this.txtDC.Text : "", dr.Cells["MBX_PATH"].Value.ToString(), out strMbxServer);
									            dr.Cells["MBX_SERVER"].Value = strMbxServer;
								            }
                                        }
                                        // Set true only for a user with an account name, a mailbox
                                        // server and an email address.
                                        dr.Cells["JUNKENABLE"].Value = (dr.Cells["ACC_NAME"].Value.ToString().Length > 0 && dr.Cells["MBX_SERVER"].Value.ToString().Length > 0 && dr.Cells["EMAIL"].Value.ToString().Length > 0 && Convert.ToInt32(dr.Cells["IMAGE"].Value) == 0);
                                    }
                                    // Tag keeps the ADsPath; FillADUserList and the remove buttons
                                    // compare against it.
                                    dr.Tag = sr.Path;
                                    dr.Cells["OTHER_MAILBOX"].Value = "";
                                    // Keeps every proxy address starting with "smtp" in any case,
                                    // so both "SMTP:" and "smtp:" entries are kept. Each is passed
                                    // through FormatProxyAddressString and joined with "|". Two
                                    // such addresses give "first|second"; non-SMTP entries are
                                    // skipped.
                                    if (sr.Properties.Contains("proxyAddresses") == true)
                                    {
                                        string strOtherMbx = "";
                                        for (int i = 0; i < sr.Properties["proxyAddresses"].Count; i++)
                                        {
                                            if (sr.Properties["proxyAddresses"][i].ToString().ToLower().StartsWith("smtp") == true)
                                            {
                                                if (strOtherMbx.Length > 0)
                                                {
                                                    strOtherMbx += "|";
                                                }
                                                strOtherMbx += MiscUtils.FormatProxyAddressString(sr.Properties["proxyAddresses"][i].ToString());
                                            }
                                        }
                                        dr.Cells["OTHER_MAILBOX"].Value = strOtherMbx;
                                    }
                                    string strManName = "";
                                    string strManEmail = "";
                                    // Manager name and email are looked up once per row through
                                    // ADUtils using the entry's path.
                                    ADUtils.GetManagerNameAndEmail((this.radioDC.Checked == true) ? this.txtDC.Text : "", sr.Path, out strManName, out strManEmail);
                                    dr.Cells["MAN_NAME"].Value = strManName;
                                    dr.Cells["MAN_EMAIL"].Value = strManEmail;
								    dr.EndEdit();
								    pf.UpdateDetailMessage(ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_FOUNDUSERS", this.gridSelUsers.DataRows.Count.ToString()));
							    }
						    }
						    pf.StepStatus();
						    // Cancelling stops the search but keeps the rows already added, and
						    // validation continues with that partial list.
						    if (pf.Cancel == true)
						    {
							    break;
						    }
					    }
					    pf.CloseIt();

                        if (this.gridSelUsers.DataRows.Count == 0)
                        {
                            if (ShowMessages == true)
                            {
                                MessageBox.Show(this, ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_VALIDATION_NOUSERFOUND"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            // Clearing and EndInit here close the BeginInit made before the
                            // search.
                            if (this.radioAllUsers.Checked == true)
                            {
                                this.gridSelUsers.DataRows.Clear();
                                this.gridSelUsers.EndInit();
                            }
                            return (false);
                        }
				    }
				    catch (System.Exception excpt)
				    {
					    if (pf != null)
					    {
						    pf.CloseIt();
					    }
					    MessageBox.Show(this, ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_ERROR_FAILEDTOREADUSERS", excpt.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        if (this.radioAllUsers.Checked == true)
                        {
                            this.gridSelUsers.DataRows.Clear();
                            this.gridSelUsers.EndInit();
                        }
                        return (false);
				    }
                }

                // Applies to both modes and runs whenever the grid holds rows.
                if (this.gridSelUsers.DataRows.Count > 0)
				{
					ProgressFormEx pf = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_VALIDATING"), this.gridSelUsers.DataRows.Count, false);

					Data4 data = new Data4(base.Folder.Component.Computer.Codebase, "PP4_USERS");
					// The CodeBase error code is checked right after opening the PP4_USERS table;
					// non-zero shows the data error form and aborts.
					if (base.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError fDE = new frmDataError(base.Folder.Component.Computer.Codebase);
						fDE.ShowDialog();
						fDE.Dispose();
                        if (this.radioAllUsers.Checked == true)
                        {
                            this.gridSelUsers.DataRows.Clear();
                            this.gridSelUsers.EndInit();
                        }
                        return (false);
					}
					Relate4set r4s = new Relate4set(data);
					ArrayList duplicatedUsers = new ArrayList();

					// Counted before duplicates are removed, and used for both limit checks below.
					int usedUserCount = DataUtils.GetLicensedUsersCount(data);

					foreach (DataRow dr in this.gridSelUsers.DataRows)
					{
						if (dr.Cells["EMAIL"].Value != null)
						{
							r4s.querySet("EMAIL_HASH="+dr.Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
							r4s.top();
							if (r4s.eof() == 0)
							{
								duplicatedUsers.Add(dr);
							}
						}
						pf.StepStatus();
					}

					r4s.free();
					data.close();

					if (duplicatedUsers.Count > 0)
					{
						pf.Hide();

						frmDuplicatedUsers fDU = new frmDuplicatedUsers();
						fDU.FillUserList(duplicatedUsers);
                        // Anything but OK from the duplicates dialog aborts validation; OK removes
                        // the duplicates and continues.
                        if (fDU.ShowDialog(base.FindForm()) != DialogResult.OK)
						{
							pf.CloseIt();

                            if (this.radioAllUsers.Checked == true)
                            {
                                this.gridSelUsers.DataRows.Clear();
                                this.gridSelUsers.EndInit();
                            }
                            return (false);
						}
						pf.Show();
						this.gridSelUsers.BeginInit();
						// If every row was a duplicate the grid ends up empty and the
						// NOUSERSELECTED check below rejects it.
						foreach (DataRow dr in duplicatedUsers)
						{
							dr.Remove();
						}
						this.gridSelUsers.EndInit();
					}

					if (base.Folder.Component.Computer.HasValidLicense == false)
					{
						pf.CloseIt();
						if (ShowMessages == true)
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOVALIDLICENSEFOUND"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
                        if (this.radioAllUsers.Checked == true)
                        {
                            this.gridSelUsers.DataRows.Clear();
                            this.gridSelUsers.EndInit();
                        }
                        return (false);
					}
					// A license count of -1 skips this check. For example, 40 used plus 15 new
					// against a limit of 50 gives 55 > 50, and the message shows 15 and 50 - 40 =
					// 10.
					if (usedUserCount + this.gridSelUsers.DataRows.Count > base.Folder.Component.Computer.LicenseUserCountEx && base.Folder.Component.Computer.LicenseUserCountEx != -1) 
					{
						pf.CloseIt();
						if (ShowMessages == true)
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_TOOMANYUSERS", this.gridSelUsers.DataRows.Count.ToString(), Convert.ToString(base.Folder.Component.Computer.LicenseUserCountEx - usedUserCount)), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
                        if (this.radioAllUsers.Checked == true)
                        {
                            this.gridSelUsers.DataRows.Clear();
                            this.gridSelUsers.EndInit();
                        }
                        return (false);
					}

					// The system limit defaults to 10000 when the parameter is absent. For
					// example, 9990 used plus 20 new gives 10010, which is rejected.
					int iSysMaxUserCount = DataUtils.GetSystemParameterInt(base.Folder.Component.Computer.Codebase, "SYS_MAX_USER_COUNT", 10000);
					int iNewUserCount = usedUserCount + this.gridSelUsers.DataRows.Count;
					
					if(usedUserCount + this.gridSelUsers.DataRows.Count > iSysMaxUserCount)
					{
						pf.CloseIt();
						if (ShowMessages == true)
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_SYSTEMUSERLIMITEXCEEDED", iSysMaxUserCount.ToString(), iNewUserCount.ToString()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
                        if (this.radioAllUsers.Checked == true)
                        {
                            this.gridSelUsers.DataRows.Clear();
                            this.gridSelUsers.EndInit();
                        }
                        return (false);
					}
					pf.CloseIt();
				}
				// Also reached in selected-users mode when nothing was moved into the selected
				// grid.
				if (this.gridSelUsers.DataRows.Count == 0)
				{
                    if (ShowMessages == true)
                    {
    					MessageBox.Show(this, ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_VALIDATION_NOUSERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (this.radioAllUsers.Checked == true)
                    {
                        this.gridSelUsers.DataRows.Clear();
                        this.gridSelUsers.EndInit();
                    }
                    return (false);
				}
                if (this.radioAllUsers.Checked == true)
                {
                    // Success path of all-users mode; closes the BeginInit made before the search.
                    this.gridSelUsers.EndInit();
                }
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
				return (false);
			}
			return (true);
		}

		/// <summary>
		/// Hands the selected rows to the next step and returns a new ucImportStep3. Any exception
		/// is shown and null is returned.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// The grid's row collection is stored under "USERS" for the following steps.
				base.ItemDataList.UpdateItem("USERS", this.gridSelUsers.DataRows);

				if (this.chkResolve.Checked == true)
				{
					ProgressFormEx pf = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_READING_GROUPS"), this.gridSelUsers.DataRows.Count, false);

					Hashtable htGroups = new Hashtable();

					Hashtable htUsers = new Hashtable();

					foreach (DataRow dr in this.gridSelUsers.DataRows)
					{
						// Lowercased display names of the selected rows, so groups that are
						// already selected are not added again; only the first path per name is
						// kept.
						if (htUsers.ContainsKey(dr.Cells["NAME"].Value.ToString().ToLower()) == false)
						{
							htUsers.Add(dr.Cells["NAME"].Value.ToString().ToLower(), dr.Cells["PATH"].Value.ToString());
						}
					}

					Data4 data = new Data4(base.Folder.Component.Computer.Codebase, "PP4_USERS");
					Relate4set r4s = new Relate4set(data);

					// Each row is bound by its stored path and only memberOf is refreshed; every
					// group found is bound and checked in turn.
					foreach (DataRow dr in this.gridSelUsers.DataRows)
					{
                        try
                        {
                            // Domain prefix for group account names, derived from the row's
                            // COMPUTER cell.
                            string strSource = ADUtils.GetDomainNameEx(dr.Cells["COMPUTER"].Value.ToString());
                            DirectoryEntry de = new DirectoryEntry(dr.Cells["PATH"].Value.ToString());
					        de.RefreshCache(new string[] {"memberOf"});
					        if (de.Properties.Contains("memberOf") == true)
					        {
						        for (int i = 0; i < de.Properties["memberOf"].Count; i++)
						        {
							        string strGroup = "LDAP://" + ((dr.Cells["COMPUTER"].Value.ToString().Length > 0) ? dr.Cells["COMPUTER"].Value.ToString() + "/" : "") + de.Properties["memberOf"][i].ToString();
							        DirectoryEntry deGroup = new DirectoryEntry(strGroup);
							        // Groups carrying a mail attribute are left out below.
							        deGroup.RefreshCache(new string[] {"objectClass", "displayName", "distinguishedName", "cn", "mail", "samAccountName"});
                                    // ignore groups with mail property
                                    if (deGroup.Properties.Contains("mail") == false)
                                    {
                                        // group
                                        if (deGroup.Properties.Contains("objectClass") == true && deGroup.Properties.Contains("distinguishedName") == true)
                                        {
                                            // Display name is preferred and cn is the fallback;
                                            // groups with neither are left out.
                                            if (deGroup.Properties.Contains("displayName") == true || deGroup.Properties.Contains("cn"))
                                            {
                                                string name = "";
                                                if (deGroup.Properties.Contains("displayName") == true)
                                                {
                                                    name = deGroup.Properties["displayName"][0].ToString();
                                                }
                                                else
                                                {
                                                    name = deGroup.Properties["cn"][0].ToString();
                                                }

                                                // exclude duplicate groups
                                                if (htGroups.ContainsKey(name.ToLower()) == false)
                                                {
                                                    // exclude groups that are already selected
                                                    if (htUsers.ContainsKey(name.ToLower()) == false)
                                                    {
                                                        // exclude groups that are already in the database
                                                        r4s.querySet("NAME_HASH=" + name.ToLower().GetHashCode());
                                                        r4s.top();
                                                        // Here eof() non-zero means no user in the table has
                                                        // this name hash, so only groups not yet stored are
                                                        // collected.
                                                        if (r4s.eof() != 0)
                                                        {
                                                            // Six items: class, name, empty string,
                                                            // domain\account name (left null without an account
                                                            // name or domain), "AD" and the group's path.
                                                            string[] items = new string[6];
                                                            items[0] = deGroup.Properties["objectClass"][deGroup.Properties["objectClass"].Count-1].ToString();
                                                            items[1] = name;
                                                            items[2] = "";
                                                            if (deGroup.Properties.Contains("samAccountName") && strSource.Length > 0)
                                                            {
                                                                items[3] = strSource + "\\" + deGroup.Properties["samAccountName"][0].ToString();
                                                            }
                                                            items[4] = "AD";
                                                            items[5] = deGroup.Path;
                                                            htGroups.Add(name.ToLower(), items);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    deGroup.Close();
                                    deGroup.Dispose();
                                }
					        }
					        de.Close();
                            de.Dispose();
					    }
                        catch { }
                        // Progress advances even when the row's failure was swallowed by the empty
                        // catch, so one unreadable entry does not stop the rest.
                        pf.StepStatus();
                    }

                    r4s.free();
					data.close();

					// Stored under "RESOLVED_GROUPS" keyed by lowercased group name; it is stored
					// only when resolution was requested.
					base.ItemDataList.UpdateItem("RESOLVED_GROUPS", htGroups, null);

					pf.CloseIt();
				}

				BaseUCWizard uc = new ucImportStep3();
				return (uc);
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
			return (null);
		}

		/// <summary>
		/// Returns a new ucImportStep1; an exception is shown and null is returned.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				BaseUCWizard uc = new ucImportStep1();
				return (uc);
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
			return (null);
		}

		#region events
		/// <summary>
		/// Each change of the tree selection reloads the available grid from the selected node's
		/// path.
		/// </summary>
		private void treviewItems_SelectedItemChanged(object sender, EventArgs e)
		{
			try
			{
                if (this.treeviewItems.SelectedItem != null)
                {
				    this.FillADUserList(this.treeviewItems.SelectedItem.Tag.ToString());
                }
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Double-click toggles expansion; expanding a node raises newnode_ExpandedChanged, which
		/// loads its children on first use.
		/// </summary>
		private void treeviewItems_ItemDoubleClick(object sender, Xceed.SmartUI.SmartItemEventArgs e)
		{
            (e.Item as Node).Expanded = !(e.Item as Node).Expanded;
		}

		/// <summary>
		/// Loads a node's children lazily: the placeholder child marks a node never expanded, so
		/// its children are read once and later expansions only show them.
		/// </summary>
		private void newnode_ExpandedChanged(object sender, EventArgs e)
		{
			try
			{
                Node newnode = (Xceed.SmartUI.Controls.TreeView.Node)sender;
                if (newnode.Expanded == true)
                {
                    this.treeviewItems.SuspendUpdate();
                    if (this.HasDummyNode(newnode) == true)
                    {
                        this.RemoveDummyNode(newnode);
                        this.FillADList((this.radioDC.Checked == true) ? this.txtDC.Text : "", newnode.Tag.ToString(), newnode);
                    }
                    this.treeviewItems.ResumeUpdate();
                }
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Splits the users panel evenly around the button column. For 504 and 56 pixels: 504/2 -
		/// 56/2 = 224 for the available grid. The button block is four 24-pixel buttons plus three
		/// 4-pixel gaps (108), so the top spacer of 144/2 - 56 = 16 roughly centres it.
		/// </summary>
		private void ucImportStep2_AD_Resize(object sender, EventArgs e)
		{
			try
			{
				this.panelAvailUsers.Width = this.panelUsers.Width/2 - this.panelButtons.Width/2;
				this.panelButtonsTop.Height = this.panelButtons.Height/2 - 56;
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Same layout calculation as on resize, repeated after the tree splitter moves.
		/// </summary>
		private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			try
			{
				this.panelAvailUsers.Width = this.panelUsers.Width/2 - this.panelButtons.Width/2;
				this.panelButtonsTop.Height = this.panelButtons.Height/2 - 56;
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Moves the selected available rows to the selected grid; double-clicking the IMAGE, NAME
		/// or EMAIL cell of an available row also calls this. The loop always takes the first
		/// selected row and ends only because removing it from DataRows also drops it from
		/// SelectedRows.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();

				while (this.gridAvailUsers.SelectedRows.Count > 0)
				{
					DataRow drSource = (DataRow)this.gridAvailUsers.SelectedRows[0];

					DataRow drDest = this.gridSelUsers.DataRows.AddNew();
					foreach (DataCell cell in drSource.Cells)
					{
						// Copies each cell by field name, which relies on both grids defining the
						// same fields.
						drDest.Cells[cell.FieldName].Value = drSource.Cells[cell.FieldName].Value;
					}
					// The path in Tag must travel with the row, because FillADUserList and the
					// remove buttons match rows by it.
					drDest.Tag = drSource.Tag;
					// EndEdit commits the row added by AddNew; the mailbox-store lookups skip rows
					// still being edited.
					drDest.EndEdit();

					this.gridAvailUsers.DataRows.Remove(drSource);
				}

				this.gridAvailUsers.EndInit();
				this.gridSelUsers.EndInit();
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Moves every available row, always taking row 0 until the available grid is empty.
		/// </summary>
		private void btnAddAll_Click(object sender, EventArgs e)
		{
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();

				while (this.gridAvailUsers.DataRows.Count > 0)
				{
					DataRow drSource = this.gridAvailUsers.DataRows[0];

					DataRow drDest = this.gridSelUsers.DataRows.AddNew();
					foreach (DataCell cell in drSource.Cells)
					{
						drDest.Cells[cell.FieldName].Value = drSource.Cells[cell.FieldName].Value;
					}
					drDest.Tag = drSource.Tag;
					drDest.EndEdit();

					this.gridAvailUsers.DataRows.Remove(drSource);
				}

				this.gridAvailUsers.EndInit();
				this.gridSelUsers.EndInit();
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();

				while (this.gridSelUsers.SelectedRows.Count > 0)
				{
					DataRow drSource = (DataRow)this.gridSelUsers.SelectedRows[0];

					if (drSource.Tag.ToString().EndsWith(this.treeviewItems.SelectedItem.Tag.ToString().Replace("LDAP://", "")) == true)
					{
						DataRow drDest = this.gridAvailUsers.DataRows.AddNew();
						foreach (DataCell cell in drSource.Cells)
						{
							drDest.Cells[cell.FieldName].Value = drSource.Cells[cell.FieldName].Value;
						}
						drDest.Tag = drSource.Tag;
						drDest.EndEdit();
					}

					this.gridSelUsers.DataRows.Remove(drSource);
				}

				this.gridAvailUsers.EndInit();
				this.gridSelUsers.EndInit();
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Same as btnDel_Click for every selected row, taking row 0 until the grid is empty.
		/// </summary>
		private void btnDelAll_Click(object sender, EventArgs e)
		{
			try
			{
				this.gridAvailUsers.BeginInit();
				this.gridSelUsers.BeginInit();

				while (this.gridSelUsers.DataRows.Count > 0)
				{
					DataRow drSource = this.gridSelUsers.DataRows[0];

					if (drSource.Tag.ToString().EndsWith(this.treeviewItems.SelectedItem.Tag.ToString().Replace("LDAP://", "")) == true)
					{
						DataRow drDest = this.gridAvailUsers.DataRows.AddNew();
						foreach (DataCell cell in drSource.Cells)
						{
							drDest.Cells[cell.FieldName].Value = drSource.Cells[cell.FieldName].Value;
						}
						drDest.Tag = drSource.Tag;
						drDest.EndEdit();
					}

					this.gridSelUsers.DataRows.Remove(drSource);
				}

				this.gridAvailUsers.EndInit();
				this.gridSelUsers.EndInit();
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Add needs a selection; add-all needs any row.
		/// </summary>
		private void gridAvailUsers_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				this.btnAdd.Enabled = (this.gridAvailUsers.SelectedRows.Count > 0);
				this.btnAddAll.Enabled = (this.gridAvailUsers.DataRows.Count > 0);
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		private void gridSelUsers_SelectedRowsChanged(object sender, EventArgs e)
		{
			try
			{
				this.btnDel.Enabled = (this.gridSelUsers.SelectedRows.Count > 0);
				this.btnDelAll.Enabled = (this.gridSelUsers.DataRows.Count > 0);
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Enables the controller box to match radioDC. Outside loading, it reloads the tree only
		/// in selected-users mode; &amp;&amp; binds tighter than ||, so the test reads default-DC
		/// or (named DC with non-empty text).
		/// </summary>
		private void radioDC_CheckedChanged(object sender, EventArgs e)
		{
			this.panelDC.Enabled = this.radioDC.Checked;
			if (base.Loading == false)
			{
				if (this.radioDefaultDC.Checked == true || this.radioDC.Checked == true && this.txtDC.Text.Length > 0) 
				{
                    if (this.radioOnlyUsers.Checked == true)
                    {
					    this.FillADList((this.radioDC.Checked == true) ? this.txtDC.Text : "", "", null);
                    }
				}
			}
		}

		/// <summary>
		/// Reloads the tree only for non-empty text that differs from the last loaded name, in
		/// selected-users mode. If the default-DC radio is checked, an empty name is passed to
		/// FillADList.
		/// </summary>
		private void txtDC_Validated(object sender, EventArgs e)
		{
			if(this.txtDC.Text.Length > 0 && this.CurrentComputerName.Equals(this.txtDC.Text) == false
                && this.radioOnlyUsers.Checked == true)
			{
				this.FillADList((this.radioDC.Checked == true) ? this.txtDC.Text : "", "", null);
				this.CurrentComputerName = this.txtDC.Text;
			}
		}

		/// <summary>
		/// Reads the domain controller list behind a progress form, then shows the picker. Setting
		/// Text in code does not raise Validated, so the handler is called directly.
		/// </summary>
		private void btnDC_Click(object sender, EventArgs e)
		{
			frmSelectComputer fSC = new frmSelectComputer();
			
			ProgressFormEx pf = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			fSC.ReadDomainControllerComputerList();
			pf.CloseIt();

                if (fSC.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				this.txtDC.Text = fSC.ComputerName;
				this.txtDC_Validated(sender, new System.EventArgs());
			}
		}

        /// <summary>
        /// Wired to both radio buttons of the mode choice, so one switch raises it twice; it reads
        /// only radioAllUsers.Checked, so both calls give the same state. All-users mode greys out
        /// the tree, grids and buttons and enables the query options. Selected-users mode does the
        /// reverse and loads the tree the first time, expanding its root.
        /// </summary>
        private void radioAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioAllUsers.Checked == true)
            {
                this.panelTree.Enabled = false;
				this.treeviewItems.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                this.panelAvailUsers.Enabled = false;
                this.gridAvailUsers.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                this.panelButtons.Enabled = false;
                this.panelSelUsers.Enabled = false;
                this.gridSelUsers.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                this.panelQuery99.Enabled = true;
            }
            else
            {
                this.panelTree.Enabled = true;
				this.treeviewItems.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
                this.panelAvailUsers.Enabled = true;
                this.gridAvailUsers.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
                this.panelButtons.Enabled = true;
                this.panelSelUsers.Enabled = true;
                this.gridSelUsers.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
                this.panelQuery99.Enabled = false;

                if (this.treeviewItems.Items.Count == 0)
                {
				    this.FillADList((this.radioDC.Checked == true) ? this.txtDC.Text : "", "", null);
                    if (this.treeviewItems.Items.Count > 0)
                    {
                        (this.treeviewItems.Items[0] as Node).Expanded = true;
                    }
                }
            }
        }

        /// <summary>
        /// The query text is editable only while its checkbox is checked.
        /// </summary>
        private void chkQuery_CheckedChanged(object sender, EventArgs e)
        {
            this.txtQuery.Enabled = this.chkQuery.Checked;
        }

        /// <summary>
        /// The search root box and its browse button are usable only while the checkbox is checked.
        /// </summary>
        private void chkSearchRoot_CheckedChanged(object sender, EventArgs e)
        {
            this.panelSearchRoot.Enabled = this.chkSearchRoot.Checked;
        }

        /// <summary>
        /// Fills the browse dialog from the chosen controller (empty for the default) and copies
        /// the picked root into txtSearchRoot on OK.
        /// </summary>
        private void btnSearchRoot_Click(object sender, EventArgs e)
        {
            frmBrowseForADRoot frmBFADR = new frmBrowseForADRoot((this.radioDC.Checked == true) ? this.txtDC.Text : "", "", "");

            ProgressFormEx pf = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
            frmBFADR.FillADList();
            pf.CloseIt();

            if (frmBFADR.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                this.txtSearchRoot.Text = frmBFADR.RootNode;
            }
        }

		#endregion

		/// <summary>
		/// Adds the containers and organizational units directly under Path as children of
		/// parentnode. An empty Path first rebuilds everything: it clears the tree and both grids,
		/// resolves the naming context and domain name, and creates the root node whose children
		/// are then loaded in the same call. Read errors are shown as a message, and the finally
		/// block disposes the directory objects and restores cursor, tree updates and progress.
		/// </summary>
		private void FillADList(string ComputerName, string Path, Node parentnode)
		{
			try
			{
				ProgressFormEx pf = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				DirectorySearcher dsAD = null;
				DirectoryEntry de = null;
				SearchResultCollection srColl = null;

				try
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						this.treeviewItems.SuspendUpdate();
						Application.DoEvents();

						// The empty-path rebuild also discards every user already selected.
						if (Path.Equals("") == true)
						{
							this.treeviewItems.Items.Clear();
							this.gridAvailUsers.DataRows.Clear();
							this.gridSelUsers.DataRows.Clear();

							// The naming-context path becomes both text and Tag of the root; the
							// root gets no expansion handler or placeholder because its children
							// load at once.
							Path = ADUtils.GetNamingContextEx(ComputerName);
							this.DomainName = ADUtils.GetDomainNameEx(ComputerName);

							Node newnode = new Node();
							newnode.Text = Path;
							newnode.Tag = Path;
							newnode.ImageIndex = 0;
							newnode.OverImageIndex = 0;
							this.treeviewItems.Items.Add(newnode);
							parentnode = newnode;
							parentnode.Expanded = true;						
						}

						de = new DirectoryEntry();
						de.Path = Path;
						dsAD = new DirectorySearcher();
						dsAD.SearchRoot = de;
						// OneLevel scope lists only the direct child containers and organizational
						// units.
						dsAD.Filter = "(|(objectClass=container)(objectClass=organizationalUnit))";
						dsAD.PageSize = 100000;
						dsAD.SearchScope = SearchScope.OneLevel;
						dsAD.PropertiesToLoad.Add("objectClass");
						dsAD.PropertiesToLoad.Add("cn");
						dsAD.PropertiesToLoad.Add("distinguishedName");
						dsAD.PropertiesToLoad.Add("ou");

						srColl = dsAD.FindAll();
						foreach(SearchResult sr in srColl)
						{
							Application.DoEvents();
							if (sr.Properties.Contains("distinguishedName") == true)
							{
								// The ou name is preferred as node text and cn is the fallback;
								// entries with neither are not shown.
								if (sr.Properties.Contains("ou") == true)
								{
									Node newnode = new Node();
									newnode.Text = sr.Properties["ou"][0].ToString();
									newnode.Tag = sr.Path;
									newnode.ImageIndex = 0;
									newnode.OverImageIndex = 0;
									newnode.Expanded = false;
									newnode.ExpandedChanged += new EventHandler(this.newnode_ExpandedChanged);
									// The placeholder child gives the node an expand glyph before
									// its children are read.
									this.CreateDummyNode(newnode);
									parentnode.Items.Add(newnode);
								}
								else if (sr.Properties.Contains("cn") == true)
								{
									Node newnode = new Node();
									newnode.Text = sr.Properties["cn"][0].ToString();
									newnode.Tag = sr.Path;
									newnode.ImageIndex = 0;
									newnode.OverImageIndex = 0;
									newnode.Expanded = false;
									newnode.ExpandedChanged += new EventHandler(this.newnode_ExpandedChanged);
									this.CreateDummyNode(newnode);
									parentnode.Items.Add(newnode);
								}
							}
						}
					}
					catch (System.Exception excpt)
					{
						// The progress form is closed here and set to null, so the finally block
						// does not close it a second time.
						pf.CloseIt();
						pf = null;
						MessageBox.Show(this, ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_ERROR_FAILEDTOREADUSERS", excpt.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
				finally
				{
					if (srColl != null)
					{
						srColl.Dispose();
					}
					if (de != null)
					{
						de.Close();
						de.Dispose();
					}
					if (dsAD != null)
					{
						dsAD.Dispose();
					}
					this.Cursor = Cursors.Default;
					this.treeviewItems.ResumeUpdate();
					if (pf != null)
					{
						pf.CloseIt();
					}
				}
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Lists the mail-enabled entries directly under root in the available grid, leaving out
		/// any whose path is already in the selected grid. Rows get the same fields as in
		/// ValidateData but without the hidden and contact filters. A progress form appears only
		/// for more than 10 results. The finally block always ends the grid update and resets the
		/// four button states.
		/// </summary>
		private void FillADUserList(string root)
		{
			try
			{
				DirectorySearcher dsAD = null;
				DirectoryEntry de = null;
				SearchResultCollection srColl = null;

				// The node selected at the start, compared later to stop a load whose node is no
				// longer selected.
				Node parentnode = (Node)this.treeviewItems.SelectedItem;

				try
				{
					try
					{
	                    // When "1", groups are named by cn instead of displayName.
	                    bool SyncAddDispName = Utils.DataUtils.GetSystemParameter(base.Folder.Component.Computer.Codebase, "SYNC_AD_USE_PREWIN2K_GROUP_NAME", "0").Equals("1");

						// import selected users
						this.gridAvailUsers.DataRows.Clear();
						Application.DoEvents();
						this.gridAvailUsers.BeginInit();

						de = new DirectoryEntry();
						de.Path = root;
						dsAD = new DirectorySearcher();
						dsAD.Filter = "(&(|(objectClass=user)(objectClass=publicFolder)(objectClass=contact)(objectClass=group))(mail=*))";
						dsAD.PageSize = 100000;
						dsAD.SearchRoot = de;
						dsAD.SearchScope = SearchScope.OneLevel;
						dsAD.PropertiesToLoad.Add("objectClass");
						dsAD.PropertiesToLoad.Add("displayName");
						dsAD.PropertiesToLoad.Add("sAMAccountName");
						dsAD.PropertiesToLoad.Add("mail");
						dsAD.PropertiesToLoad.Add("distinguishedName");
	                    dsAD.PropertiesToLoad.Add("manager");
	                    dsAD.PropertiesToLoad.Add("homeMDB");
	                    dsAD.PropertiesToLoad.Add("proxyAddresses");
	                    dsAD.PropertiesToLoad.Add("cn");
						srColl = dsAD.FindAll();

						ProgressFormEx pf = null;

						int iCount = srColl.Count;
						if (iCount > 10)
						{
							pf = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), iCount, true, false);
						}

						foreach (SearchResult sr in srColl)
						{
							if (sr.Properties.Contains("displayName") == true && sr.Properties.Contains("mail") == true
								&& sr.Properties.Contains("distinguishedName") == true)
							{
								bool bExists = false;
								// Compares each selected row's Tag to this result's path; a match
								// keeps the entry out of the available grid.
								foreach (DataRow dr in this.gridSelUsers.DataRows)
								{
									if (((string)dr.Tag).Equals(sr.Path) == true)
									{
										bExists = true;
									}
								}

								if (bExists == false)
								{
									DataRow dr = this.gridAvailUsers.DataRows.AddNew();
	                                switch (sr.Properties["objectClass"][sr.Properties["objectClass"].Count - 1].ToString().ToLower())
									{
										case "user":
											dr.Cells["IMAGE"].Value = 0;
	                                        dr.Cells["NAME"].Value = sr.Properties["displayName"][0].ToString();
											break;
										case "group":
											dr.Cells["IMAGE"].Value = 1;
	                                        // Only groups can take cn as their name; other classes
	                                        // always use displayName, and an unmatched class
	                                        // leaves NAME unset.
	                                        if (SyncAddDispName == false)
	                                        {
	                                        dr.Cells["NAME"].Value = sr.Properties["displayName"][0].ToString();
	                                        }
	                                        else
	                                        {
	                                            dr.Cells["NAME"].Value = sr.Properties["cn"][0].ToString();
	                                        }
											break;
										case "contact":
											dr.Cells["IMAGE"].Value = 2;
	                                        dr.Cells["NAME"].Value = sr.Properties["displayName"][0].ToString();
											break;
										case "publicfolder":
											dr.Cells["IMAGE"].Value = 3;										
	                                        dr.Cells["NAME"].Value = sr.Properties["displayName"][0].ToString();
											break;
									}
									dr.Cells["ACC_NAME"].Value = "";
									dr.Cells["DOMAINNAME"].Value = "";
									if (sr.Properties.Contains("sAMAccountName"))
									{
										dr.Cells["ACC_NAME"].Value = sr.Properties["sAMAccountName"][0].ToString();
										dr.Cells["DOMAINNAME"].Value = this.DomainName + "\\" + sr.Properties["sAMAccountName"][0].ToString();
									}
									dr.Cells["EMAIL"].Value = sr.Properties["mail"][0].ToString();
									dr.Cells["TYPE"].Value = sr.Properties["objectClass"][sr.Properties["objectClass"].Count-1].ToString();
									dr.Cells["PATH"].Value = sr.Path;
	                                dr.Cells["COMPUTER"].Value = this.txtDC.Text;
	                                dr.Cells["MBX_PATH"].Value = "";
	                                dr.Cells["MBX_SERVER"].Value = "";
	                                dr.Cells["JUNKENABLE"].Value = false;
	                                if (sr.Properties.Contains("homeMDB") == true)
	                                {
	                                    dr.Cells["MBX_PATH"].Value = sr.Properties["homeMDB"][0].ToString();
								        // Unlike ValidateData, the server lookup runs for any
								        // entry with a non-empty mailbox store, not only users.
								        if (dr.Cells["MBX_PATH"].Value.ToString().Length > 0)
								        {
									        // USER!
									        bool bMbxFound = false;
									        // Reuses the server of a committed available row on
									        // the same store; only a store not yet seen triggers
									        // an ADUtils lookup.
									        foreach (DataRow drTEST in this.gridAvailUsers.DataRows)
									        {
										        if (drTEST.IsBeingEdited == false && drTEST.Cells["MBX_PATH"].Value.ToString().Equals(dr.Cells["MBX_PATH"].Value.ToString()) == true)
										        {
	                                                dr.Cells["MBX_SERVER"].Value = drTEST.Cells["MBX_SERVER"].Value.ToString();
	                                                bMbxFound = true;
											        break;
										        }
									        }
									        if (bMbxFound == false)
									        {
										        string strMbxServer = "";
	                                            ADUtils.GetMbxServerName((this.radioDC.Checked == true) ? this.txtDC.Text : "", dr.Cells["MBX_PATH"].Value.ToString(), out strMbxServer);
	                                            dr.Cells["MBX_SERVER"].Value = strMbxServer;
									        }
	                                    }
	                                    // Here true needs only an account name and a mailbox
	                                    // server, with no email or type test.
	                                    dr.Cells["JUNKENABLE"].Value = (dr.Cells["ACC_NAME"].Value.ToString().Length > 0 && dr.Cells["MBX_SERVER"].Value.ToString().Length > 0);
	                                }
	                                dr.Tag = sr.Path;
	                                dr.Cells["OTHER_MAILBOX"].Value = "";
	                                if (sr.Properties.Contains("proxyAddresses") == true)
	                                {
	                                    string strOtherMbx = "";
	                                    for (int i = 0; i < sr.Properties["proxyAddresses"].Count; i++)
	                                    {
	                                        if (sr.Properties["proxyAddresses"][i].ToString().ToLower().StartsWith("smtp") == true)
	                                        {
	                                            if (strOtherMbx.Length > 0)
	                                            {
	                                                strOtherMbx += "|";
	                                            }
	                                            strOtherMbx += MiscUtils.FormatProxyAddressString(sr.Properties["proxyAddresses"][i].ToString());
	                                        }
	                                    }
	                                    dr.Cells["OTHER_MAILBOX"].Value = strOtherMbx;
	                                }
	                                string strManName = "";
	                                string strManEmail = "";
	                                ADUtils.GetManagerNameAndEmail((this.radioDC.Checked == true) ? this.txtDC.Text : "", sr.Path, out strManName, out strManEmail);
	                                dr.Cells["MAN_NAME"].Value = strManName;
	                                dr.Cells["MAN_EMAIL"].Value = strManEmail;
									dr.EndEdit();
								}
								// Stops listing when the tree selection has moved away from the
								// node captured at the start.
								if (this.treeviewItems.SelectedItem != parentnode)
								{
									break;
								}
							}

							if (pf != null)
							{
								pf.StepStatus();
								if (pf.Cancel == true)
								{
									break;
								}
							}
						}

						if (pf != null)
						{
							pf.CloseIt();
						}

						// Leaves no row selected, so the add button stays disabled until the user
						// picks a row.
						this.gridAvailUsers.SelectedRows.Clear();
	                    this.gridAvailUsers.Scroll(ScrollDirection.Bottom);
					}
					catch(System.Exception excpt)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP2_AD_ERROR_FAILEDTOREADUSERS", excpt.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
				finally
				{
	                // BUGFIX: grid control drawing error
	                this.gridAvailUsers.EndInit();
	                // Changing the width after EndInit makes the grid lay out again; each call
	                // leaves it one pixel wider.
	                this.gridAvailUsers.Width += 1;

	                if (srColl != null)
					{
						srColl.Dispose();
					}
					if (de != null)
					{
						de.Close();
						de.Dispose();
					}
					if (dsAD != null)
					{
						dsAD.Dispose();
					}
					// The button states are recomputed from both grids, since the available grid
					// was rebuilt above.
					this.btnAddAll.Enabled = this.gridAvailUsers.DataRows.Count > 0;
					this.btnAdd.Enabled = this.gridAvailUsers.SelectedRows.Count > 0;
					this.btnDelAll.Enabled = this.gridSelUsers.DataRows.Count > 0;
					this.btnDel.Enabled = this.gridSelUsers.SelectedRows.Count > 0;
				}
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Adds an empty child tagged "~~REMOVE~~" that HasDummyNode and RemoveDummyNode look for.
		/// </summary>
		private void CreateDummyNode(Node parentnode)
		{
			try
			{
				Node newnode = new Node();
				newnode.Text = "";
				newnode.Tag = "~~REMOVE~~";
				parentnode.Items.Add(newnode);
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Removes the first placeholder child and stops, so enumeration does not continue over the
		/// changed collection.
		/// </summary>
		private void RemoveDummyNode(Node parentnode)
		{
			try
			{
				foreach(Node node in parentnode.Items)
				{
					if (((string)node.Tag).Equals("~~REMOVE~~") == true)
					{
						parentnode.Items.Remove(node);
						break;
					}
				}
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
		}
		/// <summary>
		/// True when any child carries the placeholder tag, meaning the node's real children have
		/// not been read yet; false on no match or on an error.
		/// </summary>
		private bool HasDummyNode(Node parentnode)
		{
			try
			{
				foreach(Node node in parentnode.Items)
				{
					if (((string)node.Tag).Equals("~~REMOVE~~") == true)
					{
						return (true);
					}
				}
			}
			catch (System.Exception excpt)
			{
				frmException frmE = new frmException(excpt, base.Folder.Component);
				frmE.ShowDialog();
			}
			return (false);
		}
	}
}
