/*
 * Optional welcome page of the language wizard, placed before ucStep1. Init reports step 0 of 2
 * with Back disabled. Leaving through ValidateData saves the skip choice in the registry, keyed by
 * the component's DLL filename, and it never blocks moving on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Welcome page of the new language wizard; its check box skips it next time.
	/// </summary>
	public class ucStep0 : BaseUCWizard
	{
		private Label lblTitle = new Label();
		private Label lblDesc = new Label();
		private CheckBox chkSkip = new CheckBox();

		public ucStep0()
		{
			lblTitle.Dock = DockStyle.Top;
			lblTitle.Height = 44;
			lblTitle.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);
			lblTitle.Text = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP0_LBLTITLE");
			lblDesc.Dock = DockStyle.Fill;
			lblDesc.Text = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP0_LBLDESC");
			chkSkip.Dock = DockStyle.Bottom;
			chkSkip.Name = "chkSkip";
			chkSkip.Text = ResourceUtils.GetString("ALLFORMS_CHKDONTSHOWAGAIN");
			// Docking is laid out from the last control in the collection to the first. lblDesc
			// comes first, so it is docked last and fills the space the title and check box leave.
			Controls.AddRange(new Control[] { lblDesc, lblTitle, chkSkip });
			Size = new Size(456, 304);
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			FormCaption = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_WELCOME_CAPTION");
			WizardCaption = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP0_CAPTION");
			CaptionImage = null;
			StepIndex = 0;
			StepCount = 2;
			EnableBack = false;
			EnableNext = true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// The registry value is written only when the box is checked; leaving it unchecked
			// does not clear an earlier choice.
			if(chkSkip.Checked) RegUtils.SetSkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename);
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			return new ucStep1();
		}
	}
}
