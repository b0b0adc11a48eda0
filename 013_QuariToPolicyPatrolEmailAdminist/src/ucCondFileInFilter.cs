// Missing editor of CondFileInFilter (HelpUtils names it), built as its siblings in 026 (ucCondRecipientInFilter) on
// 032's ucBaseTwoStepRuleDialog: the attachment filters the condition holds, Add through frmSelectFilter("ATTACH").
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondFileInFilter : ucBaseTwoStepRuleDialog
	{
		public ucCondFileInFilter(CondFileInFilter Condition) : base()
		{
			Name = "ucCondFileInFilter";
			m_FilterType = "ATTACH";
			m_RChangeMode = uc_RChangeMode.ONLY_SELECT;
			m_RuleParent = Condition;
			uctRuleTitle.Title = Condition.Name;
			uctUnselectedData.setValues(Condition.UnselectedDataDesc, new PP_ButtonBarButton[] {PP_ButtonBarButton.CASESENSITIVE, PP_ButtonBarButton.REGEXP});
			uctSelectedData.setValues(Condition.SelectedDataDesc, new PP_ButtonBarButton[] {PP_ButtonBarButton.CASESENSITIVE, PP_ButtonBarButton.REGEXP});
		}
	}
}
