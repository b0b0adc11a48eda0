/*
 * Sets up a rule condition that applies to general, content and file rules under the enterprise
 * license. Its condition and exception keys are COND_SNDDB and EX_SNDDB, and its text comes from
 * resource strings. It needs user data, and its editor is a ucCondSenderInDB that is created on
 * first access and then reused.
 */
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondSenderInDB : BaseCondition
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public CondSenderInDB ()  : base ()
		{
			RuleType = Utils.PP_RuleTypeExEnum.GeneralRule | Utils.PP_RuleTypeExEnum.ContentRule | Utils.PP_RuleTypeExEnum.FileRule;
			LicenseType = Utils.PP_LicenseTypeEnum.Enterprise;

			Category = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_HEADERS");
			CondConstant = "COND_SNDDB";
			ExceptConstant = "EX_SNDDB";
			// The exception number is the condition number plus 100, the same pairing used by the
			// other conditions here.
			CondConstantNum = 60;
			ExceptConstantNum = 160;
			Name = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINDB_NAME");
			Desc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINDB_DESC");
			UnselectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINDB_UNSELECTED_DESC");
			SelectedDataDesc = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_SENDERINDB_SELECTED_DESC");
			// NeedData is true here because the condition stores a connection string and a query.
			NeedData = true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The editor is built once and cached in g_rulepad, so later reads return the same
				// control and its contents.
				if (g_rulepad == null)
					g_rulepad = new ucCondSenderInDB(this);
				return g_rulepad;
			}
			set {base.RuleDialog = value;}
		}
	}
}
