/*
 * Defines the add-tag rule action. The constructor fills in its fixed settings from constants and
 * resource strings. The RuleDialog getter builds the ucActAddTag editor on its first read and
 * hands it this action.
 */
using System.Data;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	//===========
	// ADD TAG ACTION
	//===========

	public class ActAddTag : BaseAction
	{
		//-----------
		// CONSTRUCTOR
		//-----------

		public ActAddTag()
		{
			//------------
			// ELEMENTS SET
			//------------
			Primary = false;
			Default = false;
	
			// Flags are combined with bitwise OR, so this one action is offered for general,
			// content and file rules alike.
			RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			MessageSplit = PP_MessageSplitEnum.No;

			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");

            Constant = "ACT_TAG";
			ConstantNum = 11;

			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDTAG_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDTAG_DESC");

			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDTAG_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDTAG_SELECTED_DESC");

			this.NeedData = true;
		}
		
		//----------
		// PROPERTIES
		//----------
		public override ucBaseRuleDialog RuleDialog 
		{ 
			set 
			{ 
				base. RuleDialog = value;
			}

			get 
			{ 
				// The editor is created only while g_rulepad is null, so later reads return that
				// same instance.
				if (g_rulepad == null) 
					g_rulepad = new ucActAddTag(this); 
				return (g_rulepad); 
			}
		}
	}
}
