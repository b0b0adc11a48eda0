/*
 * Describes a rule action that is neither primary nor default, applies to general, content and
 * file rules under an enterprise license, and needs data from the user. Its texts come from
 * resource strings, and its editor is a ucActSetSCL built on first request and then reused.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActSetSCL : BaseAction
	{	
		public ActSetSCL()
		{
			Primary				= false;
			Default				= false;
			RuleType			= PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;	
			LicenseType			= PP_LicenseTypeEnum.Enterprise;
			MessageSplit		= PP_MessageSplitEnum.No;
			Category			= ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");

			Constant			= "ACT_SCL";
			ConstantNum			= 13;
			Name				= ResourceUtils.GetString("PP4_RULES_ACTIONS_SETSCL_NAME");
			Desc				= ResourceUtils.GetString("PP4_RULES_ACTIONS_SETSCL_DESC");

			UnselectedDataDesc	= ResourceUtils.GetString("PP4_RULES_ACTIONS_SETSCL_UNSELECTED_DESC");
			SelectedDataDesc	= ResourceUtils.GetString("PP4_RULES_ACTIONS_SETSCL_SELECTED_DESC");

			NeedData			= true;
		}

		/// <summary>
		/// The getter creates the dialog only while g_rulepad is null, so repeated reads return one
		/// instance bound to this action; assignments go to the base property.
		/// </summary>
		override public ucBaseRuleDialog RuleDialog
		{
			get
			{
				if (g_rulepad == null)
				{
					g_rulepad = new ucActSetSCL(this);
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
