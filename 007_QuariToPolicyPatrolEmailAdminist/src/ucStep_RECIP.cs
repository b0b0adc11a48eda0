/*
 * Two pages of the recipient look-up wizard: a welcome page and a page that picks the kind of
 * look-up. The welcome page's Next always leads to the chooser. The chooser stores its choice as
 * the integer TYPE in ItemDataList during ValidateData, and GetNextStep reads TYPE back to pick
 * the page for that kind. Both pages use the registry key made from the component's Filename plus
 * "_RECIP": the welcome page sets it, and the chooser reads it to decide whether Back is offered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>Welcome page of the new recipient look-up wizard; its check box skips it next time.</summary>
	public class ucStep0_RECIP : BaseUCWizard
	{
		private Label lblDesc = new Label();
		private CheckBox chkSkip = new CheckBox();

		public ucStep0_RECIP()
		{
			lblDesc.Dock = DockStyle.Fill;
			lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP0_LBLDESC");
			chkSkip.Dock = DockStyle.Bottom;
			chkSkip.Name = "chkSkip";
			chkSkip.Text = ResourceUtils.GetString("ALLFORMS_CHKDONTSHOWAGAIN");
			Controls.AddRange(new Control[] { lblDesc, chkSkip });
			Size = new Size(456, 304);
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Step counting starts at 0 here, so the caption reads step 0 of 2 on the welcome
			// page.
			StepIndex = 0;
			StepCount = 2;
			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP0_CAPTION");
			CaptionImage = null;
			EnableBack = false;
			EnableNext = true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// The flag is written only when the box is checked, and nothing here clears a flag set
			// earlier. The key matches the one the chooser's Init reads.
			if (chkSkip.Checked) RegUtils.SetSkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename + "_RECIP");
			return true;
		}

		public override BaseUCWizard GetNextStep()
		{
			return new ucStep1_RECIP();
		}
	}

	/// <summary>Chooses the kind of look-up (TYPE 1 AD, 2 Exchange 5.5, 3 other LDAP, 4 filter) and its page.</summary>
	public class ucStep1_RECIP : BaseUCWizard
	{
		private RadioButton[] radioType = new RadioButton[4];

		public ucStep1_RECIP()
		{
			string[] keys = { "AD", "EX55", "OTHERLDAP", "FILTER" };
			// Buttons are added from last to first because a Dock Top control added later is
			// placed higher. AD is added last and ends up on top, with FILTER at the bottom. The
			// names radioType1 to radioType4 follow TYPE.
			for (int i = 3; i >= 0; i--)
			{
				radioType[i] = new RadioButton();
				radioType[i].Name = "radioType" + (i + 1);
				radioType[i].Dock = DockStyle.Top;
				radioType[i].Text = ResourceUtils.GetString("PP4_ANTISPAM_TASKLIST_RECIPVER_TYPE_" + keys[i]);
				Controls.Add(radioType[i]);
			}
			Size = new Size(456, 304);
		}

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 1;
			StepCount = 2;
			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_STEP1_CAPTION");
			CaptionImage = null;
			// Back leads only to the welcome page, so it is disabled once the skip flag for this
			// key is set.
			EnableBack = !RegUtils.SkipWelcomStepInWizard(Folder.Component.ComponentDescriptor.Filename + "_RECIP");
			EnableNext = true;
			// TYPE is clamped to 1..4 before indexing, so an out-of-range value cannot overrun the
			// array. A stored 7 selects FILTER (index 3), and 0 selects AD (index 0).
			radioType[Math.Max(1, Math.Min(4, ItemDataList.GetItemValueInt("TYPE", 1))) - 1].Checked = true;
		}

		public override bool ValidateData(bool ShowMessages)
		{
			// The checked button's index plus one gives TYPE. Init always checks one button. With
			// none checked, FindIndex gives -1, which would store 0, and GetNextStep sends 0 to
			// the AD page.
			ItemDataList.UpdateItem("TYPE", Array.FindIndex(radioType, r => r.Checked) + 1);
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			return new ucStep0_RECIP();
		}

		public override BaseUCWizard GetNextStep()
		{
			// Any value other than 2, 3 or 4, including the default 1, falls through to the AD
			// page.
			switch (ItemDataList.GetItemValueInt("TYPE", 1))
			{
				case 2: return new ucStep2_RECIP_EX55();
				case 3: return new ucStep2_RECIP_LDAP();
				case 4: return new ucStep2_RECIP_FILTER();
			}
			return new ucStep2_RECIP_AD();
		}
	}
}
