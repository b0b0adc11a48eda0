/*
 * Defines a rule action that carries one data string, a new recipient domain, and hands its
 * editing to ucActChangeRcptDomain. The constructor fills the metadata inherited from BaseAction,
 * and RuleDialog builds the editor once, on first read.
 */
using System.Data;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActChangeRcptDomain : BaseAction
	{
		public ActChangeRcptDomain() 
		{
			Primary = false;
			Default = false;
			// Bitwise OR of three flags, so this action is offered for general, content and file
			// rules alike.
			RuleType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.GeneralRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.ContentRule | QuariTo.PolicyPatrol.Email.Administration.Utils.PP_RuleTypeExEnum.FileRule;
			LicenseType = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_LicenseTypeEnum.Enterprise;
			MessageSplit = QuariTo.PolicyPatrol.Email.Administration.Utils.PP_MessageSplitEnum.No;
			Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant = "ACT_CHGRCPDOM";
			ConstantNum = 52;
			Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGERCPTDOMAIN_NAME");
			Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGERCPTDOMAIN_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGERCPTDOMAIN_UNSELECTED_DESC");
			SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGERCPTDOMAIN_SELECTED_DESC");
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get { 
				// Lazy creation: the first get builds the editor bound to this action, and later
				// gets return the cached one.
				if(g_rulepad == null)
				{
                    g_rulepad = new ucActChangeRcptDomain(this);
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
