/*
 * Provides step 2 of a three-step wizard for editing an email template: a subject with field tags,
 * an HTML and/or plain body in a multi-format editor, and a grid of attachment file paths. All
 * data passes through the shared ItemDataList. LoadPropertyData reads one PP4_TEMPLATES row into
 * it, Init copies it into the editors and grid, ValidateData writes the edited values back, and
 * SavePropertyData writes the list to the same row. Attachments are held as a string array in the
 * list and as one pipe-joined memo in the table. Most methods wrap their work in a try block that
 * shows any exception in frmException instead of rethrowing.
 */
using System;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using CodeBase;
using Xceed.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
/// <summary>
/// Summary description for ucStep2_email.
/// </summary>
public class ucStep2_email : BaseUCWizard
    {
    private System.Windows.Forms.Panel panelCaption;
    private System.Windows.Forms.Label lblDesc;
    private System.Windows.Forms.PictureBox picCaption;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label lblSubject;
    /// <summary>
    /// Holds the template subject. Its TagText is read in Init and written back in ValidateData
    /// under the SUBJECT key.
    /// </summary>
    private QuariTo.PolicyPatrol.UI.resTagEditor tagEditor;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Panel panelAttachments;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnAttachmentAdd;
    private System.Windows.Forms.Label lblAttachments;
    /// <summary>
    /// Supplies the icons for the IMAGE column; every row sets IMAGE to 0, so every row shows the
    /// first image.
    /// </summary>
    private System.Windows.Forms.ImageList imagelistAttachments;
    private System.Windows.Forms.Panel panelAttachments_Buttons_Left;
	private System.Windows.Forms.Button btnAttachmentRemove;
    private System.Windows.Forms.Panel panelAttachments_Buttons_sep1;
    /// <summary>
    /// Edits the HTML and plain bodies and the chosen EditorFormat, which decides which empty-body
    /// checks ValidateData runs.
    /// </summary>
    private QuariTo.PolicyPatrol.UI.MultiEditor multiEditor;
	private Xceed.Grid.ColumnManagerRow	columnManagerRow1;
	private Xceed.Grid.DataRow			dataRowTemplate1;
	private Xceed.Grid.ColumnManagerCell	cellcolumnManagerRow1column1;
	private Xceed.Grid.DataCell				celldataRowTemplate1column1;
	private Xceed.Grid.Column				colName;
	private Xceed.Grid.ColumnManagerCell	cellcolumnManagerRow1column11;
	private Xceed.Grid.DataCell				celldataRowTemplate1column11;
	private Xceed.Grid.Column				colImage;
	private Xceed.Grid.ColumnManagerCell	cellcolumnManagerRow1column12;
	private Xceed.Grid.DataCell				celldataRowTemplate1column12;
	private Xceed.Grid.Column				colPathFilename;
	private Xceed.Grid.VisualGridElementStyle			visualGridElementStyle1;
	private Xceed.Grid.VisualGridElementStyle			visualGridElementStyle2;
	/// <summary>
	/// Each data row's Tag holds the full attachment path, which ItemExistsInList compares against
	/// and ValidateData exports; the visible NAME cell holds only the extracted file name.
	/// </summary>
	private Xceed.Grid.GridControl gridAttachments;
	private System.Windows.Forms.Panel panel2;
		
	/// <summary>
	/// InitializeComponent must run first, because the size loading and text assignments below
	/// touch the controls it creates.
	/// </summary>
	public ucStep2_email()
		{
		try
			{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			//
			// Load control size
			//
			LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

			//
			// Load texts for display...
			//
			lblDesc.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_LBLDESC");
			lblSubject.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_LBLSUBJECT");
			lblAttachments.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_LBLATTACHMENTS");

			//
			// Load button text
			//
			btnAttachmentAdd.Text = ResourceUtils.GetString("BTN_ADD");
			btnAttachmentRemove.Text	= ResourceUtils.GetString("BTN_REMOVE");

			// The ImageViewer draws the IMAGE column's integer value as an index into
			// imagelistAttachments.
			colImage.CellViewer = new ImageViewer(this.imagelistAttachments);
			colName.Title = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_COLNAME");
			colPathFilename.Title = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_COLPATH");
			}
		catch (System.Exception err)
			{
			frmException frmError = new frmException(err);
			frmError.ShowDialog();
			}
		}
		
	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
		{
		try
			{
			// Size is saved only on an explicit dispose, and before components are released.
			if (disposing)
				{
				//
				// Save control size
				//
				LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				if (components != null) 
					{
					components.Dispose();
					}
				}
			base.Dispose( disposing );
			}
		catch (System.Exception err)
			{
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			}
		}
		
	/// <summary>
	/// Initialize the wizard, settings all captions & the like.
	/// </summary>
	/// <param name="FormCaption">Reference to variable to contain the caption of the form.</param>
	/// <param name="WizardCaption">Reference to variable to contain the caption of the wizard.</param>
	/// <param name="CaptionImage">Reference to variable to contain the image for the caption.</param>
	/// <param name="StepIndex">Reference to variable to contain the index of the current step.</param>
	/// <param name="StepCount">Reference to variable to contain the total number of steps.</param>
	/// <param name="EnableBack">Reference to variable to contain whether the back button should be enabled.</param>
	/// <param name="EnableNext">Reference to variable to contain whether the next button should be enabled.</param>
	public override void Init(	out string FormCaption, 
								out string WizardCaption, 
								out System.Drawing.Image CaptionImage, 
								out int StepIndex, 
								out int StepCount, 
								out bool EnableBack, 
								out bool EnableNext)
		{
		// The out parameters are assigned before the try block, so the wizard always receives them
		// even when the field and data loading below throws.
		CaptionImage = this.picCaption.Image;
		StepIndex	 = 2;
		StepCount	 = 3;
		// The form caption is formatted with the step index and count, here "2" and "3".
		FormCaption	 = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
		WizardCaption= ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_CAPTION");
		EnableBack	 = true;
		EnableNext	 = true;
			
		try
			{
			//
			// Fields
			//
			multiEditor.CanBrowseForFile = this.Folder.Component.Computer.IsLocal;
			//
			// Whether WordWrap should be used or not
			//
			multiEditor.WordWrap = DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", 1).Equals(1);
			//
			// Get system parameter and modify tag editor accordingly
			//
			string [] userfields, emailfields, addrfields, mobilefields, mobileaddrfields;
			// The five field lists fill the subject tag editor's insert menu; the extended list
			// below feeds the body editor's menu.
			DataUtils.GetFieldLists(this.Folder.Component.Computer.Codebase, out userfields, out emailfields, out addrfields, out mobilefields, out mobileaddrfields);
			this.tagEditor.InitFieldMenuEx(userfields, emailfields, addrfields, mobilefields, mobileaddrfields);
			//
			// Format editor visuals
			//
			PP4FieldNamesList	fields = null;
			DataUtils.GetFieldListsEx(this.Folder.Component.Computer.Codebase, out fields);
			this.multiEditor.SetFieldMenu(fields);

			// Each value is copied only if the key exists, so a missing key leaves the designer
			// default in the control (empty texts, HtmlPlain format).
			if (this.ItemDataList.ValueExists("SUBJECT"))
				this.tagEditor.TagText = this.ItemDataList.GetItemValueStr("SUBJECT");
			if (this.ItemDataList.ValueExists("HTML"))
				this.multiEditor.HtmlText = this.ItemDataList.GetItemValueStr("HTML");
			if (this.ItemDataList.ValueExists("PLAIN"))
				this.multiEditor.PlainText = this.ItemDataList.GetItemValueStr("PLAIN");
			if (this.ItemDataList.ValueExists("FORMAT"))
				this.multiEditor.EditorFormat = (PP4EditorFormat)this.ItemDataList.GetItemValue("FORMAT");
			// ATTACHMENTS comes from a split of the pipe-joined memo. An empty memo yields one
			// empty string, which the length check below skips, so no row is added; "a.txt|b.pdf"
			// yields two rows.
			if (this.ItemDataList.ValueExists("ATTACHMENTS") && this.ItemDataList.GetItemValue("ATTACHMENTS") != null)
				{
				foreach (string strFilename in (string[])this.ItemDataList.GetItemValue("ATTACHMENTS"))
					if (strFilename.Length > 0)
						{
						// The row gets icon 0, the bare file name for display, the full path, and
						// the full path again in Tag; EndEdit commits the new row to the grid.
						DataRow dr					= this.gridAttachments.DataRows.AddNew();
						dr.Cells["IMAGE"].Value		= 0;
						dr.Cells["NAME"].Value		= MiscUtils.ExtractFilename(strFilename);
						dr.Cells["PATHFILENAME"].Value = strFilename;
						dr.Tag						= strFilename;
						dr.EndEdit();
						}
				}
				
			// Puts the cursor in the subject field when the step opens.
			this.tagEditor.Focus();

			//
			// Hide upper region if started from list...
			//
			if (this.PropertiesMode)
				this.panelCaption.Visible = false;
			}
		catch (System.Exception err)
			{
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			}
		}
		

	/// <summary>
	/// Validates the user input. If invalid input, modify to be the valid input
	/// or have the input reset to the default value.
	/// </summary>
	/// <param name="ShowMessages">Bool telling whether messages for errors should be shown or not.</param>
	/// <returns>Boolean telling whether validation was successful.</returns>
	public override bool ValidateData(bool ShowMessages)
		{
		try
			{
			// Editor contents are copied into the list before any check, so the list already holds
			// them even when a prompt below makes the method return false.
			this.ItemDataList.UpdateItem("FORMAT", this.multiEditor.EditorFormat);
			this.ItemDataList.UpdateItem("SUBJECT", this.tagEditor.TagText);
			// Both bodies are stored after passing through MiscUtils.StripLineBreaks with the
			// "\r\n" separator.
			this.ItemDataList.UpdateItem("HTML", MiscUtils.StripLineBreaks(this.multiEditor.HtmlText, "\r\n"));
			this.ItemDataList.UpdateItem("PLAIN", MiscUtils.StripLineBreaks(this.multiEditor.PlainText, "\r\n"));
			// Persists the word wrap choice as a system parameter; Init reads it back with a
			// default of 1.
			DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", (this.multiEditor.WordWrap)?"1":"0");

			// The array has one entry per grid row, filled from each row's Tag in DataRows order;
			// an empty grid stores an empty array.
			string[] attachments		= new string[this.gridAttachments.DataRows.Count];
			for (int i=0; i<this.gridAttachments.DataRows.Count; i++)
				attachments[i]			= this.gridAttachments.DataRows[i].Tag.ToString();
			this.ItemDataList.UpdateItem("ATTACHMENTS", attachments);

			// An empty subject asks for confirmation. Answering No returns false. Answering Yes,
			// or calling with ShowMessages false, which skips the box through short-circuit
			// evaluation, lets validation continue.
			if (this.tagEditor.TagText.Length == 0)
				{
				if (ShowMessages && MessageBox.Show(this,
													ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_EMPTYSUBJECT"),
													ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
													MessageBoxButtons.YesNo, 
													MessageBoxIcon.Warning) == DialogResult.No)
					return false;
				}
			// The HTML body counts as empty when it has zero length or equals the editor's blank
			// paragraph string. It is checked only when the format includes HTML, that is Html or
			// HtmlPlain.
			if ((this.multiEditor.HtmlText.Length == 0) || (this.multiEditor.HtmlText.Equals("\r\n<P>&nbsp;</P>")))
				if (this.multiEditor.EditorFormat == PP4EditorFormat.PP4EditorFormatHtml || this.multiEditor.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlPlain)
					{
					if (ShowMessages && MessageBox.Show(this,
														ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_EMPTYHTML"),
														ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
														MessageBoxButtons.YesNo, 
														MessageBoxIcon.Warning) == DialogResult.No)
						return false;
					}
			// The plain body is checked only when the format includes plain text, that is Plain or
			// HtmlPlain.
			if (this.multiEditor.PlainText.Length == 0)
				if (this.multiEditor.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlPlain || this.multiEditor.EditorFormat == PP4EditorFormat.PP4EditorFormatPlain)
					{
					if (ShowMessages && MessageBox.Show(this,
														ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_EMPTYPLAIN"),
														ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
														MessageBoxButtons.YesNo, 
														MessageBoxIcon.Warning) == DialogResult.No)
						return false;
					}
			}
		catch (System.Exception err)
			{
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			}
		// Reached when every check passed or was confirmed, and also after an exception has been
		// shown.
		return true;
		}


	
	/// <summary>
	/// Get the previous step.
	/// </summary>
	/// <returns>The previous step.</returns>
	public override BaseUCWizard GetPrevStep()
		{
		try
			{
			// A fresh previous-step control is built on every call.
			return new ucStep1();
			}
		catch (System.Exception err)
			{
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			}
		// Null is returned only when building the step throws.
		return null;
		}


	/// <summary>
	/// Get the next step.
	/// </summary>
	/// <returns>The next step.</returns>
	public override BaseUCWizard GetNextStep()
		{
		try
			{
			return new ucStep3();
			}
		catch (System.Exception err)
			{
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			}
		return null;
		}


	/// <summary>
	/// Loads the property data from the specified item identifier.
	/// </summary>
	/// <param name="ItemIdentifier">String containing identifier for row to load.</param>
	/// <returns>Boolean telling whether validation was successful.</returns>
	public override bool LoadPropertyData(string ItemIdentifier)
		{
		ProgressFormEx progressForm = null;
		try
			{
			// The progress form is closed on every exit below: the open error, the missing row,
			// success, and the catch block.
			progressForm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			//
			// Create data object
			//
			string strDESC, strTagSuffix;
			PP4EditorFormat ooFormat;
			string strSUBJECT, strHTML, strPLAIN, strATTACHMENTS;
			string strC_Date, strC_User, strLM_Date, strLM_User;
			strDESC			= "";
			strTagSuffix	= "";
			// HtmlPlain stays the format when the stored FORMAT value is not 1, 2 or 3.
			ooFormat		= PP4EditorFormat.PP4EditorFormatHtmlPlain;
			strSUBJECT		= "";
			strHTML			= "";
			strPLAIN		= "";
			strATTACHMENTS	= "";
			strC_Date		= "";
			strC_User		= "";
			strLM_Date		= "";
			strLM_User		= "";
			Data4 pp4n		= new Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");

			//
			// Check for error
			//
			if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
				progressForm.CloseIt();
				frmDataError frmErr		= new frmDataError(this.Folder.Component.Computer.Codebase);
				frmErr.ShowDialog();
				frmErr.Dispose();
				return false;
				}

			// The field objects are bound to table columns and are read only after the query
			// positions on a row.
			Field4 pp_TMPL_ID		= new Field4(pp4n, "TMPL_ID");
			Field4 pp_NAME			= new Field4(pp4n, "NAME");
			Field4 pp_DESC			= new Field4(pp4n, "DESC");
			Field4 pp_TYPE			= new Field4(pp4n, "TYPE");
			Field4 pp_CODEPAGE		= new Field4(pp4n, "CODEPAGE");
			Field4 pp_FORMAT		= new Field4(pp4n, "FORMAT");
			Field4memo pp_SUBJECT	= new Field4memo(pp4n, "SUBJECT");
			Field4memo pp_HTML		= new Field4memo(pp4n, "HTML");
			Field4memo pp_PLAIN		= new Field4memo(pp4n, "PLAIN");
			Field4memo pp_ATTACH	= new Field4memo(pp4n, "ATTACH");
			Field4 pp_C_DATE		= new Field4(pp4n, "C_DATE");
			Field4 pp_C_USER		= new Field4(pp4n, "C_USER");
			Field4 pp_LM_DATE		= new Field4(pp4n, "LM_DATE");
			Field4 pp_LM_USER		= new Field4(pp4n, "LM_USER");
				
			Relate4set relSet		= new Relate4set(pp4n);
			int tmplId;
			// A non-numeric identifier leaves tmplId at 0, so the query looks for TMPL_ID=0.
			int.TryParse(ItemIdentifier, out tmplId);
			relSet.querySet("TMPL_ID="+tmplId.ToString());
			relSet.top();
			// eof() returning 0 means the query matched a row; the first match is read.
			if (relSet.eof() == 0)
				{
				//
				// Transfer values...
				//
				strDESC				= pp_NAME.str();
				strTagSuffix		= pp_DESC.str();

				strSUBJECT			= pp_SUBJECT.str();
				strHTML				= pp_HTML.str();
				strPLAIN			= pp_PLAIN.str();
				strATTACHMENTS		= pp_ATTACH.str();
				//
				// Same as used in ucStep2_email (editor page)
				//
				this.ItemDataList.UpdateItem("HTML_CODEPAGE", pp_CODEPAGE.str());
				// Stored codes map as 1 to Html, 2 to Plain and 3 to HtmlPlain, the inverse of the
				// mapping in SavePropertyData.
				switch (pp_FORMAT.getInt())
					{
					case 1 : ooFormat = PP4EditorFormat.PP4EditorFormatHtml; break;
					case 2 : ooFormat = PP4EditorFormat.PP4EditorFormatPlain; break;
					case 3 : ooFormat = PP4EditorFormat.PP4EditorFormatHtmlPlain; break;
					}
	
				strC_Date			= pp_C_DATE.str();
				strC_User			= pp_C_USER.str();
				strLM_Date			= pp_LM_DATE.str();
				strLM_User			= pp_LM_USER.str();
				}
			else
				{
				progressForm.CloseIt();
				MessageBox.Show(this,
								ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read template entry"),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				return false;
				}
			// The query set is freed before the table is closed.
			relSet.free();
			pp4n.close();

			//
			// Update the values in the list...
			//
			this.ItemDataList.UpdateItem("PKID", System.Convert.ToInt32(ItemIdentifier));
			this.ItemDataList.UpdateItem("NAME", strDESC);
			this.ItemDataList.UpdateItem("DESC", strTagSuffix);

			this.ItemDataList.UpdateItem("SUBJECT", strSUBJECT);
			this.ItemDataList.UpdateItem("HTML", strHTML);
			this.ItemDataList.UpdateItem("PLAIN", strPLAIN);
			// Splitting on "|" turns "a.txt|b.pdf" into two entries and an empty memo into one
			// empty entry.
			this.ItemDataList.UpdateItem("ATTACHMENTS", strATTACHMENTS.Split("|".ToCharArray()));
			this.ItemDataList.UpdateItem("FORMAT", ooFormat);

			this.ItemDataList.UpdateItem("C_DATE", strC_Date);
			this.ItemDataList.UpdateItem("C_USER", strC_User);
			this.ItemDataList.UpdateItem("LM_DATE", strLM_Date);
			this.ItemDataList.UpdateItem("LM_USER", strLM_User);
			progressForm.CloseIt();
			}
		catch (System.Exception err)
			{
			if (progressForm != null)
				progressForm.CloseIt();
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			return false;
			}
		return true;
		}


	/// <summary>
	/// Save the property data.
	/// </summary>
	/// <returns>Boolean telling whether data could be saved or not.</returns>
	public override bool SavePropertyData()
		{
		ProgressFormEx progressForm = null;
		try
			{
			// This progress form is owned by the containing form, unlike the one in
			// LoadPropertyData.
			progressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
			//
			// Create data object
			//
			Data4 pp4n				= new Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");

			//
			// Check for error
			//
			if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
				progressForm.CloseIt();
				frmDataError frmErr		= new frmDataError(this.Folder.Component.Computer.Codebase);
				frmErr.ShowDialog();
				frmErr.Dispose();
				return false;
				}

			Field4 fldDESC			= new Field4(pp4n, "DESC");
			Field4 fldFORMAT		= new Field4(pp4n, "FORMAT");
			Field4 fldCODEPAGE		= new Field4(pp4n, "CODEPAGE");
			Field4memo fldSUBJECT	= new Field4memo(pp4n, "SUBJECT");
			Field4memo fldHTML		= new Field4memo(pp4n, "HTML");
			Field4memo fldPLAIN		= new Field4memo(pp4n, "PLAIN");
			Field4memo fldATTACH	= new Field4memo(pp4n, "ATTACH");
			Field4 fldLM_DATE		= new Field4(pp4n, "LM_DATE");
			Field4 fldLM_USER		= new Field4(pp4n, "LM_USER");
				
			Relate4set relSet		= new Relate4set(pp4n);
			int tmplId;
			// PKID is read back as a string; a missing or non-numeric value gives 0 and a query
			// for TMPL_ID=0.
			int.TryParse(this.ItemDataList.GetItemValueStr("PKID", ""), out tmplId);
			relSet.querySet("TMPL_ID="+tmplId.ToString());
			relSet.top();
			if (relSet.eof() == 0)
				{
				//
				// Transfer values...
				//
				pp4n.lockAll();
				// Strings passed to assign end with one "\0", while this assignUnicode call for
				// DESC appends two.
				fldDESC.assignUnicode(this.ItemDataList.GetItemValueStr("DESC", "")+"\0\0");

				fldCODEPAGE.assign(this.ItemDataList.GetItemValueStr("HTML_CODEPAGE", "")+"\0");
				// Converts the enum back to the stored codes 1, 2 and 3; any other value leaves
				// FORMAT unchanged.
				switch ((PP4EditorFormat)this.ItemDataList.GetItemValue("FORMAT"))
					{
					case PP4EditorFormat.PP4EditorFormatHtml:
						fldFORMAT.assignInt(1);
						break;
					case PP4EditorFormat.PP4EditorFormatPlain:
						fldFORMAT.assignInt(2);
						break;
					case PP4EditorFormat.PP4EditorFormatHtmlPlain:
						fldFORMAT.assignInt(3);
						break;
					}
				fldSUBJECT.assign(this.ItemDataList.GetItemValueStr("SUBJECT", "")+"\0");
				fldHTML.assign(this.ItemDataList.GetItemValueStr("HTML", "")+"\0");
				fldPLAIN.assign(this.ItemDataList.GetItemValueStr("PLAIN", "")+"\0");
				// Entries are joined with "|" only between non-empty prefixes, so ["a","b"]
				// becomes "a|b", and a leading empty entry adds no pipe.
				string strATTACH = "";
				if (this.ItemDataList.ValueExists("ATTACHMENTS"))
					{
					foreach (string strFilename in (string[])this.ItemDataList.GetItemValue("ATTACHMENTS"))
						{
						if (strATTACH.Length > 0)
							strATTACH += "|";
						strATTACH += strFilename;
						}
					}
				fldATTACH.assign(strATTACH+"\0");
				// The timestamp is written as fourteen digits, year through second, in local time.
				fldLM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss")+"\0");
				fldLM_USER.assignUnicode(this.Folder.Component.Computer.User.Username);
				pp4n.unlock();
				}
			else
				{
				progressForm.CloseIt();
				MessageBox.Show(this,
								ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"),
								ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				return false;
				}
			// This mirrors the cleanup order in LoadPropertyData: free the query set, then close
			// the table.
			relSet.free();
			pp4n.close();
			progressForm.CloseIt();
			}
		catch (System.Exception err)
			{
			if (progressForm != null)
				progressForm.CloseIt();
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			return false;
			}
		return true;
		}
		
	/// <summary>
	/// Add a new file as an attachment.
	/// </summary>
	/// <param name="sender">Sending object.</param>
	/// <param name="e">Parameters for event.</param>
	private void btnAttachmentAdd_Click(object sender, System.EventArgs e)
		{
		try
			{
			string strFilter = ResourceUtils.GetString("PP4_UTILS_TEMPLATES_ATTACHMENT_FILTER");
			// The file dialog gets the localized filter and whether the computer is local.
			frmSelectFile frm = new frmSelectFile(strFilter, this.Folder.Component.Computer.IsLocal);
			if (frm.ShowDialog(this) == DialogResult.OK)
				{
				// Duplicates are found by exact, case-sensitive comparison of full paths, so paths
				// that differ only in letter case are both added.
				if (!ItemExistsInList(this.gridAttachments, frm.Filename))
					{
					// The row is built exactly as in Init, with Tag holding the full path used
					// later by ValidateData.
					DataRow dr					= this.gridAttachments.DataRows.AddNew();
					dr.Cells["IMAGE"].Value		= 0;
					dr.Cells["NAME"].Value		= MiscUtils.ExtractFilename(frm.Filename);
					dr.Cells["PATHFILENAME"].Value = frm.Filename;
					dr.Tag						= frm.Filename;
					dr.EndEdit();
					}
				}
			}
		catch (System.Exception err)
			{
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			}
		}


	/// <summary>
	/// Remove currently selected file.
	/// </summary>
	/// <param name="sender">Sending object.</param>
	/// <param name="e">Parameters for event.</param>
	private void btnAttachmentRemove_Click(object sender, System.EventArgs e)
		{
		try
			{
			// The first selected row is removed repeatedly until none stay selected. With
			// SelectionMode One this is usually a single pass.
			if (this.gridAttachments.SelectedRows.Count > 0)
				{
				do
					{
					this.gridAttachments.SelectedRows[0].Remove();
					}
				while (this.gridAttachments.SelectedRows.Count > 0);
				}
			}
		catch (System.Exception err)
			{
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			}
		}


	/// <summary>
	/// When selected attachment has changed.
	/// </summary>
	/// <param name="sender">Sending object.</param>
	/// <param name="e">Parameters for event.</param>
	private void gridAttachments_SelectedRowsChanged(object sender, System.EventArgs e)
		{
		try
			{
			// Remove is enabled only while a row is selected; the designer creates it disabled.
			this.btnAttachmentRemove.Enabled = this.gridAttachments.SelectedRows.Count > 0;
			}
		catch (System.Exception err)
			{
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			}
		}

	/// <summary>
	/// Check to see if item exist in list.
	/// </summary>
	/// <param name="grid">Reference to the grid holding the items.</param>
	/// <param name="tag">The tag to look for (same as filename).</param>
	/// <returns>Boolean telling us if filename already exist in list or not.</returns>
	private bool ItemExistsInList(Xceed.Grid.GridControl grid, string tag)
		{
		try
			{
			// Scans every data row and returns true on the first Tag whose text equals the path.
			foreach (Xceed.Grid.DataRow curRow in grid.DataRows)
				{
				if (curRow.Tag.ToString().Equals(tag))
					{
					return true;
					}
				}
			}
		catch (System.Exception err)
			{
			frmException frmError = new frmException(err, this.Folder.Component);
			frmError.ShowDialog();
			}
		// Returned when no row matches, and also after an exception has been shown.
		return false;
		}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_email));
		this.panelCaption = new System.Windows.Forms.Panel();
		this.picCaption = new System.Windows.Forms.PictureBox();
		this.lblDesc = new System.Windows.Forms.Label();
		this.lblSubject = new System.Windows.Forms.Label();
		this.tagEditor = new QuariTo.PolicyPatrol.UI.resTagEditor();
		this.panelBottom = new System.Windows.Forms.Panel();
		this.panelAttachments = new System.Windows.Forms.Panel();
		this.gridAttachments = new Xceed.Grid.GridControl();
		this.colName = new Xceed.Grid.Column();
		this.colImage = new Xceed.Grid.Column();
		this.colPathFilename = new Xceed.Grid.Column();
		this.dataRowTemplate1 = new Xceed.Grid.DataRow();
		this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
		this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
		this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
		this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
		this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
		this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
		this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
		this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
		this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
		this.imagelistAttachments = new System.Windows.Forms.ImageList(this.components);
		this.panel1 = new System.Windows.Forms.Panel();
		this.btnAttachmentRemove = new System.Windows.Forms.Button();
		this.panelAttachments_Buttons_sep1 = new System.Windows.Forms.Panel();
		this.btnAttachmentAdd = new System.Windows.Forms.Button();
		this.panelAttachments_Buttons_Left = new System.Windows.Forms.Panel();
		this.lblAttachments = new System.Windows.Forms.Label();
		this.panel2 = new System.Windows.Forms.Panel();
		this.multiEditor = new QuariTo.PolicyPatrol.UI.MultiEditor();
		this.panelCaption.SuspendLayout();
		this.panelAttachments.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridAttachments)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
		this.panel1.SuspendLayout();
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
		// lblSubject
		// 
		this.lblSubject.Dock = System.Windows.Forms.DockStyle.Top;
		this.lblSubject.Location = new System.Drawing.Point(0, 32);
		this.lblSubject.Name = "lblSubject";
		this.lblSubject.Size = new System.Drawing.Size(576, 16);
		this.lblSubject.TabIndex = 13;
		this.lblSubject.Text = "PP30_TEMPLATES_WIZARD_STEP2_NOTIFICATION_LBLSUBJECT";
		// 
		// tagEditor
		// 
		this.tagEditor.Dock = System.Windows.Forms.DockStyle.Top;
		this.tagEditor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.tagEditor.Location = new System.Drawing.Point(0, 48);
		this.tagEditor.Name = "tagEditor";
		this.tagEditor.Size = new System.Drawing.Size(576, 32);
		this.tagEditor.TabIndex = 0;
		this.tagEditor.TagText = "";
		// 
		// panelBottom
		// 
		this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panelBottom.Location = new System.Drawing.Point(0, 424);
		this.panelBottom.Name = "panelBottom";
		this.panelBottom.Size = new System.Drawing.Size(576, 4);
		this.panelBottom.TabIndex = 16;
		// 
		// panelAttachments
		// 
		this.panelAttachments.AutoScroll = true;
		this.panelAttachments.AutoScrollMinSize = new System.Drawing.Size(0, 70);
		this.panelAttachments.Controls.Add(this.gridAttachments);
		this.panelAttachments.Controls.Add(this.panel1);
		this.panelAttachments.Controls.Add(this.lblAttachments);
		this.panelAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panelAttachments.Location = new System.Drawing.Point(0, 344);
		this.panelAttachments.Name = "panelAttachments";
		this.panelAttachments.Size = new System.Drawing.Size(576, 80);
		this.panelAttachments.TabIndex = 2;
		// 
		// gridAttachments
		// 
		this.gridAttachments.AllowCellNavigation = false;
		this.gridAttachments.Columns.Add(this.colName);
		this.gridAttachments.Columns.Add(this.colImage);
		this.gridAttachments.Columns.Add(this.colPathFilename);
		this.gridAttachments.DataRowTemplate = this.dataRowTemplate1;
		this.gridAttachments.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
		this.gridAttachments.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
		this.gridAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridAttachments.FixedHeaderRows.Add(this.columnManagerRow1);
		this.gridAttachments.GridLineColor = System.Drawing.SystemColors.Window;
		this.gridAttachments.Location = new System.Drawing.Point(0, 16);
		this.gridAttachments.Name = "gridAttachments";
		this.gridAttachments.ReadOnly = true;
		this.gridAttachments.RowSelectorPane.Visible = false;
		this.gridAttachments.SelectionMode = System.Windows.Forms.SelectionMode.One;
		this.gridAttachments.Size = new System.Drawing.Size(484, 64);
		this.gridAttachments.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																				this.colName});
		this.gridAttachments.TabIndex = 22;
		this.gridAttachments.SelectedRowsChanged += new System.EventHandler(this.gridAttachments_SelectedRowsChanged);
		// 
		// colName
		// 
		this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
		this.colName.VisibleIndex = 1;
		this.colName.Width = 150;
		this.colName.Initialize("NAME", typeof(string));
		// 
		// colImage
		// 
		this.colImage.CanBeSorted = false;
		this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
		this.colImage.Title = "";
		this.colImage.VisibleIndex = 0;
		this.colImage.Width = 18;
		this.colImage.Initialize("IMAGE", typeof(int));
		// 
		// colPathFilename
		// 
		this.colPathFilename.SortDirection = Xceed.Grid.SortDirection.None;
		this.colPathFilename.VisibleIndex = 2;
		this.colPathFilename.Width = 200;
		this.colPathFilename.Initialize("PATHFILENAME", typeof(string));
		// 
		// dataRowTemplate1
		// 
		this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
		this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
		this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
		 
		this.celldataRowTemplate1column1.Initialize("NAME");
		 
		this.celldataRowTemplate1column11.Initialize("IMAGE");
		 
		this.celldataRowTemplate1column12.Initialize("PATHFILENAME");
		// 
		// visualGridElementStyle1
		// 
		this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
		// 
		// visualGridElementStyle2
		// 
		this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
		// 
		// columnManagerRow1
		// 
		this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
		this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
		this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
		this.columnManagerRow1.Height = 16;
		this.cellcolumnManagerRow1column1.Initialize("NAME");
		 
		this.cellcolumnManagerRow1column11.Initialize("IMAGE");
		 
		this.cellcolumnManagerRow1column12.Initialize("PATHFILENAME");
		// 
		// imagelistAttachments
		// 
		this.imagelistAttachments.ImageSize = new System.Drawing.Size(16, 16);
		this.imagelistAttachments.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistAttachments.ImageStream")));
		this.imagelistAttachments.TransparentColor = System.Drawing.Color.Magenta;
		// 
		// panel1
		// 
		this.panel1.Controls.Add(this.btnAttachmentRemove);
		this.panel1.Controls.Add(this.panelAttachments_Buttons_sep1);
		this.panel1.Controls.Add(this.btnAttachmentAdd);
		this.panel1.Controls.Add(this.panelAttachments_Buttons_Left);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
		this.panel1.Location = new System.Drawing.Point(484, 16);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(92, 64);
		this.panel1.TabIndex = 19;
		// 
		// btnAttachmentRemove
		// 
		this.btnAttachmentRemove.Dock = System.Windows.Forms.DockStyle.Top;
		this.btnAttachmentRemove.Enabled = false;
		this.btnAttachmentRemove.Location = new System.Drawing.Point(4, 26);
		this.btnAttachmentRemove.Name = "btnAttachmentRemove";
		this.btnAttachmentRemove.Size = new System.Drawing.Size(88, 22);
		this.btnAttachmentRemove.TabIndex = 2;
		this.btnAttachmentRemove.Text = "BTN_REMOVE";
		this.btnAttachmentRemove.Click += new System.EventHandler(this.btnAttachmentRemove_Click);
		// 
		// panelAttachments_Buttons_sep1
		// 
		this.panelAttachments_Buttons_sep1.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelAttachments_Buttons_sep1.Location = new System.Drawing.Point(4, 22);
		this.panelAttachments_Buttons_sep1.Name = "panelAttachments_Buttons_sep1";
		this.panelAttachments_Buttons_sep1.Size = new System.Drawing.Size(88, 4);
		this.panelAttachments_Buttons_sep1.TabIndex = 3;
		// 
		// btnAttachmentAdd
		// 
		this.btnAttachmentAdd.Dock = System.Windows.Forms.DockStyle.Top;
		this.btnAttachmentAdd.Location = new System.Drawing.Point(4, 0);
		this.btnAttachmentAdd.Name = "btnAttachmentAdd";
		this.btnAttachmentAdd.Size = new System.Drawing.Size(88, 22);
		this.btnAttachmentAdd.TabIndex = 0;
		this.btnAttachmentAdd.Text = "BTN_ADD";
		this.btnAttachmentAdd.Click += new System.EventHandler(this.btnAttachmentAdd_Click);
		// 
		// panelAttachments_Buttons_Left
		// 
		this.panelAttachments_Buttons_Left.Dock = System.Windows.Forms.DockStyle.Left;
		this.panelAttachments_Buttons_Left.Location = new System.Drawing.Point(0, 0);
		this.panelAttachments_Buttons_Left.Name = "panelAttachments_Buttons_Left";
		this.panelAttachments_Buttons_Left.Size = new System.Drawing.Size(4, 64);
		this.panelAttachments_Buttons_Left.TabIndex = 1;
		// 
		// lblAttachments
		// 
		this.lblAttachments.Dock = System.Windows.Forms.DockStyle.Top;
		this.lblAttachments.Location = new System.Drawing.Point(0, 0);
		this.lblAttachments.Name = "lblAttachments";
		this.lblAttachments.Size = new System.Drawing.Size(576, 16);
		this.lblAttachments.TabIndex = 20;
		this.lblAttachments.Text = "PP30_TEMPLATES_WIZARD_STEP2_NOTIFICATION_LBLATTACHMENTS";
		// 
		// panel2
		// 
		this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel2.Location = new System.Drawing.Point(0, 340);
		this.panel2.Name = "panel2";
		this.panel2.Size = new System.Drawing.Size(576, 4);
		this.panel2.TabIndex = 19;
		// 
		// multiEditor
		// 
		this.multiEditor.CanBrowseForFile = true;
		this.multiEditor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.multiEditor.EditorFormat = PP4EditorFormat.PP4EditorFormatHtmlPlain;
		this.multiEditor.EditorFormatVisible = true;
		this.multiEditor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.multiEditor.HtmlRtfFormatVisible = false;
		 
		this.multiEditor.HtmlText = "";
		this.multiEditor.Location = new System.Drawing.Point(0, 80);
		this.multiEditor.Name = "multiEditor";
		 
		this.multiEditor.PlainText = "";
		this.multiEditor.RtfText = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang2057{\\fonttbl{\\f0\\fnil\\fcharset0 Courier New;}}" +
			"\r\n\\viewkind4\\uc1\\pard\\f0\\fs20\\par\r\n}\r\n" + "\0";
		this.multiEditor.SelectedEditor = PP4Editors.PP4EditorRtf;
		this.multiEditor.SelectedHtmlEditor = PP4HtmlEditors.PP4HtmlEditorsHtmlEdit;
		this.multiEditor.Size = new System.Drawing.Size(576, 260);
		this.multiEditor.TabIndex = 20;
		this.multiEditor.WordWrap = true;
		// 
		// ucStep2_email
		// 
		this.Controls.Add(this.multiEditor);
		this.Controls.Add(this.panel2);
		this.Controls.Add(this.panelAttachments);
		this.Controls.Add(this.panelBottom);
		this.Controls.Add(this.tagEditor);
		this.Controls.Add(this.lblSubject);
		this.Controls.Add(this.panelCaption);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.Name = "ucStep2_email";
		this.Size = new System.Drawing.Size(576, 428);
		this.panelCaption.ResumeLayout(false);
		this.panelAttachments.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gridAttachments)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
		this.panel1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion
}
}
