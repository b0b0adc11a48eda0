/*
 * Asks for a Windows account and password before connecting to an installation. The constructor
 * fills the localized texts and proposes the account running the console. btnOK_Click normalizes
 * the name, accepts the current account without a password check and authenticates any other
 * account. On success it stores the name and administrator flag and closes with DialogResult.OK.
 * Callers read Username and IsAdmin only after that result, since both keep their defaults ("" and
 * false) after Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Logon to an installation: Windows account (DOMAIN\user) and password, checked with
	/// Security.Authenticate. The allowed-user check is done later by PP_Computer.Connect.
	/// </summary>
	public class frmLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set only by a successful OK in btnOK_Click.
		/// </summary>
		private string g_username = "";
		private bool g_isadmin = false;

		public frmLogin(string ComputerName)
		{
			try
			{
				InitializeComponent();
				this.Text = ResourceUtils.GetString("FRM_LOGIN_CAPTION");
				lblTitle.Text = this.Text;
				lblDesc.Text = ResourceUtils.GetString("FRM_LOGIN_LBLDESC", ComputerName);
				lblUser.Text = ResourceUtils.GetString("FRM_LOGIN_LBLUSER");
				lblPassword.Text = ResourceUtils.GetString("FRM_LOGIN_LBLPASSWORD");
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
				// The account field is prefilled, so focus goes to the password when the form is
				// shown.
				txtUser.Text = Environment.UserDomainName + "\\" + Environment.UserName;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public string Username { get { return g_username; } }
		public bool IsAdmin { get { return g_isadmin; } }
		/// <summary>No internal (support) logon is offered by this dialog.</summary>
		public bool InternalLogin { get { return false; } }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			txtPassword.Focus();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				string user = txtUser.Text.Trim();
				if (user.Length == 0)
				{
					MessageBox.Show(this, ResourceUtils.GetString("FRM_LOGIN_ERR_NOUSERNAME"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtUser.Focus();
					return;
				}
				// An account without domain is taken as one of the logon domain (or this computer).
				if (user.IndexOf('\\') < 0)
					user = Environment.UserDomainName + "\\" + user;

				// The wait cursor covers the authentication call and is reset before any message
				// box appears.
				this.Cursor = Cursors.WaitCursor;
				bool isAdmin;
				bool ok;
				// The account running the console is signed on already; any other account is
				// checked with its password.
				if (string.Compare(user, Environment.UserDomainName + "\\" + Environment.UserName, true) == 0)
				{
					// Administrator rights come from the current process token; no password is
					// checked on this path.
					isAdmin = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent()).IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
					ok = true;
				}
				else
					ok = Security.Authenticate(user, txtPassword.Text, out isAdmin);
				this.Cursor = Cursors.Default;
				if (!ok)
				{
					// Only the account name is logged, not the password.
					LogUtils.LogToFile(PP_LogTypeEnum.Warning, "Logon failed for " + user);
					MessageBox.Show(this, ResourceUtils.GetString("FRM_LOGIN_ERR_LOGONFAILED", user), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtPassword.SelectAll();
					txtPassword.Focus();
					return;
				}
				g_username = user;
				g_isadmin = isAdmin;
				// The dialog closes only here, since the designer gives btnOK no DialogResult;
				// Cancel closes through its own DialogResult.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				// Restores the cursor in case the exception came during authentication.
				this.Cursor = Cursors.Default;
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Controls docked to Top are stacked in reverse of the order they are added, so the
		/// description ends up first and the password box last.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// panelCaption
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(344, 36);
			// lblTitle
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Text = "FRM_LOGIN_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// picCaption
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.TabStop = false;
			// panelCaption_Sep1
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Size = new System.Drawing.Size(344, 1);
			// panelCaption_Sep2
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Size = new System.Drawing.Size(344, 1);
			// panelClient
			this.panelClient.Controls.Add(this.txtPassword);
			this.panelClient.Controls.Add(this.lblPassword);
			this.panelClient.Controls.Add(this.panel1);
			this.panelClient.Controls.Add(this.txtUser);
			this.panelClient.Controls.Add(this.lblUser);
			this.panelClient.Controls.Add(this.lblDesc);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Bottom = 15;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Name = "panelClient";
			// lblDesc
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(324, 32);
			this.lblDesc.Text = "FRM_LOGIN_LBLDESC";
			// lblUser
			this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(324, 18);
			this.lblUser.Text = "FRM_LOGIN_LBLUSER";
			// txtUser
			this.txtUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtUser.MaxLength = 100;
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(324, 21);
			this.txtUser.TabIndex = 0;
			// panel1
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Size = new System.Drawing.Size(324, 4);
			// lblPassword
			this.lblPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(324, 18);
			this.lblPassword.Text = "FRM_LOGIN_LBLPASSWORD";
			// txtPassword
			this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(324, 21);
			this.txtPassword.TabIndex = 1;
			// panelButtons
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(324, 28);
			this.panelButtons.TabIndex = 2;
			// btnOK
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// panelButtons_sep1
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			// btnCancel
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// panelBottom_Sep1
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Size = new System.Drawing.Size(324, 6);
			// panelBottom_Sep3
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Size = new System.Drawing.Size(324, 1);
			// panelBottom_Sep2
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Size = new System.Drawing.Size(324, 1);
			// frmLogin
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 220);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FRM_LOGIN_CAPTION";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
