/*
 * Edits a disclaimer template's body as HTML, plain text and RTF in one MultiEditor, as step 2 of
 * a three-step wizard. Init fills the editor from the shared ItemDataList and a stored word-wrap
 * system parameter. ValidateData copies the editor contents back into ItemDataList, and
 * GetPrevStep and GetNextStep link this step to ucStep1 and ucStep3. In properties mode,
 * LoadPropertyData reads one PP4_TEMPLATES row into ItemDataList and SavePropertyData writes those
 * entries back to the same row. Most methods catch exceptions and show them in an frmException
 * dialog instead of rethrowing them.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;
using LayoutUtils=QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils;
using MiscUtils=QuariTo.PolicyPatrol.Email.Administration.Utils.MiscUtils;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Shares data with the rest of the wizard only through the inherited ItemDataList, Folder and
    /// PropertiesMode members.
    /// </summary>
    public class ucStep2_disclaimer : BaseUCWizard
    {
        private Panel panelCaption;
        private Label lblDesc;
        private PictureBox picCaption;
        private IContainer components;
        private Panel panelBottom;
        private ImageList imagelistAttachments;
        /// <summary>
        /// Holds the HTML, plain and RTF forms of the text at once, and ValidateData reads all
        /// three of them.
        /// </summary>
        private MultiEditor multiEditor;
        private Panel panel2;

        /// <summary>
        /// The saved size is loaded after InitializeComponent so that it overrides the designer
        /// size; the designer label text is only a key placeholder, which is why it is replaced
        /// here.
        /// </summary>
        public ucStep2_disclaimer()
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //

                InitializeComponent();

                // Resize
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // The init function call will also use some resource string... we handle them here to avoid multiple .resx files
                lblDesc.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_DISCLAIMER_LBLDESC");
            }
            catch(Exception ex)
            {
                frmException ErrorForm = new frmException(ex);
                ErrorForm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Save the form size
                if(disposing)
                {
                    // Saves the size before the components are disposed, which pairs with the
                    // LoadControlSize call in the constructor.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if(components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch(Exception ex)
            {
                frmException ErrorForm = new frmException(ex, Folder.Component);
                ErrorForm.ShowDialog();
            }
        }

        // This function is called before the control is shown in the dialog window!
        public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage,
            out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            // Set default the dialog values for the control
            CaptionImage = picCaption.Image;
            // These values fill the caption's format arguments as the strings "2" and "3".
            StepIndex = 2;
            StepCount = 3;
            FormCaption = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_CAPTION", new string[] { StepIndex.ToString(), StepCount.ToString() });
            WizardCaption = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_DISCLAIMER_CAPTION");
            EnableBack = true;
            EnableNext = true;

            try
            {
                // File browsing in the editor is turned on only when the computer's IsLocal flag
                // is true.
                this.multiEditor.CanBrowseForFile = this.Folder.Component.Computer.IsLocal;
                // The parameter defaults to 1, so word wrap is on when nothing is stored; any
                // stored value other than 1 turns it off. ValidateData writes it back as "1" or
                // "0".
                this.multiEditor.WordWrap = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase,
                        "SYS_TEMPLATE_WORDWRAP", 1).Equals(1);

                // The field list loaded from the database supplies the editor's field menu.
                PP4FieldNamesList FieldNames = null;
                DataUtils.GetFieldListsEx(Folder.Component.Computer.Codebase, out FieldNames);
                multiEditor.SetFieldMenu(FieldNames);

                // Each key is applied only when it exists, so a missing entry leaves the editor
                // with the designer's empty text; LoadPropertyData is one source of these entries.
                if (this.ItemDataList.ValueExists("HTML"))
                    this.multiEditor.HtmlText = this.ItemDataList.GetItemValueStr("HTML");

                if (this.ItemDataList.ValueExists("RTF"))
                    this.multiEditor.RtfText = this.ItemDataList.GetItemValueStr("RTF");

                // ============ If we are in properties mode, hide the "caption" panel ====================
                if (PropertiesMode)
                {
                    // Because the editor is docked Fill, it grows into the space the hidden
                    // caption panel leaves.
                    this.panelCaption.Visible = false;
                }
            }
            catch (Exception ex)
            {
                frmException dErrorForm = new frmException(ex, Folder.Component);
                dErrorForm.ShowDialog();
            }
        }

        // This function is called when the user clicks either next or finish
        public override bool ValidateData(bool ShowMessages)
        {
            // The editor contents are stored before any prompt is shown, so a declined prompt
            // still leaves the updated values in ItemDataList.
            try
            {
                // Update the data controls...
                this.ItemDataList.UpdateItem("FORMAT", this.multiEditor.EditorFormat);
                // Line breaks are stripped from the HTML and plain text, but the RTF is stored
                // unchanged.
                this.ItemDataList.UpdateItem("HTML", MiscUtils.StripLineBreaks(this.multiEditor.HtmlText, "\r\n"));
                this.ItemDataList.UpdateItem("PLAIN", MiscUtils.StripLineBreaks(this.multiEditor.PlainText, "\r\n"));
                this.ItemDataList.UpdateItem("RTF", this.multiEditor.RtfText);

                // The word-wrap choice is persisted on every call, even when the step then returns
                // false.
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP",
                    this.multiEditor.WordWrap ? "1" : "0");
            
                // Validate the controls...
                if(multiEditor.HtmlText.Length == 0 && ShowMessages)
                    if(MessageBox.Show(this,
                        ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_DISCLAIMER_VALIDATION_EMPTYHTML"),
                        ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.No)
                        return false;

                // Each empty-text check prompts only when ShowMessages is true; answering No to
                // either prompt cancels the step, and Yes lets it continue to the next check.
                if (multiEditor.PlainText.Length == 0 && ShowMessages)
                    if (MessageBox.Show(this,
                        ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_DISCLAIMER_VALIDATION_EMPTYPLAIN"),
                        ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.No)
                        return false;
                        // Reached when no prompt was declined, or when ShowMessages is false and
                        // so no prompt was shown.
                        return true;
            }
            catch(Exception ex)
            {
                frmException dErrorForm = new frmException(ex, Folder.Component);
                dErrorForm.ShowDialog();
            }
            // Reached only after an exception has been shown, so a failure still returns true.
            return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
            try
            {
                // A new ucStep1 control is built on every call.
                return new ucStep1();
            }
            catch(Exception ex)
            {
                frmException dErrorForm = new frmException(ex, Folder.Component);
                dErrorForm.ShowDialog();
            }

            // Null is returned only when the constructor above throws.
            return null;
		}

		public override BaseUCWizard GetNextStep()
		{
            try
            {
                // A new ucStep3 control is built on every call.
                return new ucStep3();
            }
            catch(Exception ex)
            {
                frmException dErrorForm = new frmException(ex, Folder.Component);
                dErrorForm.ShowDialog();
            }
            return null;
		}

        // This function is called when the user selects a template item
        public override bool LoadPropertyData(string ItemIdentifier)
        {
            // Returns false when the table cannot be opened or the record is missing. It also
            // returns true after a caught exception.
            try
            {
                // Display GUI while we display the template data
                ProgressFormEx loadingForm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

                string Name, Desc, Html, Plain, Rtf, CreatedDate, CreatedUser, ModDate, ModUser;
                // The locals start empty, but they are copied only on the path where the record
                // was found.
                Name = Desc = Html = Plain = Rtf = CreatedDate = CreatedUser = ModDate = ModUser = "";

                // Create the data object
                Data4 dataObj = new Data4(Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
                // A nonzero errorCode after opening the table means the open failed, so a data
                // error dialog is shown and loading stops.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    loadingForm.CloseIt();
                    frmDataError dlgError = new frmDataError(Folder.Component.Computer.Codebase);
                    dlgError.ShowDialog();
                    dlgError.Dispose();
                    return false;
                }

                Field4 TmplID = new Field4(dataObj, "TMPL_ID");
                Field4 fldName = new Field4(dataObj, "NAME");
                Field4 fldDesc = new Field4(dataObj, "DESC");
                Field4 Type = new Field4(dataObj, "TYPE");
                Field4 Codepage = new Field4(dataObj, "CODEPAGE");
                Field4 Format = new Field4(dataObj, "FORMAT");
                Field4memo mHtml = new Field4memo(dataObj, "HTML");
                Field4memo mPlain = new Field4memo(dataObj, "PLAIN");
                Field4memo mRtf = new Field4memo(dataObj, "RTF");

                Field4 fldCreatedDate = new Field4(dataObj, "C_DATE");
                Field4 fldCreatedUser = new Field4(dataObj, "C_USER");
                Field4 fldModDate = new Field4(dataObj, "LM_DATE");
                Field4 fldModUser = new Field4(dataObj, "LM_USER");

                int templateId;
                // TryParse leaves templateId at 0 when ItemIdentifier is not numeric. For example,
                // "17" becomes the query "TMPL_ID=17", while "abc" becomes "TMPL_ID=0".
                int.TryParse(ItemIdentifier, out templateId);

                Relate4set RelSet = new Relate4set(dataObj);
                RelSet.querySet("TMPL_ID=" + templateId.ToString());
                RelSet.top();

                // An eof() of 0 means the query matched and the first matching record is current.
                if (RelSet.eof() == 0)
                {
                    Name = fldName.str();
                    Desc = fldDesc.str();
                    Html = mHtml.str();
                    Plain = mPlain.str();
                    Rtf = mRtf.str();
                    // The codepage goes into ItemDataList directly, while the other values are
                    // copied in after the table is closed.
                    this.ItemDataList.UpdateItem("HTML_CODEPAGE", Codepage.str());
                    CreatedDate = fldCreatedDate.str();
                    CreatedUser = fldCreatedUser.str();
                    ModDate = fldModDate.str();
                    ModUser = fldModUser.str();
                }
                else
                {
                    
                    loadingForm.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read template entry"),
                        ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return false;
                }
                RelSet.free();
                dataObj.close();

                // Copy the values to the array which is later passed to the wizard form
                this.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
                this.ItemDataList.UpdateItem("NAME", Name);
                this.ItemDataList.UpdateItem("DESC", Desc);
                this.ItemDataList.UpdateItem("HTML", Html);
                this.ItemDataList.UpdateItem("PLAIN", Plain);
                this.ItemDataList.UpdateItem("RTF", Rtf);
                this.ItemDataList.UpdateItem("C_DATE", CreatedDate);
                this.ItemDataList.UpdateItem("C_USER", CreatedUser);
                this.ItemDataList.UpdateItem("LM_DATE", ModDate);
                this.ItemDataList.UpdateItem("LM_USER", ModUser);

                loadingForm.CloseIt();
            }
            catch(Exception ex)
            {
                frmException dErrorForm = new frmException(ex, Folder.Component);
                dErrorForm.ShowDialog();
            }
            return true;
        }
        
        /// <summary>
        /// Writes to the row whose TMPL_ID matches the PKID entry that LoadPropertyData stored.
        /// NAME, C_DATE and C_USER are not written.
        /// </summary>
        public override bool SavePropertyData()
        {
            try
            {
                // Display a progress form even if it's unlikely that this will take a long time...
                // Better safe than sorry... if we can't use the memo fields in a few years...
                ProgressFormEx loadingForm = new ProgressFormEx(FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

                // Create the data object
                Data4 dataObj = new Data4(Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
                // If the table cannot be opened, a data error dialog is shown and false is
                // returned without writing anything.
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    loadingForm.CloseIt();
                    frmDataError dlgError = new frmDataError(Folder.Component.Computer.Codebase);
                    dlgError.ShowDialog();
                    dlgError.Dispose();
                    return false;
                }

                Field4 fldDesc = new Field4(dataObj, "DESC");
                Field4 fldFormat = new Field4(dataObj, "FORMAT");
                Field4 fldCodepage = new Field4(dataObj, "CODEPAGE");
                Field4memo mHtml = new Field4memo(dataObj, "HTML");
                Field4memo mPlain = new Field4memo(dataObj, "PLAIN");
                Field4memo mRtf = new Field4memo(dataObj, "RTF");
                Field4 fldModDate = new Field4(dataObj, "LM_DATE");
                Field4 fldModUser = new Field4(dataObj, "LM_USER");

                int templateId;
                // A missing or non-numeric PKID parses to 0, so the query looks for TMPL_ID=0.
                int.TryParse(ItemDataList.GetItemValueStr("PKID", ""), out templateId);

                Relate4set RelSet = new Relate4set(dataObj);
                RelSet.querySet("TMPL_ID=" + templateId.ToString());
                RelSet.top();

                if (RelSet.eof() == 0)
                {
                    // All assignments happen between lockAll and unlock on the matched record.
                    dataObj.lockAll();

                    // DESC is assigned as Unicode with two trailing null characters, while the
                    // other text fields below get a single null terminator.
                    fldDesc.assignUnicode(ItemDataList.GetItemValueStr("DESC", "") + "\0\0");

                    fldCodepage.assign(ItemDataList.GetItemValueStr("HTML_CODEPAGE", "") + "\0");
                    // FORMAT is always written as 4, whatever the FORMAT entry in ItemDataList
                    // holds.
                    fldFormat.assignInt(4);
                    mHtml.assign(ItemDataList.GetItemValueStr("HTML", "") + "\0");
                    mPlain.assign(ItemDataList.GetItemValueStr("PLAIN", "") + "\0");
                    mRtf.assign(ItemDataList.GetItemValueStr("RTF", "") + "\0");
                    // The modification time is written as a 14-digit local timestamp in the form
                    // yyyyMMddHHmmss.
                    fldModDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    // The username is assigned as Unicode without an added terminator.
                    fldModUser.assignUnicode(Folder.Component.Computer.User.Username);

                    dataObj.unlock();
                }
                else
                {
                    loadingForm.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"),
                        ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return false;
                }
                RelSet.free();
                dataObj.close();

                loadingForm.CloseIt();
            }
            catch(Exception ex)
            {
                frmException dErrorForm = new frmException(ex, Folder.Component);
                dErrorForm.ShowDialog();
            }
            // True is returned both on success and after a caught exception.
            return true;
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_disclaimer));
            this.panelCaption = new System.Windows.Forms.Panel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.imagelistAttachments = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.multiEditor = new QuariTo.PolicyPatrol.UI.MultiEditor();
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
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 424);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(576, 4);
            this.panelBottom.TabIndex = 16;
            // 
            // imagelistAttachments
            // 
            this.imagelistAttachments.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistAttachments.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistAttachments.ImageStream")));
            this.imagelistAttachments.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 420);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(576, 4);
            this.panel2.TabIndex = 19;
            // 
            // multiEditor
            // 
            this.multiEditor.CanBrowseForFile = true;
            this.multiEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiEditor.EditorFormat = QuariTo.PolicyPatrol.UI.PP4EditorFormat.PP4EditorFormatHtmlRtf;
            this.multiEditor.EditorFormatVisible = false;
            this.multiEditor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.multiEditor.HtmlRtfFormatVisible = true;
            this.multiEditor.HtmlText = "";
            this.multiEditor.Location = new System.Drawing.Point(0, 32);
            this.multiEditor.Name = "multiEditor";
            this.multiEditor.PlainText = "";
            this.multiEditor.RtfText = "";
            this.multiEditor.SelectedEditor = QuariTo.PolicyPatrol.UI.PP4Editors.PP4EditorHtml;
            this.multiEditor.SelectedHtmlEditor = QuariTo.PolicyPatrol.UI.PP4HtmlEditors.PP4HtmlEditorsHtmlEdit;
            this.multiEditor.Size = new System.Drawing.Size(576, 388);
            this.multiEditor.TabIndex = 20;
            this.multiEditor.WordWrap = true;
            // 
            // ucStep2_disclaimer
            // 
            this.Controls.Add(this.multiEditor);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep2_disclaimer";
            this.Size = new System.Drawing.Size(576, 428);
            this.panelCaption.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
