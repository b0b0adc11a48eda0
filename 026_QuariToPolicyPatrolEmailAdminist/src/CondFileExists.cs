/*
 * Defines the file-exists rule condition. The constructor sets its rule type, license tier,
 * localized texts and its condition and exception codes. RuleDialog builds the matching
 * ucCondFileExists editor for this condition on first read.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System.Text;
	using Utils;
	using Resources;
	using System.Windows.Forms;


	public class CondFileExists : BaseCondition
	{
		#region Structors
			public CondFileExists()
			{
				RuleType = PP_RuleTypeExEnum.FileRule;
				
				LicenseType = PP_LicenseTypeEnum.Enterprise;

				// Set Texts using localized resources
				this.Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_FILE");
				// The condition form and the exception form each get their own string constant and
				// number.
				this.CondConstant = "COND_FILEEXIST";
				this.ExceptConstant = "EX_FILEEXIST";
				this.CondConstantNum = 51;
				this.ExceptConstantNum = 151;
				this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEEXISTS_NAME");
				this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEEXISTS_DESC");
				this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEEXISTS_UNSELECTED_DESC");
				this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEEXISTS_SELECTED_DESC");
				NeedData = true;
			}
		#endregion


		#region Public Override Methods
			public override ucBaseRuleDialog RuleDialog
			{
				get
				{
					// The editor is created once and cached in g_rulepad, so later reads return
					// the same control; the setter only forwards to the base property.
					if (g_rulepad == null)
						g_rulepad = new ucCondFileExists(this);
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
