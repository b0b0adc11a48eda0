/*
 * Registers a header-category condition for general, content and file rules under an Enterprise
 * license. It sets its condition and exception codes and its localized name and descriptions. Its
 * editor control is created on the first read of RuleDialog and cached, so later reads return the
 * same instance.
 */
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondHeaderInFilter : BaseCondition
	{
		public CondHeaderInFilter()
		{
			RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType = PP_LicenseTypeEnum.Enterprise;
			Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_HEADERS");
			CondConstant = "COND_HEADFLT";
			ExceptConstant = "EX_HEADFLT";
			CondConstantNum = 25;
			ExceptConstantNum = 125;
			this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_HEADERWORDPHRASE_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_HEADERWORDPHRASE_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_HEADERWORDPHRASE_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_HEADERWORDPHRASE_SELECTED_DESC");
			NeedData = true;
		}
		public override ucBaseRuleDialog RuleDialog 
		{			
			get
			{
				// Only the first read builds the editor; every later read reuses the cached
				// control.
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondHeaderInFilter(this);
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
