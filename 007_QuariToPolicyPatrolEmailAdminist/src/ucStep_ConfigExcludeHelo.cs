using System.Drawing;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>The HELO exclusions tab of the anti-spam exclusions. Its table is not in the tree; the page edits nothing.</summary>
	public class ucStep_ConfigExcludeHelo : BaseUCWizard
	{
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = StepCount = 1;
			FormCaption = WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_HELO_LBLCAPTION");
			CaptionImage = null;
			EnableBack = false;
			EnableNext = true;
		}
	}
}
