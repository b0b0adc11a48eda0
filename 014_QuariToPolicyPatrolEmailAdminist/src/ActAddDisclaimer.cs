/*
 * Describes the add-disclaimer rule action. The constructor fills inherited BaseAction settings
 * with its rule and license flags, its message-split setting and its localized texts, and the
 * RuleDialog property hands out one editor control built on first access.
 */
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActAddDisclaimer : BaseAction
	{
		public ActAddDisclaimer()
		{
			Primary = false;
			Default = false;
			// The flags are combined with bitwise OR, so this value carries all four rule-type
			// flags at once.
			RuleType = PP_RuleTypeExEnum.DisclaimerRule | PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Disclaimers | PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.Required;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_DISC";
			ConstantNum = 10;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDDISCLAIMER_SELECTED_DESC");
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// Builds the editor only on the first read and keeps it in g_rulepad, so later
				// reads return that same instance, which is bound to this action.
				if (g_rulepad == null) {g_rulepad = new ucActAddDisclaimer(this);}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}
	}
}
