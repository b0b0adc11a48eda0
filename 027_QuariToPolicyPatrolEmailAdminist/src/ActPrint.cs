/*
 * Describes the "print" rule action: its rule and license types, localized name and texts, and its
 * numeric and string constants. The action needs a data string, which is edited through a
 * ucActPrint dialog created on first access to RuleDialog.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActPrint : BaseAction
	{
		public ActPrint()
		{
			Primary					= false;	
			Default					= false;
			
			// Flags are OR-ed so the action is offered for general, content and file rules alike.
			RuleType				= PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType				= PP_LicenseTypeEnum.Enterprise;
			MessageSplit			= PP_MessageSplitEnum.No;			
			Category				= ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_DUPLICATION");
			Constant				= "ACT_PRINT";
			ConstantNum				= 28;
			Name					= ResourceUtils.GetString("PP4_RULES_ACTIONS_PRINT_NAME");
			Desc					= ResourceUtils.GetString("PP4_RULES_ACTIONS_PRINT_DESC");
			UnselectedDataDesc		= ResourceUtils.GetString("PP4_RULES_ACTIONS_PRINT_UNSELECTED_DESC");
			SelectedDataDesc		= ResourceUtils.GetString("PP4_RULES_ACTIONS_PRINT_SELECTED_DESC");
			// The data string that fills this requirement is the one built by ucActPrint.GetData.
			NeedData				= true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// Built only on the first read and reused afterwards, so the dialog keeps its
				// control state between reads.
				if (g_rulepad == null)
				{
					g_rulepad = new ucActPrint(this);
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
