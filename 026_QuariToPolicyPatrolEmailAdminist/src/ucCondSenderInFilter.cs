// Missing editor of CondSenderInFilter, built as its twin ucCondRecipientInFilter.
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Editor for the sender filter condition: a two-step dialog in select-only mode. Its
	/// unselected and selected lists both offer case-sensitive and regular expression buttons, and
	/// their texts come from the condition.
	/// </summary>
	public class ucCondSenderInFilter : ucBaseTwoStepRuleDialog
	{
		public ucCondSenderInFilter(CondSenderInFilter CondSenderInFilterParent) : base()
		{
			m_RChangeMode = uc_RChangeMode.ONLY_SELECT;
			m_RuleParent = CondSenderInFilterParent;
			uctRuleTitle.Title = CondSenderInFilterParent.Name;
			uctUnselectedData.setValues(CondSenderInFilterParent.UnselectedDataDesc, new PP_ButtonBarButton[] {PP_ButtonBarButton.CASESENSITIVE, PP_ButtonBarButton.REGEXP});
			uctSelectedData.setValues(CondSenderInFilterParent.SelectedDataDesc, new PP_ButtonBarButton[] {PP_ButtonBarButton.CASESENSITIVE, PP_ButtonBarButton.REGEXP});
		}
	}
}
