/*
 * Second and last wizard step for a language: it collects the language's name and description, and
 * in properties mode it is a page showing only the description. Init fills the text boxes from
 * ItemDataList. ValidateData writes them back and, in wizard mode, rejects an empty or already
 * used name. GetNextStep saves the language by appending a PP4_LANGUAGES row with the next primary
 * key, the folder and the user stamps. When ItemDataList holds CHARSETS, it also appends one
 * PP4_LANGUAGE_ELEMS row per charset under the same id, then returns null.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.SmartUI.Wizard;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step for the language name and description.
	/// </summary>
	public class ucStep2 : BaseUCWizard
	{
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblScheduleDesc;
		private System.Windows.Forms.TextBox txtScheduleName;
		private System.Windows.Forms.TextBox txtScheduleDesc;
		private System.Windows.Forms.Label lblScheduleName;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Control sizes are restored after the designer layout, and the designer placeholder texts
		/// on the three labels are replaced with localized strings. Any failure is shown in an
		/// exception dialog instead of leaving the constructor.
		/// </summary>
		public ucStep2()
		{
			// This call is required by the Windows.Forms Designer.
			try
			{
				InitializeComponent();
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
				lblDesc.Text = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_LBLDESC");
				lblScheduleName.Text = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_LBLLANGUAGENAME");
				lblScheduleDesc.Text = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_LBLLANGUAGEDESC");
			}
			catch (Exception e)
			{
				frmException ex = new frmException(e);
				ex.ShowDialog();
				ex = null;
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// Stores the current control sizes, matching the load in the constructor; this
					// happens only on explicit disposal.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
					if(components != null)components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception e)
			{
				frmException ex = new frmException(e,Folder.Component);
				ex.ShowDialog();
				ex = null;
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
			this.txtScheduleDesc = new System.Windows.Forms.TextBox();
			this.lblScheduleDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtScheduleName = new System.Windows.Forms.TextBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblScheduleName = new System.Windows.Forms.Label();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtScheduleDesc
			// 
			this.txtScheduleDesc.AcceptsReturn = true;
			this.txtScheduleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtScheduleDesc.Location = new System.Drawing.Point(0, 92);
			this.txtScheduleDesc.MaxLength = 100;
			this.txtScheduleDesc.Multiline = true;
			this.txtScheduleDesc.Name = "txtScheduleDesc";
			this.txtScheduleDesc.Size = new System.Drawing.Size(492, 65);
			this.txtScheduleDesc.TabIndex = 1;
			this.txtScheduleDesc.Text = "";
			// 
			// lblScheduleDesc
			// 
			this.lblScheduleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblScheduleDesc.Location = new System.Drawing.Point(0, 76);
			this.lblScheduleDesc.Name = "lblScheduleDesc";
			this.lblScheduleDesc.Size = new System.Drawing.Size(492, 16);
			this.lblScheduleDesc.TabIndex = 22;
			this.lblScheduleDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 68);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 8);
			this.panelSep1.TabIndex = 21;
			// 
			// txtScheduleName
			// 
			this.txtScheduleName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtScheduleName.Location = new System.Drawing.Point(0, 48);
			this.txtScheduleName.MaxLength = 49;
			this.txtScheduleName.Name = "txtScheduleName";
			this.txtScheduleName.Size = new System.Drawing.Size(492, 20);
			this.txtScheduleName.TabIndex = 0;
			this.txtScheduleName.Text = "";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(4, 276);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 19;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// lblScheduleName
			// 
			this.lblScheduleName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblScheduleName.Location = new System.Drawing.Point(0, 32);
			this.lblScheduleName.Name = "lblScheduleName";
			this.lblScheduleName.Size = new System.Drawing.Size(492, 16);
			this.lblScheduleName.TabIndex = 18;
			this.lblScheduleName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// panelCaption
			// 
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
			// ucStep2
			// 
			this.Controls.Add(this.txtScheduleDesc);
			this.Controls.Add(this.lblScheduleDesc);
			this.Controls.Add(this.panelSep1);
			this.Controls.Add(this.txtScheduleName);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.lblScheduleName);
			this.Controls.Add(this.panelCaption);
			this.Name = "ucStep2";
			this.Size = new System.Drawing.Size(492, 316);
			this.panelCaption.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Reports step 2 of 2, so the caption shows this as the final step; both Back and Next
			// stay enabled.
			StepIndex = 2;
			StepCount = 2;
			EnableBack = true;
			EnableNext = true;

			CaptionImage = picCaption.Image;
			if(PropertiesMode)
			{
				FormCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
				WizardCaption = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				FormCaption = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_CAPTION",new string[] {StepIndex.ToString(),StepCount.ToString()});
				WizardCaption = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_CAPTION");
			}

			try
			{
				// Values come from the shared item data and default to empty, so text stored by an
				// earlier ValidateData reappears here.
				txtScheduleName.Text = ItemDataList.GetItemValueStr("NAME","");
				txtScheduleDesc.Text = ItemDataList.GetItemValueStr("DESC","");

				if(PropertiesMode == true)
				{
					// In properties mode the name cannot be edited on this page; only the
					// description label and box remain visible.
					panelCaption.Visible = false;
					lblScheduleName.Visible = false;
					txtScheduleName.Visible = false;		
					panelSep1.Visible = false;
				}
			}
			catch (Exception e)
			{
				frmException ex = new frmException(e,Folder.Component);
				ex.ShowDialog();
				ex = null;
			}
		}

		/*
		* Return true if the data is valid
		* If ShowMessages is true then a message should be printed to the user on why a
		* field is invalid
		*/
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Both values are stored before any check, so they are kept even when validation
				// fails or, in properties mode, is skipped entirely.
				ItemDataList.UpdateItem("NAME",txtScheduleName.Text,null);
				ItemDataList.UpdateItem("DESC",txtScheduleDesc.Text,null);

				//HACK: don't validate in properties
				if(PropertiesMode == true)return true;

				// An empty name is refused, and focus moves to the name box for correction.
				if(txtScheduleName.Text.Length == 0)
				{
					if(ShowMessages)
					{
						MessageBox.Show(this,ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_VALIDATION_EMPTYNAME"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					txtScheduleName.Focus();
					return false;
				}

				// Rejects a name that already matches a NAME value in PP4_LANGUAGES, using the
				// component computer's database handle.
				if(DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase,"PP4_LANGUAGES","NAME",txtScheduleName.Text,true))
				{
					if(ShowMessages)
					{
						MessageBox.Show(this,ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_VALIDATION_ITEMEXISTS",txtScheduleName.Text),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					txtScheduleName.Focus();
					return false;
				}
			}
			catch (Exception e)
			{
				frmException ex = new frmException(e,Folder.Component);
				ex.ShowDialog();
				ex = null;
				// Any exception counts as invalid data once the exception dialog has been shown.
				return false;
			}
			return true;
		}

		/*
		* Return the step to go back to
		* Should return null if this is the first step
		*/
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// Back always leads to a new ucStep1 instance.
				return new ucStep1();
			}
			catch (Exception e)
			{
				frmException ex = new frmException(e,Folder.Component);
				ex.ShowDialog();
				ex = null;
			}
			return null;
		}

		/*
		* Return the step to go forth
		* Should return null if this is the last step
		*/
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				ProgressFormEx PFEx = new ProgressFormEx(this.FindForm(),ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"),false);

				// The languages table is opened through the computer's shared handle; a nonzero
				// error code aborts the save after the data error dialog is shown.
				CodeBase.Data4 Table = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError ex = new frmDataError(Folder.Component.Computer.Codebase);
					ex.ShowDialog();
					ex.Dispose();
					return null;
				}

				CodeBase.Field4 FieldID = new CodeBase.Field4(Table, "LANG_ID");
				CodeBase.Field4 FieldName = new CodeBase.Field4(Table, "NAME");
				CodeBase.Field4 FieldDesc = new CodeBase.Field4(Table, "DESC");
				CodeBase.Field4 FieldType = new CodeBase.Field4(Table, "TYPE");
				CodeBase.Field4 FieldFolder = new CodeBase.Field4(Table, "FOLDER_ID");
				CodeBase.Field4 FieldCDate = new CodeBase.Field4(Table, "C_DATE");
				CodeBase.Field4 FieldCUser = new CodeBase.Field4(Table, "C_USER");
				CodeBase.Field4 FieldLMDate = new CodeBase.Field4(Table, "LM_DATE");
				CodeBase.Field4 FieldLMUser = new CodeBase.Field4(Table, "LM_USER");

				// The table lock is taken before the next key is read and held until after the
				// append.
				Table.lockAll();
				Table.appendStart();
				Table.blank();

				// GetNextPKEx derives the new LANG_ID from the table's existing LANG_ID values;
				// the same id is reused below for every charset row.
				int id = DataUtils.GetNextPKEx(Table, FieldID.name());
				FieldID.assignInt(id);
				// Text assigned with assignUnicode gets two trailing null characters, while text
				// assigned with assign gets a single one.
				FieldName.assignUnicode(txtScheduleName.Text + "\0\0");
				FieldDesc.assignUnicode(txtScheduleDesc.Text + "\0\0");
				// New languages are saved with TYPE 0 under the current Folder's id. The creation
				// and last-modified stamps are both set to the current local time and user.
				FieldType.assignInt(0);
				FieldFolder.assignInt(Folder.FolderID);
				FieldCDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				FieldCUser.assignUnicode(Folder.Component.Computer.User.Username);
				FieldLMDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				FieldLMUser.assignUnicode(Folder.Component.Computer.User.Username);

				Table.append();

				Table.unlock();
				Table.close();

				//HACK: to make sure an empty language can be created
				if(ItemDataList.ValueExists("CHARSETS"))
				{
					// Charset rows are written only when ItemDataList has a CHARSETS entry, so a
					// language without charsets is saved with just its PP4_LANGUAGES row.
					CodeBase.Data4 Table2 = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_LANGUAGE_ELEMS");
					if(Folder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError ex = new frmDataError(Folder.Component.Computer.Codebase);
						ex.ShowDialog();
						ex.Dispose();
						return null;
					}

					CodeBase.Field4 FieldID2 = new CodeBase.Field4(Table2, "LANG_ID");
					CodeBase.Field4 FieldData = new CodeBase.Field4(Table2, "DATA");
					CodeBase.Field4 FieldHash = new CodeBase.Field4(Table2, "DATA_HASH");
					CodeBase.Field4 FieldAHash = new CodeBase.Field4(Table2, "DATA_AHASH");

					Table2.lockAll();

					// Each grid row becomes one element row that holds the charset text as
					// entered.
					foreach(Xceed.Grid.DataRow Row in (DataRowList)ItemDataList.GetItemValue("CHARSETS"))
					{
						Table2.appendStart();
						Table2.blank();

						FieldID2.assignInt(id);

						FieldData.assign(Row.Cells["CHARSET"].Value.ToString() + "\0");
						// Both hashes are computed from the lowercased text, so "UTF-8" and
						// "utf-8" get the same DATA_HASH and DATA_AHASH, while DATA keeps the
						// original casing.
						FieldHash.assignInt(Row.Cells["CHARSET"].Value.ToString().ToLower().GetHashCode());
						FieldAHash.assign(MiscUtils.GetAltHashCode(Row.Cells["CHARSET"].Value.ToString().ToLower()) + "\0");

						Table2.append();
					}

					Table2.unlock();
					Table2.close();
				}

				// The progress form is closed only after both tables have been written.
				PFEx.CloseIt();
			}
			catch (Exception e)
			{
				frmException ex = new frmException(e,Folder.Component);
				ex.ShowDialog();
				ex = null;
			}
			// Returning null ends the wizard, since no step follows saving.
			return null;
		}
	}
}
