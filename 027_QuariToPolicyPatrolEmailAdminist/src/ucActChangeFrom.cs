/*
 * A rule-dialog control that edits the action's data string, whose first character selects a mode,
 * "E" for an email address or "D" for a domain, followed by the text entered for that mode.
 * SetData parses the string into the two radio buttons and text boxes, GetData rebuilds the string
 * and a description from them, and ValidateSelection checks the selection before it is accepted.
 * SetData also stores the folder, which the email picker button later uses to find the user list.
 * Most handlers catch exceptions and show them in an exception dialog instead of passing them to
 * the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActChangeFrom : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.RadioButton radioEmail;
		private System.Windows.Forms.RadioButton radioDomain;
		private System.Windows.Forms.Panel panelEmail;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Button btnEmail;
		private System.Windows.Forms.Panel panelDomain;
		private System.Windows.Forms.TextBox txtDomain;
		private System.Windows.Forms.Panel panel1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		private BaseAction		Action			= null;
		/// <summary>
		/// Assigned by SetData; btnEmail_Click dereferences it, so SetData has to run before the
		/// picker button is used.
		/// </summary>
		private PP_Folder		Folder			= null;
		//--------------------------------------------------------------------
		public ucActChangeFrom(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				// Restores a previously saved size; Dispose saves it again with SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//init resources
				this.radioEmail.Text =	ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_RADIOEMAIL");
				this.radioDomain.Text =	ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_RADIODOMAIN");

				this.Action			= Action;
			}
			catch (Exception ex)
			{
				frmException frmX = new frmException(ex);
				frmX.ShowDialog();
			}
		}
		//--------------------------------------------------------------------
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);			
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frmX = new frmException(ex);
				frmX.ShowDialog();
			}
		}
		//--------------------------------------------------------------------
		#region Public
		//--------------------------------------------------------------------
		public override Image CaptionImage
		{
			get {return this.picCaption.Image;}
		}
		//--------------------------------------------------------------------
		public override Image CategoryImage
		{
			get {return this.picCategory.Image;}
		}
		//--------------------------------------------------------------------
		public override Size MinimumSize
		{
			get
			{
				// Fixed at 450 by 240, regardless of the designer size of 368 by 156.
				return new Size(450, 240);
			}
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// load up the given data
		/// </summary>
		/// <param name="Data">data to load</param>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;

				// Both modes are cleared first, so data that is empty or starts with any letter
				// other than "E" or "D" leaves nothing selected and no stale text behind.
				this.radioEmail.Checked = false;
				this.radioDomain.Checked = false;
				this.txtEmail.Text = "";
				this.txtDomain.Text = "";

				if (Data.Length > 0)
				{
					// Only the first character chooses the mode and the rest becomes the text,
					// e.g. "Dabc" checks the domain option and shows "abc"; a null Data throws and
					// is reported by the catch block.
					switch (Data.Substring(0, 1))
					{
						case "E":
							this.radioEmail.Checked = true;
							this.txtEmail.Text = Data.Substring(1);
							break;
						case "D":
							this.radioDomain.Checked = true;
							this.txtDomain.Text = Data.Substring(1);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmX = new frmException(ex);
				frmX.ShowDialog();
			}
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// Returns the dataa that was entered.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			// These empty values are what the caller gets when neither mode is checked or an
			// exception occurs.
			Data = "";
			Description = "";

			try
			{
				if (this.radioEmail.Checked)
				{
					// The description is the bare text, without the mode prefix that SetData
					// strips again.
					Data = "E" + this.txtEmail.Text;
					Description = this.txtEmail.Text;
				}
				else if (this.radioDomain.Checked)
				{
					Data = "D" + this.txtDomain.Text;
					Description = this.txtDomain.Text;
				}
			}
			catch (Exception ex)
			{
				frmException frmX = new frmException(ex);
				frmX.ShowDialog();
			}
		}
		//--------------------------------------------------------------------
		/// <summary>
		/// validates control contents, restores focus to the invalid data point and returns false if there are errors 
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// The checks run in order: no mode chosen, then empty text, then format warnings;
				// the first match decides the result.
				if (!this.radioEmail.Checked && !this.radioDomain.Checked)
				{
					if (ShowMessage) MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				else if (this.radioEmail.Checked && this.txtEmail.Text.Length == 0)
				{
					if (ShowMessage) MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_VALIDATION_NOEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				else if (this.radioDomain.Checked && this.txtDomain.Text.Length == 0)
				{
					if (ShowMessage) MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_VALIDATION_NODOMAINSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				else if (this.radioEmail.Checked && (this.txtEmail.Text.IndexOf("@")==-1 || this.txtEmail.Text.IndexOf(".")==-1))
				{
					if (ShowMessage && MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_VALIDATION_INVALIDEMAIL", this.txtEmail.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
						return false;
				}
				else if (this.radioDomain.Checked && (this.txtDomain.Text.IndexOf(".")==-1 || this.txtDomain.Text.IndexOf("@")!=-1))
				{
					if (ShowMessage && MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCHANGEFROM_VALIDATION_INVALIDDOMAIN", this.txtDomain.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
						return false;
				}
			}
			catch (Exception ex)
			{
				frmException frmX = new frmException(ex);
				frmX.ShowDialog();
			}

			// Reached when all checks pass, when a format warning is answered Yes, and also after
			// a caught exception.
			return true;
		}
		#endregion
		//--------------------------------------------------------------------
		#region private functions and events
		//--------------------------------------------------------------------
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// The top spacer takes half the height minus 50, e.g. a height of 240 gives 70
				// pixels, which pushes the options down toward the middle.
				this.panelOptionsTop.Height = (this.Height/2) - 50;
			}
			catch (Exception ex)
			{
				frmException frmX = new frmException(ex);
				frmX.ShowDialog();
			}
		}
		//--------------------------------------------------------------------
		private void radioEmail_CheckedChanged(object sender, System.EventArgs e)
		{
			// The radio buttons share one parent, so checking one unchecks the other, and only the
			// matching input panel stays enabled.
			this.panelEmail.Enabled = this.radioEmail.Checked;
		}
		//--------------------------------------------------------------------
		private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelDomain.Enabled = this.radioDomain.Checked;
		}
		//--------------------------------------------------------------------
		private void btnEmail_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSelectUserEx frmX = new frmSelectUserEx(false);
				// The list is filled from the parent folder of the "PP4_USERS.DLL" component on
				// the same computer as the folder passed to SetData.
				frmX.FillList(Folder.Component.Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
				if (frmX.ShowDialog(this.FindForm()) == DialogResult.OK && frmX.SelectedUsers.Count > 0)
				{
					string strItems = "";
					foreach (string[] User in frmX.SelectedUsers)
					{
						if (strItems.Length > 0) strItems += ",";
						// Each selected user becomes "name" <address> from entries 1 and 2 of its
						// array, joined by commas, and the result replaces any existing text.
						strItems += "\"" + User[1] + "\" <" + User[2] + ">";
					}
			
					//set the value to the selected user
					this.txtEmail.Text = strItems;
				}
				// Reached whether the picker was confirmed or cancelled, but skipped if an
				// exception is thrown first.
				frmX.Dispose();
			}
			catch (Exception ex)
			{
				// Unlike the other handlers, this one passes the folder's component to the
				// exception dialog.
				frmException frmX = new frmException(ex, Folder.Component);
				frmX.ShowDialog();
			}
		}
		//--------------------------------------------------------------------
		#endregion
		//--------------------------------------------------------------------
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActChangeFrom));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.radioEmail = new System.Windows.Forms.RadioButton();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.panelEmail = new System.Windows.Forms.Panel();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.btnEmail = new System.Windows.Forms.Button();
			this.panelDomain = new System.Windows.Forms.Panel();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelEmail.SuspendLayout();
			this.panelDomain.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 128);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 128);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// radioEmail
			// 
			this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEmail.Location = new System.Drawing.Point(0, 16);
			this.radioEmail.Name = "radioEmail";
			this.radioEmail.Size = new System.Drawing.Size(368, 20);
			this.radioEmail.TabIndex = 26;
			this.radioEmail.Text = "email";
			this.radioEmail.CheckedChanged += new System.EventHandler(this.radioEmail_CheckedChanged);
			// 
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 61);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(368, 20);
			this.radioDomain.TabIndex = 27;
			this.radioDomain.Text = "domain";
			this.radioDomain.CheckedChanged += new System.EventHandler(this.radioDomain_CheckedChanged);
			// 
			// panelEmail
			// 
			this.panelEmail.Controls.Add(this.txtEmail);
			this.panelEmail.Controls.Add(this.btnEmail);
			this.panelEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEmail.Enabled = false;
			this.panelEmail.Location = new System.Drawing.Point(0, 36);
			this.panelEmail.Name = "panelEmail";
			this.panelEmail.Size = new System.Drawing.Size(368, 21);
			this.panelEmail.TabIndex = 28;
			// 
			// txtEmail
			// 
			this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtEmail.Location = new System.Drawing.Point(0, 0);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(344, 21);
			this.txtEmail.TabIndex = 3;
			this.txtEmail.Text = "";
			// 
			// btnEmail
			// 
			this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnEmail.Location = new System.Drawing.Point(344, 0);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(24, 21);
			this.btnEmail.TabIndex = 4;
			this.btnEmail.TabStop = false;
			this.btnEmail.Text = "...";
			this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
			// 
			// panelDomain
			// 
			this.panelDomain.Controls.Add(this.txtDomain);
			this.panelDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDomain.Enabled = false;
			this.panelDomain.Location = new System.Drawing.Point(0, 81);
			this.panelDomain.Name = "panelDomain";
			this.panelDomain.Size = new System.Drawing.Size(368, 21);
			this.panelDomain.TabIndex = 29;
			// 
			// txtDomain
			// 
			this.txtDomain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDomain.Location = new System.Drawing.Point(0, 0);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(368, 21);
			this.txtDomain.TabIndex = 3;
			this.txtDomain.Text = "";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 57);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(368, 4);
			this.panel1.TabIndex = 30;
			// 
			// ucActChangeFrom
			// 
			this.Controls.Add(this.panelDomain);
			this.Controls.Add(this.radioDomain);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelEmail);
			this.Controls.Add(this.radioEmail);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActChangeFrom";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelEmail.ResumeLayout(false);
			this.panelDomain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
