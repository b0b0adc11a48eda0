using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class frmMailBoxLogin : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelDesc;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelCaption_sep2;
        private System.Windows.Forms.Panel panelCaption_sep1;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panelButtons_sep1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel panelBottom_Sep1;
        private System.Windows.Forms.Panel panelBottom_Sep3;
        private System.Windows.Forms.Panel panelBottom_Sep2;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelTop_sep1;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Panel panelServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Button btnServer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkSSL;
        private System.Windows.Forms.RadioButton radioUseCurrent;
        private System.Windows.Forms.RadioButton radioUseFollowing;
        private System.Windows.Forms.Panel panelCred;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioBasic;
        private System.Windows.Forms.RadioButton radioNTLM;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelMailbox;
        private System.Windows.Forms.Label lblMailbox;
        private System.Windows.Forms.TextBox txtMailbox;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// ShowServer and ShowMailboxName decide which optional rows appear; the height changes are
        /// applied to the designer's starting size, so passing false for both lowers Height by 35 +
        /// 39 = 74.
        /// </summary>
        public frmMailBoxLogin(bool ShowServer, bool ShowMailboxName)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_CAPTION");

            lblTitle.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_CAPTION");
            lblDesc.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_LBLDESC");
            lblServer.Visible = ShowServer;
            panelServer.Visible = ShowServer;
            // Hidden top-docked controls collapse upward, so the form is shortened to avoid
            // leaving blank space above the button row, which is docked to the bottom.
            if (ShowServer == false)
            {
                this.Height = this.Height - 35;
            }
            panelMailbox.Visible = ShowMailboxName;
            lblMailbox.Visible = ShowMailboxName;
            txtMailbox.Visible = ShowMailboxName;
            // Hides the spacer panel, label and text box that make up the mailbox row.
            if (ShowMailboxName == false)
            {
                this.Height = this.Height - 39;
            }
            lblServer.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_LBLSERVER");
            btnServer.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_BROWSE");

            lblMailbox.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_LBLMAILBOX");

            radioUseCurrent.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_RADIOCURRENT");
            radioUseFollowing.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_RADIOCREDENTIALS");
            lblUser.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_LBLNAME");
            lblPwd.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_LBLPASSWORD");
            chkSSL.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_CHKSSL");
            radioNTLM.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_RADIONTLM");
            radioBasic.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_RADIOBASIC");

            btnOK.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_OK");
            btnCancel.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_CANCEL");
            btnHelp.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_HELP");

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Write-only; a hidden checkbox still reports its Checked state through UseSSL, which
        /// starts unchecked.
        /// </summary>
        public bool ShowUseSSL
        {
            set
            {
                chkSSL.Visible = value;
            }
        }

        /// <summary>
        /// Disabling the current-logon option forces the explicit-credentials option on, which
        /// raises CheckedChanged and enables panelCred. Passing true only re-enables the option and
        /// does not reselect it.
        /// </summary>
        public bool CanUseCurrent
        {
            set
            {
                radioUseCurrent.Enabled = value;
                if (radioUseCurrent.Enabled == false)
                {
                    radioUseFollowing.Checked = true;
                }
            }
        }

        /// <summary>
        /// Starts true because the designer checks radioUseCurrent.
        /// </summary>
        public bool UseCurrent
        {
            get { return radioUseCurrent.Checked; }
        }

        /// <summary>
        /// Returns the text after the first backslash, so "CORP\jsmith" gives "jsmith". Text with
        /// no backslash gives "". Nothing is trimmed, and the value is returned even when
        /// UseCurrent is true.
        /// </summary>
        public string UserName
        {
            get 
            {
                if (txtUser.Text.IndexOf(@"\") != -1)
                {
                    return txtUser.Text.Substring(txtUser.Text.IndexOf(@"\") + 1);
                }
                return "";
            }
        }

        /// <summary>
        /// Returns the text before the first backslash, so "CORP\jsmith" gives "CORP"; otherwise
        /// "".
        /// </summary>
        public string UserDomain
        {
            get 
            {
                if (txtUser.Text.IndexOf(@"\") != -1)
                {
                    return txtUser.Text.Substring(0, txtUser.Text.IndexOf(@"\"));
                }
                return "";
            }
        }

        /// <summary>
        /// Returned untrimmed, although btnOK_Click trims the text when it checks for an empty
        /// password.
        /// </summary>
        public string Password
        {
            get { return txtPwd.Text; }
        }

        public string Server
        {
            get { return txtServer.Text; }
            set { txtServer.Text = value; }
        }

        public string Mailbox
        {
            get { return txtMailbox.Text; }
        }

        public bool UseSSL
        {
            get { return chkSSL.Checked; } 
        }

        /// <summary>
        /// radioNTLM and radioBasic share panelCred as their group, so false here means basic
        /// authentication. NTLM is checked by default.
        /// </summary>
        public bool UseNTLM
        {
            get { return radioNTLM.Checked; } 
        }


		/// <summary>
		/// The progress form stays up only while ReadExchangeComputerList runs. It is closed and
		/// nulled before ShowDialog so the catch block does not close it a second time. An
		/// exception from either step is shown with its message, and txtServer changes only when
		/// the picker returns OK.
		/// </summary>
		private void btnServer_Click(object sender, System.EventArgs e)
		{
			Utils.ProgressFormEx frmProgress = null;
			try
			{
				frmProgress = new Administration.Utils.ProgressFormEx(this.FindForm(), 
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_READCOMPUTERLIST_PROGRESS"),
					false);
				Utils.frmSelectComputer frmSelectComputer = new Administration.Utils.frmSelectComputer();
				frmSelectComputer.ReadExchangeComputerList();
				frmProgress.CloseIt();
				frmProgress.Dispose();
				frmProgress = null;
				if (frmSelectComputer.ShowDialog(this) == DialogResult.OK)
				{
					this.txtServer.Text = frmSelectComputer.ComputerName;
				}
			}
			catch(Exception ex)
			{
				if (frmProgress != null)
				{
					frmProgress.CloseIt();
					frmProgress.Dispose();
					frmProgress = null;
				}
				MessageBox.Show(this, 
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_ERR_FILLCOMPUTERLIST", new object[] {ex.Message}),
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// The checks run in order and the first failure shows a message and returns, which leaves
		/// the dialog open for correction. Visible is false while a parent panel is hidden, so a
		/// server or mailbox row hidden by the constructor is skipped.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (txtServer.Text.Trim().Length == 0 && txtServer.Visible)
			{
				MessageBox.Show(this, 
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_VALIDATION_NOSERVERSPECIFIED"),
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (txtMailbox.Text.Trim().Length == 0 && txtMailbox.Visible)
			{
				MessageBox.Show(this, 
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_VALIDATION_NOMAILBOXSPECIFIED"),
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Credential fields are checked only when explicit credentials are chosen; with the
			// current logon, the user and password boxes are ignored.
			if (radioUseFollowing.Checked == true)
			{
				if (txtUser.Text.Trim().Length == 0)
				{
					MessageBox.Show(this, 
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_VALIDATION_NOUSERPECIFIED"),
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}				
				// A backslash is required so that UserDomain and UserName have a point at which to
				// split the text.
				if (txtUser.Text.IndexOf(@"\") == -1)
				{
					MessageBox.Show(this, 
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_VALIDATION_USERFORMAT"),
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}				
				// A password made only of spaces is rejected here, but Password still returns it
				// unchanged.
				if (txtPwd.Text.Trim().Length == 0)
				{
					MessageBox.Show(this, 
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADLOGIN_VALIDATION_NOPASSWORDPECIFIED"),
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}				
			}
			// Hands OK back to the ShowDialog caller, which is the only path that returns OK.
			DialogResult = DialogResult.OK; 
			Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.HelpUtils.ShowHelp(this, "ADCredentials.htm"); 
		}

		private void radioUseFollowing_CheckedChanged(object sender, System.EventArgs e)
		{
			// Runs both when the option is checked and when it is cleared, so the credential
			// fields are enabled only while explicit credentials are selected. The designer starts
			// panelCred disabled to match the default current-logon choice.
			panelCred.Enabled = radioUseFollowing.Checked;
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Docking is laid out from the last added control to the first. As a result, panelButtons
		/// is placed at the bottom before the others, and the top-docked rows appear in the reverse
		/// of their Add order, with lblDesc uppermost.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMailBoxLogin));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.chkSSL = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelCred = new System.Windows.Forms.Panel();
			this.radioBasic = new System.Windows.Forms.RadioButton();
			this.radioNTLM = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtPwd = new System.Windows.Forms.TextBox();
			this.lblPwd = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.radioUseFollowing = new System.Windows.Forms.RadioButton();
			this.radioUseCurrent = new System.Windows.Forms.RadioButton();
			this.panelTop_sep1 = new System.Windows.Forms.Panel();
			this.txtMailbox = new System.Windows.Forms.TextBox();
			this.lblMailbox = new System.Windows.Forms.Label();
			this.panelMailbox = new System.Windows.Forms.Panel();
			this.panelServer = new System.Windows.Forms.Panel();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.btnServer = new System.Windows.Forms.Button();
			this.lblServer = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelCred.SuspendLayout();
			this.panelServer.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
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
			this.panelDesc.Size = new System.Drawing.Size(374, 36);
			this.panelDesc.TabIndex = 2;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(342, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "FRMADLOGIN_CAPTION";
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
			this.panelCaption_sep2.Size = new System.Drawing.Size(374, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(374, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.chkSSL);
			this.panelClient.Controls.Add(this.panel2);
			this.panelClient.Controls.Add(this.panelCred);
			this.panelClient.Controls.Add(this.radioUseFollowing);
			this.panelClient.Controls.Add(this.radioUseCurrent);
			this.panelClient.Controls.Add(this.panelTop_sep1);
			this.panelClient.Controls.Add(this.txtMailbox);
			this.panelClient.Controls.Add(this.lblMailbox);
			this.panelClient.Controls.Add(this.panelMailbox);
			this.panelClient.Controls.Add(this.panelServer);
			this.panelClient.Controls.Add(this.lblServer);
			this.panelClient.Controls.Add(this.lblDesc);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(374, 360);
			this.panelClient.TabIndex = 0;
			// 
			// chkSSL
			// 
			this.chkSSL.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSSL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSSL.Location = new System.Drawing.Point(10, 293);
			this.chkSSL.Name = "chkSSL";
			this.chkSSL.Size = new System.Drawing.Size(354, 19);
			this.chkSSL.TabIndex = 5;
			this.chkSSL.Text = "use ssl";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(10, 289);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(354, 4);
			this.panel2.TabIndex = 15;
			// 
			// panelCred
			// 
			this.panelCred.Controls.Add(this.radioBasic);
			this.panelCred.Controls.Add(this.radioNTLM);
			this.panelCred.Controls.Add(this.panel3);
			this.panelCred.Controls.Add(this.txtPwd);
			this.panelCred.Controls.Add(this.lblPwd);
			this.panelCred.Controls.Add(this.panel1);
			this.panelCred.Controls.Add(this.txtUser);
			this.panelCred.Controls.Add(this.lblUser);
			this.panelCred.Controls.Add(this.panel4);
			this.panelCred.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCred.Enabled = false;
			this.panelCred.Location = new System.Drawing.Point(10, 162);
			this.panelCred.Name = "panelCred";
			this.panelCred.Size = new System.Drawing.Size(354, 127);
			this.panelCred.TabIndex = 4;
			// 
			// radioBasic
			// 
			this.radioBasic.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioBasic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioBasic.Location = new System.Drawing.Point(12, 101);
			this.radioBasic.Name = "radioBasic";
			this.radioBasic.Size = new System.Drawing.Size(342, 20);
			this.radioBasic.TabIndex = 3;
			this.radioBasic.Text = "use basic authentication";
			// 
			// radioNTLM
			// 
			this.radioNTLM.Checked = true;
			this.radioNTLM.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNTLM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNTLM.Location = new System.Drawing.Point(12, 81);
			this.radioNTLM.Name = "radioNTLM";
			this.radioNTLM.Size = new System.Drawing.Size(342, 20);
			this.radioNTLM.TabIndex = 2;
			this.radioNTLM.TabStop = true;
			this.radioNTLM.Text = "use NTLM authentication";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(12, 77);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(342, 4);
			this.panel3.TabIndex = 23;
			// 
			// txtPwd
			// 
			this.txtPwd.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPwd.Location = new System.Drawing.Point(12, 56);
			this.txtPwd.Name = "txtPwd";
			this.txtPwd.PasswordChar = '*';
			this.txtPwd.Size = new System.Drawing.Size(342, 21);
			this.txtPwd.TabIndex = 1;
			this.txtPwd.Text = "";
			// 
			// lblPwd
			// 
			this.lblPwd.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPwd.Location = new System.Drawing.Point(12, 41);
			this.lblPwd.Name = "lblPwd";
			this.lblPwd.Size = new System.Drawing.Size(342, 15);
			this.lblPwd.TabIndex = 18;
			this.lblPwd.Text = "FRMADLOGIN_LBLPASSWORD";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(12, 37);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(342, 4);
			this.panel1.TabIndex = 19;
			// 
			// txtUser
			// 
			this.txtUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtUser.Location = new System.Drawing.Point(12, 16);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(342, 21);
			this.txtUser.TabIndex = 0;
			this.txtUser.Text = "";
			// 
			// lblUser
			// 
			this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblUser.Location = new System.Drawing.Point(12, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(342, 16);
			this.lblUser.TabIndex = 16;
			this.lblUser.Text = "FRMADLOGIN_LBLNAME";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(12, 127);
			this.panel4.TabIndex = 20;
			// 
			// radioUseFollowing
			// 
			this.radioUseFollowing.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioUseFollowing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioUseFollowing.Location = new System.Drawing.Point(10, 142);
			this.radioUseFollowing.Name = "radioUseFollowing";
			this.radioUseFollowing.Size = new System.Drawing.Size(354, 20);
			this.radioUseFollowing.TabIndex = 3;
			this.radioUseFollowing.Text = "use the following credentials";
			this.radioUseFollowing.CheckedChanged += new System.EventHandler(this.radioUseFollowing_CheckedChanged);
			// 
			// radioUseCurrent
			// 
			this.radioUseCurrent.Checked = true;
			this.radioUseCurrent.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioUseCurrent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioUseCurrent.Location = new System.Drawing.Point(10, 122);
			this.radioUseCurrent.Name = "radioUseCurrent";
			this.radioUseCurrent.Size = new System.Drawing.Size(354, 20);
			this.radioUseCurrent.TabIndex = 2;
			this.radioUseCurrent.TabStop = true;
			this.radioUseCurrent.Text = "use current credentials";
			// 
			// panelTop_sep1
			// 
			this.panelTop_sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop_sep1.Location = new System.Drawing.Point(10, 118);
			this.panelTop_sep1.Name = "panelTop_sep1";
			this.panelTop_sep1.Size = new System.Drawing.Size(354, 4);
			this.panelTop_sep1.TabIndex = 12;
			// 
			// txtMailbox
			// 
			this.txtMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtMailbox.Location = new System.Drawing.Point(10, 97);
			this.txtMailbox.Name = "txtMailbox";
			this.txtMailbox.Size = new System.Drawing.Size(354, 21);
			this.txtMailbox.TabIndex = 1;
			this.txtMailbox.Text = "";
			// 
			// lblMailbox
			// 
			this.lblMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMailbox.Location = new System.Drawing.Point(10, 82);
			this.lblMailbox.Name = "lblMailbox";
			this.lblMailbox.Size = new System.Drawing.Size(354, 15);
			this.lblMailbox.TabIndex = 23;
			this.lblMailbox.Text = "FRMADLOGIN_LBLMAILBOX";
			// 
			// panelMailbox
			// 
			this.panelMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMailbox.Location = new System.Drawing.Point(10, 78);
			this.panelMailbox.Name = "panelMailbox";
			this.panelMailbox.Size = new System.Drawing.Size(354, 4);
			this.panelMailbox.TabIndex = 22;
			// 
			// panelServer
			// 
			this.panelServer.Controls.Add(this.txtServer);
			this.panelServer.Controls.Add(this.btnServer);
			this.panelServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelServer.Location = new System.Drawing.Point(10, 57);
			this.panelServer.Name = "panelServer";
			this.panelServer.Size = new System.Drawing.Size(354, 21);
			this.panelServer.TabIndex = 0;
			// 
			// txtServer
			// 
			this.txtServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtServer.Location = new System.Drawing.Point(0, 0);
			this.txtServer.MaxLength = 100;
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(326, 21);
			this.txtServer.TabIndex = 24;
			this.txtServer.Text = "";
			// 
			// btnServer
			// 
			this.btnServer.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnServer.Location = new System.Drawing.Point(326, 0);
			this.btnServer.Name = "btnServer";
			this.btnServer.Size = new System.Drawing.Size(28, 21);
			this.btnServer.TabIndex = 27;
			this.btnServer.Text = "BTN_BROWSE";
			this.btnServer.Click += new System.EventHandler(this.btnServer_Click);
			// 
			// lblServer
			// 
			this.lblServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblServer.Location = new System.Drawing.Point(10, 42);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(354, 15);
			this.lblServer.TabIndex = 0;
			this.lblServer.Text = "FRMADLOGIN_LBLSERVER";
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(354, 32);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.Text = "FRMADLOGIN_LBLDESC";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 332);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(354, 28);
			this.panelButtons.TabIndex = 6;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(166, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(258, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(262, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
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
			this.panelBottom_Sep1.Size = new System.Drawing.Size(354, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(354, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(354, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// frmMailBoxLogin
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(374, 411);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(380, 300);
			this.Name = "frmMailBoxLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FRMADLOGIN_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelCred.ResumeLayout(false);
			this.panelServer.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
