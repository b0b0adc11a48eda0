/*
 * A rule-editor control for a compression action, where the user picks one named archive or one
 * archive for each item, a compression level, an optional 64-bit deflate option and an optional
 * password. SetData resets every control to its default and then applies a "|"-separated option
 * string in which each token's first letter picks a setting. GetData writes the controls back in
 * that same format, and ValidateSelection checks them before they are kept. The constructor
 * localises the captions after InitializeComponent has built the controls, and Dispose saves the
 * control size that the constructor loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActCompress : ucBaseRuleDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.RadioButton radioOne;
		private System.Windows.Forms.Panel panelOne;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblArchive;
		private System.Windows.Forms.TextBox txtArchive;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton radioEach;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblOptions;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.RadioButton radioMax;
		private System.Windows.Forms.RadioButton radioNormal;
		private System.Windows.Forms.RadioButton radioNone;
		private System.Windows.Forms.CheckBox chkPassword;
		private System.Windows.Forms.Panel panelPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.TextBox txtPassword2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblPassword2;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.CheckBox chkDeflate64;
		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		private PP_Folder Folder = null;

		/// <summary>
		/// InitializeComponent must run first, because the size load and the caption assignments
		/// use the controls it creates. Errors are shown in frmException and not rethrown, so a
		/// failed construction still returns a control.
		/// </summary>
		public ucActCompress(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);


				radioOne.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_RADIOALL");
				lblArchive.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_LBLFILENAME");
				txtArchive.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_DEFAULTARCHIVENAME");
				radioEach.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_RADIOSEPARATE");
				lblOptions.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_LBLMETHOD");
				radioMax.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_RADIOMAX");
				radioNormal.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_RADIONORMAL");
				radioNone.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_RADIONONE");
				chkDeflate64.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_CHKDEFLATE64");
				chkPassword.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_CHKPASSWORD");
				lblPassword.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_LBLPASSWORD");
				lblPassword2.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_LBLCONFIRMPASSWORD");

				this.Action = Action;
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// The size is saved before base.Dispose, while the control and its children
					// still exist.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		#region properties
		public override Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		public override Size MinimumSize
		{
			get
			{
				// A fixed floor of 400 by 430, independent of the designer size of 368 by 316.
				return new Size(400, 430);
			}
		}
		#endregion

		#region methods
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;

				// Defaults are set first so options missing from Data do not keep values from an
				// earlier call; for example, "E|M" leaves the deflate and password options off.
				radioOne.Checked = true;
				txtArchive.Text = ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_DEFAULTARCHIVENAME");
				radioNormal.Checked = true;
				chkDeflate64.Checked = false;
				chkPassword.Checked = false;
				txtPassword.Text = "";
				txtPassword2.Text = "";

				if(Data.Length > 0)
				{
					string[] options = Data.Split("|".ToCharArray());
					foreach(string opt in options)
					{
						// Empty tokens, for example from "||", become "" and match no case, as do
						// unknown letters, so both are ignored.
						switch (opt.Length > 0 ? opt.Substring(0, 1) : "")
						{
							case "O":
								radioOne.Checked = true;
								// The archive name is the rest of the token after "O"; it cannot
								// hold "|", since Split has already cut there.
								txtArchive.Text = opt.Substring(1);
								break;
							case "E":
								radioEach.Checked = true;
								break;
							case "M":
								radioMax.Checked = true;
								break;
							case "N":
								radioNormal.Checked = true;
								break;
							case "S":
								radioNone.Checked = true;
								break;
							case "D":
								chkDeflate64.Checked = true;
								break;
							case "P":
								chkPassword.Checked = true;
								// Both boxes get the stored password so the confirmation check in
								// ValidateSelection passes when the rule is reopened. GetData
								// writes P last, so the password is the rest of Data, "|" and all.
								txtPassword.Text = Data.Substring(Data.IndexOf("|P") + 2);
								txtPassword2.Text = txtPassword.Text;
								// The return stops the loop, because any later tokens are pieces
								// of the password. For example, "OArc|N|Pa|b" gives the password
								// "a|b" and never processes the trailing "b" token.
								return;
						}
					}
				}
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Tokens are written in a fixed order: O or E, then M, N or S, then D, then P. Data starts
		/// empty and each later token gets a "|" before it, so all in one as "Arc", normal level
		/// and password "x" give "OArc|N|Px". P goes last so that SetData can take the rest of the
		/// string as the password. If an exception occurs, Data keeps whatever was built before it.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
				if(radioOne.Checked)
				{
					if(Data.Length > 0)
						Data += "|";
					Data += "O" + txtArchive.Text;
				}
				else
				{
					if(Data.Length > 0)
						Data += "|";
					Data += "E";
				}

				if(radioMax.Checked)
				{
					if(Data.Length > 0)
						Data += "|";
					Data += "M";
				}
				else if(radioNormal.Checked)
				{
					if(Data.Length > 0)
						Data += "|";
					Data += "N";
				}
				else if(radioNone.Checked)
				{
					if(Data.Length > 0)
						Data += "|";
					Data += "S";
				}

				if(chkDeflate64.Checked)
				{
					if(Data.Length > 0)
						Data += "|";
					Data += "D";
				}

				if(chkPassword.Checked)
				{
					if(Data.Length > 0)
						Data += "|";
					Data += "P" + txtPassword.Text;
				}
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Checks run in order and the first failure returns false: a missing archive name, then an
		/// empty password, then a confirmation mismatch. With ShowMessage false, the deflate prompt
		/// is skipped and true is returned. An exception is reported and also ends with true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				if(radioOne.Checked && txtArchive.Text.Length == 0)
				{
					if(ShowMessage)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_VALIDATION_NOFILESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				if(chkPassword.Checked && txtPassword.Text.Length == 0)
				{
					if(ShowMessage)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_VALIDATION_NOPASSWORDSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				if(chkPassword.Checked && txtPassword.Text != txtPassword2.Text)
				{
					if(ShowMessage)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_VALIDATION_PASSWORDMISMATCH"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				if(chkDeflate64.Checked)
				{
					if(ShowMessage)
					{
						// Yes keeps the deflate option. No clears it and lets validation pass.
						// Cancel returns false so the user can go back to the dialog.
						DialogResult dr = MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCOMPRESSFILES_VALIDATION_DEFLATE64WARNING"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
						if(dr == DialogResult.Cancel || dr == DialogResult.No)
						{
							if(dr == DialogResult.No)
								chkDeflate64.Checked = false;
							else
								return false;
						}
					}
				}
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}

			return true;
		}
		#endregion

		#region event handlers
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{	
				// Controls docked Top below this panel move down as it grows. At a height of 430
				// it becomes 65 pixels.
				panelOptionsTop.Height = this.Height / 2 - 150;
			}
			catch(Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void radioOne_CheckedChanged(object sender, System.EventArgs e)
		{
			// panelOne starts disabled in the designer, so only this handler enables the archive
			// name box.
			panelOne.Enabled = radioOne.Checked;
		}

		private void radioNone_CheckedChanged(object sender, System.EventArgs e)
		{
			// Choosing no compression clears and disables the deflate option, so the user cannot
			// set both together through the dialog.
			chkDeflate64.Enabled = !radioNone.Checked;
			if(radioNone.Checked)
				chkDeflate64.Checked = false;
		}

		private void chkPassword_CheckedChanged(object sender, System.EventArgs e)
		{
			// panelPassword starts disabled in the designer. Disabling it leaves the password text
			// in place, but GetData writes the password only while chkPassword is checked.
			panelPassword.Enabled = chkPassword.Checked;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActCompress));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.radioOne = new System.Windows.Forms.RadioButton();
			this.panelOne = new System.Windows.Forms.Panel();
			this.txtArchive = new System.Windows.Forms.TextBox();
			this.lblArchive = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioEach = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblOptions = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioNone = new System.Windows.Forms.RadioButton();
			this.radioNormal = new System.Windows.Forms.RadioButton();
			this.radioMax = new System.Windows.Forms.RadioButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.chkPassword = new System.Windows.Forms.CheckBox();
			this.panelPassword = new System.Windows.Forms.Panel();
			this.txtPassword2 = new System.Windows.Forms.TextBox();
			this.lblPassword2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.chkDeflate64 = new System.Windows.Forms.CheckBox();
			this.panelOptionsTop.SuspendLayout();
			this.panelOne.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panelPassword.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(340, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(308, -4);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Controls.Add(this.picCaption);
			this.panelOptionsTop.Controls.Add(this.picCategory);
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// radioOne
			// 
			this.radioOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioOne.Location = new System.Drawing.Point(0, 16);
			this.radioOne.Name = "radioOne";
			this.radioOne.Size = new System.Drawing.Size(368, 20);
			this.radioOne.TabIndex = 26;
			this.radioOne.Text = "all in one";
			this.radioOne.CheckedChanged += new System.EventHandler(this.radioOne_CheckedChanged);
			// 
			// panelOne
			// 
			this.panelOne.Controls.Add(this.txtArchive);
			this.panelOne.Controls.Add(this.lblArchive);
			this.panelOne.Controls.Add(this.panel2);
			this.panelOne.Controls.Add(this.panel3);
			this.panelOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOne.Enabled = false;
			this.panelOne.Location = new System.Drawing.Point(0, 36);
			this.panelOne.Name = "panelOne";
			this.panelOne.Size = new System.Drawing.Size(368, 40);
			this.panelOne.TabIndex = 27;
			// 
			// txtArchive
			// 
			this.txtArchive.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtArchive.Location = new System.Drawing.Point(16, 16);
			this.txtArchive.Name = "txtArchive";
			this.txtArchive.Size = new System.Drawing.Size(248, 21);
			this.txtArchive.TabIndex = 2;
			this.txtArchive.Text = "";
			// 
			// lblArchive
			// 
			this.lblArchive.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblArchive.Location = new System.Drawing.Point(16, 0);
			this.lblArchive.Name = "lblArchive";
			this.lblArchive.Size = new System.Drawing.Size(248, 16);
			this.lblArchive.TabIndex = 1;
			this.lblArchive.Text = "specify name:";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(16, 40);
			this.panel2.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(264, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(104, 40);
			this.panel3.TabIndex = 3;
			// 
			// radioEach
			// 
			this.radioEach.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEach.Location = new System.Drawing.Point(0, 76);
			this.radioEach.Name = "radioEach";
			this.radioEach.Size = new System.Drawing.Size(368, 20);
			this.radioEach.TabIndex = 28;
			this.radioEach.Text = "one archive for each";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 96);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(368, 8);
			this.panel4.TabIndex = 29;
			// 
			// lblOptions
			// 
			this.lblOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblOptions.Location = new System.Drawing.Point(0, 104);
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.Size = new System.Drawing.Size(368, 16);
			this.lblOptions.TabIndex = 30;
			this.lblOptions.Text = "options:";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.chkDeflate64);
			this.panel5.Controls.Add(this.radioNone);
			this.panel5.Controls.Add(this.radioNormal);
			this.panel5.Controls.Add(this.radioMax);
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 120);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(368, 88);
			this.panel5.TabIndex = 31;
			// 
			// radioNone
			// 
			this.radioNone.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNone.Location = new System.Drawing.Point(0, 40);
			this.radioNone.Name = "radioNone";
			this.radioNone.Size = new System.Drawing.Size(264, 20);
			this.radioNone.TabIndex = 7;
			this.radioNone.Text = "none";
			this.radioNone.CheckedChanged += new System.EventHandler(this.radioNone_CheckedChanged);
			// 
			// radioNormal
			// 
			this.radioNormal.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNormal.Location = new System.Drawing.Point(0, 20);
			this.radioNormal.Name = "radioNormal";
			this.radioNormal.Size = new System.Drawing.Size(264, 20);
			this.radioNormal.TabIndex = 6;
			this.radioNormal.Text = "normal";
			// 
			// radioMax
			// 
			this.radioMax.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioMax.Location = new System.Drawing.Point(0, 0);
			this.radioMax.Name = "radioMax";
			this.radioMax.Size = new System.Drawing.Size(264, 20);
			this.radioMax.TabIndex = 5;
			this.radioMax.Text = "max";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel6.Location = new System.Drawing.Point(264, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(104, 88);
			this.panel6.TabIndex = 4;
			// 
			// chkPassword
			// 
			this.chkPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkPassword.Location = new System.Drawing.Point(0, 208);
			this.chkPassword.Name = "chkPassword";
			this.chkPassword.Size = new System.Drawing.Size(368, 20);
			this.chkPassword.TabIndex = 32;
			this.chkPassword.Text = "password protect";
			this.chkPassword.CheckedChanged += new System.EventHandler(this.chkPassword_CheckedChanged);
			// 
			// panelPassword
			// 
			this.panelPassword.Controls.Add(this.txtPassword2);
			this.panelPassword.Controls.Add(this.lblPassword2);
			this.panelPassword.Controls.Add(this.panel1);
			this.panelPassword.Controls.Add(this.txtPassword);
			this.panelPassword.Controls.Add(this.lblPassword);
			this.panelPassword.Controls.Add(this.panel8);
			this.panelPassword.Controls.Add(this.panel9);
			this.panelPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPassword.Enabled = false;
			this.panelPassword.Location = new System.Drawing.Point(0, 228);
			this.panelPassword.Name = "panelPassword";
			this.panelPassword.Size = new System.Drawing.Size(368, 84);
			this.panelPassword.TabIndex = 33;
			// 
			// txtPassword2
			// 
			this.txtPassword2.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPassword2.Location = new System.Drawing.Point(16, 57);
			this.txtPassword2.Name = "txtPassword2";
			this.txtPassword2.PasswordChar = '*';
			this.txtPassword2.Size = new System.Drawing.Size(248, 21);
			this.txtPassword2.TabIndex = 5;
			this.txtPassword2.Text = "";
			// 
			// lblPassword2
			// 
			this.lblPassword2.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPassword2.Location = new System.Drawing.Point(16, 41);
			this.lblPassword2.Name = "lblPassword2";
			this.lblPassword2.Size = new System.Drawing.Size(248, 16);
			this.lblPassword2.TabIndex = 4;
			this.lblPassword2.Text = "confirm password:";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(16, 37);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(248, 4);
			this.panel1.TabIndex = 6;
			// 
			// txtPassword
			// 
			this.txtPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPassword.Location = new System.Drawing.Point(16, 16);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(248, 21);
			this.txtPassword.TabIndex = 2;
			this.txtPassword.Text = "";
			// 
			// lblPassword
			// 
			this.lblPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPassword.Location = new System.Drawing.Point(16, 0);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(248, 16);
			this.lblPassword.TabIndex = 1;
			this.lblPassword.Text = "specify password:";
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(16, 84);
			this.panel8.TabIndex = 0;
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel9.Location = new System.Drawing.Point(264, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(104, 84);
			this.panel9.TabIndex = 3;
			// 
			// chkDeflate64
			// 
			this.chkDeflate64.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkDeflate64.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDeflate64.Location = new System.Drawing.Point(0, 60);
			this.chkDeflate64.Name = "chkDeflate64";
			this.chkDeflate64.Size = new System.Drawing.Size(264, 20);
			this.chkDeflate64.TabIndex = 33;
			this.chkDeflate64.Text = "use deflate64";
			// 
			// ucActCompress
			// 
			this.Controls.Add(this.panelPassword);
			this.Controls.Add(this.chkPassword);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.lblOptions);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.radioEach);
			this.Controls.Add(this.panelOne);
			this.Controls.Add(this.radioOne);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActCompress";
			this.Size = new System.Drawing.Size(368, 316);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelOptionsTop.ResumeLayout(false);
			this.panelOne.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panelPassword.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
