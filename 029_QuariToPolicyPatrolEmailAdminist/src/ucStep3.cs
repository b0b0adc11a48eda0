using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step 3: Template properties - name and description
	/// </summary>
	public class ucStep3 : BaseUCWizard
	{
		#region Controls

		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.TextBox txtTemplateDesc;
		private System.Windows.Forms.TextBox txtTemplateName;
		private System.Windows.Forms.Label lblTemplateName;
		private System.Windows.Forms.Label lblTemplateDesc;

		#endregion

		#region Variables

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors/Destructors

		public ucStep3()
		{
			try 
			{
				InitializeComponent();
				// Set controls location and size
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this); 

				// Localize interface
				lblDesc.Text = Resources.ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_LBLDESC");
				lblTemplateName.Text = Resources.ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_LBLTEMPLATENAME");
				lblTemplateDesc.Text = Resources.ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_LBLTEMPLATEDESC");
			}
			catch(Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					// Save controls' size and location
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				// Dispose reports errors through the same exception dialog as the other members.
				Utils.frmException frm = new Utils.frmException(ex,base.Folder.Component);
				frm.ShowDialog();
			}
		}

		#endregion

		#region BaseUCWizard Members

		/// <summary>
		/// Called when the step is required to initialise.
		/// </summary>
		/// <param name="FormCaption">Form caption</param>
		/// <param name="WizardCaption">Wizard caption</param>
		/// <param name="CaptionImage">Image associated with the caption</param>
		/// <param name="StepIndex">Current step</param>
		/// <param name="StepCount">Total number of steps</param>
		/// <param name="EnableBack">Enable Back button</param>
		/// <param name="EnableNext">Enable Next button</param>
		public override void Init(
			out string FormCaption,
			out string WizardCaption,
			out Image CaptionImage,
			out int StepIndex,
			out int StepCount,
			out bool EnableBack,
			out bool EnableNext
			)
		{
			// Display step #3 of a 3 step wizard
			StepIndex=3;
			StepCount=3;
			CaptionImage=picCaption.Image;
			EnableBack=true;
			EnableNext=true;
			if(PropertiesMode)
			{
				FormCaption=Resources.ResourceUtils.GetString("ALLFORMS_TABDESC");
				WizardCaption=Resources.ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				// The step index and step count are passed in to format the wizard caption, for
				// example "3" and "3".
				FormCaption=Resources.ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_CAPTION",StepIndex.ToString(),StepCount.ToString());
				WizardCaption=Resources.ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_CAPTION");
			}
			try
			{
				// Set initial values and focus
				txtTemplateName.Text=ItemDataList.GetItemValueStr("NAME","");
				txtTemplateDesc.Text=ItemDataList.GetItemValueStr("DESC","");
				// The name box gets focus even in properties mode, where it is hidden just after
				// this.
				txtTemplateName.Focus();
				// In properties mode hide un-needed stuff
				if(PropertiesMode)
				{
					panelCaption.Visible=false;
					lblTemplateName.Visible=false;
					txtTemplateName.Visible=false;
					panelSep1.Visible=false;
				}
			}
			catch(Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex,base.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Called when the control needs to validate the data on the UserControl. If ShowMessage is true, then the UserControl must display a MessageBox must be displayed giving the reason for the invalid data.
		/// </summary>
		/// <param name="ShowMessages">Show invalid data messages</param>
		/// <returns>Returns whether validation is successful or not</returns>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Store values
				ItemDataList.UpdateItem("NAME",txtTemplateName.Text,null);
				ItemDataList.UpdateItem("DESC",txtTemplateDesc.Text,null);
				// Validate
				if(!PropertiesMode)
				{
					if(txtTemplateName.Text.Length==0)
					{
						if(ShowMessages)
						{
							MessageBox.Show(this,Resources.ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_VALIDATION_EMPTYNAME"),Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
						}
						txtTemplateName.Focus();
						return false;
					}

					// Check if template already exists in this folder
					if(Utils.DataUtils.RowExistsInTable(base.Folder.Component.Computer.Codebase,"PP4_TEMPLATES",
						"NAME",txtTemplateName.Text,true,
						"FOLDER_ID",base.Folder.FolderID))
					{
						if(ShowMessages)
						{
							MessageBox.Show(this,Resources.ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_VALIDATION_ITEMEXISTS",txtTemplateName.Text),Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
						}
						txtTemplateName.Focus();
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex,base.Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Called when the user clicks previous on the UserControl. The function must return a reference to the previous UserControl in the chain.
		/// </summary>
		/// <returns>If NULL is returned it means that this is the first UserControl in the chain</returns>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// The previous page depends on the template type chosen earlier. An unrecognised
				// type falls through and returns null, which marks this as the first step.
				string template_type = (string)ItemDataList.GetItemValue("TYPE");
				switch(template_type)
				{
					case "EMAIL":
						return new ucStep2_email();
					case "TAG":
						return new ucStep2_tag();
					case "DISCLAIMER":
						return new ucStep2_disclaimer();
				}
			}
			catch(Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex,base.Folder.Component);
				frm.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Called when the user clicks "Finish" on the Wizard form. (called only on the last step)
		/// </summary>
		/// <returns>If NULL is returned it means that this is the last UserControl in the chain</returns>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Create and save new template.
				CodeBase.Data4 dbf_status = new CodeBase.Data4(base.Folder.Component.Computer.Codebase,"PP4_TEMPLATES");
				// The table open is checked through the shared Codebase error code. On failure no
				// row is written and the wizard ends.
				if(base.Folder.Component.Computer.Codebase.errorCode!=0)
				{
					Utils.frmDataError frmDataError = new Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					frmDataError.ShowDialog();frmDataError.Dispose();
					return null;
				}

				CodeBase.Field4 dbf_status_tmpl_id = new CodeBase.Field4(dbf_status,"TMPL_ID");
				CodeBase.Field4 dbf_status_name = new CodeBase.Field4(dbf_status,"NAME");
				CodeBase.Field4 dbf_status_desc = new CodeBase.Field4(dbf_status,"DESC");
				CodeBase.Field4 dbf_status_type = new CodeBase.Field4(dbf_status,"TYPE");
				CodeBase.Field4 dbf_status_format = new CodeBase.Field4(dbf_status,"FORMAT");
				CodeBase.Field4 dbf_status_codepage = new CodeBase.Field4(dbf_status,"CODEPAGE");
				CodeBase.Field4memo dbf_status_subject = new CodeBase.Field4memo(dbf_status,"SUBJECT");
				CodeBase.Field4memo dbf_status_html = new CodeBase.Field4memo(dbf_status,"HTML");
				CodeBase.Field4memo dbf_status_plain = new CodeBase.Field4memo(dbf_status,"PLAIN");
				CodeBase.Field4memo dbf_status_rtf = new CodeBase.Field4memo(dbf_status,"RTF");
				CodeBase.Field4memo dbf_status_attach = new CodeBase.Field4memo(dbf_status,"ATTACH");

				CodeBase.Field4 dbf_status_folder_id = new CodeBase.Field4(dbf_status,"FOLDER_ID");
				CodeBase.Field4 dbf_status_c_date = new CodeBase.Field4(dbf_status,"C_DATE");
				CodeBase.Field4 dbf_status_c_user = new CodeBase.Field4(dbf_status,"C_USER");
				CodeBase.Field4 dbf_status_lm_date = new CodeBase.Field4(dbf_status,"LM_DATE");
				CodeBase.Field4 dbf_status_lm_user = new CodeBase.Field4(dbf_status,"LM_USER");
			
				try
				{
				// Lock Table
				dbf_status.lockAll();
				// appendStart and blank leave every field empty, so fields that the template type
				// below does not set are stored blank. For example, RTF stays empty for an EMAIL
				// template.
				dbf_status.appendStart();
				dbf_status.blank();
				// Calculate value of Primary Key (TMPL_ID) for the new row
				int tmpl_id = Utils.DataUtils.GetNextPKEx(dbf_status,dbf_status_tmpl_id.name());
				dbf_status_tmpl_id.assignInt(tmpl_id);
				// A terminator is appended to the text before the Unicode assignment, as is done
				// for the other string fields below.
				dbf_status_name.assignUnicode(txtTemplateName.Text+"\0\0");
				dbf_status_desc.assignUnicode(txtTemplateDesc.Text+"\0\0");
				dbf_status_folder_id.assignInt(base.Folder.FolderID);
				// The local time is written as 14 digits: year (4), month, day, hour, minute and
				// second (2 each). For example, 14:05:09 on the 3rd day of a month gives the time
				// part "140509" at the end. The creation and last-modified stamps are taken
				// separately, so they can differ by a second.
				dbf_status_c_date.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss")+"\0");
				dbf_status_c_user.assignUnicode(base.Folder.Component.Computer.User.Username);
				dbf_status_lm_date.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss")+"\0");
				dbf_status_lm_user.assignUnicode(base.Folder.Component.Computer.User.Username);
				
				// Store template data
				dbf_status_codepage.assign(ItemDataList.GetItemValueStr("HTML_CODEPAGE","")+"\0");
				switch((string)ItemDataList.GetItemValueStr("TYPE",""))
				{
					case "EMAIL":
						dbf_status_type.assignInt(1);
						// The stored FORMAT codes are those of the property page: 1 = HTML, 2 = text
						// and 3 = HTML and text. If the FORMAT value is missing, unboxing null throws,
						// the catch below shows the error, and no row is appended. Any other enum
						// value leaves FORMAT blank.
						switch((UI.PP4EditorFormat)ItemDataList.GetItemValue("FORMAT",null))
						{
							case UI.PP4EditorFormat.PP4EditorFormatPlain:
								dbf_status_format.assignInt(2);
								break;
							case UI.PP4EditorFormat.PP4EditorFormatHtml:
								dbf_status_format.assignInt(1);
								break;
							case UI.PP4EditorFormat.PP4EditorFormatHtmlPlain:
								dbf_status_format.assignInt(3);
								break;
						}
						dbf_status_subject.assign(ItemDataList.GetItemValueStr("SUBJECT","")+"\0");
						dbf_status_html.assign(ItemDataList.GetItemValueStr("HTML","")+"\0");
						dbf_status_plain.assign(ItemDataList.GetItemValueStr("PLAIN","")+"\0");
						string files = "";
						// Attachment paths are joined with "|". For example, {"a.txt","b.pdf"}
						// becomes "a.txt|b.pdf". With no attachments the field is stored as an
						// empty string.
						if(ItemDataList.ValueExists("ATTACHMENTS"))
						{
							foreach(string file in (string[])ItemDataList.GetItemValue("ATTACHMENTS"))
							{
								if(files.Length>0) files += "|";
								files += file;
							}
						}
						dbf_status_attach.assign(files+"\0");
						break;
					case "TAG":
						// A tag line keeps its text in the SUBJECT memo field, not in HTML or
						// PLAIN.
						dbf_status_type.assignInt(2);
						dbf_status_format.assignInt(2);	// fixed format
						dbf_status_subject.assign(ItemDataList.GetItemValueStr("TAG","")+"\0");
						break;
					case "DISCLAIMER":
						dbf_status_type.assignInt(3);
						// A disclaimer stores all three bodies, and it is the only type that
						// writes the RTF memo.
						dbf_status_format.assignInt(4);	// fixed - multiple format
						dbf_status_html.assign(ItemDataList.GetItemValueStr("HTML","")+"\0");
						dbf_status_plain.assign(ItemDataList.GetItemValueStr("PLAIN","")+"\0");
						dbf_status_rtf.assign(ItemDataList.GetItemValueStr("RTF","")+"\0");
						break;
				}

				// The record becomes part of the table only here; everything assigned before this
				// is lost if an exception occurs first.
				dbf_status.append();
				}
				finally
				{
					dbf_status.unlock();
					dbf_status.close();
				}
			}
			catch(Exception ex)
			{
				Utils.frmException frm = new Utils.frmException(ex,base.Folder.Component);
				frm.ShowDialog();
			}
			// Returning null marks this as the last step of the wizard.
			return null;
		}

		#endregion

		#region Windows Designer code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
			this.txtTemplateDesc = new System.Windows.Forms.TextBox();
			this.lblTemplateDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtTemplateName = new System.Windows.Forms.TextBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblTemplateName = new System.Windows.Forms.Label();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtTemplateDesc
			// 
			this.txtTemplateDesc.AcceptsReturn = true;
			this.txtTemplateDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplateDesc.Location = new System.Drawing.Point(0, 92);
			this.txtTemplateDesc.MaxLength = 100;
			this.txtTemplateDesc.Multiline = true;
			this.txtTemplateDesc.Name = "txtTemplateDesc";
			this.txtTemplateDesc.Size = new System.Drawing.Size(492, 65);
			this.txtTemplateDesc.TabIndex = 1;
			this.txtTemplateDesc.Text = "";
			// 
			// lblTemplateDesc
			// 
			this.lblTemplateDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTemplateDesc.Location = new System.Drawing.Point(0, 76);
			this.lblTemplateDesc.Name = "lblTemplateDesc";
			this.lblTemplateDesc.Size = new System.Drawing.Size(492, 16);
			this.lblTemplateDesc.TabIndex = 22;
			this.lblTemplateDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 68);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 8);
			this.panelSep1.TabIndex = 21;
			// 
			// txtTemplateName
			// 
			this.txtTemplateName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplateName.Location = new System.Drawing.Point(0, 48);
			this.txtTemplateName.MaxLength = 49;
			this.txtTemplateName.Name = "txtTemplateName";
			this.txtTemplateName.Size = new System.Drawing.Size(492, 20);
			this.txtTemplateName.TabIndex = 0;
			this.txtTemplateName.Text = "";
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
			// lblTemplateName
			// 
			this.lblTemplateName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTemplateName.Location = new System.Drawing.Point(0, 32);
			this.lblTemplateName.Name = "lblTemplateName";
			this.lblTemplateName.Size = new System.Drawing.Size(492, 16);
			this.lblTemplateName.TabIndex = 18;
			this.lblTemplateName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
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
			// ucStep3
			// 
			this.Controls.Add(this.txtTemplateDesc);
			this.Controls.Add(this.lblTemplateDesc);
			this.Controls.Add(this.panelSep1);
			this.Controls.Add(this.txtTemplateName);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.lblTemplateName);
			this.Controls.Add(this.panelCaption);
			this.Name = "ucStep3";
			this.Size = new System.Drawing.Size(492, 316);
			this.panelCaption.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
