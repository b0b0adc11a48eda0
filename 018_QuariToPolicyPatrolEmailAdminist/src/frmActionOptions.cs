/*
 * Shows a modal dialog where the user picks options for an action: whether to send notifications
 * with a comment, whether to process following rules, and whether to skip this dialog next time.
 * The constructor builds the controls, hides the notification and follow-rules options when the
 * caller turns them off (forcing them unchecked), and fills in localized texts. After ShowDialog
 * returns, the caller reads the choices through the public properties. OK returns DialogResult.OK,
 * while Cancel or Escape return Cancel through the designer settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for frmActionOptions.
	/// </summary>
	public class frmActionOptions : System.Windows.Forms.Form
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
		private System.Windows.Forms.CheckBox chkDontShow;
		private System.Windows.Forms.Panel panelComment;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.TextBox txtComment;
		private System.Windows.Forms.CheckBox chkNotification;
		private System.Windows.Forms.Panel panelCommentLeft;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox chkProcessFollowingRules;

		/// <summary>
		/// Dispose checks this for null before disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmActionOptions(PP_Folder Folder, string Title, bool ShowNotification, bool ShowProcessFollowingRule)
		{
			// Must run first, because every following line uses controls that are created here.
			InitializeComponent();
			this.panelComment.Visible = ShowNotification;
			if (!this.panelComment.Visible)
			{
				// A hidden option is forced off, so SendNotifications reports false unless the
				// caller sets it later.
				chkNotification.Checked = false;
			}
			chkProcessFollowingRules.Visible = ShowProcessFollowingRule;
			if (!chkProcessFollowingRules.Visible)
			{
				// Same rule as the notification panel: when hidden, ProcessFollowingRules starts
				// out false.
				chkProcessFollowingRules.Checked = false;
			}

			/* * * * * * * * * * * * * * * * * * * * * * * * * * *
			 * Localize this screen
			 * * * * * * * * * * * * * * * * * * * * * * * * * * */
			this.Text = Title;
			// The caller's title is shown both in the window caption and in the white header
			// label.
			this.lblTitle.Text = Title;
			this.lblDesc.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMACTIONOPTIONS_LBLDESC");
			this.chkNotification.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMACTIONOPTIONS_CHKSENDNOTIFICATIONS");
			this.lblComment.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMACTIONOPTIONS_LBLCOMMENT");
			this.chkProcessFollowingRules.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMACTIONOPTIONS_CHKPROCESSFOLLOWINGRULES");
			this.chkDontShow.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMACTIONOPTIONS_CHKDONTSHOWAGAIN");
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
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		
		public bool SendNotifications
		{
			get
			{
				// Still readable after the dialog closes, because ShowDialog does not dispose the
				// form.
				return (chkNotification.Checked);
			}
			set
			{
				// Changing the value raises CheckedChanged, which enables or disables the comment
				// label and box to match.
				chkNotification.Checked = value;
			}
		}

		public string Comment
		{
			get
			{
				// Returns an empty string when nothing was typed. MaxLength caps what the user can
				// type at 500 characters.
				return (txtComment.Text);
			}
			set
			{
				txtComment.Text = value;
			}
		}

		public bool ProcessFollowingRules
		{
			get
			{
				return (chkProcessFollowingRules.Checked);
			}
			set
			{
				chkProcessFollowingRules.Checked = value;
			}
		}

		/// <summary>
		/// Read-only. Acting on it is left to the caller.
		/// </summary>
		public bool DontShowAgain
		{
			get
			{
				return (chkDontShow.Checked);
			}
		}

		private void chkNotification_CheckedChanged(object sender, System.EventArgs e)
		{
			// The comment can only be edited while notification is checked. The designer starts
			// both controls disabled, matching the unchecked start.
			this.lblComment.Enabled = chkNotification.Checked;
			this.txtComment.Enabled = chkNotification.Checked;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Returning OK through ShowDialog tells the caller to read the properties. The Enter
			// key reaches this handler through AcceptButton.
			this.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof( frmActionOptions ));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkProcessFollowingRules = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelComment = new System.Windows.Forms.Panel();
			this.txtComment = new System.Windows.Forms.TextBox();
			this.lblComment = new System.Windows.Forms.Label();
			this.panelCommentLeft = new System.Windows.Forms.Panel();
			this.chkNotification = new System.Windows.Forms.CheckBox();
			this.chkDontShow = new System.Windows.Forms.CheckBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelComment.SuspendLayout();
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
			this.panelCaption.Size = new System.Drawing.Size(478, 36);
			this.panelCaption.TabIndex = 5;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(446, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "actions";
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
			this.panelCaption_Sep1.Size = new System.Drawing.Size(478, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(478, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.chkProcessFollowingRules,
																				 this.panel2,
																				 this.panelComment,
																				 this.chkDontShow,
																				 this.lblDesc,
																				 this.panelButtons});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 5;
			this.panel1.DockPadding.Right = 5;
			this.panel1.DockPadding.Top = 5;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(478, 184);
			this.panel1.TabIndex = 6;
			// 
			// chkProcessFollowingRules
			// 
			this.chkProcessFollowingRules.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkProcessFollowingRules.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProcessFollowingRules.Location = new System.Drawing.Point(5, 112);
			this.chkProcessFollowingRules.Name = "chkProcessFollowingRules";
			this.chkProcessFollowingRules.Size = new System.Drawing.Size(468, 16);
			this.chkProcessFollowingRules.TabIndex = 11;
			this.chkProcessFollowingRules.Text = "process following rules";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(5, 108);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(468, 4);
			this.panel2.TabIndex = 10;
			// 
			// panelComment
			// 
			this.panelComment.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.txtComment,
																					   this.lblComment,
																					   this.panelCommentLeft,
																					   this.chkNotification});
			this.panelComment.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelComment.Location = new System.Drawing.Point(5, 45);
			this.panelComment.Name = "panelComment";
			this.panelComment.Size = new System.Drawing.Size(468, 63);
			this.panelComment.TabIndex = 9;
			// 
			// txtComment
			// 
			this.txtComment.AcceptsReturn = true;
			this.txtComment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtComment.Enabled = false;
			this.txtComment.Location = new System.Drawing.Point(16, 37);
			this.txtComment.MaxLength = 500;
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(452, 21);
			this.txtComment.TabIndex = 1;
			this.txtComment.Text = "";
			// 
			// lblComment
			// 
			this.lblComment.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblComment.Enabled = false;
			this.lblComment.Location = new System.Drawing.Point(16, 21);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(452, 16);
			this.lblComment.TabIndex = 0;
			this.lblComment.Text = "specify notification comment:";
			// 
			// panelCommentLeft
			// 
			this.panelCommentLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelCommentLeft.Location = new System.Drawing.Point(0, 21);
			this.panelCommentLeft.Name = "panelCommentLeft";
			this.panelCommentLeft.Size = new System.Drawing.Size(16, 42);
			this.panelCommentLeft.TabIndex = 3;
			// 
			// chkNotification
			// 
			this.chkNotification.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkNotification.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkNotification.Location = new System.Drawing.Point(0, 0);
			this.chkNotification.Name = "chkNotification";
			this.chkNotification.Size = new System.Drawing.Size(468, 21);
			this.chkNotification.TabIndex = 2;
			this.chkNotification.Text = "chkNotification";
			this.chkNotification.CheckedChanged += new System.EventHandler(this.chkNotification_CheckedChanged);
			// 
			// chkDontShow
			// 
			this.chkDontShow.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.chkDontShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDontShow.Location = new System.Drawing.Point(5, 136);
			this.chkDontShow.Name = "chkDontShow";
			this.chkDontShow.Size = new System.Drawing.Size(468, 20);
			this.chkDontShow.TabIndex = 8;
			this.chkDontShow.Text = "do not show this dialog again";
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(5, 5);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(468, 40);
			this.lblDesc.TabIndex = 5;
			this.lblDesc.Text = "label1";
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
			this.panelButtons.Location = new System.Drawing.Point(5, 156);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(468, 28);
			this.panelButtons.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(280, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(372, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(376, 6);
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
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.panelBottom_Sep3,
																						   this.panelBottom_Sep2});
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(468, 6);
			this.panelBottom_Sep1.TabIndex = 3;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(468, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(468, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// frmActionOptions
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(478, 235);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.panelCaption});
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.Name = "frmActionOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmLargeFolder";
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelComment.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
