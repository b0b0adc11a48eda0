using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	///<summary>
	///		This class is used to display the Rule Options Dialog.
	///		Every component than has conditions and exceptions should use this function.
	///</summary>
	public class ComponentArchiveRuleDescriptionUtils
	{
		///<summary>
		///		Display the Dialog box based on the RangeClickEvent.
		///</summary>
		public static void ShowArchiveRuleDescriptionDialog(BaseUCWizard parentStep, UI.RangeClickEventArgs e)
		{
			try
			{
				//constant has been passed, therefore we need to find out
				//which condition has fired this event.  Because of the way
				//the data is maintained we need to find out which condition it is on.
				if (parentStep.ItemDataList.ValueExists("CONDITIONS"))
				{
					// The same loop checks both keys, so one click may open the condition dialog
					// and the exception dialog if their constants match.
					foreach (BaseCondition cond in (ArrayList)parentStep.ItemDataList.GetItemValue("CONDITIONS"))
					{
						//get the conditions and exceptions off
						if (e.Key.Equals(cond.CondConstant))
						{
							frmRuleOptionsDialog frmRuleOptions = new frmRuleOptionsDialog(parentStep.Folder, cond, cond.ConditionData);
							if (frmRuleOptions.ShowDialog(parentStep) == DialogResult.OK)
							{
								// Values are stored only on OK; cancelling leaves the earlier data
								// and description untouched.
								cond.ConditionData = frmRuleOptions.Data;
								cond.ConditionDataDesc = frmRuleOptions.Description;
								// Empty data marks the condition as having no data, so clearing
								// the dialog resets the flag.
								cond.CondHasData = frmRuleOptions.Data.Length > 0;
								// The description is refreshed after each stored change so the
								// rule text shows the new values.
								parentStep.UpdateRuleDescription(false);
							}
						}
						if (e.Key.Equals(cond.ExceptConstant))
						{
							frmRuleOptionsDialog frmRuleOptions = new frmRuleOptionsDialog(parentStep.Folder, cond, cond.ExceptData);
							if (frmRuleOptions.ShowDialog(parentStep) == DialogResult.OK)
							{
								cond.ExceptData = frmRuleOptions.Data;
								cond.ExceptDataDesc = frmRuleOptions.Description;
								cond.ExceptHasData = frmRuleOptions.Data.Length > 0;
								parentStep.UpdateRuleDescription(false);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including a CONDITIONS value that is not an ArrayList, is shown to
				// the user instead of being thrown.
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}

		}

	}
}
