/*
 * Defines the log-message rule action: it marks the action as needing data, makes it available to
 * general, content and file rules, fills its name, category and descriptions from resource
 * strings, and supplies a ucActLogMessage editor through RuleDialog.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActLogMessage : BaseAction
	{
		public ActLogMessage()
		{
			this.Primary = false;
			this.Default = false;
			this.RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = PP_MessageSplitEnum.No;
			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_DUPLICATION");
			this.Constant = "ACT_LOGMSG";
			this.ConstantNum = 51;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_LOGMESSAGE_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_LOGMESSAGE_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_LOGMESSAGE_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_LOGMESSAGE_SELECTED_DESC");
			this.NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The editor is created on first read and kept in the inherited g_rulepad, so
				// later reads return the same instance with its entered values; the setter goes to
				// the base property instead.
				if (g_rulepad == null) 
				{
					g_rulepad = new ucActLogMessage (this);
				}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}
	}
}
