/*
 * Edits the database whitelist lookup settings of a folder's computer: an on/off flag, a
 * connection string and a query, all kept as system parameters of that computer's codebase. The
 * constructor reads the stored values into the controls, and the checkbox turns the option fields
 * on or off. OK checks the connection and test-runs the query when the lookup is on, then writes
 * all three values back. The window size is restored when the form opens and saved when it is
 * disposed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for frmSQLLookup.
	/// </summary>
	public class frmSQLLookup : System.Windows.Forms.Form
	{
		#region Controls
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.CheckBox chkEnable;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Label lblConnectionString;
		private System.Windows.Forms.TextBox txtConnectionString;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblQuery;
		private System.Windows.Forms.TextBox txtQuery;
		private System.Windows.Forms.Panel panel3;
		#endregion
		
		//---------------------------------------------------------------------
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//---------------------------------------------------------------------
		private PP_Folder Folder = null;

		//---------------------------------------------------------------------
		public frmSQLLookup(PP_Folder Folder)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Kept for its Component, whose Computer.Codebase is used to read and write the
			// parameters and which is passed to the exception dialog.
			this.Folder = Folder;

			// Paired with SaveControlSize in Dispose, so the dialog reopens at the size it last
			// had.
			LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

			//
			// Translate
			//
			this.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDATABASELOOKUP_CAPTION");
			lblTitle.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDATABASELOOKUP_CAPTION");
			chkEnable.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDATABASELOOKUP_CHKENABLE");
			lblConnectionString.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDATABASELOOKUP_LBLCONN");
			lblQuery.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDATABASELOOKUP_LBLQUERY");
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

			// A missing parameter reads as 0, which leaves the box unchecked. Setting Checked to
			// true fires CheckedChanged and enables panelOptions. When the value is 0 no event
			// fires, and the panel keeps the disabled state set in InitializeComponent.
			this.chkEnable.Checked = (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_DBWLLOOKUP_ENABLE", 0) == 1);
			this.txtConnectionString.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_DBWLLOOKUP_CONN", "");
			this.txtQuery.Text = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_DBWLLOOKUP_QUERY", "");
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// Runs only on the disposing path, while the form still has its size.
				LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		//---------------------------------------------------------------------
		private void chkEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			// Disabling the panel only blocks editing; OK still saves the text fields whatever
			// this state is.
			panelOptions.Enabled = chkEnable.Checked;
		}

		//---------------------------------------------------------------------
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Checks run only when the lookup is on. When it is off, the values are saved as
				// they are, even when empty.
				if (chkEnable.Checked)
				{
					// verify everything
					if (txtConnectionString.Text.Trim().Length == 0)
					{
						// A blank or whitespace-only string returns before anything is saved, so
						// the dialog stays open.
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDATABASELOOKUP_VALIDATE_NOCONNSTRING"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						txtConnectionString.Focus();
						return;
					}

					if (txtQuery.Text.Trim().Length == 0)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDATABASELOOKUP_VALIDATE_INVALIDQUERY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						txtQuery.Focus();
						return;
					}

					// Every exit path after this point calls CloseIt on the progress form.
					ProgressFormEx waitForm = new ProgressFormEx(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDATABASELOOKUP_VERIFYDATABASE_PROGRESS"), false);
					string msg="";
					if (!SQLUtils.CheckSQLConnection(txtConnectionString.Text, out msg))
					{
						waitForm.CloseIt();
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDATABASELOOKUP_VALIDATE_DBERROR", msg), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtConnectionString.Focus();
						return;
					}

					if (!SQLUtils.SQLQueryTest(txtConnectionString.Text, txtQuery.Text.Replace("%EMAIL%", "test@test.com"), out msg))
					{
						waitForm.CloseIt();
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDATABASELOOKUP_VALIDATE_QUERYERROR", msg), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtQuery.Focus();
						return;
					}
					waitForm.CloseIt();

				}

				// Stored as 1 or 0, matching the comparison with 1 in the constructor. The two
				// text values are stored untrimmed.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_DBWLLOOKUP_ENABLE", chkEnable.Checked?1:0);
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_DBWLLOOKUP_CONN", txtConnectionString.Text);
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "$SYS_DBWLLOOKUP_QUERY", txtQuery.Text);

			}
			catch (Exception ex)
			{
				// After this dialog, execution carries on below, so the form still closes with OK
				// even if saving failed.
				frmException xfrmException = new frmException(ex, Folder.Component);	
				xfrmException.ShowDialog();
			}

			// Reached after saving or after an exception. Failed checks return earlier and keep
			// the dialog open.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		//---------------------------------------------------------------------
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Passes an empty string as the topic argument.
			HelpUtils.ShowHelp(this, "");	
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Enter triggers OK through AcceptButton. Cancel closes through DialogResult.Cancel
		/// without saving anything.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSQLLookup));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.lblConnectionString = new System.Windows.Forms.Label();
			this.txtConnectionString = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblQuery = new System.Windows.Forms.Label();
			this.txtQuery = new System.Windows.Forms.TextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.panelOptions.SuspendLayout();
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
			this.panelCaption.Size = new System.Drawing.Size(412, 36);
			this.panelCaption.TabIndex = 3;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(380, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PP30_MAINPAD_FRMADDCOMPUTER_CAPTION";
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
			this.panelCaption_Sep1.Size = new System.Drawing.Size(412, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(412, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.panelOptions,
																					  this.chkEnable,
																					  this.panelButtons});
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(412, 162);
			this.panelClient.TabIndex = 4;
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
			this.panelButtons.Location = new System.Drawing.Point(10, 134);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(392, 28);
			this.panelButtons.TabIndex = 2;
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
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(296, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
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
			this.panelBottom_Sep1.Size = new System.Drawing.Size(392, 6);
			this.panelBottom_Sep1.TabIndex = 3;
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
			// chkEnable
			// 
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnable.Location = new System.Drawing.Point(10, 10);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(392, 20);
			this.chkEnable.TabIndex = 8;
			this.chkEnable.Text = "enable database whitelist lookup";
			this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.txtQuery,
																					   this.lblQuery,
																					   this.panel1,
																					   this.txtConnectionString,
																					   this.lblConnectionString,
																					   this.panel3});
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Enabled = false;
			this.panelOptions.Location = new System.Drawing.Point(10, 30);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(392, 82);
			this.panelOptions.TabIndex = 9;
			// 
			// lblConnectionString
			// 
			this.lblConnectionString.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblConnectionString.Location = new System.Drawing.Point(12, 0);
			this.lblConnectionString.Name = "lblConnectionString";
			this.lblConnectionString.Size = new System.Drawing.Size(380, 16);
			this.lblConnectionString.TabIndex = 4;
			this.lblConnectionString.Text = "Connection string:";
			// 
			// txtConnectionString
			// 
			this.txtConnectionString.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtConnectionString.Location = new System.Drawing.Point(12, 16);
			this.txtConnectionString.Name = "txtConnectionString";
			this.txtConnectionString.Size = new System.Drawing.Size(380, 21);
			this.txtConnectionString.TabIndex = 5;
			this.txtConnectionString.Text = "";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(12, 37);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(380, 4);
			this.panel1.TabIndex = 6;
			// 
			// lblQuery
			// 
			this.lblQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblQuery.Location = new System.Drawing.Point(12, 41);
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Size = new System.Drawing.Size(380, 16);
			this.lblQuery.TabIndex = 7;
			this.lblQuery.Text = "Query (%EMAIL% to insert email address):";
			// 
			// txtQuery
			// 
			this.txtQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtQuery.Location = new System.Drawing.Point(12, 57);
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new System.Drawing.Size(380, 21);
			this.txtQuery.TabIndex = 8;
			this.txtQuery.Text = "";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(12, 82);
			this.panel3.TabIndex = 9;
			// 
			// frmSQLLookup
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(412, 213);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelClient,
																		  this.panelCaption});
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 240);
			this.Name = "frmSQLLookup";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Database whitelist lookup";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
