/*
 * First page of the new-template wizard, where three option buttons pick the template type. Init
 * preselects a type from earlier data, ValidateData stores the choice as TYPE, and GetNextStep
 * reads that value to build the matching second page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step 1: template type (TYPE = EMAIL, TAG or DISCLAIMER), which picks the step 2 page.
	/// </summary>
	public class ucStep1 : BaseUCWizard
	{
		private Label lblDesc = new Label();
		private RadioButton optEmail = new RadioButton(), optTag = new RadioButton(), optDisclaimer = new RadioButton();

		public ucStep1()
		{
			lblDesc.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_LBLDESC");
			optEmail.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_OPTEMAIL");
			optTag.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_OPTTAG");
			optDisclaimer.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_OPTDISCLAIMER");
			// The controls are added in reverse because later docked-top controls end up higher.
			// This leaves the label first, then the e-mail, tag and disclaimer options.
			foreach (Control c in new Control[] { optDisclaimer, optTag, optEmail, lblDesc })
			{
				c.Dock = DockStyle.Top;
				Controls.Add(c);
			}
			lblDesc.Height = 32;
			Size = new Size(492, 316);
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 3;
			CaptionImage = null;
			EnableBack = false;
			EnableNext = true;
			FormCaption = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP1_CAPTION");
			// a type chosen earlier, else the one a caller asks for (frmSelectTemplate: EMAIL, TAG, DISCLAIMER)
			string type = ItemDataList.GetItemValueStr("TYPE", ItemDataList.GetItemValueStr("PRESET", "EMAIL"));
			// Any value that is neither TAG nor DISCLAIMER, including an unknown preset, checks
			// the e-mail option.
			optTag.Checked = type == "TAG";
			optDisclaimer.Checked = type == "DISCLAIMER";
			optEmail.Checked = !optTag.Checked && !optDisclaimer.Checked;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// Always succeeds; the stored TYPE decides which step 2 page follows.
			ItemDataList.UpdateItem("TYPE", optTag.Checked ? "TAG" : optDisclaimer.Checked ? "DISCLAIMER" : "EMAIL", null);
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			// Only TAG and DISCLAIMER get their own page; anything else, including a missing TYPE,
			// leads to the e-mail page.
			switch (ItemDataList.GetItemValueStr("TYPE", ""))
			{
				case "TAG":
					return new ucStep2_tag();
				case "DISCLAIMER":
					return new ucStep2_disclaimer();
			}
			return new ucStep2_email();
		}
	}
}
