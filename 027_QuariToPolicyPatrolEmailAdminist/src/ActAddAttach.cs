/*
 * Describes the add-attachments rule action. The constructor fills in the metadata the rule
 * framework reads: category, constant code, localized name and descriptions, allowed rule types
 * and license level. RuleDialog hands out a single ucActAddAttach editor, created with this action
 * passed in.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActAddAttach : BaseAction
	{
		public ActAddAttach() 
		{
			Primary = false;
			Default = false;
			// The combined flags let the action be offered for general, content and file rules.
			RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			
			Category = 		ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = 		"ACT_ADDATT";
			ConstantNum = 	21;
			Name = 			ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDATTACHMENTS_NAME");
			Desc = 			ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDATTACHMENTS_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDATTACHMENTS_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDATTACHMENTS_SELECTED_DESC");

			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get {
				// The editor is created on the first read and reused on later reads.
				if (g_rulepad == null) {
					g_rulepad = new ucActAddAttach(this);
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
