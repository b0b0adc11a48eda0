/*
 * Last page of the rule wizard: it shows the rule's name, description, enable and process-next
 * options, checks them together with the collected conditions and actions, and on Next writes the
 * whole rule to the database. Init fills the controls from ItemDataList and builds the hot-tracked
 * rule description. ValidateData copies the control values back into ItemDataList before checking
 * them, and UpdateRuleDescription calls it silently so the description matches the current
 * controls. GetNextStep opens five rule tables, appends one PP4_RULES row and then its user,
 * exclusion, condition and secondary action rows keyed by the new RULE_ID, and returns null. In
 * properties mode the name fields are hidden and the name checks are skipped.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Finish Page
	/// </summary>
	public class ucStep8 : BaseUCWizard
	{
		/// <summary>
		/// Kept hidden; its designer image is handed to the wizard frame as the caption image in
		/// Init.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblRuleDesc;
		private System.Windows.Forms.Panel panelSep1;
		/// <summary>
		/// Rule name, capped at 49 characters by the designer; stored as NAME and required outside
		/// properties mode.
		/// </summary>
		private System.Windows.Forms.TextBox txtRuleName;
		private System.Windows.Forms.Label lblRuleName;
		private System.Windows.Forms.Splitter splitter1;
		/// <summary>
		/// Its Visible flag gates UpdateRuleDescription: once HideRuleDescription clears it, the
		/// description is no longer rebuilt and ValidateData is no longer called from there.
		/// </summary>
		private System.Windows.Forms.Panel panelDesc;
		/// <summary>
		/// Free-text description, multiline and capped at 100 characters; stored as DESC.
		/// </summary>
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Stored as ENABLE; also decides whether an unconfigured condition, exception or action
		/// blocks validation outright or only asks for confirmation.
		/// </summary>
		private System.Windows.Forms.CheckBox chkEnable;
		/// <summary>
		/// Hot-track text box holding the generated rule description; its RangeClick event opens a
		/// dialog through the shared helper, and its Text is saved as RULE_DESC.
		/// </summary>
		private QuariTo.PolicyPatrol.UI.resHotTrack txtRuleDesc;
		/// <summary>
		/// Stored as PROC_NEXT, 1 when checked and 0 when not.
		/// </summary>
		private System.Windows.Forms.CheckBox chkProcessNext;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public ucStep8()
		{
			// Designer setup must run first so the controls exist before the saved size is
			// restored and the resource texts are applied; any failure is shown in an exception
			// dialog instead of reaching the caller.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			
				//
				// Layout: Restore last position/size
				//
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				
				//
				// Read Resource Strings and apply resources
				//
				lblDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_LBLDESC");

				lblRuleName.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_LBLRULENAME");
				lblRuleDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_LBLRULEDESC");
				
				chkEnable.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_CHKENABLE");
				chkProcessNext.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_CHKPROCESSNEXT");
			}
			catch(Exception e)
			{
				//show error
				frmException myError = new frmException(e);
				myError.ShowDialog();
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The layout is saved only on an explicit dispose, before the container's components
			// are released; base.Dispose runs in both cases.
			try
			{
				if( disposing )
				{
					//Layout: Save last position/size
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception e)
			{
				//show error
				frmException myError = new frmException(e, this.Folder.Component);
				myError.ShowDialog();
			}
		}

        #region base overrides
        /// <summary>
		/// Init
		/// </summary>
		/// <param name="FormCaption"></param>
		/// <param name="WizardCaption"></param>
		/// <param name="CaptionImage"></param>
		/// <param name="StepIndex"></param>
		/// <param name="StepCount"></param>
		/// <param name="EnableBack"></param>
		/// <param name="EnableNext"></param>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			//
			// Read/Generate Captions
			//
			StepIndex = 8;			
			// Both values are 8, and the same values are passed into the wizard caption string
			// below.
			StepCount = 8;

			// The hidden picture box serves only as the source of this image.
			CaptionImage = picCaption.Image;
			
			// Properties mode shows the tab caption instead of the numbered step caption.
			if(this.PropertiesMode)
			{
				FormCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
				WizardCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				FormCaption = ResourceUtils.GetString("PP4_RULES_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
				WizardCaption = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_CAPTION");				
			}

			EnableBack = true;
			EnableNext = true;

			// Each value is read with a default, so a new rule starts with empty name and
			// description and with enable and process-next checked.
			try
			{
                //
                // Data Binding
                //
                txtRuleName.Text = this.ItemDataList.GetItemValueStr("NAME", "");
                txtDesc.Text = this.ItemDataList.GetItemValueStr("DESC", "");
                chkEnable.Checked = this.ItemDataList.GetItemValueBool("RULE_ENABLE", true);
                chkProcessNext.Checked = this.ItemDataList.GetItemValueBool("RULE_PROCESS_NEXT", true);
                this.ItemDataList.GetItemValueBool("SPLIT_MSG", true);

                // Must come after the controls are filled: it calls ValidateData, which writes the
                // control values back into ItemDataList, so running it earlier would overwrite
                // NAME, DESC and the flags with the empty control defaults.
                UpdateRuleDescription(false);

                txtRuleName.Focus();

                // The caption, name label, name box and separator are hidden; ValidateData matches
                // this by skipping the name checks in properties mode.
                if (this.PropertiesMode)
                {
                    panelCaption.Visible = false;
                    lblRuleName.Visible = false;
                    txtRuleName.Visible = false;
                    panelSep1.Visible = false;
                }
            }
            catch (Exception e)
            {
				//show error
                frmException myError = new frmException(e, this.Folder.Component);
				myError.ShowDialog();

			}
		}
		
		
		/// <summary>
		/// ReInit
		/// </summary>
		public override void ReInit()
		{
			try
			{
				// Only rebuilds the description, which reads the current control values through
				// ValidateData.
				UpdateRuleDescription(false);
			}
			catch(Exception e)
			{
				//show error
				frmException myError = new frmException(e, this.Folder.Component);
				myError.ShowDialog();
			}
		}
		

		/// <summary>
		/// ValidateData
		/// </summary>
		/// <returns></returns>
		public override bool ValidateData(bool ShowMessages)
		{
			// Control values are stored into ItemDataList first, so they are kept even when a
			// check below fails and false is returned.
			try
			{
                //
                // Read data from controls
                //
                this.ItemDataList.UpdateItem("NAME", txtRuleName.Text);
                this.ItemDataList.UpdateItem("DESC", txtDesc.Text);
                this.ItemDataList.UpdateItem("RULE_ENABLE", chkEnable.Checked);
                this.ItemDataList.UpdateItem("RULE_PROCESS_NEXT", chkProcessNext.Checked);
				
				// Name checks run only in wizard mode: an empty name fails, and so does a name
				// already present for this folder.
				if(!this.PropertiesMode)
				{
					if(txtRuleName.Text.Length == 0)
					{
						if(ShowMessages)
							MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_EMPTYNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

						// Focus returns to the name box; with ShowMessages false the check still
						// fails, just without a message.
						txtRuleName.Focus();
						return(false);
					}

					// Looks in PP4_RULES for a row whose NAME equals the typed name, narrowed by
					// FOLDER_ID to this folder; a match fails validation.
					if(DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_RULES", "NAME", txtRuleName.Text, true, "FOLDER_ID", this.Folder.FolderID))
					{
						if(ShowMessages)
							MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_ITEMEXISTS", txtRuleName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

						txtRuleName.Focus();
						return(false);
					}
				}

				// A condition may be used as a condition, as an exception, or both. An enabled
				// rule fails on the first selected part that needs data but has none; a disabled
				// rule only asks, and a No answer fails. With ShowMessages false, a disabled rule
				// passes these checks silently.
				foreach(BaseCondition c in (ArrayList) this.ItemDataList.GetItemValue("CONDITIONS"))
				{
					// The exception side is checked only when the condition side did not match for
					// this item, so at most one message appears per condition.
					if(c.CondSelected && c.NeedData && !c.CondHasData)
					{
						if(this.chkEnable.Checked)
						{
							if(ShowMessages)
								MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_CONDITIONNOTCONFIGURED", c.Name), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

							return(false);
						}
						else
						{
							if(ShowMessages)
							{
								// Yes accepts the unconfigured item and moves on to the next one;
								// No stops validation.
								if(MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_NOTALLCONDITIONSCONFIGURED", c.Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
									return(false);
							}							
						}
					}
					else if(c.ExceptSelected && c.NeedData && !c.ExceptHasData)
					{
						if(this.chkEnable.Checked)
						{
							if(ShowMessages)
								MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_EXCEPTIONNOTCONFIGURED", c.Name), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

							return(false);
						}
						else
						{
							if(ShowMessages)
							{
								if(MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_NOTALLEXCEPTIONSCONFIGURED", c.Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
									return(false);
							}
						}
					}
				}

				// Actions follow the same rule: a selected action that needs data but has none
				// blocks an enabled rule and asks for confirmation on a disabled one.
				foreach(BaseAction a in (ArrayList) this.ItemDataList.GetItemValue("ACTIONS"))
				{
					if(a.Selected && a.NeedData && !a.HasData)
					{
						if(this.chkEnable.Checked)
						{
							if(ShowMessages)
								MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_ACTIONNOTCONFIGURED", a.Name), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

							return(false);
						}
						else
						{
							if(ShowMessages)
							{
								if(MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP8_VALIDATION_NOTALLSECACTIONSCONFIGURED", a.Name), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
									return(false);
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				// Any exception during validation is shown and counted as a failed validation.
				frmException myError = new frmException(e, this.Folder.Component);
				myError.ShowDialog();
				return(false);
			}
			
			return(true);
		}


		/// <summary>
		/// GetPrevStep
		/// </summary>
		/// <returns></returns>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// A new step 7 page is built on each call; null is returned only if building it
				// throws.
				return(new ucStep7());
			}
			catch(Exception e)
			{
				frmException myError = new frmException(e, this.Folder.Component);
				myError.ShowDialog();
			}
			
			return(null);
		}
		

		/// <summary>
		/// GetNextStep
		/// </summary>
		/// <returns></returns>
		public override BaseUCWizard GetNextStep()
		{
			// Declared outside the try so the catch can clean up, unlock and close whichever
			// tables were opened before a failure.
			CodeBase.Data4 dataFSRules = null, dataFSRuleUsers = null, dataFSRuleExclude = null, dataFSRuleConditions = null, dataFSRuleActions = null;
			// Stays 0 until a key is drawn, which tells the catch whether any rows for this rule
			// can exist.
			int NewRuleID = 0;
			try
			{
				// After each table is opened, a nonzero codebase error code shows the data error
				// dialog and ends the save with null.
				dataFSRules = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULES");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					using(frmDataError myError = new frmDataError(this.Folder.Component.Computer.Codebase))
						myError.ShowDialog();

					return(null);
				}				
				// Field handles bind by column name to the open table; values assigned to them go
				// into the record being appended.
				CodeBase.Field4 FS_RULE_ID_Field = new CodeBase.Field4(dataFSRules, "RULE_ID");
				CodeBase.Field4 FS_TYPE_Field = new CodeBase.Field4(dataFSRules, "TYPE");
				CodeBase.Field4 FS_NAME_Field = new CodeBase.Field4(dataFSRules, "NAME");
				CodeBase.Field4 FS_DESC_Field = new CodeBase.Field4(dataFSRules, "DESC");
				CodeBase.Field4 FS_RULE_DESC_Field = new CodeBase.Field4(dataFSRules, "RULE_DESC");
				CodeBase.Field4 FS_ENABLE_Field = new CodeBase.Field4(dataFSRules, "ENABLE");
				CodeBase.Field4 FS_GLOBAL_Field = new CodeBase.Field4(dataFSRules, "GLOBAL");
				CodeBase.Field4 FS_HAS_EXCLUDE_Field = new CodeBase.Field4(dataFSRules, "HAS_EXLUDE");
				CodeBase.Field4 FS_PROTCOL_Field = new CodeBase.Field4(dataFSRules, "PROTCOL");				
				CodeBase.Field4 FS_INT_SENT_Field = new CodeBase.Field4(dataFSRules, "INT_SENT");
				CodeBase.Field4 FS_INT_REC_Field = new CodeBase.Field4(dataFSRules, "INT_REC");
				CodeBase.Field4 FS_EXT_SENT_Field = new CodeBase.Field4(dataFSRules, "EXT_SENT");
				CodeBase.Field4 FS_EXT_REC_Field = new CodeBase.Field4(dataFSRules, "EXT_REC");				
				CodeBase.Field4 FS_HAS_COND_Field = new CodeBase.Field4(dataFSRules, "HAS_COND");
				CodeBase.Field4 FS_COND_AND_Field = new CodeBase.Field4(dataFSRules, "COND_AND");
				CodeBase.Field4 FS_HAS_EXCEPT_Field = new CodeBase.Field4(dataFSRules, "HAS_EXCEPT");
				CodeBase.Field4 FS_EXCEPT_AND_Field = new CodeBase.Field4(dataFSRules, "EXCEPT_AND");				
				CodeBase.Field4 FS_HAS_SCH_Field = new CodeBase.Field4(dataFSRules, "HAS_SCH");
				CodeBase.Field4 FS_SCH_ID_Field = new CodeBase.Field4(dataFSRules, "SCH_ID");				
				CodeBase.Field4 FS_PRI_ACT_Field = new CodeBase.Field4(dataFSRules, "PRI_ACT");
				CodeBase.Field4 FS_ACT_DATA_Field = new CodeBase.Field4(dataFSRules, "ACT_DATA");
				CodeBase.Field4 FS_HAS_SECACT_Field = new CodeBase.Field4(dataFSRules, "HAS_SECACT");
				CodeBase.Field4 FS_PROC_NEXT_Field = new CodeBase.Field4(dataFSRules, "PROC_NEXT");
				CodeBase.Field4 FS_ORDER_ID_Field = new CodeBase.Field4(dataFSRules, "ORDER_ID");
				CodeBase.Field4 FS_SPLIT_MSG_Field = new CodeBase.Field4(dataFSRules, "SPLIT_MSG");
				CodeBase.Field4 FS_FOLDER_ID_Field = new CodeBase.Field4(dataFSRules, "FOLDER_ID");
				CodeBase.Field4 FS_C_DATE_Field = new CodeBase.Field4(dataFSRules, "C_DATE");
				CodeBase.Field4 FS_C_USER_Field = new CodeBase.Field4(dataFSRules, "C_USER");
				CodeBase.Field4 FS_LM_DATE_Field = new CodeBase.Field4(dataFSRules, "LM_DATE");
				CodeBase.Field4 FS_LM_USER_Field = new CodeBase.Field4(dataFSRules, "LM_USER");
			
				dataFSRuleUsers = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_USERS");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					using(frmDataError myError = new frmDataError(this.Folder.Component.Computer.Codebase))
						myError.ShowDialog();

					return(null);
				}				
				CodeBase.Field4 FSUSERS_RULE_ID_Field = new CodeBase.Field4(dataFSRuleUsers, "RULE_ID");
				CodeBase.Field4 FSUSERS_USER_TYPE_Field = new CodeBase.Field4(dataFSRuleUsers, "USER_TYPE");
				CodeBase.Field4 FSUSERS_USER_PATH_Field = new CodeBase.Field4(dataFSRuleUsers, "USER_PATH");
				CodeBase.Field4 FSUSERS_USER_ID_Field = new CodeBase.Field4(dataFSRuleUsers, "USER_ID");
				
				dataFSRuleExclude = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					using(frmDataError myError = new frmDataError(this.Folder.Component.Computer.Codebase))
						myError.ShowDialog();

					return(null);
				}				
				CodeBase.Field4 FSEXCLUDE_RULE_ID_Field = new CodeBase.Field4(dataFSRuleExclude, "RULE_ID");
				CodeBase.Field4 FSEXCLUDE_USER_TYPE_Field = new CodeBase.Field4(dataFSRuleExclude, "USER_TYPE");
				CodeBase.Field4 FSEXCLUDE_USER_PATH_Field = new CodeBase.Field4(dataFSRuleExclude, "USER_PATH");
				CodeBase.Field4 FSEXCLUDE_USER_ID_Field = new CodeBase.Field4(dataFSRuleExclude, "USER_ID");

				dataFSRuleConditions = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					using(frmDataError myError = new frmDataError(this.Folder.Component.Computer.Codebase))
						myError.ShowDialog();

					return(null);
				}				
				CodeBase.Field4 FSCONDITIONS_RULE_ID_Field = new CodeBase.Field4(dataFSRuleConditions, "RULE_ID");
				CodeBase.Field4 FSCONDITIONS_IS_EXCEPT_Field = new CodeBase.Field4(dataFSRuleConditions, "IS_EXCEPT");
				CodeBase.Field4 FSCONDITIONS_COND_Field = new CodeBase.Field4(dataFSRuleConditions, "COND");
				CodeBase.Field4 FSCONDITIONS_COND_DATA_Field = new CodeBase.Field4(dataFSRuleConditions, "COND_DATA");

				dataFSRuleActions = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS");
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					using(frmDataError myError = new frmDataError(this.Folder.Component.Computer.Codebase))
						myError.ShowDialog();

					return(null);
				}				
				CodeBase.Field4 FSACTIONS_RULE_ID_Field = new CodeBase.Field4(dataFSRuleActions, "RULE_ID");
				CodeBase.Field4 FSACTIONS_ORDER_ID_Field = new CodeBase.Field4(dataFSRuleActions, "ORDER_ID");
				CodeBase.Field4 FSACTIONS_ACT_Field = new CodeBase.Field4(dataFSRuleActions, "ACT");
				CodeBase.Field4 FSACTIONS_ACT_DATA_Field = new CodeBase.Field4(dataFSRuleActions, "ACT_DATA");
			
				// A missing EXCLUDE_USERS entry falls back to an empty table, so the count is 0
				// and no exclusions are written.
				bool ExcludeUsersSelected = (this.ItemDataList.GetItemValue("EXCLUDE_USERS", new Hashtable()) as Hashtable).Count > 0;
				
				bool ConditionsSelected = false;
				bool ExceptionsSelected = false;
				// These flags come from the computer's condition list, not from ItemDataList; a
				// condition selected on both sides sets both flags.
				foreach(BaseCondition c in this.Folder.Component.Computer.Conditions)
				{
					if(c.CondSelected)
						ConditionsSelected = true;
					if(c.ExceptSelected)
						ExceptionsSelected = true;
				}
				
				bool SecActionsSelected = false;
				// Only non-primary actions count here; the primary action is stored on the rule
				// row itself.
				foreach(BaseAction c in this.Folder.Component.Computer.Actions)
				{
					if(!c.Primary && c.Selected)
						SecActionsSelected = true;
				}

				// If no primary action is stored this is null, and reading ConstantNum further
				// down throws, sending the save into the catch.
				BaseAction pa = (BaseAction)this.ItemDataList.GetItemValue("PRI_ACTION", null);

				// Both new values come from DataUtils.GetNextPKEx on PP4_RULES, one for RULE_ID
				// and one for ORDER_ID; RULE_ID then keys every child row written below.
				NewRuleID = DataUtils.GetNextPKEx(dataFSRules, FS_RULE_ID_Field.name());
				int NewOrderID = DataUtils.GetNextPKEx(dataFSRules, FS_ORDER_ID_Field.name());

				// The table is locked, a new record is started and cleared, the fields are
				// assigned, then append writes it and unlock releases the table; a field left
				// unassigned keeps its blank value.
				dataFSRules.lockAll();
				dataFSRules.appendStart();
				dataFSRules.blank();

				FS_RULE_ID_Field.assignInt(NewRuleID);
				// TYPE is stored as a number: ContentRule 1, FileRule 2, DisclaimerRule 3,
				// CompressionRule 4, GeneralRule 0; a missing TYPE entry counts as GeneralRule,
				// and any other value leaves TYPE blank.
				switch((PP_RuleTypeExEnum)this.ItemDataList.GetItemValue("TYPE", PP_RuleTypeExEnum.GeneralRule))
				{
					case PP_RuleTypeExEnum.ContentRule:
						FS_TYPE_Field.assignInt(1);
						break;
					case PP_RuleTypeExEnum.FileRule:
						FS_TYPE_Field.assignInt(2);
						break;
					case PP_RuleTypeExEnum.DisclaimerRule:
						FS_TYPE_Field.assignInt(3);
						break;
					case PP_RuleTypeExEnum.CompressionRule:
						FS_TYPE_Field.assignInt(4);
						break;
					case PP_RuleTypeExEnum.GeneralRule:
						FS_TYPE_Field.assignInt(0);
						break;
				}
				FS_NAME_Field.assignUnicode(this.txtRuleName.Text);
				FS_DESC_Field.assignUnicode(this.txtDesc.Text);
				FS_RULE_DESC_Field.assignUnicode(this.txtRuleDesc.Text);
				// Flags in this record are stored as 1 or 0.
				FS_ENABLE_Field.assignInt(this.chkEnable.Checked ? 1 : 0);
				// GLOBAL is 1 when ALL_USERS is set; in that case no PP4_RULE_USERS rows are
				// written below.
				FS_GLOBAL_Field.assignInt(this.ItemDataList.GetItemValueBool("ALL_USERS", false) ? 1 : 0);
				FS_HAS_EXCLUDE_Field.assignInt(ExcludeUsersSelected ? 1 : 0);
				FS_PROTCOL_Field.assignInt(1);
				
				// All four traffic directions default to 1 when the wizard stored no value.
				FS_INT_SENT_Field.assignInt(this.ItemDataList.GetItemValueBool("TRAFFIC_INTSENT", true) ? 1 : 0);
				FS_INT_REC_Field.assignInt(this.ItemDataList.GetItemValueBool("TRAFFIC_INTREC", true) ? 1 : 0);
				FS_EXT_SENT_Field.assignInt(this.ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT", true) ? 1 : 0);
				FS_EXT_REC_Field.assignInt(this.ItemDataList.GetItemValueBool("TRAFFIC_EXTREC", true) ? 1 : 0);

				FS_HAS_COND_Field.assignInt(ConditionsSelected ? 1 : 0);
				// Stored inverted: CONDITIONS_OR true or missing gives COND_AND 0, false gives 1;
				// EXCEPT_AND follows the same rule from EXCEPTIONS_OR.
				FS_COND_AND_Field.assignInt(this.ItemDataList.GetItemValueBool("CONDITIONS_OR", true) ? 0 : 1);
				FS_HAS_EXCEPT_Field.assignInt(ExceptionsSelected ? 1 : 0);
				FS_EXCEPT_AND_Field.assignInt(this.ItemDataList.GetItemValueBool("EXCEPTIONS_OR", true) ? 0 : 1);
				
				FS_HAS_SCH_Field.assignInt(this.ItemDataList.GetItemValueBool("USE_SCHEDULE", false) ? 1 : 0);
				// The schedule id is written only with USE_SCHEDULE set; otherwise SCH_ID is 0,
				// and a missing SCHEDULE_ID also gives 0.
				FS_SCH_ID_Field.assignInt(this.ItemDataList.GetItemValueBool("USE_SCHEDULE", false) ? this.ItemDataList.GetItemValueInt("SCHEDULE_ID", 0) : 0);
				
				FS_PRI_ACT_Field.assignInt(pa.ConstantNum);
				FS_ACT_DATA_Field.assignUnicode(pa.ActionData);
				FS_HAS_SECACT_Field.assignInt(SecActionsSelected ? 1 : 0);
				
				FS_PROC_NEXT_Field.assignInt(this.chkProcessNext.Checked ? 1 : 0);
				FS_ORDER_ID_Field.assignInt(NewOrderID);
				FS_SPLIT_MSG_Field.assignInt(1);
				FS_FOLDER_ID_Field.assignInt(this.Folder.FolderID);

				// The date is written as 14 digits, year then month, day, hour, minute and second,
				// followed by a NUL character; creation and last-modified values are set alike on
				// a new rule.
				FS_C_DATE_Field.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				FS_C_USER_Field.assignUnicode(this.Folder.Component.Computer.User.Username);
				FS_LM_DATE_Field.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				FS_LM_USER_Field.assignUnicode(this.Folder.Component.Computer.User.Username);

				dataFSRules.append();
				dataFSRules.unlock();
				
				// Selected users are written one row each only when the rule is not global; each
				// entry's key is the user id and its value is a string array whose items 3 and 4
				// hold the user type and path.
				if(!this.ItemDataList.GetItemValueBool("ALL_USERS", false))
				{
					dataFSRuleUsers.lockAll();

					foreach(DictionaryEntry entry in (Hashtable)ItemDataList.GetItemValue("SEL_USERS"))
					{
						string[] vals = (string[])entry.Value;
					
						dataFSRuleUsers.appendStart();
						dataFSRuleUsers.blank();
						
						FSUSERS_RULE_ID_Field.assignInt(NewRuleID);
						// The key and item 3 must convert to Int32 and the array must hold at
						// least five items, or the exception sends the save into the catch.
						FSUSERS_USER_ID_Field.assignInt(Convert.ToInt32(entry.Key));
						FSUSERS_USER_TYPE_Field.assignInt(Convert.ToInt32(vals[3]));
						FSUSERS_USER_PATH_Field.assignUnicode(vals[4]);
					
						dataFSRuleUsers.append();
					}
				
					dataFSRuleUsers.unlock();
				}
			
				// Exclusions use the same row layout as selected users, written to
				// PP4_RULE_EXCLUDE.
				if(ExcludeUsersSelected)
				{
					dataFSRuleExclude.lockAll();

					foreach(DictionaryEntry entry in (Hashtable)ItemDataList.GetItemValue("EXCLUDE_USERS"))
					{
						string[] vals = (string[])entry.Value;
					
						dataFSRuleExclude.appendStart();
						dataFSRuleExclude.blank();
						
						FSEXCLUDE_RULE_ID_Field.assignInt(NewRuleID);
						FSEXCLUDE_USER_ID_Field.assignInt(Convert.ToInt32(entry.Key));
						FSEXCLUDE_USER_TYPE_Field.assignInt(Convert.ToInt32(vals[3]));
						FSEXCLUDE_USER_PATH_Field.assignUnicode(vals[4]);
					
						dataFSRuleExclude.append();
					}
				
					dataFSRuleExclude.unlock();
				}
				
				// Each condition yields up to two rows: IS_EXCEPT 0 with its condition number and
				// data when selected as a condition, and IS_EXCEPT 1 with its exception number and
				// data when selected as an exception, so a condition selected on both sides
				// produces two rows.
				if(ConditionsSelected || ExceptionsSelected)
				{
					dataFSRuleConditions.lockAll();
					
					foreach(BaseCondition c in this.Folder.Component.Computer.Conditions)
					{
						if(c.CondSelected)
						{
							dataFSRuleConditions.appendStart();
							dataFSRuleConditions.blank();

							FSCONDITIONS_RULE_ID_Field.assignInt(NewRuleID);
							FSCONDITIONS_IS_EXCEPT_Field.assignInt(0);
							FSCONDITIONS_COND_Field.assignInt(c.CondConstantNum);
							FSCONDITIONS_COND_DATA_Field.assignUnicode(c.ConditionData);
						
							dataFSRuleConditions.append();
						}

						if(c.ExceptSelected)
						{
							dataFSRuleConditions.appendStart();
							dataFSRuleConditions.blank();

							FSCONDITIONS_RULE_ID_Field.assignInt(NewRuleID);
							FSCONDITIONS_IS_EXCEPT_Field.assignInt(1);
							FSCONDITIONS_COND_Field.assignInt(c.ExceptConstantNum);
							FSCONDITIONS_COND_DATA_Field.assignUnicode(c.ExceptData);
						
							dataFSRuleConditions.append();
						}
					}

					dataFSRuleConditions.unlock();
				}
				
				// Each selected secondary action is written with its own OrderID, number and data;
				// the primary action is not repeated here.
				if(SecActionsSelected)
				{
					dataFSRuleActions.lockAll();
					
					foreach(BaseAction a in this.Folder.Component.Computer.Actions)
					{
						if(!a.Primary && a.Selected)
						{
							dataFSRuleActions.appendStart();
							dataFSRuleActions.blank();
							
							FSACTIONS_RULE_ID_Field.assignInt(NewRuleID);
							FSACTIONS_ORDER_ID_Field.assignInt(a.OrderID);
							FSACTIONS_ACT_Field.assignInt(a.ConstantNum);
							FSACTIONS_ACT_DATA_Field.assignUnicode(a.ActionData);
						
							dataFSRuleActions.append();
						}
					}

					dataFSRuleActions.unlock();
				}

				// The tables are closed in reverse order of opening; after a failure the catch
				// closes them.
				dataFSRuleActions.close();
				dataFSRuleConditions.close();
				dataFSRuleExclude.close();
				dataFSRuleUsers.close();
				dataFSRules.close();
			}
			catch(Exception e)
			{
				// A failed save unlocks and closes the open tables, and takes out the rule row and
				// the child rows already written, so no rule is left without its parts.
				foreach(CodeBase.Data4 d in new CodeBase.Data4[]{dataFSRuleActions, dataFSRuleConditions, dataFSRuleExclude, dataFSRuleUsers, dataFSRules})
				{
					if(d == null)
						continue;
					// Rows are deleted only once NewRuleID is set, since 0 means no key was drawn
					// for this rule.
					if(NewRuleID != 0)
						DataUtils.DeleteFromTable(d, "RULE_ID=" + NewRuleID, true);
					d.unlock();
					d.close();
				}
				frmException myError = new frmException(e, this.Folder.Component);
				myError.ShowDialog();
			}
			
			// Reached after both success and failure, so the wizard gets null from this page in
			// every case.
			return(null);
		}
		#endregion

        /// <summary>
	/// UpdateRuleDescription
	/// </summary>
	/// <param name="UpdateOnlyStatus"></param>
		public override void UpdateRuleDescription(bool UpdateOnlyStatus)
		{
			try
			{
				// Nothing happens while the description panel is hidden.
				if(this.panelDesc.Visible)
				{
					// Silent validation copies the controls into ItemDataList so the description
					// is built from current values; its result is ignored.
					ValidateData(false);
					
					// With UpdateOnlyStatus true the text is kept and only its status is
					// refreshed.
					if(!UpdateOnlyStatus)
						RuleDescriptionUtils.UpdateRuleDescription(this.txtRuleDesc, this.ItemDataList);
					
					RuleDescriptionUtils.UpdateRuleDescriptionStatus(this.txtRuleDesc, this.ItemDataList);
				}
			}
			catch(Exception e)
			{
				frmException myError = new frmException(e, this.Folder.Component);
				myError.ShowDialog();
			}
		}
		
		
		/// <summary>
		/// HideRuleDescription
		/// </summary>
		public override void HideRuleDescription()
		{
			try
			{
				// After this, UpdateRuleDescription skips both validation and the rebuild.
				this.panelDesc.Visible = false;
			}
			catch(Exception e)
			{
				frmException myError = new frmException(e, this.Folder.Component);
				myError.ShowDialog();
			}
		}
		
		
		/// <summary>
		/// txtRuleDesc_RangeClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtRuleDesc_RangeClick(object sender, QuariTo.PolicyPatrol.UI.RangeClickEventArgs e)
		{
			try
			{
				// Passes this page and the clicked range to the shared helper that shows the rule
				// description dialog.
				ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, e);
			}
			catch(Exception err)
			{
				frmException myError = new frmException(err, this.Folder.Component);
				myError.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep8));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelClient = new System.Windows.Forms.Panel();
			this.chkProcessNext = new System.Windows.Forms.CheckBox();
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.lblRuleDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtRuleName = new System.Windows.Forms.TextBox();
			this.lblRuleName = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelDesc = new System.Windows.Forms.Panel();
			this.txtRuleDesc = new QuariTo.PolicyPatrol.UI.resHotTrack(this.components);
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelDesc.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(332, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 19;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.lblDesc);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(492, 32);
			this.panelCaption.TabIndex = 17;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(492, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLDESC";
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.chkProcessNext);
			this.panelClient.Controls.Add(this.chkEnable);
			this.panelClient.Controls.Add(this.panel1);
			this.panelClient.Controls.Add(this.txtDesc);
			this.panelClient.Controls.Add(this.lblRuleDesc);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.txtRuleName);
			this.panelClient.Controls.Add(this.lblRuleName);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Location = new System.Drawing.Point(0, 32);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(492, 180);
			this.panelClient.TabIndex = 0;
			// 
			// chkProcessNext
			// 
			this.chkProcessNext.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkProcessNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkProcessNext.Location = new System.Drawing.Point(0, 157);
			this.chkProcessNext.Name = "chkProcessNext";
			this.chkProcessNext.Size = new System.Drawing.Size(492, 20);
			this.chkProcessNext.TabIndex = 30;
			this.chkProcessNext.Text = "process next";
			// 
			// chkEnable
			// 
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnable.Location = new System.Drawing.Point(0, 137);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(492, 20);
			this.chkEnable.TabIndex = 2;
			this.chkEnable.Text = "Enable";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 133);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(492, 4);
			this.panel1.TabIndex = 29;
			// 
			// txtDesc
			// 
			this.txtDesc.AcceptsReturn = true;
			this.txtDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDesc.Location = new System.Drawing.Point(0, 61);
			this.txtDesc.MaxLength = 100;
			this.txtDesc.Multiline = true;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(492, 72);
			this.txtDesc.TabIndex = 1;
			this.txtDesc.Text = "";
			// 
			// lblRuleDesc
			// 
			this.lblRuleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRuleDesc.Location = new System.Drawing.Point(0, 45);
			this.lblRuleDesc.Name = "lblRuleDesc";
			this.lblRuleDesc.Size = new System.Drawing.Size(492, 16);
			this.lblRuleDesc.TabIndex = 27;
			this.lblRuleDesc.Text = "PP30_FILTERS_WIZARD_STEP3_lblRuleDesc";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 37);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 8);
			this.panelSep1.TabIndex = 26;
			// 
			// txtRuleName
			// 
			this.txtRuleName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRuleName.Location = new System.Drawing.Point(0, 16);
			this.txtRuleName.MaxLength = 49;
			this.txtRuleName.Name = "txtRuleName";
			this.txtRuleName.Size = new System.Drawing.Size(492, 21);
			this.txtRuleName.TabIndex = 0;
			this.txtRuleName.Text = "";
			// 
			// lblRuleName
			// 
			this.lblRuleName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRuleName.Location = new System.Drawing.Point(0, 0);
			this.lblRuleName.Name = "lblRuleName";
			this.lblRuleName.Size = new System.Drawing.Size(492, 16);
			this.lblRuleName.TabIndex = 24;
			this.lblRuleName.Text = "PP30_FILTERS_WIZARD_STEP3_lblRuleName";
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 212);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(492, 4);
			this.splitter1.TabIndex = 60;
			this.splitter1.TabStop = false;
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.SystemColors.Window;
			this.panelDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDesc.Controls.Add(this.txtRuleDesc);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDesc.DockPadding.All = 2;
			this.panelDesc.Font = new System.Drawing.Font("Verdana", 9F);
			this.panelDesc.Location = new System.Drawing.Point(0, 216);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(492, 100);
			this.panelDesc.TabIndex = 61;
			// 
			// txtRuleDesc
			// 
			this.txtRuleDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRuleDesc.DetectUrls = false;
			this.txtRuleDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRuleDesc.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.HLText = "";
			this.txtRuleDesc.Location = new System.Drawing.Point(2, 2);
			this.txtRuleDesc.Name = "txtRuleDesc";
			this.txtRuleDesc.RangeHighlightColor = System.Drawing.SystemColors.WindowText;
			this.txtRuleDesc.RangeHighlightFont = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.RangeNotSelColor = System.Drawing.Color.Red;
			this.txtRuleDesc.RangeNotSelFont = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.RangeSelColor = System.Drawing.Color.Blue;
			this.txtRuleDesc.RangeSelFont = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.SelectBackground = true;
			this.txtRuleDesc.SelectedBackColor = System.Drawing.Color.Silver;
			this.txtRuleDesc.Size = new System.Drawing.Size(484, 92);
			this.txtRuleDesc.TabIndex = 0;
			this.txtRuleDesc.TabStop = false;
			this.txtRuleDesc.Text = "";
			this.txtRuleDesc.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(this.txtRuleDesc_RangeClick);
			// 
			// ucStep8
			// 
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelDesc);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep8";
			this.Size = new System.Drawing.Size(492, 316);
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
