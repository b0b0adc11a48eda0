/*
 * Sets up a notification action with the constant ACT_EMAILNOT and the number 30. It is neither
 * primary nor default, and it applies to general, content and file rules. It needs an Enterprise
 * license, requires message splitting and has NeedData set. Its editor panel is created the first
 * time it is read and is then reused.
 */
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActEmailNotification : BaseAction
	{
		public ActEmailNotification()
		{
			Primary = false;
			Default = false;
			RuleType = Utils.PP_RuleTypeExEnum.GeneralRule | Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule;
			LicenseType = Utils.PP_LicenseTypeEnum.Enterprise;
			MessageSplit = Utils.PP_MessageSplitEnum.Required;
			Category = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_NOTIFICATIONS");
			Constant = "ACT_EMAILNOT";
			ConstantNum = 30;
			Name = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNOTIFICATION_NAME");
			Desc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNOTIFICATION_DESC");
			UnselectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNOTIFICATION_UNSELECTED_DESC");
			SelectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNOTIFICATION_SELECTED_DESC");
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			// The panel is built once and cached in g_rulepad, so later reads return the same
			// instance until g_rulepad is replaced.
			get { if (g_rulepad == null) g_rulepad = new ucActEmailNotification(this); return g_rulepad; }
			set { base.RuleDialog=value; }
		}
	}
}
