/*
 * Edits the action's data string, which has the form "A" plus an address list, then "|", then "T"
 * plus a template ID. SetData parses that string into the address box and txtTag. txtTag.Tag holds
 * the template ID, and txtTag.Text shows the template name looked up from PP4_TEMPLATES. GetData
 * rebuilds the same string, and ValidateSelection requires both parts. The browse buttons fill the
 * fields from selection dialogs and reach the computer through the Folder that SetData stores. The
 * control's size is restored in the constructor and saved again on Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActNetMsgNotification : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panelEmail;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.Button btnAddress;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.Label lblTag;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox txtTag;
		private System.Windows.Forms.Button btnTag;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private BaseAction				Action = null;
		/// <summary>
		/// Set by SetData, and used by the template name lookup and both browse handlers to reach
		/// the computer and its components.
		/// </summary>
		private PP_Folder				Folder = null;

		public ucActNetMsgNotification(BaseAction Action)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Restores a stored size for this control; Dispose writes it back through
				// SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				lblAddress.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNETWORKMESSAGE_LBLUSER");
				btnAddress.Text = ResourceUtils.GetString("BTN_BROWSE");
				lblTag.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNETWORKMESSAGE_LBLTAG");
				btnTag.Text = ResourceUtils.GetString("BTN_BROWSE");

				this.Action = Action;
			}
			catch(Exception ex) 
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved while the control still exists, before components and the
					// base are disposed.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex) 
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		#region ucBaseRuleDialog Members

		/// <summary>
		/// Caption images
		/// </summary>
		public override Image CaptionImage
		{
			get
			{
				return this.picCaption.Image;
			}
		}
	    
		/// <summary>
		/// Category images
		/// </summary>
		public override Image CategoryImage
		{
			get
			{
				return this.picCategory.Image;
			}
		}


		public override Size MinimumSize
		{ 
			get { return new Size(450, 240); } 
		}

		/// <summary>
		/// Sets the controls to the supplied settings. This is used by the class that uses this control to load data.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			this.Folder = Folder;

			// Both fields are cleared first, so a segment missing from Data leaves its field
			// empty. A null txtTag.Tag is what ValidateSelection reports as no template.
			txtAddress.Text	= "";
			txtTag.Tag		= null;

			#region Data: "A" [EMAIL|GROUPNAME|REGEX] "|" "T" [TAGID]

			try
			{
				txtTag.Text = "";

				if (Data.Length > 0)
				{
					// For example, "Aops,sales|T12" splits into "Aops,sales" and "T12". The first
					// letter picks the field and the rest becomes its value.
					string[] data_pos = Data.Split("|".ToCharArray());
					foreach (string data in data_pos)
					{
						// A segment of one character, such as a bare "T", has no value and is
						// skipped, so that field stays cleared.
						if (data.Length > 1)
						{
							switch(data.Substring(0, 1))
							{
								case "A":	// Email
									txtAddress.Text = data.Substring(1);
									break;

								case "T":	// Tag
									txtTag.Tag = data.Substring(1);
									// Tag keeps the raw ID for GetData, while the box shows the
									// NAME found for that TMPL_ID.
									txtTag.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + data.Substring(1), "NAME");
									break;

								default:
									break;
							}
						}
					}
				}
			}
			catch(Exception ex) 
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
			#endregion 
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			#region Build Data: "A" [EMAIL|GROUPNAME|REGEX] "|" "T" [TAGID]

			try
			{
				// With no template chosen, txtTag.Tag is null and ToString throws. The exception
				// dialog then shows and Data stays empty, so ValidateSelection is meant to pass
				// before this is called.
				Data =	"A" + txtAddress.Text + "|" +
						"T" + txtTag.Tag.ToString();
				
				// Only the address text is used as the description; the template name is not
				// included.
				Description = txtAddress.Text;
			}
			catch(Exception ex) 
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
			#endregion 
		}

		/// <summary>
		/// Validates the current selection and returns a boolean depending on correctness. This method should be called before saving.
		/// </summary>
		/// <returns>Returns true or false depending on correctness of the supplied values</returns>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// The address is checked before the template, so when both are missing only the
				// address message appears.
				if (this.txtAddress.Text.Length == 0)
				{
					if (ShowMessage) MessageBox.Show(this, 
													 ResourceUtils.GetString("PP4_RULES_FRMSENDNETWORKMESSAGE_VALIDATION_NOUSERSELECTED"), 
													 ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
													 MessageBoxButtons.OK, 
													 MessageBoxIcon.Error);

					return false;
				}
				if (this.txtTag.Tag == null)
				{
					if (ShowMessage) MessageBox.Show(this, 
													 ResourceUtils.GetString("PP4_RULES_FRMSENDNETWORKMESSAGE_VALIDATION_NOTEMPLATESELECTED"), 
													 ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
													 MessageBoxButtons.OK, 
													 MessageBoxIcon.Error);

					return false;
				}
			}
			catch(Exception ex) 
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}

			return true;
		}

		#endregion

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// The top spacer takes half the height minus 40; at the designed height of 156
				// that gives 38 pixels.
				this.panelOptionsTop.Height = (this.Height / 2) - 40;
			}
			catch(Exception ex) 
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		#region Events

		private void btnEmail_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSelectUserEx frm = new frmSelectUserEx(true);
				frm.FillList(Folder.Component.Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
				if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// If the dialog returns OK with nobody selected, the existing address is kept.
					if (frm.SelectedUsers.Count > 0) 
					{
						// Column 4 of each selected row is joined with commas after one leading
						// backslash is dropped. For example, rows "\ops" and "sales" give
						// "ops,sales".
						string temp = "";
						foreach(string[] curUser in frm.SelectedUsers)
						{
							if (temp.Length > 0) temp += ",";

							if (curUser[4].StartsWith(@"\")) temp += curUser[4].Substring(1);
							else temp += curUser[4];
						}

						this.txtAddress.Text = temp;
					}
				}
				frm.Dispose();
			}
			catch(Exception ex) 
			{
				frmException frm = new frmException(ex, Folder.Component);
				frm.ShowDialog();
			}
		}

		private void btnTag_Click(object sender, System.EventArgs e)
		{
			// If the templates component is not found, the button does nothing. Unlike the address
			// handler, this method has no exception handling.
			PP_Component comp = this.Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
			if (comp != null)
			{
				frmSelectTemplate frm = new frmSelectTemplate("TAG");
        
				// fill the list with templates
				frm.FillList(comp.ParentFolder, 0);
        
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					// SelectedID becomes the value GetData writes after "T"; SelectedName is only
					// shown in the box.
					this.txtTag.Tag  = frm.SelectedID;
					this.txtTag.Text = frm.SelectedName;
				}
				frm.Dispose();
			}
		}
		#endregion 

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			 System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActNetMsgNotification));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelEmail = new System.Windows.Forms.Panel();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.btnAddress = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblAddress = new System.Windows.Forms.Label();
			this.lblTag = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtTag = new System.Windows.Forms.TextBox();
			this.btnTag = new System.Windows.Forms.Button();
			this.panelEmail.SuspendLayout();
			this.panel2.SuspendLayout();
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
			// panelEmail
			// 
			this.panelEmail.Controls.Add(this.txtAddress);
			this.panelEmail.Controls.Add(this.btnAddress);
			this.panelEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEmail.Location = new System.Drawing.Point(0, 32);
			this.panelEmail.Name = "panelEmail";
			this.panelEmail.Size = new System.Drawing.Size(368, 21);
			this.panelEmail.TabIndex = 28;
			// 
			// txtAddress
			// 
			this.txtAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAddress.Location = new System.Drawing.Point(0, 0);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(344, 21);
			this.txtAddress.TabIndex = 3;
			this.txtAddress.Text = "";
			// 
			// btnAddress
			// 
			this.btnAddress.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAddress.Location = new System.Drawing.Point(344, 0);
			this.btnAddress.Name = "btnAddress";
			this.btnAddress.Size = new System.Drawing.Size(24, 21);
			this.btnAddress.TabIndex = 4;
			this.btnAddress.TabStop = false;
			this.btnAddress.Text = "...";
			this.btnAddress.Click += new System.EventHandler(this.btnEmail_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 53);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(368, 4);
			this.panel1.TabIndex = 30;
			// 
			// lblAddress
			// 
			this.lblAddress.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAddress.Location = new System.Drawing.Point(0, 16);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(368, 16);
			this.lblAddress.TabIndex = 31;
			this.lblAddress.Text = "address";
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTag.Location = new System.Drawing.Point(0, 57);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(368, 16);
			this.lblTag.TabIndex = 32;
			this.lblTag.Text = "tag:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtTag);
			this.panel2.Controls.Add(this.btnTag);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 73);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(368, 21);
			this.panel2.TabIndex = 33;
			// 
			// txtTag
			// 
			this.txtTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtTag.Location = new System.Drawing.Point(0, 0);
			this.txtTag.Name = "txtTag";
			this.txtTag.ReadOnly = true;
			this.txtTag.Size = new System.Drawing.Size(344, 21);
			this.txtTag.TabIndex = 3;
			this.txtTag.Text = "";
			// 
			// btnTag
			// 
			this.btnTag.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTag.Location = new System.Drawing.Point(344, 0);
			this.btnTag.Name = "btnTag";
			this.btnTag.Size = new System.Drawing.Size(24, 21);
			this.btnTag.TabIndex = 4;
			this.btnTag.TabStop = false;
			this.btnTag.Text = "...";
			this.btnTag.Click += new System.EventHandler(this.btnTag_Click);
			// 
			// ucActNetMsgNotification
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.lblTag);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelEmail);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActNetMsgNotification";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelEmail.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion 
	}
}
