/*
 * Shows the welcome page of an eight-step rule wizard and tells the hosting wizard form how to
 * present it. The constructor restores the saved control size and fills texts from resources, and
 * Dispose saves the size again. Init reports the captions, step 0 of 8, and Back disabled.
 * ValidateData runs when the user leaves the page: if the "don't show again" box is ticked, it
 * records a skip setting through RegUtils for the component's descriptor file. GetNextStep then
 * hands over a new ucStep1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucStep0 : BaseUCWizard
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
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// This must run after InitializeComponent, because it needs the created controls.
				// It pairs with SaveControlSize in Dispose, so a size the user changes persists
				// between openings.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				lblTitle.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP0_LBLTITLE");
				lblDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP0_LBLDESC");
				chkSkip.Text = ResourceUtils.GetString("ALLFORMS_CHKDONTSHOWAGAIN");
			}
			catch(Exception exc)
			{
				// Errors are shown in a dialog rather than rethrown, so the page is still created,
				// possibly still showing designer texts.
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
					// The size is saved only on an explicit Dispose, not on the finalizer path,
					// where the controls may already be gone.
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
			// The welcome page uses its own captions instead of the "step n of m" caption that
			// later steps format.
			FormCaption = ResourceUtils.GetString("PP4_RULES_WIZARD_WELCOME_CAPTION");
			WizardCaption = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP0_CAPTION");
			CaptionImage = picCaption.Image;
			
			StepIndex = 0;
			StepCount = 8;
			// Step index 0 with Back disabled marks this as the first page.
			EnableBack = false;
			EnableNext = true; 
		}

		/// <summary>
		/// Checks whether the inputs are correct or not
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
            try
            {
                // The setting is only written when the box is ticked; leaving it unticked never
                // clears an earlier setting. The method returns true either way, so this page
                // never blocks Next.
                if( chkSkip.Checked )
                {
                    RegUtils.SetSkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename);
                }
            }
            catch(Exception exc)
            {            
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
				// A fresh ucStep1 is built on each call; on failure the dialog is shown and null
				// is returned.
				ucStep1 retControl = new ucStep1();

				return retControl;
			}
			catch(Exception exc)
			{
				frmException frm = new frmException(exc, Folder.Component);
				frm.ShowDialog();
			}
			return null;
		}

		#endregion

	}
}
