using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The action of ucActSendBCC (HelpUtils names the editor between the custom delivery report,
	/// number 26, and printing, 28): a blind copy of the message to addresses, managers or a
	/// filter's members.
	/// </summary>
	public class ActSendBCC : BaseAction
	{
		public ActSendBCC()
		{
			Primary = false;
			Default = false;
			RuleType = PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.Required;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_DUPLICATION");
			Constant = "ACT_BCC";
			ConstantNum = 27;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDBCC_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDBCC_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDBCC_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDBCC_SELECTED_DESC");
			// The copy needs its recipients chosen before the rule is complete.
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				if (g_rulepad == null) {g_rulepad = new ucActSendBCC(this);}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}
	}
}
