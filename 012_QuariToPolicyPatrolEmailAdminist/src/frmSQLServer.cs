/*
 * Dialog that collects SQL Server connection settings (provider, server, database, user name,
 * password) for the computer behind a PP_Folder, and on OK saves them and restarts the service
 * named "PP4_BKSRV" there. The constructor localizes the controls after InitializeComponent has
 * created them; callers may prefill the fields through ConnectionString and SQLServer before
 * showing the dialog. btnOK_Click checks the fields, tests the connection, creates the database if
 * it is absent, writes system parameters to the computer's Codebase and restarts the service. The
 * ConnectionString getter and setter convert between the fields and a semicolon-separated string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for frmSQLServer.
	/// </summary>
	public class frmSQLServer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Panel panelFrom;
		private System.Windows.Forms.Button btnServer;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox txtDB;
		private System.Windows.Forms.Label lblDB;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblProvider;
		private System.Windows.Forms.ComboBox comboProvider;
		private System.Windows.Forms.Panel panel8;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies the computer whose Codebase stores the parameters and whose IsLocal and IP
		/// flags pick the machine for the service restart; both btnOK_Click and the
		/// ConnectionString setter (for a SQLOLEDB provider) dereference it.
		/// </summary>
		private PP_Folder Folder = null;

		public frmSQLServer(PP_Folder Folder)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.Folder = Folder;
			// localizations
			this.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CAPTION");
			this.lblTitle.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CAPTION");
			this.lblDesc.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLDESC");
			this.lblProvider.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLPROVIDER");
			// Replaces the designer's item texts in place, so this must run after
			// InitializeComponent. The index order (0 = SQLOLEDB, 1 = SQLCLI, 2 = MSDE) is relied
			// on by ConnectionString and btnOK_Click, which compare comboProvider.Text with these
			// items.
			comboProvider.Items[0] = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_COMBOPROVIDER_SQL2K");
			comboProvider.Items[1] = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_COMBOPROVIDER_SQL2K5");
			comboProvider.Items[2] = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_COMBOPROVIDER_MSDE");
			this.lblServer.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLSQLSERVER");
			this.lblDB.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLDATABASE");
			this.lblUser.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLUSERNAME");
			this.lblPassword.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_LBLPASSWORD");
			this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
			this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSQLServer));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtDB = new System.Windows.Forms.TextBox();
			this.lblDB = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelFrom = new System.Windows.Forms.Panel();
			this.btnServer = new System.Windows.Forms.Button();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.lblServer = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblProvider = new System.Windows.Forms.Label();
			this.comboProvider = new System.Windows.Forms.ComboBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panelFrom.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.lblTitle,
																					   this.pictureBox1,
																					   this.panelCaption_Sep1,
																					   this.panelCaption_Sep2});
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(392, 36);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(360, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "parameters";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 34);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.panel7,
																				 this.lblPassword,
																				 this.panel6,
																				 this.panel5,
																				 this.lblUser,
																				 this.panel4,
																				 this.panel3,
																				 this.lblDB,
																				 this.panel2,
																				 this.panelFrom,
																				 this.lblServer,
																				 this.panel8,
																				 this.comboProvider,
																				 this.lblProvider,
																				 this.panelButtons,
																				 this.lblDesc});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 10;
			this.panel1.DockPadding.Right = 10;
			this.panel1.DockPadding.Top = 10;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(392, 302);
			this.panel1.TabIndex = 5;
			// 
			// panel7
			// 
			this.panel7.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.txtPassword});
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(10, 226);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(372, 21);
			this.panel7.TabIndex = 4;
			// 
			// txtPassword
			// 
			this.txtPassword.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPassword.Location = new System.Drawing.Point(0, 0);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(372, 21);
			this.txtPassword.TabIndex = 4;
			this.txtPassword.Text = "";
			// 
			// lblPassword
			// 
			this.lblPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPassword.Location = new System.Drawing.Point(10, 210);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(372, 16);
			this.lblPassword.TabIndex = 95;
			this.lblPassword.Text = "password:";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(10, 206);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(372, 4);
			this.panel6.TabIndex = 94;
			// 
			// panel5
			// 
			this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.txtUser});
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(10, 185);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(372, 21);
			this.panel5.TabIndex = 3;
			// 
			// txtUser
			// 
			this.txtUser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtUser.Location = new System.Drawing.Point(0, 0);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(372, 21);
			this.txtUser.TabIndex = 3;
			this.txtUser.Text = "";
			// 
			// lblUser
			// 
			this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblUser.Location = new System.Drawing.Point(10, 169);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(372, 16);
			this.lblUser.TabIndex = 92;
			this.lblUser.Text = "username:";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(10, 165);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(372, 4);
			this.panel4.TabIndex = 91;
			// 
			// panel3
			// 
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.txtDB});
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(10, 144);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(372, 21);
			this.panel3.TabIndex = 2;
			// 
			// txtDB
			// 
			this.txtDB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDB.Location = new System.Drawing.Point(0, 0);
			this.txtDB.Name = "txtDB";
			this.txtDB.Size = new System.Drawing.Size(372, 21);
			this.txtDB.TabIndex = 2;
			this.txtDB.Text = "";
			// 
			// lblDB
			// 
			this.lblDB.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDB.Location = new System.Drawing.Point(10, 128);
			this.lblDB.Name = "lblDB";
			this.lblDB.Size = new System.Drawing.Size(372, 16);
			this.lblDB.TabIndex = 89;
			this.lblDB.Text = "database:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(10, 124);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(372, 4);
			this.panel2.TabIndex = 88;
			// 
			// panelFrom
			// 
			this.panelFrom.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnServer,
																					this.txtServer});
			this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFrom.Location = new System.Drawing.Point(10, 103);
			this.panelFrom.Name = "panelFrom";
			this.panelFrom.Size = new System.Drawing.Size(372, 21);
			this.panelFrom.TabIndex = 1;
			// 
			// btnServer
			// 
			this.btnServer.BackColor = System.Drawing.SystemColors.Control;
			this.btnServer.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnServer.Location = new System.Drawing.Point(348, 0);
			this.btnServer.Name = "btnServer";
			this.btnServer.Size = new System.Drawing.Size(24, 21);
			this.btnServer.TabIndex = 2;
			this.btnServer.Text = "...";
			this.btnServer.Click += new System.EventHandler(this.btnServer_Click);
			// 
			// txtServer
			// 
			this.txtServer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtServer.Location = new System.Drawing.Point(0, 0);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(372, 21);
			this.txtServer.TabIndex = 0;
			this.txtServer.Text = "";
			// 
			// lblServer
			// 
			this.lblServer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblServer.Location = new System.Drawing.Point(10, 87);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(372, 16);
			this.lblServer.TabIndex = 6;
			this.lblServer.Text = "sql server:";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnOK,
																					   this.panelButtons_sep1,
																					   this.btnCancel,
																					   this.btnHelp,
																					   this.panelBottom_Sep1});
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 274);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(372, 28);
			this.panelButtons.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(184, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(276, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(280, 6);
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
			this.panelBottom_Sep1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.panelBottom_Sep3,
																						   this.panelBottom_Sep2});
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(372, 6);
			this.panelBottom_Sep1.TabIndex = 3;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(372, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(372, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(372, 36);
			this.lblDesc.TabIndex = 5;
			// 
			// lblProvider
			// 
			this.lblProvider.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProvider.Location = new System.Drawing.Point(10, 46);
			this.lblProvider.Name = "lblProvider";
			this.lblProvider.Size = new System.Drawing.Size(372, 16);
			this.lblProvider.TabIndex = 97;
			this.lblProvider.Text = "provider:";
			// 
			// comboProvider
			// 
			this.comboProvider.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboProvider.Items.AddRange(new object[] {
															   "sql server 7/2000 (SQLOLEDB)",
															   "sql server 2005 (SQLCLI)",
															   "msde"});
			this.comboProvider.Location = new System.Drawing.Point(10, 62);
			this.comboProvider.Name = "comboProvider";
			this.comboProvider.Size = new System.Drawing.Size(372, 21);
			this.comboProvider.TabIndex = 0;
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel8.Location = new System.Drawing.Point(10, 83);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(372, 4);
			this.panel8.TabIndex = 98;
			// 
			// frmSQLServer
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 353);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.panelCaption});
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 340);
			this.Name = "frmSQLServer";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmSQLServer";
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panelFrom.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reads and writes txtServer directly; btnOK_Click stores this value as
		/// $SYS_BACKUP_SERVER.
		/// </summary>
		public string SQLServer
		{
			get {return this.txtServer.Text;}
			set {this.txtServer.Text = value;}
		}

		public string ConnectionString
		{
			get
			{
				string ret="";
				// Items 0 and 2 both map to SQLOLEDB, so the string alone cannot tell them apart;
				// the setter resolves this from SYS_BACKUP_USINGMSDE. Text typed into the combo
				// that matches no item is used as the provider name as it stands.
				if(comboProvider.Text.Equals(comboProvider.Items[0].ToString()) || comboProvider.Text.Equals(comboProvider.Items[2].ToString()))
					ret = "provider=SQLOLEDB;";
				else if(comboProvider.Text.Equals(comboProvider.Items[1].ToString()))
					ret = "provider=SQLCLI;";
				else
					ret = "provider=" + comboProvider.Text + ";";
				// Field values are appended as typed. Example: item 1 with server "srv", database
				// "pp", user "sa", password "x" gives
				// "provider=SQLCLI;server=srv;database=pp;uid=sa;pwd=x;connect timeout=180".
				ret += "server=" + txtServer.Text + ";";
				ret += "database=" + txtDB.Text + ";";
				ret += "uid=" + txtUser.Text + ";";
				ret += "pwd=" + txtPassword.Text + ";";
				ret += "connect timeout=180";
				return ret;
			}

			set
			{
				// Keys are matched by lowercase prefix, so case does not matter, but a segment
				// with a space before its key, such as " server=x", matches nothing. Segments with
				// unknown keys, like "connect timeout=180", are ignored, and fields whose keys are
				// absent keep their current text.
				string [] splitted = value.Split(";".ToCharArray());
				foreach(string s in splitted)
				{
					// Each Substring length equals the length of its key including '=' ("server="
					// is 7 characters), so only the value is kept, then trimmed.
					if(s.ToLower().StartsWith("server="))
						this.txtServer.Text = s.Substring(7).Trim();
					else
						if(s.ToLower().StartsWith("database="))
						this.txtDB.Text = s.Substring(9).Trim();
					else
						if(s.ToLower().StartsWith("uid="))
						this.txtUser.Text = s.Substring(4).Trim();
					else
						if(s.ToLower().StartsWith("pwd="))
						this.txtPassword.Text = s.Substring(4).Trim();
					else
						if(s.ToLower().StartsWith("provider="))
					{
						// A SQLOLEDB provider is shown as MSDE (item 2) only when the stored
						// SYS_BACKUP_USINGMSDE parameter is "1", with "0" as the default. Any
						// other unrecognized provider is shown untrimmed and in its original case.
						if(s.ToLower().EndsWith("sqloledb"))
							if(DataUtils.GetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BACKUP_USINGMSDE", "0").Equals("1"))
								this.comboProvider.Text = comboProvider.Items[2].ToString();
							else
								this.comboProvider.Text = comboProvider.Items[0].ToString();
						else
							if(s.ToLower().EndsWith("sqlcli"))
							this.comboProvider.Text = comboProvider.Items[1].ToString();
						else
							this.comboProvider.Text = s.Substring(9);
					}
				}
			}
		}

		/// <summary>
		/// Each check shows a message and returns, leaving the dialog open, so the user sees only
		/// the first problem. All five fields must be non-blank after trimming, the password
		/// included.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(comboProvider.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VALIDATION_ERR_NOPROVIDER"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(txtServer.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VALIDATION_ERR_NOSQLSERVER"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(txtDB.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VALIDATION_ERR_NODATABASE"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(txtUser.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VALIDATION_ERR_NOUSERNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(txtPassword.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VALIDATION_ERR_NOPASSWORD"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			// The progress form stays open across the connection, database and service steps; each
			// failure path closes it before its message box.
			ProgressFormEx progress = new ProgressFormEx(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_VERIFYDATABASE_PROGRESS"), false);
			
			string error = "";
			// The connection is tested before the existence check, so a bad server or login fails
			// here rather than in SQLDatabaseExists.
			if(!SQLUtils.CheckSQLConnection(this.ConnectionString, out error))
			{
				progress.CloseIt();
				MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_SQLSERVER_ERR_CONNECT", error), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if(!SQLUtils.SQLDatabaseExists(this.ConnectionString))
			{
				progress.UpdateMessage(ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CREATEDATABASE_PROGRESS"));

				// The second argument is true only when the MSDE item is selected.
				if(!SQLUtils.CreateSQLDatabase(this.ConnectionString, this.comboProvider.Text.Equals(this.comboProvider.Items[2].ToString()), out error))
				{
					progress.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_CREATEDATABASE_ERROR", error), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// Parameters are written only after the connection works and the database exists.
			// SYS_BACKUP_USINGMSDE records the MSDE choice that the ConnectionString setter reads
			// back.
			DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_BACKUP_SERVER", this.SQLServer);
			DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "$SYS_BACKUP_CONNECTION", this.ConnectionString);
			DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BACKUP_ENABLE", "1");
			DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_BACKUP_USINGMSDE", this.comboProvider.Text.Equals(this.comboProvider.Items[2].ToString())?"1":"0");
		
			progress.UpdateMessage(ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_RESTARTSERVICE_PROGRESS"));
			try
			{
				System.ServiceProcess.ServiceController service = new System.ServiceProcess.ServiceController();
				service.ServiceName = "PP4_BKSRV";

				// A remote computer is reached by its IP, and the local one by ".".
				if(Folder.Component.Computer.IsLocal == false)
					service.MachineName = Folder.Component.Computer.IP;
				else
					service.MachineName = ".";

				// Refresh loads the service's current status before it is tested. A stop is needed
				// only when the service is running. Each wait lasts up to one minute, and a
				// timeout throws into the catch block.
				service.Refresh();
			
				if(service.Status == System.ServiceProcess.ServiceControllerStatus.Running)
				{
					service.Stop();
					service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, new System.TimeSpan(0, 1, 0));
					service.Refresh();
				}
		
				service.Start();
				service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running, new System.TimeSpan(0, 1, 0));
			
				service.Close();
				service.Dispose();
			}
			catch(Exception ex)
			{
				// The parameters are already saved at this point, so after showing the error the
				// handler continues, closes the progress form and still closes the dialog with OK.
				progress.CloseIt();
				MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMNEWSQLSERVER_RESTARTSERVICE_ERROR", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		
			progress.CloseIt();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// The computer list is filled while a loading progress form is shown. txtServer changes
		/// only when the selection dialog returns OK, and the dialog is disposed in either case.
		/// </summary>
		private void btnServer_Click(object sender, System.EventArgs e)
		{
			frmSelectComputer dialog = new frmSelectComputer();

			ProgressFormEx progress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			dialog.FillComputerList();
			progress.CloseIt();
		
			if(dialog.ShowDialog(this.FindForm())==DialogResult.OK)
				this.txtServer.Text = dialog.ComputerName;

			dialog.Dispose();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help page "SelectSQLServer.htm" with this form as the owner.
			HelpUtils.ShowHelp(this, "SelectSQLServer.htm");
		}
	}
}
