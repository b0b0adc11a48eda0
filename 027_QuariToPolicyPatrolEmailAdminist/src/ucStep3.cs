/*
 * Lets the user pick which of four traffic kinds (internally or externally sent or received) a
 * rule covers, kept as four boolean items in the shared ItemDataList. Init and ReInit read the
 * items into the checkboxes and pick the radio button. Every control change re-runs
 * UpdateRuleDescription, which first calls ValidateData to write the controls back into
 * ItemDataList and then renders the description from that list. The wizard host moves between
 * steps through ValidateData, GetNextStep and GetPrevStep.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using QuariTo.PolicyPatrol.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucStep3 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, 
			out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{			
			StepIndex = 3;
			StepCount = 8;
			FormCaption = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_CAPTION", new string[] { StepIndex.ToString(), StepCount.ToString() });
			WizardCaption = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_CAPTION");
			CaptionImage = this.picCaption.Image;			
			EnableBack = true;
			EnableNext = true;

			try
			{								
				// A missing item counts as true, so a new rule starts with all four traffic kinds
				// selected.
				chkIntSent.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_INTSENT", true);
				chkIntRec.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_INTREC", true);
				chkExtSent.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT", true);
				chkExtRec.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_EXTREC", true);
				// ALL is chosen only when every flag is true; one false flag out of four selects
				// ONLY and leaves the checkboxes showing the stored mix.
				if ( (chkIntSent.Checked) && (chkIntRec.Checked) && (chkExtSent.Checked) && (chkExtRec.Checked) )
				{
					radioAll.Checked = true;
				}
				else
				{
					radioOnly.Checked = true;
				}
				
				this.UpdateRuleDescription(false);

				// In properties mode the step sits inside a property page, so the wizard caption
				// strip is hidden.
				if(this.PropertiesMode) { this.panelCaption.Visible = false; }
			}
			catch (Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				exceptionForm.ShowDialog();
			}
		}

		/// <summary>
		/// Reloads the controls from ItemDataList as Init does, leaving captions, step numbers and
		/// button states alone.
		/// </summary>
		public override void ReInit()
		{
			try
			{				
				chkIntSent.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_INTSENT", true);
				chkIntRec.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_INTREC", true);
				chkExtSent.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT", true);
				chkExtRec.Checked = this.ItemDataList.GetItemValueBool("TRAFFIC_EXTREC", true);
				if ( (chkIntSent.Checked) && (chkIntRec.Checked) && (chkExtSent.Checked) && (chkExtRec.Checked) )
				{
					radioAll.Checked = true;
				}
				else
				{
					radioOnly.Checked = true;
				}
				
				this.UpdateRuleDescription(false);
			}
			catch (Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				exceptionForm.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{				
				// With ALL selected each item is stored as true whatever its checkbox shows; for
				// example ALL plus an unchecked chkIntRec still stores TRAFFIC_INTREC as true.
				base.ItemDataList.UpdateItem("TRAFFIC_INTSENT", radioAll.Checked || chkIntSent.Checked);
				base.ItemDataList.UpdateItem("TRAFFIC_INTREC", radioAll.Checked || chkIntRec.Checked);
				base.ItemDataList.UpdateItem("TRAFFIC_EXTSENT", radioAll.Checked || chkExtSent.Checked);
				base.ItemDataList.UpdateItem("TRAFFIC_EXTREC", radioAll.Checked || chkExtRec.Checked);

				// The items are written before this check, so when ONLY has no box ticked the four
				// false values are already stored even though false is returned.
				if(radioOnly.Checked && !chkIntSent.Checked && !chkIntRec.Checked && !chkExtSent.Checked && !chkExtRec.Checked)
				{
					if(ShowMessages) 
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_VALIDATION_NOTRAFFICSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information); 
					}
					return false;
				}
			}
			catch (Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				exceptionForm.ShowDialog();
			}

			// An exception is reported and then falls through to true, so a failed write does not
			// stop the wizard.
			return true;
		}

		public override BaseUCWizard GetNextStep() 
		{
			try
			{
				return new ucStep4();
			}
			catch (Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				exceptionForm.ShowDialog();
			}

			// Reached only after an exception; the caller gets null instead of a step.
			return null;
		}

		public override BaseUCWizard GetPrevStep() 
		{
			try
			{
				return new ucStep2();
			}
			catch (Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				exceptionForm.ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Does nothing once HideRuleDescription has hidden the panel. ValidateData runs with
		/// messages off so the description reflects the current controls; UpdateOnlyStatus true
		/// skips rebuilding the text and refreshes only its status.
		/// </summary>
		public override void UpdateRuleDescription(bool UpdateOnlyStatus)
		{
			try
			{
				if(this.panelDesc.Visible)
				{
					ValidateData(false);
					if (!UpdateOnlyStatus)
					{
						RuleDescriptionUtils.UpdateRuleDescription(this.txtRuleDesc, this.ItemDataList);
					}
					RuleDescriptionUtils.UpdateRuleDescriptionStatus(this.txtRuleDesc, this.ItemDataList);
				}
			}
			catch (Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				exceptionForm.ShowDialog();
			}
		}

		public override void HideRuleDescription()
		{
			try
			{
				// Hiding the panel turns every later UpdateRuleDescription call into a no-op.
				this.panelDesc.Visible = false;
			}
			catch (Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				exceptionForm.ShowDialog();
			}
		}

		#region Components
		private void AnyTrafficCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Init and ReInit set the checkboxes in turn, so without the Loading check each
				// assignment would trigger a full description rebuild.
				if(!base.Loading)
				{
					this.UpdateRuleDescription(false);
				}
			}
			catch (Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				exceptionForm.ShowDialog();
			}
		}

		private void txtRuleDesc_RangeClick(object sender, QuariTo.PolicyPatrol.UI.RangeClickEventArgs e)
		{
			try
			{
				ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, e);
			}
			catch (Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				exceptionForm.ShowDialog();
			}
		}

		private void radioAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio handlers apply the same rule, so the checkbox panel is usable only under
			// ONLY whichever button raised the event.
			this.panelOnly.Enabled = this.radioOnly.Checked;
			if(!base.Loading)
			{
				this.UpdateRuleDescription(false);
			}
		}

		private void radioOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelOnly.Enabled = this.radioOnly.Checked;
			if(!base.Loading)
			{
				this.UpdateRuleDescription(false);
			}
		}
		#endregion
	}		
}
