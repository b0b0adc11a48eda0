/*
 * Builds the two-step editing dialog for the condition above, taking its title and both panel
 * descriptions from the parent passed in. Both data panels offer the same case-sensitive and
 * regular-expression buttons.
 */
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.SmartUI;

using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	public class ucCondRecipientInFilter : ucBaseTwoStepRuleDialog {

		/// <summary>
		/// The parent must already be constructed, because its Name and both data descriptions are
		/// read here.
		/// </summary>
		public ucCondRecipientInFilter(CondRecipientInFilter CondRecipientInFilterParent) : base() {

			m_RChangeMode = uc_RChangeMode.ONLY_SELECT;
			m_RuleParent  = CondRecipientInFilterParent;

			// Title
			uctRuleTitle.Title = CondRecipientInFilterParent.Name;

			// UnselectedData
			uctUnselectedData.setValues(CondRecipientInFilterParent.UnselectedDataDesc, new PP_ButtonBarButton[] {PP_ButtonBarButton.CASESENSITIVE, PP_ButtonBarButton.REGEXP});

			// SelectedData
			uctSelectedData.setValues(CondRecipientInFilterParent.SelectedDataDesc, new PP_ButtonBarButton[] {PP_ButtonBarButton.CASESENSITIVE, PP_ButtonBarButton.REGEXP});
		}
	}
}
