/*
 * User control that edits the new recipient domain for the action. SetData loads the stored text
 * into the box, ValidateSelection checks it, and GetData reads it back as both data and
 * description. The saved control size is loaded in the constructor and written back on dispose.
 * The constructor, the data methods, Dispose and the resize handler catch exceptions and show them
 * in an frmException dialog instead of rethrowing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActChangeRcptDomain : ucBaseRuleDialog
	{
		#region Private Controls

		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panelDomain;
		private System.Windows.Forms.TextBox txtDomain;
		private System.Windows.Forms.Label lblDomain;
		#endregion

		private System.ComponentModel.Container components = null;
		private BaseAction Action = null;
		private PP_Folder Folder = null;

		public ucActChangeRcptDomain(BaseAction Action)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Runs after InitializeComponent so the saved size overrides the designer size.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				lblDomain.Text = ResourceUtils.GetString("PP4_RULES_FRMCHANGERCPTDOMAIN_LBLDOMAIN");
				this.Action = Action;
			}
			catch(Exception err)
			{
				new frmException(err).ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saved before components are disposed, mirroring the load in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception err)
			{
				new frmException(err).ShowDialog();
			}
		}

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
				return new Size(450,200);
			}
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
				txtDomain.Text = Data;
				// Selecting the existing text lets the user overwrite it by typing.
				txtDomain.SelectAll();
			}
			catch(Exception err)
			{
				new frmException(err).ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			// Assigned before the try so both out values are set even if reading the box throws.
			Data = "";
			Description = "";
			try
			{
				Data = txtDomain.Text;
				Description = txtDomain.Text;
			}
			catch(Exception err)
			{
				new frmException(err).ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				if (txtDomain.Text.Length == 0)
				{
					if (ShowMessage)
					{
						MessageBox.Show(this,
                            ResourceUtils.GetString("PP4_RULES_FRMCHANGERCPTDOMAIN_VALIDATION_CHANGERCPTDOMAIN"),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					return false;
				}
				else
				{
					//domain name should not contain an @, and it should contain at least one . (so that it must be an Internet domain name)
					if (txtDomain.Text.IndexOf(".") == -1 || txtDomain.Text.IndexOf("@") != -1) {
						if (ShowMessage) {
							// Answering Yes keeps the entered text and falls through to return
							// true; with ShowMessage false such text is accepted without asking.
							if (
								MessageBox.Show(this,
									ResourceUtils.GetString("PP4_RULES_FRMCHANGERCPTDOMAIN_VALIDATION_INVALIDDOMAIN", txtDomain.Text),
									ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Warning) == DialogResult.No) 
							{
								return false;
							}
						}
					}
				}
			}

			catch(Exception err)
			{
				frmException Err = new frmException(err);
				Err.ShowDialog();
			}
			// Also reached after a caught exception.
			return true;
		}

		#region Event Handlers
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Integer arithmetic: a height of 200 gives 200/2 - 50 = 50, and this top-docked
				// spacer pushes the label and text box down.
				panelOptionsTop.Height = Height/2 - 50;
			}
			catch(Exception err)
			{
				new frmException(err).ShowDialog();
			}
		}
		#endregion Event Handlers

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActChangeRcptDomain));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelDomain = new System.Windows.Forms.Panel();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.lblDomain = new System.Windows.Forms.Label();
			this.panelDomain.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(32, 68);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 68);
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
			// panelDomain
			// 
			this.panelDomain.Controls.Add(this.txtDomain);
			this.panelDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDomain.Location = new System.Drawing.Point(0, 31);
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
			// lblDomain
			// 
			this.lblDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDomain.Location = new System.Drawing.Point(0, 16);
			this.lblDomain.Name = "lblDomain";
			this.lblDomain.Size = new System.Drawing.Size(368, 15);
			this.lblDomain.TabIndex = 30;
			this.lblDomain.Text = "specify new domain:";
			// 
			// ucActChangeRcptDomain
			// 
			this.Controls.Add(this.panelDomain);
			this.Controls.Add(this.lblDomain);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActChangeRcptDomain";
			this.Size = new System.Drawing.Size(368, 108);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelDomain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
