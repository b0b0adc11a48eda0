/*
 * Sets up a rule condition as an enterprise-licensed content rule, filling its category, name and
 * descriptions from resource strings along with the codes for its condition and exception forms.
 * The constructor must finish before the dialog is requested, since that dialog reads these
 * values. The dialog is created lazily from the getter.
 */
using System.Data;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	public class CondRecipientInFilter : BaseCondition {

		public CondRecipientInFilter() : base() {
			RuleType              = PP_RuleTypeExEnum.ContentRule;
			LicenseType           = PP_LicenseTypeEnum.Enterprise;
			Category              = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_HEADERS");
			CondConstant		  = "COND_RCPTFLT";					
			ExceptConstant		  = "EX_RCPTFLT";					
			// The exception form's number is the condition number plus 100 (23 and 123), matching
			// the paired string codes.
			CondConstantNum       = 23; 
			ExceptConstantNum     = 123;
			Name                  = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINFILTER_NAME");
			Desc                  = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINFILTER_DESC");
			UnselectedDataDesc    = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINFILTER_UNSELECTED_DESC");
			SelectedDataDesc      = ResourceUtils.GetString("PP4_RULES_CONDITIONS_RECIPIENTINFILTER_SELECTED_DESC");
			NeedData              = true;
		}

		public override ucBaseRuleDialog RuleDialog {
			set {
				base.RuleDialog = value;
			} get {
				// Built on first read and cached in g_rulepad, so repeated reads share one dialog
				// bound to this condition.
				if (g_rulepad == null) {
					g_rulepad = new ucCondRecipientInFilter(this);
				}
				return g_rulepad;
			}

		} // ruleDialog

	} // CondRecipientInFilter
}
