/*
 * Sets up a rule condition that needs a data string, registering its rule types, license level,
 * category, constants and localized texts. Its RuleDialog getter supplies the ucCondRecipientCount
 * control that edits that data string.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondRecipientCount :  BaseCondition
	{
		public CondRecipientCount()
		{
			// Base
			RuleType = Utils.PP_RuleTypeExEnum.GeneralRule | Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule;
			LicenseType = Utils.PP_LicenseTypeEnum.Enterprise;
			Category					= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_HEADERS");
			CondConstant				= "COND_RCPTCNT";
			ExceptConstant				= "EX_RCPTCNT";
			// The numeric codes go with the string constants: 24 with the condition form and 124
			// with the exception form.
			CondConstantNum				= 24;
			ExceptConstantNum			= 124;
			Name						= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTCOUNT_NAME");
			Desc						= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTCOUNT_DESC");
			UnselectedDataDesc			= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTCOUNT_UNSELECTED_DESC");
			SelectedDataDesc			= Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTCOUNT_SELECTED_DESC");
			// The data string for this condition comes from the dialog's GetData.
			NeedData					= true;
		}

		//------------------------------------------------------------------------------------------
		public override ucBaseRuleDialog RuleDialog 
		{ 
			get{ 
				// The first get builds the dialog for this condition and caches it in g_rulepad,
				// so later gets return the same control instead of a new one.
				if(g_rulepad == null){
					g_rulepad = new ucCondRecipientCount(this);
				}
				return g_rulepad;
			} 

			set{ base.RuleDialog = value; }
		
		}		
	}
}
