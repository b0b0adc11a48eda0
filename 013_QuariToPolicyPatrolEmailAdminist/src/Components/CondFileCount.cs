/*
 * Defines the attachment-count rule condition by setting the fixed metadata the base condition
 * exposes: the file-rule type, license flags, localized texts, and the condition and exception
 * constants with their numbers. Its editor is a ucCondFileCount, built on the first read of
 * RuleDialog and reused after that.
 */
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondFileCount : BaseCondition
	{
		public CondFileCount()
		{
			RuleType=PP_RuleTypeExEnum.FileRule;
			this.LicenseType=PP_LicenseTypeEnum.Zip|PP_LicenseTypeEnum.Enterprise;
			
			Category = ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_FILE");//"FILE";
			CondConstant="COND_FILECNT";
			ExceptConstant="EX_FILECNT";
			CondConstantNum = 55;
			ExceptConstantNum = 155;

			this.Name = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILECOUNT_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILECOUNT_DESC");
			UnselectedDataDesc=ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILECOUNT_UNSELECTED_DESC");
			SelectedDataDesc=ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILECOUNT_SELECTED_DESC");

			NeedData=true;
		}

		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				if (g_rulepad==null)
				{
					// Because the editor is created here rather than in the constructor, its
					// controls are not built until a caller asks for the dialog.
					g_rulepad = new ucCondFileCount(this);
				}
				return g_rulepad;
			}
			set
			{
				base.RuleDialog=value;
			}
		}
	}
}
