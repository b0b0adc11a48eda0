/*
 * Registers a header-category condition for general, content and file rules under an Enterprise
 * license, with condition code 26, exception code 126 and localized texts. Its editor is the
 * name/value grid control, which is built on the first read of RuleDialog, handed this condition
 * and then cached.
 */
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondHeaderNameValue : BaseCondition
	{
		public CondHeaderNameValue()
		{
			RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_HEADERS");
			CondConstant = "COND_HEADNME";
			ExceptConstant = "EX_HEADNME";
			CondConstantNum = 26;
			ExceptConstantNum = 126;			
			this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_HEADERNAMEVALUE_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_HEADERNAMEVALUE_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_HEADERNAMEVALUE_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_HEADERNAMEVALUE_SELECTED_DESC");
			NeedData = true;
		}
		public override ucBaseRuleDialog RuleDialog 
		{			
			get
			{
				// Only the first read creates the grid editor; the same instance is returned
				// afterwards, so its rows persist between reads.
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondHeaderNameValue(this);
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
