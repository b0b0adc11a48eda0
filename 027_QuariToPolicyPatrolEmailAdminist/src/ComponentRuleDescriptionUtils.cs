/*
 * Opens an editing dialog for the part of a rule description the user clicked, chosen by the
 * clicked range's Key. Keys USERS, PROTOCOL, TRAFFIC and SCHEDULE host a new wizard step inside
 * frmRuleDescription over the parent step's ItemDataList. The step's list is then copied back and
 * the parent is reinitialized. Any other key is matched against the constants of the CONDITIONS
 * and ACTIONS lists, and frmRuleOptionsDialog edits the matching item's data. Exceptions are
 * reported through frmException and do not propagate to the caller.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using QuariTo.PolicyPatrol.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentRuleDescriptionUtils
	{

		/// <summary>
		/// The caller gets no result from this method; any change is written into
		/// parentStep.ItemDataList or into the condition and action objects stored in it.
		/// </summary>
		public static void ShowRuleDescriptionDialog(BaseUCWizard parentStep,QuariTo.PolicyPatrol.UI.RangeClickEventArgs e)
		{
			try
			{
				switch (e.Key)
				{
					case "USERS":
					ucStep2 step2 = new ucStep2();

					// Overwrite Rule Description
					step2.HideRuleDescription();

                    frmRuleDescription frmUser = new frmRuleDescription(step2, parentStep.Folder, parentStep.FindForm().MinimumSize, parentStep.ItemDataList);
					frmUser.ShowDialog(parentStep);

					// The list is copied back after the dialog closes, whatever DialogResult it
					// returned, so the parent always takes the list that the hosted step holds.
					parentStep.ItemDataList = step2.ItemDataList;
					frmUser.Dispose();

					// In properties mode the owning frmProperties also refreshes its pages, given
					// the name of the step that was edited.
					parentStep.ReInit();
					if (parentStep.PropertiesMode)
						(parentStep.FindForm() as frmProperties).ReInitPages(step2.Name);
					break;

					case "PROTOCOL":
					case "TRAFFIC":
					ucStep3 step3 = new ucStep3();

					// Overwrite Rule Description
					step3.HideRuleDescription();
					frmRuleDescription frmPart = new frmRuleDescription(step3, parentStep.Folder, parentStep.FindForm().MinimumSize, parentStep.ItemDataList);
					frmPart.ShowDialog(parentStep);

					parentStep.ItemDataList = step3.ItemDataList;
					frmPart.Dispose();

					// Of the three step cases, only this one sets Loading around ReInit.
					parentStep.Loading = true;
					parentStep.ReInit();
					parentStep.Loading = false;
					if (parentStep.PropertiesMode)
						(parentStep.FindForm() as frmProperties).ReInitPages(step3.Name);
					break;

					case "SCHEDULE":
					ucStep7 step7 = new ucStep7();

					// Overwrite Rule Description
					step7.HideRuleDescription();
					frmRuleDescription frmSchedule = new frmRuleDescription(step7, parentStep.Folder, parentStep.FindForm().MinimumSize, parentStep.ItemDataList);
					frmSchedule.ShowDialog(parentStep);

					parentStep.ItemDataList = step7.ItemDataList;
					frmSchedule.Dispose();

					parentStep.ReInit();
					if (parentStep.PropertiesMode)
						(parentStep.FindForm() as frmProperties).ReInitPages(step7.Name);
					break;

					default:
					// With no CONDITIONS entry, condition matching is skipped and only actions are
					// tried.
					if (parentStep.ItemDataList.ValueExists("CONDITIONS"))
					{
						foreach(BaseCondition cond in (ArrayList)parentStep.ItemDataList.GetItemValue("CONDITIONS"))
						{
							// The condition constant and the exception constant are both tested on
							// each condition, and the loop has no break, so every matching
							// condition gets its own dialog.
							if (e.Key.Equals(cond.CondConstant))
							{
								frmRuleOptionsDialog frm1 = new frmRuleOptionsDialog(parentStep.Folder , cond, cond.ConditionData);

								// Values change only on OK; a cancelled dialog leaves the
								// condition as it was.
								if (frm1.ShowDialog(parentStep) == DialogResult.OK)
								{
									cond.ConditionData = frm1.Data; 
									cond.ConditionDataDesc = frm1.Description;
									// HasData is derived from the returned data, so empty data
									// marks the condition as having no data.
									cond.CondHasData = frm1.Data.Length > 0;
									parentStep.UpdateRuleDescription(false);
								}
							}
							if (e.Key.Equals(cond.ExceptConstant))
							{
								frmRuleOptionsDialog frm2 = new frmRuleOptionsDialog(parentStep.Folder , cond, cond.ExceptData);

								if (frm2.ShowDialog(parentStep) == DialogResult.OK)
								{
									cond.ExceptData = frm2.Data; 
									cond.ExceptDataDesc = frm2.Description;
									cond.ExceptHasData = frm2.Data.Length > 0;
									parentStep.UpdateRuleDescription(false);
								}
							}
						}
					}

					if (parentStep.ItemDataList.ValueExists("ACTIONS"))
					{
						// Unlike the condition loop, this loop stops at the first action whose
						// Constant matches.
						foreach(BaseAction act in (ArrayList)parentStep.ItemDataList.GetItemValue("ACTIONS"))
						{
							if (e.Key.Equals(act.Constant))
							{
								frmRuleOptionsDialog frm3 = new frmRuleOptionsDialog(parentStep.Folder , act, act.ActionData);

								if (frm3.ShowDialog(parentStep) == DialogResult.OK)
								{
									act.ActionData = frm3.Data; 
									act.ActionDataDesc = frm3.Description;
									act.HasData = frm3.Data.Length > 0;
									parentStep.UpdateRuleDescription(false);
								}
								break;
							}
						}
					}
					break;
				}
			}

			catch (System.Exception ex)
			{
				frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				frm.ShowDialog();
			}
		}


	}
}
