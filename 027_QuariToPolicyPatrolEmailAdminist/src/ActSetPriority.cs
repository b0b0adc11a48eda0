/*
 * Describes the set-priority rule action. The constructor fills in the BaseAction metadata from
 * resource strings, turns off message splitting and marks that the action needs data. RuleDialog
 * supplies the ucActSetPriority editor that picks the priority code.
 */
using System;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ActSetPriority : BaseAction
	{
		public ActSetPriority() : base()
		{
			this.Primary = false;
			this.Default = false;
			this.RuleType = PP_RuleTypeExEnum.GeneralRule | PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule;
			this.LicenseType = PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit = PP_MessageSplitEnum.No;
			this.Category = ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_MODIFYMESSAGE");
			this.Constant = "ACT_PRIO";
			this.ConstantNum = 23;
			this.Name = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETPRIORITY_NAME");
			this.Desc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETPRIORITY_DESC");
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETPRIORITY_UNSELECTED_DESC");
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_SETPRIORITY_SELECTED_DESC");
			this.NeedData = true;
		}

		/// <summary>
		/// The dialog is created on first read and kept in g_rulepad, so repeated reads reuse one
		/// dialog. Assigning a dialog goes through the base setter.
		/// </summary>
		public override ucBaseRuleDialog RuleDialog {
			get {
				if (g_rulepad == null) {
					g_rulepad = new ucActSetPriority(this);
				}
				return g_rulepad;
			}
			set {
				base.RuleDialog = value;
			}
		}
	}
}
