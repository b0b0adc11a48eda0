/*
 * The welcome step of a three-step import wizard, reported as step 0 with Back disabled and Next
 * enabled. A "don't show again" box is checked when the wizard validates the step, and a checked
 * box records a skip setting for the current component's file. The next step is always a new
 * ucImportStep1, and errors go to an frmException dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucImportStep0.
	/// </summary>
	public partial class ucImportStep0 : BaseUCWizard
	{
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelLeft2;
        private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.CheckBox chkSkip;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;

		private System.ComponentModel.Container components = null;

		public ucImportStep0()
		{
			try
			{
				InitializeComponent();
				
				// Restores the saved size after the controls exist, and Dispose saves it again.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				lblTitle.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP0_LBLTITLE");
				lblDesc.Text = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP0_LBLDESC");
				chkSkip.Text = ResourceUtils.GetString("ALLFORMS_CHKDONTSHOWAGAIN");
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e);
				frm.ShowDialog();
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
					// save form layout
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
						
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Supplies the wizard host with localized captions and the caption image. It sets
		/// StepIndex 0 and StepCount 3, which places this as the first of three steps.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			FormCaption = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_WELCOME_CAPTION");
			WizardCaption = ResourceUtils.GetString("PP4_USERS_IMPORT_WIZARD_STEP0_CAPTION");
			CaptionImage = picCaption.Image;
			StepIndex = 0;
			StepCount = 3;
			EnableBack = false;
			EnableNext = true;
		}

		/// <summary>
		/// Never blocks moving on. It returns true whether or not the box is checked, and also when
		/// storing the setting throws after the error is shown.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				if (chkSkip.Checked)
				{
					// Keyed by the component descriptor's Filename, so the skip choice applies to
					// each component separately.
					RegUtils.SetSkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename);
				}
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e, Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Creates a new step each time it is called, so the next step's state is not kept
				// from earlier calls.
				return new ucImportStep1();
			}
			catch(Exception e)
			{
				frmException frm = new frmException(e, Folder.Component);
				frm.ShowDialog();
			}
			// Reached only when building ucImportStep1 throws. The caller then receives null
			// instead of a step.
			return null;
		}
	}
}
