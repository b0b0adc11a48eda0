/*
 * Defines the custom DSN rule action. It is neither primary nor default, is licensed for
 * Enterprise, and applies to general, content and file rules. It requires data, and its category,
 * name and descriptions come from resources. Its editor is the ucActCustomDSN dialog.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActCustomDSN : BaseAction
	{
		#region "Constructors"

		public ActCustomDSN() : base()
		{
			this.Primary = false;
			this.Default = false;
			this.RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = PP_MessageSplitEnum.No;

			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_DSN";
			this.ConstantNum = 26;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_CUSTOMDSN_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CUSTOMDSN_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CUSTOMDSN_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CUSTOMDSN_SELECTED_DESC");
			this.NeedData = true;
		}

		#endregion

		#region "Properties"

		/// <summary>
		/// Creates the editor dialog on first read and returns that same instance afterwards. The
		/// setter passes the value to the base property.
		/// </summary>
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				if (this.g_rulepad == null) 
				{
					this.g_rulepad = new ucActCustomDSN(this);
				}
				
				return this.g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}

		#endregion

	}
}
