/*
 * Defines two primary rule actions, priority move and redirect, each offered for general, content
 * and file rules under the enterprise license. Each constructor fills the inherited action
 * metadata from localized resource strings and marks the action as needing data. The RuleDialog
 * getter then supplies the editor control that collects that data, creating it only once per
 * action.
 */
using System;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region Action: Priority Moving

	public class ActPriMove: BaseAction
	{
		public ActPriMove() 
		{
			base.Primary = true;
			base.Default = false;
			// Flags are combined, so the action is offered for any of the three rule kinds rather
			// than just one.
			base.RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			base.LicenseType = PP_LicenseTypeEnum.Enterprise;

			base.Category = "";
			base.Constant = "PRI_MOVE";
			// Constant and ConstantNum identify the action: move uses PRI_MOVE with 2 and redirect
			// uses PRI_REDIR with 3, so the two actions here never share a pair.
			base.ConstantNum = 2;
			base.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIMOVE_NAME");
			base.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIMOVE_DESC");
			base.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIMOVE_UNSELECTED_DESC");
			base.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIMOVE_SELECTED_DESC");            
			// NeedData is set, so a value from the dialog below belongs to the action.
			base.NeedData = true;
		}

        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // The dialog is built on first read and kept in g_rulepad, so later reads return
                // the same control with whatever input it already holds.
                if (g_rulepad == null)
                    g_rulepad = new ucActPriMove(this);                                   

                return g_rulepad;
            }
            set
            {
                base.RuleDialog = value;
            }
        }
	}
	#endregion
	#region Action: Redirect

	public class ActPriRedirect: BaseAction
	{
		public ActPriRedirect() 
		{
			base.Primary = true;
			base.Default = false;
			base.RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			base.LicenseType = PP_LicenseTypeEnum.Enterprise;

			base.Category = "";
			base.Constant = "PRI_REDIR";
			base.ConstantNum = 3;
			base.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIREDIRECT_NAME");
			base.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIREDIRECT_DESC");
			base.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIREDIRECT_UNSELECTED_DESC");
			base.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_PRIREDIRECT_SELECTED_DESC");
			base.NeedData = true;
		}

        public override ucBaseRuleDialog RuleDialog
        {
            get
            {
                // Same build-once pattern as the move action, but the editor is the address
                // control ucActPriRedirect.
                if (g_rulepad == null)
				 g_rulepad = new ucActPriRedirect(this);

                return g_rulepad;
            }
            set
            {
                base.RuleDialog = value;
            }
        }
	}

	#endregion
}
