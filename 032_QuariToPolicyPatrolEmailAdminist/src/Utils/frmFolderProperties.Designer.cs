namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	using System.Windows.Forms;

	public partial class frmFolderProperties
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelCaption = new Panel();
			this.lblTitle = new Label();
			this.picCaption = new PictureBox();
			this.panelCaption_sep1 = new Panel();
			this.panelCaption_sep2 = new Panel();
			this.panelClient = new Panel();
			this.tcMain = new TabControl();
			this.tabFolder = new TabPage();
			this.txtFolderDesc = new TextBox();
			this.lblFolderDesc = new Label();
			this.panelSep2 = new Panel();
			this.txtName = new TextBox();
			this.lblName = new Label();
			this.tabSecurity = new TabPage();
			this.listviewUsers = new QuariTo.PolicyPatrol.UI.resListView();
			this.colName = new ColumnHeader();
			this.colView = new ColumnHeader();
			this.colCreate = new ColumnHeader();
			this.colEdit = new ColumnHeader();
			this.colDelete = new ColumnHeader();
			this.colOwner = new ColumnHeader();
			this.imagelistUsers = new ImageList(this.components);
			this.panelUsers_Buttons = new Panel();
			this.btnAddUser = new Button();
			this.panelUsers_buttons_sep1 = new Panel();
			this.btnRemoveUser = new Button();
			this.panelUsers_sep1 = new Panel();
			this.panelSecOptions = new Panel();
			this.resPermissionControl1 = new QuariTo.PolicyPatrol.UI.resPermissionControl();
			this.panelSecButtonsSep1 = new Panel();
			this.tabModified = new TabPage();
			this.txtLMUser = new TextBox();
			this.lblLMUser = new Label();
			this.panelTabModified_sep3 = new Panel();
			this.txtLMDate = new TextBox();
			this.lblLMDate = new Label();
			this.panelTabModified_sep2 = new Panel();
			this.txtCUser = new TextBox();
			this.lblCUser = new Label();
			this.panelTabModified_sep1 = new Panel();
			this.txtCDate = new TextBox();
			this.lblCDate = new Label();
			this.panelSep3 = new Panel();
			this.lblDesc = new Label();
			this.panelButtons = new Panel();
			this.btnOK = new Button();
			this.panelButtons_sep1 = new Panel();
			this.btnCancel = new Button();
			this.btnHelp = new Button();
			this.panelBottom_Sep1 = new Panel();
			this.panelBottom_Sep3 = new Panel();
			this.panelBottom_Sep2 = new Panel();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.tabFolder.SuspendLayout();
			this.tabSecurity.SuspendLayout();
			this.panelUsers_Buttons.SuspendLayout();
			this.panelSecOptions.SuspendLayout();
			this.tabModified.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// panelCaption
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.AddRange(new Control[] { this.lblTitle, this.picCaption, this.panelCaption_sep1, this.panelCaption_sep2 });
			this.panelCaption.Dock = DockStyle.Top;
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(532, 36);
			// lblTitle
			this.lblTitle.Dock = DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Text = "FRM_FOLDERPROPERTIES_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// picCaption
			this.picCaption.Dock = DockStyle.Left;
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.SizeMode = PictureBoxSizeMode.CenterImage;
			this.picCaption.TabStop = false;
			// panelCaption_sep1
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep1.Dock = DockStyle.Bottom;
			this.panelCaption_sep1.Size = new System.Drawing.Size(532, 1);
			// panelCaption_sep2
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep2.Dock = DockStyle.Bottom;
			this.panelCaption_sep2.Size = new System.Drawing.Size(532, 1);
			// panelClient
			this.panelClient.Controls.AddRange(new Control[] { this.tcMain, this.panelSep3, this.lblDesc, this.panelButtons });
			this.panelClient.Dock = DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Name = "panelClient";
			// tcMain
			this.tcMain.Controls.AddRange(new Control[] { this.tabFolder, this.tabSecurity, this.tabModified });
			this.tcMain.Dock = DockStyle.Fill;
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.TabIndex = 0;
			// tabFolder
			this.tabFolder.Controls.AddRange(new Control[] { this.txtFolderDesc, this.lblFolderDesc, this.panelSep2, this.txtName, this.lblName });
			this.tabFolder.DockPadding.All = 5;
			this.tabFolder.Name = "tabFolder";
			this.tabFolder.Text = "FRM_FOLDERPROPERTIES_TABFOLDER";
			// lblName
			this.lblName.Dock = DockStyle.Top;
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(494, 16);
			this.lblName.Text = "FRM_FOLDERPROPERTIES_LBLFOLDERNAME";
			// txtName
			this.txtName.Dock = DockStyle.Top;
			this.txtName.MaxLength = 100;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(494, 21);
			this.txtName.TabIndex = 0;
			// panelSep2
			this.panelSep2.Dock = DockStyle.Top;
			this.panelSep2.Size = new System.Drawing.Size(494, 6);
			// lblFolderDesc
			this.lblFolderDesc.Dock = DockStyle.Top;
			this.lblFolderDesc.Name = "lblFolderDesc";
			this.lblFolderDesc.Size = new System.Drawing.Size(494, 16);
			this.lblFolderDesc.Text = "FRM_FOLDERPROPERTIES_LBLFOLDERDESC";
			// txtFolderDesc
			this.txtFolderDesc.Dock = DockStyle.Fill;
			this.txtFolderDesc.MaxLength = 200;
			this.txtFolderDesc.Multiline = true;
			this.txtFolderDesc.Name = "txtFolderDesc";
			this.txtFolderDesc.ScrollBars = ScrollBars.Vertical;
			this.txtFolderDesc.TabIndex = 1;
			// tabSecurity
			this.tabSecurity.Controls.AddRange(new Control[] { this.listviewUsers, this.panelUsers_Buttons, this.panelSecOptions });
			this.tabSecurity.DockPadding.All = 5;
			this.tabSecurity.Name = "tabSecurity";
			this.tabSecurity.Text = "ALLFORMS_TABSECURITY";
			// listviewUsers
			this.listviewUsers.Columns.AddRange(new ColumnHeader[] { this.colName, this.colView, this.colCreate, this.colEdit, this.colDelete, this.colOwner });
			this.listviewUsers.Dock = DockStyle.Fill;
			this.listviewUsers.FullRowSelect = true;
			this.listviewUsers.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listviewUsers.HideSelection = false;
			this.listviewUsers.Name = "listviewUsers";
			this.listviewUsers.SmallImageList = this.imagelistUsers;
			this.listviewUsers.TabIndex = 0;
			this.listviewUsers.View = View.Details;
			this.listviewUsers.SelectedIndexChanged += new System.EventHandler(this.listviewUsers_SelectedIndexChanged);
			// colName .. colOwner
			this.colName.Text = "ALLFORMS_TABSECURITY_COLUSERNAME";
			this.colName.Width = 170;
			this.colView.Text = "ALLFORMS_TABSECURITY_COLVIEW";
			this.colCreate.Text = "ALLFORMS_TABSECURITY_COLCREATE";
			this.colEdit.Text = "ALLFORMS_TABSECURITY_COLEDIT";
			this.colDelete.Text = "ALLFORMS_TABSECURITY_COLDELETE";
			this.colOwner.Text = "ALLFORMS_TABSECURITY_COLOWNER";
			// imagelistUsers
			this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
			// panelUsers_Buttons
			this.panelUsers_Buttons.Controls.AddRange(new Control[] { this.btnAddUser, this.panelUsers_buttons_sep1, this.btnRemoveUser, this.panelUsers_sep1 });
			this.panelUsers_Buttons.Dock = DockStyle.Bottom;
			this.panelUsers_Buttons.Name = "panelUsers_Buttons";
			this.panelUsers_Buttons.Size = new System.Drawing.Size(494, 24);
			this.panelUsers_Buttons.TabIndex = 1;
			// btnAddUser
			this.btnAddUser.BackColor = System.Drawing.SystemColors.Control;
			this.btnAddUser.Dock = DockStyle.Right;
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.Size = new System.Drawing.Size(92, 22);
			this.btnAddUser.TabIndex = 0;
			this.btnAddUser.Text = "BTN_ADD";
			this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
			// panelUsers_buttons_sep1
			this.panelUsers_buttons_sep1.Dock = DockStyle.Right;
			this.panelUsers_buttons_sep1.Size = new System.Drawing.Size(4, 22);
			// btnRemoveUser
			this.btnRemoveUser.BackColor = System.Drawing.SystemColors.Control;
			this.btnRemoveUser.Dock = DockStyle.Right;
			this.btnRemoveUser.Enabled = false;
			this.btnRemoveUser.Name = "btnRemoveUser";
			this.btnRemoveUser.Size = new System.Drawing.Size(92, 22);
			this.btnRemoveUser.TabIndex = 1;
			this.btnRemoveUser.Text = "BTN_REMOVE";
			this.btnRemoveUser.Click += new System.EventHandler(this.btnRemoveUser_Click);
			// panelUsers_sep1
			this.panelUsers_sep1.Dock = DockStyle.Top;
			this.panelUsers_sep1.Size = new System.Drawing.Size(494, 2);
			// panelSecOptions
			this.panelSecOptions.Controls.AddRange(new Control[] { this.resPermissionControl1, this.panelSecButtonsSep1 });
			this.panelSecOptions.Dock = DockStyle.Bottom;
			this.panelSecOptions.Name = "panelSecOptions";
			this.panelSecOptions.Size = new System.Drawing.Size(494, 150);
			this.panelSecOptions.TabIndex = 2;
			// resPermissionControl1
			this.resPermissionControl1.Dock = DockStyle.Fill;
			this.resPermissionControl1.Name = "resPermissionControl1";
			this.resPermissionControl1.TabIndex = 0;
			// panelSecButtonsSep1
			this.panelSecButtonsSep1.Dock = DockStyle.Top;
			this.panelSecButtonsSep1.Size = new System.Drawing.Size(494, 8);
			// tabModified
			this.tabModified.Controls.AddRange(new Control[] { this.txtLMUser, this.lblLMUser, this.panelTabModified_sep3, this.txtLMDate, this.lblLMDate, this.panelTabModified_sep2, this.txtCUser, this.lblCUser, this.panelTabModified_sep1, this.txtCDate, this.lblCDate });
			this.tabModified.DockPadding.All = 5;
			this.tabModified.Name = "tabModified";
			this.tabModified.Text = "ALLFORMS_TABMODIFIED";
			// modified tab: read-only text boxes under their labels, 6 px apart
			foreach (TextBox txt in new TextBox[] { this.txtCDate, this.txtCUser, this.txtLMDate, this.txtLMUser })
			{
				txt.Dock = DockStyle.Top;
				txt.ReadOnly = true;
				txt.Size = new System.Drawing.Size(494, 21);
			}
			foreach (Label lbl in new Label[] { this.lblCDate, this.lblCUser, this.lblLMDate, this.lblLMUser })
			{
				lbl.Dock = DockStyle.Top;
				lbl.Size = new System.Drawing.Size(494, 16);
			}
			foreach (Panel sep in new Panel[] { this.panelTabModified_sep1, this.panelTabModified_sep2, this.panelTabModified_sep3 })
			{
				sep.Dock = DockStyle.Top;
				sep.Size = new System.Drawing.Size(494, 6);
			}
			this.lblCDate.Text = "ALLFORMS_LBLCDATE";
			this.lblCUser.Text = "ALLFORMS_LBLCUSER";
			this.lblLMDate.Text = "ALLFORMS_LBLLMDATE";
			this.lblLMUser.Text = "ALLFORMS_LBLLMUSER";
			// panelSep3
			this.panelSep3.Dock = DockStyle.Bottom;
			this.panelSep3.Size = new System.Drawing.Size(512, 4);
			// lblDesc
			this.lblDesc.Dock = DockStyle.Top;
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(512, 32);
			this.lblDesc.Text = "FRM_FOLDERPROPERTIES_LBLDESC";
			// panelButtons
			this.panelButtons.Controls.AddRange(new Control[] { this.btnOK, this.panelButtons_sep1, this.btnCancel, this.btnHelp, this.panelBottom_Sep1 });
			this.panelButtons.Dock = DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(512, 28);
			this.panelButtons.TabIndex = 3;
			// btnOK
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = DockStyle.Right;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// panelButtons_sep1
			this.panelButtons_sep1.Dock = DockStyle.Right;
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			// btnCancel
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Dock = DockStyle.Right;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// btnHelp
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = DockStyle.Left;
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// panelBottom_Sep1
			this.panelBottom_Sep1.Controls.AddRange(new Control[] { this.panelBottom_Sep3, this.panelBottom_Sep2 });
			this.panelBottom_Sep1.Dock = DockStyle.Top;
			this.panelBottom_Sep1.Size = new System.Drawing.Size(512, 6);
			// panelBottom_Sep3
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = DockStyle.Top;
			this.panelBottom_Sep3.Size = new System.Drawing.Size(512, 1);
			// panelBottom_Sep2
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.Dock = DockStyle.Top;
			this.panelBottom_Sep2.Size = new System.Drawing.Size(512, 1);
			// frmFolderProperties
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(532, 433);
			this.ControlBox = false;
			this.Controls.AddRange(new Control[] { this.panelClient, this.panelCaption });
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 420);
			this.Name = "frmFolderProperties";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "FRM_FOLDERPROPERTIES_CAPTION";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.tabFolder.ResumeLayout(false);
			this.tabSecurity.ResumeLayout(false);
			this.panelUsers_Buttons.ResumeLayout(false);
			this.panelSecOptions.ResumeLayout(false);
			this.tabModified.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
