/*
 * A wizard step control that lets the user edit a template's tag text and keeps it in the shared
 * ItemDataList under "TAG". Init reports step 2 of 3, builds the tag editor's field menu from the
 * codebase field lists and loads the current tag. ValidateData copies the editor text back into
 * ItemDataList before any later step or save reads it. In properties mode, LoadPropertyData copies
 * one PP4_TEMPLATES row into ItemDataList and records its id as "PKID", and SavePropertyData later
 * uses that id to write the stored values back to the same row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for UCStep2.
	/// </summary>
	public class ucStep2_tag : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		#region Designer
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblTag;
		private QuariTo.PolicyPatrol.UI.resTagEditor tagEditor;
		private System.ComponentModel.IContainer components = null;

		public ucStep2_tag()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				// Runs after InitializeComponent so the controls already exist; it is paired with
				// SaveControlSize in Dispose, both keyed by the executing assembly.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Load strings from string resource table
				this.lblDesc.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_TAG_LBLDESC");
				this.lblTag.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_TAG_LBLTAG");
			}
			catch (Exception ex)
			{
				// Constructor failures are shown in a dialog and swallowed, so construction still
				// completes with whatever was set before the throw.
				frmException ExceptionForm = new frmException(ex);
				ExceptionForm.ShowDialog();
			}
		}

		#region Designer Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing )
				{
					// Sizes are saved only on an explicit Dispose call, before the designer
					// components are released.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null ) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex, Folder.Component);
				ExceptionForm.ShowDialog();
			}	
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_tag));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.lblTag = new System.Windows.Forms.Label();
			this.tagEditor = new QuariTo.PolicyPatrol.UI.resTagEditor();
			this.panelCaption.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.lblDesc);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(576, 32);
			this.panelCaption.TabIndex = 9;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(452, 4);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 12;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(576, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_TEMPLATES_WIZARD_STEP2_NOTIFICATION_LBLDESC";
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTag.Location = new System.Drawing.Point(0, 32);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(576, 16);
			this.lblTag.TabIndex = 13;
			this.lblTag.Text = "PP30_TEMPLATES_WIZARD_STEP2_NOTIFICATION_LBLSUBJECT";
			// 
			// tagEditor
			// 
			this.tagEditor.Dock = System.Windows.Forms.DockStyle.Top;
			this.tagEditor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tagEditor.Location = new System.Drawing.Point(0, 48);
			this.tagEditor.Name = "tagEditor";
			this.tagEditor.Size = new System.Drawing.Size(576, 32);
			this.tagEditor.TabIndex = 0;
			this.tagEditor.TagText = "";
			// 
			// ucStep2_tag
			// 
			this.Controls.Add(this.tagEditor);
			this.Controls.Add(this.lblTag);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep2_tag";
			this.Size = new System.Drawing.Size(576, 148);
			this.panelCaption.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region Methods

		/// <summary>
		/// Called by the wizard host to get the step's caption, image, position and button states,
		/// then fills the editor from ItemDataList.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			//get Image
			CaptionImage = this.picCaption.Image;

			//get Index & Count
			StepIndex = 2;
			// With StepIndex 2 and StepCount 3, the form caption resource is formatted with the
			// strings "2" and "3".
			StepCount = 3;

			//get Caption
			FormCaption = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_TAG_CAPTION");

			//enable Navigation Buttons
			EnableBack = true;
			EnableNext = true;

			//region Get Data
			try
			{
				string[] locfieldalias = null;
				string[] locfieldname = null;
				string[] locfieldtype = null;
				string[] locfunctype = null;
				string[] locfuncparams = null;
					
				// Fills the five arrays from the codebase; they are passed unchanged and in the
				// same order to the editor's field menu.
				DataUtils.GetFieldLists(Folder.Component.Computer.Codebase, out locfieldalias, out locfieldname, out locfieldtype, out locfunctype, out locfuncparams);

				// The field menu is built before TagText is set from ItemDataList "TAG", which
				// yields an empty tag when no value is stored.
				tagEditor.InitFieldMenuEx(locfieldalias, locfieldname, locfieldtype, locfunctype, locfuncparams);
				
				//get tag
				tagEditor.TagText = ItemDataList.GetItemValueStr("TAG", "");

				tagEditor.Focus();

				//hide properties caption
				if (PropertiesMode == true)
				{
					// With the caption panel hidden, lblTag and the editor, both docked to the
					// top, move up to fill its space.
					this.panelCaption.Visible = false;
				}
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex, Folder.Component);
				ExceptionForm.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			//region validate inputs
			try
			{
				//check Tag
				ItemDataList.UpdateItem("TAG", tagEditor.TagText, null);
				// The tag is already stored in ItemDataList at this point, so even an empty or
				// later rejected value replaces the previous one.
				if (tagEditor.TagText.Length==0)
				{
					if (ShowMessages == true)
					{
						// An empty tag only asks for confirmation. Answering No keeps the user on
						// this step, answering Yes accepts the empty tag, and with ShowMessages
						// false an empty tag passes without asking.
						if (MessageBox.Show(this, ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_TAG_VALIDATION_EMPTYTAG"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No) {return false;}
					}
				}
				
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex, Folder.Component);
				ExceptionForm.ShowDialog();
			}
			
			// Also reached after a caught exception, so a failure during validation still lets
			// navigation continue.
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// Each navigation creates a fresh step instance; on failure the caller receives
				// null.
				ucStep1 goloc = new ucStep1();
				return goloc;
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex, Folder.Component);
				ExceptionForm.ShowDialog();
				return null;
			}
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				ucStep3 goloc = new ucStep3();
				return goloc;
			}
			catch (Exception ex)
			{
				frmException ExceptionForm = new frmException(ex, Folder.Component);
				ExceptionForm.ShowDialog();
				return null;
			}
		}

		public override bool LoadPropertyData(string ItemIdentifier)
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx ProgressForm = null;
			
			//+++++++++++++++++++++++++++++++++++++++++++++++++
			try
			{
				// This progress form is created without an owner, whereas SavePropertyData passes
				// FindForm().
				ProgressForm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				string locname = "";
				string locdesc = "";
				string loctag = "";
				string locdate = "";
				string locuser = "";
				string loclmdate = "";
				string loclmuser = "";

				//+++++++++++++++++++++++++++++++++++++++++++++++++
				//open database
				CodeBase.Data4 datatmpl = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
				// The codebase reports open failures through errorCode, not an exception; any
				// nonzero value closes the progress form, shows the data error and returns false.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					ProgressForm.CloseIt();
					frmDataError ExceptionForm = new frmDataError(Folder.Component.Computer.Codebase);
					ExceptionForm.ShowDialog();
					ExceptionForm.Dispose();
					return false;
				}
				//get fields
				CodeBase.Field4 fieldClassInternalID = new CodeBase.Field4(datatmpl, "TMPL_ID");
				CodeBase.Field4 fieldName = new CodeBase.Field4(datatmpl, "NAME");
				CodeBase.Field4 fieldDesc = new CodeBase.Field4(datatmpl, "DESC");
				CodeBase.Field4 fieldType = new CodeBase.Field4(datatmpl, "TYPE");
				CodeBase.Field4 fieldCodepage = new CodeBase.Field4(datatmpl, "CODEPAGE");
				CodeBase.Field4 fieldFormat = new CodeBase.Field4(datatmpl, "FORMAT");
				CodeBase.Field4memo fieldSubject = new CodeBase.Field4memo(datatmpl, "SUBJECT");
				CodeBase.Field4 fieldDate = new CodeBase.Field4(datatmpl, "C_DATE");
				CodeBase.Field4 fieldUser = new CodeBase.Field4(datatmpl, "C_USER");
				CodeBase.Field4 fieldLastModifyDate = new CodeBase.Field4(datatmpl, "LM_DATE");
				CodeBase.Field4 fieldLastModifyUser = new CodeBase.Field4(datatmpl, "LM_USER");
				//query
				int locid;
				// TryParse leaves locid at 0 for non-numeric input; for "17" the query becomes
				// "TMPL_ID=17".
				int.TryParse(ItemIdentifier, out locid);
				CodeBase.Relate4set relateEventClass = new CodeBase.Relate4set(datatmpl);
				relateEventClass.querySet("TMPL_ID=" + locid.ToString());
				relateEventClass.top();
				// eof() returning 0 after top() means at least one row matched; only that first
				// row is read.
				if (relateEventClass.eof() == 0)
				{
					//data
					locname = fieldName.str();
					locdesc = fieldDesc.str();
					// The SUBJECT memo column holds the tag text, which later becomes the "TAG"
					// item.
					loctag = fieldSubject.str();
					// The code page goes into ItemDataList at once, while the other values wait in
					// locals until the table is closed.
					ItemDataList.UpdateItem("HTML_CODEPAGE", fieldCodepage.str());
					locdate = fieldDate.str();
					locuser = fieldUser.str();
					loclmdate = fieldLastModifyDate.str();
					loclmuser = fieldLastModifyUser.str();
				}
				else
				{
					ProgressForm.CloseIt();
					// The second argument is the fallback text used by ResourceUtils for this
					// message.
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				//release
				relateEventClass.free();
				// The relation set is freed before its table is closed.
				datatmpl.close();

				//update ItemDataList
				ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
				ItemDataList.UpdateItem("NAME", locname);	
				ItemDataList.UpdateItem("DESC", locdesc);	
				ItemDataList.UpdateItem("TAG", loctag);	
				ItemDataList.UpdateItem("C_DATE", locdate);	
				ItemDataList.UpdateItem("C_USER", locuser);	
				ItemDataList.UpdateItem("LM_DATE", loclmdate);	
				ItemDataList.UpdateItem("LM_USER", loclmuser);	

				ProgressForm.CloseIt();
				//+++++++++++++++++++++++++++++++++++++++++++++++++
			}
			catch (Exception ex)
			{				
				if (ProgressForm != null) ProgressForm.CloseIt();
				frmException ExceptionForm = new frmException(ex, Folder.Component);
				ExceptionForm.ShowDialog();
				return false;
			}
			
			return true;
		}

		public override bool SavePropertyData()
		{
			QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx ProgressForm = null;
			
			//+++++++++++++++++++++++++++++++++++++++++++++++++
			try
			{
				// The progress form is owned by the window that hosts this control.
				ProgressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
				
				//+++++++++++++++++++++++++++++++++++++++++++++++++
				//open database
				CodeBase.Data4 datatmpl = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					ProgressForm.CloseIt();
					frmDataError ExceptionForm = new frmDataError(Folder.Component.Computer.Codebase);
					ExceptionForm.ShowDialog();
					ExceptionForm.Dispose();
					return false;
				}
				//get fields
				CodeBase.Field4 fieldDesc = new CodeBase.Field4(datatmpl, "DESC");
				CodeBase.Field4 fieldCodepage = new CodeBase.Field4(datatmpl, "CODEPAGE");
				CodeBase.Field4memo fieldSubject = new CodeBase.Field4memo(datatmpl, "SUBJECT");
				CodeBase.Field4 fieldLastModifyDate = new CodeBase.Field4(datatmpl, "LM_DATE");
				CodeBase.Field4 fieldLastModifyUser = new CodeBase.Field4(datatmpl, "LM_USER");
				//query
				int locid;
				// A missing PKID gives "", which parses to 0 and queries "TMPL_ID=0".
				int.TryParse(ItemDataList.GetItemValueStr("PKID", ""), out locid);
				CodeBase.Relate4set relateEventClass = new CodeBase.Relate4set(datatmpl);
				relateEventClass.querySet("TMPL_ID=" + locid.ToString());
				relateEventClass.top();
				// For a matching row the table is locked while the fields are assigned. Only DESC,
				// CODEPAGE, SUBJECT and the last-modified pair are written; NAME and the creation
				// fields stay unchanged.
				if (relateEventClass.eof() == 0)
				{
					//set data
					datatmpl.lockAll();
					//field unicode; ucs2
					fieldDesc.assignUnicode(ItemDataList.GetItemValueStr("DESC", "") + "\0\0");
					// Values get trailing NUL characters: two for the UCS-2 DESC field and one for
					// the single-byte and memo fields.
					fieldCodepage.assign(ItemDataList.GetItemValueStr("HTML_CODEPAGE", "") + "\0");
					//field memo => .assign(+\0)
					fieldSubject.assign(ItemDataList.GetItemValueStr("TAG", "") + "\0");
					// The timestamp is fourteen digits from year to second in local time, with no
					// separators.
					fieldLastModifyDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					//field unicode; ucs2
					fieldLastModifyUser.assignUnicode(Folder.Component.Computer.User.Username);
					// The lock taken for the assignments is released before the relation set is
					// freed and the table is closed.
					datatmpl.unlock();
				}
				else
				{
					ProgressForm.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				//release
				relateEventClass.free();
				// The table is closed only on the success path, after the relation set has been
				// freed.
				datatmpl.close();

				ProgressForm.CloseIt();
				//+++++++++++++++++++++++++++++++++++++++++++++++++
			}
			catch (Exception ex)
			{				
				if (ProgressForm != null) ProgressForm.CloseIt();
				frmException ExceptionForm = new frmException(ex, Folder.Component);
				ExceptionForm.ShowDialog();
				return false;
			}	
			
			return true;
		}
		#endregion

	}
}
