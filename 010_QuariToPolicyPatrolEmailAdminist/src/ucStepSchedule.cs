namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Step 3 of 4: the auto-reply is sent always or only during a schedule (032's schedule step, as the rule
	/// wizard's); ucStep1 (as properties) and ucStep3 (Finish) store USE_SCHEDULE and SCHEDULE_ID as USE_SCH and SCH_ID.
	/// </summary>
	public class ucStepSchedule : ucStep_Schedule
	{
		public ucStepSchedule() : base("PP4_AUTOREPLY_WIZARD", "PP4_AUTOREPLY_WIZARD_SCHEDULE", 3, 4)
		{
			this.Name = "ucStep3";
			HideRuleDescription();
		}

		public override BaseUCWizard GetNextStep()
		{
			return new ucStep3();
		}

		public override BaseUCWizard GetPrevStep()
		{
			return new ucStep2();
		}
	}
}
