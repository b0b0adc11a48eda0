/*
 * Declares the "change from" rule action. The constructor fills in the action's metadata: the rule
 * types it applies to, its license level, its localized texts, and the fact that it needs data.
 * RuleDialog creates the editing control for that data, ucActChangeFrom, on first use and returns
 * that same instance afterwards.
 */
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.RemoteObjects;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActChangeFrom : BaseAction
	{
		//--------------------------------------------------------------------
		/// <summary>
		/// init base members
		/// </summary>
		public ActChangeFrom() : base()
		{
			Primary			= false;
			Default			= false;
			// The flags are OR-ed together, so this action is offered for general, content and
			// file rules alike.
			RuleType		= PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			LicenseType		= PP_LicenseTypeEnum.Enterprise;
			MessageSplit	= PP_MessageSplitEnum.No;


			Category		= ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			Constant		= "ACT_CHGFROM";
			ConstantNum		= 24;
			Name			= ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEFROM_NAME");
			Desc			= ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEFROM_DESC");
			UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEFROM_UNSELECTED_DESC");
			SelectedDataDesc	= ResourceUtils.GetString("PP4_RULES_ACTIONS_CHANGEFROM_SELECTED_DESC");
			NeedData = true;
		}
		//--------------------------------------------------------------------
		#region Public
		//--------------------------------------------------------------------
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// The dialog is built once and cached in g_rulepad, so each later read returns the
				// same control together with whatever was entered in it.
				if (g_rulepad == null)
					g_rulepad = new ucActChangeFrom(this);
				return g_rulepad;
			}
			set
			{
				base.RuleDialog = value;
			}
		}
		//--------------------------------------------------------------------
		#endregion
	}
}
