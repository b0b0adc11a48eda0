/*
 * Defines the fixed metadata of a rule action in the notifications category: the constructor sets
 * its flags (not primary, not default, enterprise license, no message split, needs data), rule
 * kinds and resource texts. The RuleDialog getter supplies the editor control that holds the
 * action's data.
 */
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActNetMsgNotification : BaseAction
	{
		public ActNetMsgNotification()
		{
			this.Primary = false;
			this.Default = false;

			this.RuleType		= PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			this.LicenseType	= PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit	= PP_MessageSplitEnum.No;

			this.Category	= ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_NOTIFICATIONS");
			this.Constant	= "ACT_NTNOT";
			this.ConstantNum= 31;
			this.Name		= ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNETWORKMESSAGE_NAME");
			this.Desc		= ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNETWORKMESSAGE_DESC");

			this.UnselectedDataDesc	= ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNETWORKMESSAGE_UNSELECTED_DESC");
			this.SelectedDataDesc	= ResourceUtils.GetString("PP4_RULES_ACTIONS_SENDNETWORKMESSAGE_SELECTED_DESC");

			this.NeedData	= true;
		}

		#region BaseAction Members

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is created on the first read and cached in g_rulepad, so later reads
				// return the same control with whatever the user entered.
				if (g_rulepad == null)
				{
					g_rulepad = new ucActNetMsgNotification(this);
				}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}

		#endregion
	}
}
