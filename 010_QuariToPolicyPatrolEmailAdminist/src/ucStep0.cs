/*
 * Shows the first page of a four-step auto-reply wizard: a localized title and description beside
 * an image, and a check box. Init gives the captions, the caption image and the Back/Next states.
 * When the box is ticked, ValidateData passes the component descriptor's file name to
 * RegUtils.SetSkipWelcomStepInWizard. GetNextStep then builds the filter page. Every member
 * catches exceptions and shows them in frmException.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep0 : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelLeft2;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.CheckBox chkSkip;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep0()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

                // Restores the saved size of this control. Dispose writes it back with
                // SaveControlSize, so the two calls must stay paired.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				// Language Enhancements										
				lblTitle.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP0_LBLTITLE");
				lblDesc.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP0_LBLDESC");
				chkSkip.Text = ResourceUtils.GetString("ALLFORMS_CHKDONTSHOWAGAIN");
								
			}
			catch(Exception ex) 
			{
				frmException frmE = new frmException(ex);
				frmE.ShowDialog();
			}								
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
                    // Size is saved before the components are disposed, while the control is still
                    // intact.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}					
				}
				base.Dispose( disposing );
			}
			catch(Exception ex) 
			{
				frmException frmE = new frmException(ex, this.Folder.Component);
				frmE.ShowDialog();
			}								
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{			  
			// Language Enhancements.			
			FormCaption = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_WELCOME_CAPTION");
			WizardCaption = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP0_CAPTION");
			// picCaption is never visible; it only carries the image handed to the wizard here.
			CaptionImage = this.picCaption.Image;
			StepIndex = 0;
			StepCount = 4;
			EnableBack = false;
			EnableNext = true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// An unchecked box writes nothing. The method returns true even if the write
				// throws, so this page never blocks Next.
				if (this.chkSkip.Checked)
				{
                    RegUtils.SetSkipWelcomStepInWizard(this.Folder.Component.ComponentDescriptor.Filename);
				}
			}
			catch (Exception ex) 
			{
				frmException frmE = new frmException(ex, this.Folder.Component);
				frmE.ShowDialog();
			}
			return true;
		}
        					
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep1();
			}			
			catch (Exception ex)
			{
				frmException frmE = new frmException(ex, this.Folder.Component);
				frmE.ShowDialog();
				return null;
			}
		}		

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep0));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelLeft2 = new System.Windows.Forms.Panel();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.chkSkip = new System.Windows.Forms.CheckBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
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
