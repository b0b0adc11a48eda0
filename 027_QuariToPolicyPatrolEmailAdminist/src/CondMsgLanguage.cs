/*
 * Declares a rule condition on a message's language, which needs data and is offered for general,
 * content and file rules under an enterprise license. Its editor is built lazily on first request.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Condition on the language of a message.
	/// </summary>
	public class CondMsgLanguage : BaseCondition
	{
		public CondMsgLanguage()
		{
			// The rule kinds are combined as flags, so the condition applies to each of the three.
			RuleType = Utils.PP_RuleTypeExEnum.GeneralRule | Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule;
			LicenseType = Utils.PP_LicenseTypeEnum.Enterprise;
			Category = Email.Administration.Resources.ResourceUtils.GetString ("PP4_RULES_CONDITIONS_CATEGORY_GENERAL");
			CondConstant = "COND_MSGLANG";
			ExceptConstant = "EX_MSGLANG";
			CondConstantNum = 17;
			ExceptConstantNum = 117;

			Name = Email.Administration.Resources.ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGISOFLANGUAGE_NAME");
			Desc = Email.Administration.Resources.ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGISOFLANGUAGE_DESC");
			UnselectedDataDesc = Email.Administration.Resources.ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGISOFLANGUAGE_UNSELECTED_DESC");
			SelectedDataDesc = Email.Administration.Resources.ResourceUtils.GetString ("PP4_RULES_CONDITIONS_MSGISOFLANGUAGE_SELECTED_DESC");

			NeedData = true;	
		}


		public override ucBaseRuleDialog RuleDialog
		{ 
			get
			{
				// The editor is created once and kept in g_rulepad, so later reads return the same
				// control and its entered values.
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondMsgLanguage(this);
				}
				return g_rulepad;
			}
			set	{ base.RuleDialog = value; }
		}
	}
}
