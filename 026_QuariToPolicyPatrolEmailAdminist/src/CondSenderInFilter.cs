/*
 * Describes a sender-filter rule condition by filling inherited metadata in its constructor:
 * content rule type, enterprise licence, headers category, condition and exception constants,
 * localized texts and a data requirement. Its editing dialog is created on the first read of
 * RuleDialog and then reused.
 */
using System.Text;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components.ControlComponents;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Condition that matches when the sender is in a filter.
    /// </summary>
    public class CondSenderInFilter : BaseCondition
    {
        #region instance properties

        public override ucBaseRuleDialog RuleDialog
        {
            get
            {

                // Builds the dialog only on first access, passing this condition to the control;
                // later reads return the same instance.
                if (g_rulepad == null)
                {
                    g_rulepad = new ucCondSenderInFilter(this);
                }
                return g_rulepad;
            }
            set { base.RuleDialog = value; }
        }

        #endregion

        #region construction / destruction

        //constructor
        public CondSenderInFilter() : base()
        {
            RuleType = PP_RuleTypeExEnum.ContentRule;

            LicenseType = PP_LicenseTypeEnum.Enterprise;
            Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_HEADERS");
            //system constants
            CondConstant = "COND_SENDERFLT";
            ExceptConstant = "EX_SENDERFLT";
            CondConstantNum = 22;
            ExceptConstantNum = 122;

            //instance constants
            Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINFILTER_NAME");
            Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINFILTER_DESC");

            UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINFILTER_UNSELECTED_DESC");
            SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINFILTER_SELECTED_DESC");

            // Marks the condition as needing data, alongside the unselected and selected
            // descriptions set above.
            NeedData = true;
        }

        #endregion
    }
}
