/*
 * Sets up a rule condition that applies to general, content and file rules under the enterprise
 * license. Its keys are COND_SUBJEMPTY and EX_SUBJEMPTY, with numbers 27 and 127. It takes no user
 * data, so its cached editor, ucCondSubjectEmpty, has no inputs.
 */
using System.Windows.Forms;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondSubjectEmpty : BaseCondition
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public CondSubjectEmpty ()  : base ()
		{
			RuleType = Utils.PP_RuleTypeExEnum.GeneralRule | Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule;
			LicenseType = Utils.PP_LicenseTypeEnum.Enterprise;

			Category = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_SUBJECT");
			CondConstant = "COND_SUBJEMPTY";
			ExceptConstant = "EX_SUBJEMPTY";
			CondConstantNum = 27;
			ExceptConstantNum = 127;
			Name = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_SUBJECTISMISSING_NAME");
			Desc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_SUBJECTISMISSING_DESC");
			UnselectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_SUBJECTISMISSING_UNSELECTED_DESC");
			SelectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_SUBJECTISMISSING_SELECTED_DESC");
			// No data is needed, because the editor supplies none.
			NeedData = false;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The editor is created lazily on first access and then reused for later reads.
				if (g_rulepad == null)
					g_rulepad = new ucCondSubjectEmpty(this);
				return g_rulepad;
			}
			set {base.RuleDialog = value;}
		}
	}
}
