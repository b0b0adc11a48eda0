/*
 * Second page of a four-step auto-reply wizard, where the user picks an email template. Init loads
 * TEMPLATE_NAME and TEMPLATE_ID from the shared ItemDataList into a read-only text box, with the
 * ID kept in its Tag. The browse button replaces both from a selection dialog. ValidateData writes
 * them back and refuses to go on while no ID is set. GetPrevStep and GetNextStep create new step
 * controls on each call, so values carried between pages go through ItemDataList and not through
 * these controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep2 : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelFolderPath;
		private System.Windows.Forms.TextBox txtTemplate;
		private System.Windows.Forms.Button btnTemplate;
		private System.Windows.Forms.Label lblTemplate;
		private System.Windows.Forms.Label lblDesc;
		private System.ComponentModel.Container components = null;

		public ucStep2()
		{
			try
			{
				// Creates the labels and button first; the resource lookups below would otherwise
				// set text on null fields.
				InitializeComponent();

				// load control size
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//
				// language
				//
				lblDesc.Text = Resources.ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP2_LBLDESC");
                lblTemplate.Text = Resources.ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP2_LBLTEMPLATE");
				btnTemplate.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");
			}
			catch (Exception ex)
			{
				// Errors are shown rather than rethrown, so the caller can receive a partly set up
				// control.
				Utils.frmException ExceptionDlg = new Utils.frmException(ex);
				ExceptionDlg.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				// Saves the layout only on explicit disposal, matching the LoadControlSize call in
				// the constructor; finalizer passes skip it.
				if (disposing)
				{
					// save control size
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				Utils.frmException ExceptionDlg = new Utils.frmException(ex, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}

		//
		// Wizard internal functions
		//
		#region Wizard internal functions

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// index + count
			StepIndex = 2; StepCount = 4;

			// captions
			FormCaption = Resources.ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
            WizardCaption = Resources.ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP2_CAPTION");
			// The picture box is hidden and serves only to carry the caption image to the wizard
			// frame.
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// fill controls
                txtTemplate.Text = ItemDataList.GetItemValueStr("TEMPLATE_NAME", "");
				// A null Tag marks "no template chosen"; if TEMPLATE_ID is absent, Tag stays null
				// even when a name was loaded, and ValidateData then rejects the step.
				if (ItemDataList.ValueExists("TEMPLATE_ID"))
				{
                    txtTemplate.Tag = ItemDataList.GetItemValueInt("TEMPLATE_ID", 0);
				}
				else
				{
                    txtTemplate.Tag = null;
				}

				// properties?
				if (PropertiesMode == true)
				{
					// In properties mode the control is shown outside the wizard frame, so the
					// step description panel is hidden.
					panelCaption.Visible = false;
				}
			}
			catch (Exception ex)
			{
				Utils.frmException ExceptionDlg = new Utils.frmException(ex, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// store data
                ItemDataList.UpdateItem("TEMPLATE_NAME", txtTemplate.Text);
                // Both values are stored before the check, so whatever was picked survives moving
                // between pages even when validation fails.
                ItemDataList.UpdateItem("TEMPLATE_ID", txtTemplate.Tag);

				// empty?
				if (txtTemplate.Tag == null)
				{
					// With ShowMessages false, the step is rejected silently.
					if (ShowMessages == true)
                        MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP2_VALIDATION_NOTEMPLATESPECIFIED"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			
				// validation ok
			}
			catch (Exception ex)
			{
				Utils.frmException ExceptionDlg = new Utils.frmException(ex, Folder.Component);
				ExceptionDlg.ShowDialog();
			}

			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// next one
				return new ucStepSchedule();
			}
			catch (Exception ex)
			{
				Utils.frmException ExceptionDlg = new Utils.frmException(ex, Folder.Component);
				ExceptionDlg.ShowDialog();
			}

			return null;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// prev one
				return new ucStep1();
			}
			catch (Exception ex)
			{
				Utils.frmException ExceptionDlg = new Utils.frmException(ex, Folder.Component);
				ExceptionDlg.ShowDialog();
			}

			return null;
		}

		#endregion

		#region Event handling

		private void btnPath_Click(object sender, System.EventArgs e)
		{
            // select template
            Utils.frmSelectTemplate TemplateDlg = new Utils.frmSelectTemplate("EMAIL");
            TemplateDlg.FillList(Folder, 0);

            if (TemplateDlg.ShowDialog(this.FindForm()) == DialogResult.OK)
			{
				// copy
				txtTemplate.Text = TemplateDlg.SelectedName;
				// The ID goes into Tag, which ValidateData uses as the chosen marker; on cancel,
				// both text and Tag keep their earlier values.
				txtTemplate.Tag = TemplateDlg.SelectedID;
			}

			// cleanup
			TemplateDlg.Dispose();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelFolderPath = new System.Windows.Forms.Panel();
			this.txtTemplate = new System.Windows.Forms.TextBox();
			this.btnTemplate = new System.Windows.Forms.Button();
			this.lblTemplate = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.panelFolderPath.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(252, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.lblDesc);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(376, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(376, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// panelFolderPath
			// 
			this.panelFolderPath.Controls.Add(this.txtTemplate);
			this.panelFolderPath.Controls.Add(this.btnTemplate);
			this.panelFolderPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFolderPath.Location = new System.Drawing.Point(0, 48);
			this.panelFolderPath.Name = "panelFolderPath";
			this.panelFolderPath.Size = new System.Drawing.Size(376, 21);
			this.panelFolderPath.TabIndex = 9;
			// 
			// txtTemplate
			// 
			this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtTemplate.Location = new System.Drawing.Point(0, 0);
			this.txtTemplate.Name = "txtTemplate";
			this.txtTemplate.ReadOnly = true;
			this.txtTemplate.Size = new System.Drawing.Size(352, 21);
			this.txtTemplate.TabIndex = 0;
			this.txtTemplate.Text = "";
            // 
            // btnTemplate
            // 
            this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTemplate.Location = new System.Drawing.Point(352, 0);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(24, 21);
			this.btnTemplate.TabIndex = 1;
			this.btnTemplate.Text = "...";
			this.btnTemplate.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// lblTemplate
			// 
			this.lblTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTemplate.Location = new System.Drawing.Point(0, 32);
			this.lblTemplate.Name = "lblTemplate";
			this.lblTemplate.Size = new System.Drawing.Size(376, 16);
			this.lblTemplate.TabIndex = 10;
			this.lblTemplate.Text = "template:";
			// 
			// ucStep2
			// 
			this.Controls.Add(this.panelFolderPath);
			this.Controls.Add(this.lblTemplate);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2";
			this.Size = new System.Drawing.Size(376, 240);
			this.panelCaption.ResumeLayout(false);
			this.panelFolderPath.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
