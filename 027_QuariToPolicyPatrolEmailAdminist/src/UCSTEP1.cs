/*
 * Second wizard page, where the user picks the kind of rule to create: content, file or general.
 * Init reports step 1 of 8 and preselects the general option. ValidateData writes the choice into
 * ItemDataList under the key "TYPE" as a PP_RuleTypeExEnum value, and GetNextStep hands over a new
 * ucStep2. As on the welcome page, the control size is restored when the page is built and saved
 * when it is disposed. InitializeComponent stacks the three options, each with its description, as
 * top-docked rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep1.
	/// </summary>
	public class ucStep1 : BaseUCWizard
	{
        private System.Windows.Forms.Panel panelTagDescLeft;
        private System.Windows.Forms.Panel panelDisclaimerDescLeft;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelDisclaimerDesc;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblFileDesc;
        private System.Windows.Forms.RadioButton radioFile;
        private System.Windows.Forms.Label lblContentDesc;
        private System.Windows.Forms.RadioButton radioContent;
        private System.Windows.Forms.RadioButton radioGeneral;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblGeneralDesc;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep1()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// This needs the controls created by InitializeComponent, so it must come after
				// that call.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				// These resource lookups replace the placeholder texts that InitializeComponent
				// sets.
				lblDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_LBLDESC");
                radioContent.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_RADIOCONTENT");
                lblContentDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_LBLCONTENT");
                radioFile.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_RADIOFILE");
                lblFileDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_LBLFILE");
                radioGeneral.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_RADIOGENERAL");
                lblGeneralDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_LBLGENERAL");
			}
			catch(Exception exc)
			{
				// A failure here is only shown to the user; the control is still returned to the
				// caller.
				frmException frm = new frmException(exc);
				frm.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception exc)
			{
				frmException frm = new frmException(exc, Folder.Component);
				frm.ShowDialog();
			}
		}

		#region Abstract methods

		/// <summary>
		/// Initialize the panel and gives back some parameters
		/// to set in the "wizard handling form"
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex,
			out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 8;
			// StepIndex and StepCount must be assigned before this line, because they fill the
			// caption format; here "1" and "8" are passed in.
			FormCaption = ResourceUtils.GetString("PP4_RULES_WIZARD_CAPTION", new string[] { StepIndex.ToString(), StepCount.ToString() });
			WizardCaption = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_CAPTION");
			CaptionImage = picCaption.Image;

			// Back stays disabled on this page, as it does on step 0.
			EnableBack = false;
			EnableNext = true;

            // Every Init call resets the choice to general. The three radio buttons share one
            // parent, so checking this one clears the other two.
            radioGeneral.Checked = true;
		}

		/// <summary>
		/// Checks whether the inputs are correct or not
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
            try
            {
                // Only the first checked option in the order content, file, general is written, so
                // "TYPE" gets exactly one value.
                if (radioContent.Checked)
                {
                    ItemDataList.UpdateItem("TYPE", PP_RuleTypeExEnum.ContentRule);
                }
                else if (radioFile.Checked)
                {
                    ItemDataList.UpdateItem("TYPE", PP_RuleTypeExEnum.FileRule);
                }
                else if (radioGeneral.Checked)
                {
                    ItemDataList.UpdateItem("TYPE", PP_RuleTypeExEnum.GeneralRule);
                }

                // The page is rejected only when no option is checked, and then nothing is written
                // to "TYPE". ShowMessages only controls whether the message box appears; the
                // result is false either way.
                if (!radioContent.Checked && !radioFile.Checked && !radioGeneral.Checked)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP1_VALIDATION_NOTYPESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
            }
            catch (Exception exc)
            {
                // After an exception the dialog is shown and control falls through to return true,
                // so Next is not blocked.
                frmException frm = new frmException(exc, Folder.Component);
                frm.ShowDialog();
            }
            return true;
		}
		/// <summary>
		/// Gives back the next panel
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Each call builds a new ucStep2.
				return new ucStep2();
			}
			catch(Exception exc)
			{
				frmException frm = new frmException(exc, Folder.Component);
				frm.ShowDialog();
			}
			return null;
		}

		#endregion

        /// <summary>
        /// Top-docked controls are laid out from the last one added, so panelCaption (added last)
        /// sits at the top. Below it come radioGeneral at y=32, its description panel at 52,
        /// radioContent at 84, its panel at 104, radioFile at 136 and its panel at 156. Each
        /// description panel has a 12-pixel left spacer, and its label fills the remaining 452
        /// pixels.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
            this.panelTagDescLeft = new System.Windows.Forms.Panel();
            this.panelDisclaimerDescLeft = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblFileDesc = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioFile = new System.Windows.Forms.RadioButton();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelDisclaimerDesc = new System.Windows.Forms.Panel();
            this.lblContentDesc = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioContent = new System.Windows.Forms.RadioButton();
            this.radioGeneral = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblGeneralDesc = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            this.panelCaption.SuspendLayout();
            this.panelDisclaimerDesc.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTagDescLeft
            // 
            this.panelTagDescLeft.Location = new System.Drawing.Point(0, 0);
            this.panelTagDescLeft.Name = "panelTagDescLeft";
            this.panelTagDescLeft.TabIndex = 0;
            // 
            // panelDisclaimerDescLeft
            // 
            this.panelDisclaimerDescLeft.Location = new System.Drawing.Point(0, 0);
            this.panelDisclaimerDescLeft.Name = "panelDisclaimerDescLeft";
            this.panelDisclaimerDescLeft.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblFileDesc);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 156);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(464, 32);
            this.panel3.TabIndex = 5;
            // 
            // lblFileDesc
            // 
            this.lblFileDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFileDesc.Location = new System.Drawing.Point(12, 0);
            this.lblFileDesc.Name = "lblFileDesc";
            this.lblFileDesc.Size = new System.Drawing.Size(452, 32);
            this.lblFileDesc.TabIndex = 1;
            this.lblFileDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLEMAILDESC";
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(12, 32);
            this.panel4.TabIndex = 0;
            // 
            // radioFile
            // 
            this.radioFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioFile.Location = new System.Drawing.Point(0, 136);
            this.radioFile.Name = "radioFile";
            this.radioFile.Size = new System.Drawing.Size(464, 20);
            this.radioFile.TabIndex = 4;
            this.radioFile.Text = "file";
            // 
            // panelCaption
            // 
            this.panelCaption.Controls.Add(this.picCaption);
            this.panelCaption.Controls.Add(this.lblDesc);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(464, 32);
            this.panelCaption.TabIndex = 16;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(372, 12);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 20);
            this.picCaption.TabIndex = 6;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(464, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
            // 
            // panelDisclaimerDesc
            // 
            this.panelDisclaimerDesc.Controls.Add(this.lblContentDesc);
            this.panelDisclaimerDesc.Controls.Add(this.panel5);
            this.panelDisclaimerDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDisclaimerDesc.Location = new System.Drawing.Point(0, 104);
            this.panelDisclaimerDesc.Name = "panelDisclaimerDesc";
            this.panelDisclaimerDesc.Size = new System.Drawing.Size(464, 32);
            this.panelDisclaimerDesc.TabIndex = 3;
            // 
            // lblContentDesc
            // 
            this.lblContentDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContentDesc.Location = new System.Drawing.Point(12, 0);
            this.lblContentDesc.Name = "lblContentDesc";
            this.lblContentDesc.Size = new System.Drawing.Size(452, 32);
            this.lblContentDesc.TabIndex = 1;
            this.lblContentDesc.Text = "web desc";
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(12, 32);
            this.panel5.TabIndex = 0;
            // 
            // radioContent
            // 
            this.radioContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioContent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioContent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioContent.Location = new System.Drawing.Point(0, 84);
            this.radioContent.Name = "radioContent";
            this.radioContent.Size = new System.Drawing.Size(464, 20);
            this.radioContent.TabIndex = 2;
            this.radioContent.Text = "content";
            // 
            // radioGeneral
            // 
            this.radioGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioGeneral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioGeneral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioGeneral.Location = new System.Drawing.Point(0, 32);
            this.radioGeneral.Name = "radioGeneral";
            this.radioGeneral.Size = new System.Drawing.Size(464, 20);
            this.radioGeneral.TabIndex = 0;
            this.radioGeneral.Text = "general";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblGeneralDesc);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 32);
            this.panel1.TabIndex = 1;
            // 
            // lblGeneralDesc
            // 
            this.lblGeneralDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGeneralDesc.Location = new System.Drawing.Point(12, 0);
            this.lblGeneralDesc.Name = "lblGeneralDesc";
            this.lblGeneralDesc.Size = new System.Drawing.Size(452, 32);
            this.lblGeneralDesc.TabIndex = 1;
            this.lblGeneralDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLEMAILDESC";
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(12, 32);
            this.panel6.TabIndex = 0;
            // 
            // ucStep1
            // 
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.radioFile);
            this.Controls.Add(this.panelDisclaimerDesc);
            this.Controls.Add(this.radioContent);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.radioGeneral);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep1";
            this.Size = new System.Drawing.Size(464, 304);
            this.panel3.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.panelDisclaimerDesc.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
