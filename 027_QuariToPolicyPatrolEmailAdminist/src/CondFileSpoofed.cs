/*
 * Describes a file-category rule condition for general, content and file rules under an enterprise
 * license, with separate string and numeric identifiers under CondConstant and ExceptConstant. Its
 * texts come from resource strings, it needs data, and its editor is a ucCondFileSpoofed created
 * on first request and kept in g_rulepad.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class CondFileSpoofed : BaseCondition
	{
		public CondFileSpoofed()
		{
			RuleType				= PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;	
			LicenseType				= PP_LicenseTypeEnum.Enterprise;
			Category				= ResourceUtils.GetString("PP4_RULES_CONDITIONS_CATEGORY_FILE");

			CondConstant			= "COND_FILESPOOF";
			ExceptConstant			= "EX_FILESPOOF";
			CondConstantNum			= 52;
			ExceptConstantNum		= 152;

			Name					= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISSPOOFED_NAME");
			Desc					= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISSPOOFED_DESC");
			UnselectedDataDesc		= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISSPOOFED_UNSELECTED_DESC");
			SelectedDataDesc		= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FILEISSPOOFED_SELECTED_DESC");

			NeedData				= true;
		}

		/// <summary>
		/// Repeated reads of the getter return one dialog instance tied to this condition;
		/// assignments go to the base property.
		/// </summary>
		override public ucBaseRuleDialog RuleDialog
		{
			get
			{
				if (g_rulepad == null)
				{
					g_rulepad = new ucCondFileSpoofed(this);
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
