/*
 * Defines the rule condition for files in a filter: the constructor fills in its file-rule type,
 * license flags, condition and exception constants and localized texts, and the dialog property
 * creates and caches its editing control on first read.
 */
using System.Text;

using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration
{
    namespace Components
    {
        public class CondFileInFilter : BaseCondition
        {
            public CondFileInFilter()
            {
                RuleType = PP_RuleTypeExEnum.FileRule;
                // Bitwise OR joins the Zip and Enterprise flags into one license value.
                LicenseType = PP_LicenseTypeEnum.Zip | PP_LicenseTypeEnum.Enterprise;
                Category = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_FILE");
                CondConstant = "COND_FILEFLT";
                ExceptConstant = "EX_FILEFLT";
                CondConstantNum = 53;
                ExceptConstantNum = 153;

                Name = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEINFILTER_NAME");
                Desc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEINFILTER_DESC");
                UnselectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEINFILTER_UNSELECTED_DESC");
                SelectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEINFILTER_SELECTED_DESC");
                NeedData = true;
            }
            public override ucBaseRuleDialog RuleDialog
            {
                get
                {
                    // The dialog is built on the first read with this condition passed in, then
                    // stored in g_rulepad so later reads return the same instance.
                    if (g_rulepad == null)
                    {
                        g_rulepad = new ucCondFileInFilter(this);
                    }
                    return g_rulepad;
                }
                set
                {
                    // Assignments go through the base property; no dialog is created here.
                    base.RuleDialog = value;
                }
            }

        }
    }
}
