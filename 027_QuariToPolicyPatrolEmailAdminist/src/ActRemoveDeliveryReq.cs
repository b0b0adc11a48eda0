/*
 * Sets up a rule action, not primary and not default, for general, content and file rules under an
 * Enterprise license, with its texts read from resources. RuleDialog supplies the
 * ucActRemoveDeliveryReq editor, which has no options to set.
 */
using System.Windows.Forms;
using System.Data;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActRemoveDeliveryReq : BaseAction
	{
		public ActRemoveDeliveryReq()
		{
			this.Primary = false;
			this.Default = false;
			this.RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = PP_MessageSplitEnum.No;
			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_DELIV";
			this.ConstantNum = 18;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEDELIVERYREQ_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEDELIVERYREQ_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEDELIVERYREQ_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_REMOVEDELIVERYREQ_SELECTED_DESC");
			// False because this action's editor always returns empty data and description strings
			// and accepts without any input.
			this.NeedData = false;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get 
			{
				// Built once on first read and kept in g_rulepad, so later reads get the same
				// editor.
				if( this.g_rulepad == null )
					this.g_rulepad = new ucActRemoveDeliveryReq(this);
				return this.g_rulepad;
			}

			set 
			{
				base.RuleDialog = value;
			}
		}

	}
}
