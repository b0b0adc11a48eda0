/*
 * Sets up one rule action, not primary and not default, for general, content and file rules under
 * an Enterprise license. The constructor fills the inherited metadata from resource strings, and
 * RuleDialog supplies the ucActRemoveAttach editor that builds this action's settings string.
 */
using System.Windows.Forms;
using System.Data;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActRemoveAttach : BaseAction
	{
		public ActRemoveAttach()
		{
			this.Primary = false;
			this.Default = false;
			this.RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = PP_MessageSplitEnum.No;
			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_DELATT";
			this.ConstantNum = 22;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_DELATTACHMENTS_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_DELATTACHMENTS_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_DELATTACHMENTS_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_DELATTACHMENTS_SELECTED_DESC");
			// True because the editor's GetData yields a non-empty string such as "N|I" whenever
			// ValidateSelection has accepted the choice, since that needs at least one attachment
			// type ticked.
			this.NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get 
			{
				// Created on first read and cached in g_rulepad, so every later read returns the
				// same editor instance, with whatever state SetData last gave it.
				if( this.g_rulepad == null )
					this.g_rulepad = new ucActRemoveAttach(this);
				return this.g_rulepad;
			}

			set 
			{
				base.RuleDialog = value;
			}
		}

	}
}
