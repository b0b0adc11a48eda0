/*
 * Wizard page that reuses the inherited schedule step under the PP4_RULES_WIZARD resources, links
 * forward to ucStep8 and back to ucStep6, and rebuilds the rule description from ItemDataList.
 * Clicking a range in that description opens a dialog, and every method shows exceptions in
 * frmException instead of throwing them.
 */
using System;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The rule wizard's schedule step (step 7 of 8), 032's ucStep_Schedule with the rule description.
	/// </summary>
	public class ucStep7 : ucStep_Schedule
	{
		public ucStep7() : base("PP4_RULES_WIZARD", "PP4_RULES_WIZARD_STEP7", 7, 8)
		{
			this.Name = "ucStep7";
			// This subscription is what routes clicks on ranges in the description text to the
			// dialog handler below.
			this.txtRuleDesc.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(this.txtRuleDesc_RangeClick);
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{                
				return new ucStep8();
			}
			catch(Exception e)
			{
				frmException ExceptionDlg = new frmException(e, Folder.Component);
				ExceptionDlg.ShowDialog();
			}

			// Reached only when creating the next step threw, so the method then returns null.
			return null;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{                
				return new ucStep6();
			}
			catch(Exception e)
			{
				frmException ExceptionDlg = new frmException(e, Folder.Component);
				ExceptionDlg.ShowDialog();
			}

			return null;
		}

		public override void UpdateRuleDescription(bool UpdateOnlyStatus)
		{
			try
			{
				// While the description panel is hidden, nothing is validated or redrawn.
				if(panelDesc.Visible)
				{
					ValidateData(false);

					// When UpdateOnlyStatus is true, the existing text is kept and only its status
					// is refreshed.
					if(!UpdateOnlyStatus)
					{
						RuleDescriptionUtils.UpdateRuleDescription(txtRuleDesc, ItemDataList);
					}

					RuleDescriptionUtils.UpdateRuleDescriptionStatus(txtRuleDesc, ItemDataList);
				}
			}
			catch(Exception e)
			{
				frmException ExceptionDlg = new frmException(e, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}

		private void txtRuleDesc_RangeClick(object sender, RangeClickEventArgs e)
		{
			try
			{
				ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, e);
			}
			catch(Exception ex)
			{
				frmException ExceptionDlg = new frmException(ex, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}
	}
}
