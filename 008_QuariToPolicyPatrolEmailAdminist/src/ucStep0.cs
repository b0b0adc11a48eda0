/*
 * Shows the introduction page of a three-step archive wizard, as a BaseUCWizard page. The
 * constructor builds the controls, restores the saved size, and replaces the designer placeholder
 * texts with resource strings. Dispose saves the size back. The wizard calls Init for captions and
 * button states, ValidateData when leaving the page, where a ticked checkbox records a preference
 * to skip this page, and GetNextStep, which yields ucStep1. Exceptions in each routine are shown
 * in an frmException dialog and not rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

// XDK
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ButtonItem;
using Xceed.SmartUI.Controls.ListView;

// PolicyPatrol
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// User control that represents the introduction page in the wizard
    /// </summary>
    public class ucStep0 : BaseUCWizard
    {
        /// <summary>
        /// Hidden in the designer; its image serves only as the CaptionImage that Init hands back.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelLeft2;
        private System.Windows.Forms.Panel panelBottom;
        /// <summary>
        /// When ticked at validation time, makes ValidateData store a skip preference for this
        /// component.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSkip;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Stays null unless components are added to it; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must run first, because LoadControlSize and the text assignments act
        /// on the controls it creates.
        /// </summary>
        public ucStep0()
        {
            try
            {
                // Required designer stuff..
                InitializeComponent();

                // Load control size
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // Set test
                lblTitle.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP0_LBLTITLE");
                lblDesc.Text = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP0_LBLDESC");
                chkSkip.Text = ResourceUtils.GetString("ALLFORMS_CHKDONTSHOWAGAIN");
            }
            catch (Exception ee)
            {
                // The constructor passes no Folder to frmException; after the dialog the control
                // still exists, possibly showing designer placeholder text.
                frmException f = new frmException(ee);
                f.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {                    
                    // The size is saved only on an explicit dispose, and before base.Dispose,
                    // while the control is still intact.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ee)
            {
                frmException f = new frmException(ee, Folder.Component);
                f.ShowDialog();
            }
        }

        #region Wizard routines
        /// <summary>
        /// Step 0 of 3 uses the welcome caption instead of a numbered caption; Back is disabled and
        /// Next is enabled.
        /// </summary>
        public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            FormCaption = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_WELCOME_CAPTION");
            WizardCaption = ResourceUtils.GetString("PP4_ARCHIVE_WIZARD_STEP0_CAPTION");
            CaptionImage = picCaption.Image;
            StepIndex = 0;
            StepCount = 3;
            EnableBack = false;
            EnableNext = true;
        }

        /// <summary>
        /// Always returns true, even when the preference write throws, so this page never blocks
        /// Next.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {

                // skip
                if (chkSkip.Checked)
                {
                    // The skip preference is keyed by the component descriptor's filename, so it
                    // applies per component.
                    RegUtils.SetSkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename);
                }
            }
            catch (Exception ee)
            {
                frmException f = new frmException(ee, Folder.Component);
                f.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// Returns null only when constructing ucStep1 throws; the exception dialog is shown first.
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            try
            {
                // Return next step
                return new ucStep1();
            }
            catch (Exception ee)
            {
                frmException f = new frmException(ee, Folder.Component);
                f.ShowDialog();
            }
            return null;
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep0));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.chkSkip = new System.Windows.Forms.CheckBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.panelLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(420, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 7;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelLeft
			// 
			this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelLeft.Controls.Add(this.pictureBox1);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(156, 294);
			this.panelLeft.TabIndex = 8;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(154, 292);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(160, 44);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(296, 234);
			this.lblDesc.TabIndex = 9;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP0_LBLDESC";
			// 
			// panelLeft2
			// 
			this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft2.Location = new System.Drawing.Point(156, 0);
			this.panelLeft2.Name = "panelLeft2";
			this.panelLeft2.Size = new System.Drawing.Size(4, 294);
			this.panelLeft2.TabIndex = 10;
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 294);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(456, 10);
			this.panelBottom.TabIndex = 11;
			// 
			// chkSkip
			// 
			this.chkSkip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.chkSkip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSkip.Location = new System.Drawing.Point(160, 278);
			this.chkSkip.Name = "chkSkip";
			this.chkSkip.Size = new System.Drawing.Size(296, 16);
			this.chkSkip.TabIndex = 12;
			this.chkSkip.Text = "PP30_FILTERS_WIZARD_STEP0_CHKDONTSHOWAGAIN";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(160, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(296, 44);
			this.lblTitle.TabIndex = 13;
			this.lblTitle.Text = "PP30_FILTERS_WIZARD_STEP0_LBLTITLE";
			// 
			// ucStep0
			// 
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.chkSkip);
			this.Controls.Add(this.panelLeft2);
			this.Controls.Add(this.panelLeft);
			this.Controls.Add(this.panelBottom);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep0";
			this.Size = new System.Drawing.Size(456, 304);
			this.panelLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

    }
}
