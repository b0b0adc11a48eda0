/*
 * Describes the save-attachments rule action. The constructor fills in the BaseAction metadata
 * from resource strings and marks that the action needs data. RuleDialog supplies the
 * ucActSaveAddAttach editor that collects the target folder.
 */
using System;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActSaveAttach : BaseAction
	{
		public ActSaveAttach() : base()
		{
			this.Primary = false;
			this.Default = false;
			this.RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_DUPLICATION");
			this.Constant = "ACT_SAVEATT";
			this.ConstantNum = 29;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_SAVEATTACHMENTS_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SAVEATTACHMENTS_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SAVEATTACHMENTS_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SAVEATTACHMENTS_SELECTED_DESC");
			this.NeedData = true;
		}

		/// <summary>
		/// The dialog is built on first read and then cached in g_rulepad, so every later read
		/// returns the same instance bound to this action.
		/// </summary>
		public override ucBaseRuleDialog RuleDialog {
			get {
				if (g_rulepad == null) {
					g_rulepad = new ucActSaveAddAttach(this);
				}
				return g_rulepad;
			}
			set {
				base.RuleDialog = value;
			}
		}
	}
}
