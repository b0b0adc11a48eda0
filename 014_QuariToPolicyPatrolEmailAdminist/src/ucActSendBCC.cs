/*
 * Edits a rule action that sends a blind copy of a message to chosen targets: a typed address
 * list, the sender's manager, the recipient's manager and the users matched by a filter. It can
 * also convert TNEF to plain text and strip attachments. SetData clears every control and then
 * fills them from a pipe-delimited option string. GetData rebuilds that string from the
 * checkboxes, along with a comma-separated description, and ValidateSelection decides whether the
 * current choice may be saved. SetData must run before either browse button is used, because both
 * buttons reach the computer through the folder that SetData stores. Most members catch exceptions
 * and show them in an exception dialog instead of rethrowing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Panel hosted as a rule dialog page; the overrides below are what the base class queries for
	/// images, size, data and validation.
	/// </summary>
	public class ucActSendBCC : ucBaseRuleDialog
	{
		#region Private Members

		private System.Windows.Forms.PictureBox picCaption;
        /// <summary>
        /// Stored once by the constructor.
        /// </summary>
        private BaseAction			Action = null;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panelEmail;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkEmail;
        private System.Windows.Forms.CheckBox chkSenderMan;
        private System.Windows.Forms.CheckBox chkRecipientMan;
        private System.Windows.Forms.CheckBox chkFilter;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Panel panel2;
        private TextBox txtEmail;
        private Button btnEmail;
        private TextBox txtFilter;
        private Button btnFilter;
        private CheckBox chkTNEF;
        private CheckBox chkStripAttach;
        /// <summary>
        /// Set by SetData; the filter name lookup and both browse handlers reach the computer
        /// through it, so they need SetData to have run.
        /// </summary>
        private PP_Folder Folder = null;
		private System.ComponentModel.Container components = null;
		
		#endregion
		#region Constructor

		/// <summary>
		/// Builds the controls, restores the saved size and replaces designer captions with
		/// localized text. If any step throws, the dialog is shown and the object is still
		/// constructed, possibly with captions left unset.
		/// </summary>
		public ucActSendBCC(BaseAction Action)
		{
            try
            {
                InitializeComponent();

                // Restores the size that Dispose saved through SaveControlSize.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // resources
                chkEmail.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKSENDTOEMAIL");
                chkSenderMan.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKSENDTOSENDERMAN");
                chkRecipientMan.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKSENDTORECIPIENTMAN");
                chkFilter.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKSENDTOFILTER");
                chkTNEF.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKCONVERTTNEF");
                chkStripAttach.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_CHKSTRIPATTACHMENTS");
                btnEmail.Text = ResourceUtils.GetString("BTN_BROWSE");
                btnFilter.Text = ResourceUtils.GetString("BTN_BROWSE");

                this.Action = Action;
            }
            catch (Exception ex)
            {
                frmException Msg = new frmException(ex);
                Msg.ShowDialog();
            }
		}

		#endregion
		#region Dispose Methods

		protected override void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    // Saves the size while the control still has its final dimensions, before the
                    // designer components are released.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException Msg = new frmException(ex);
                Msg.ShowDialog();
            }
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Top-docked controls stack in the reverse order of their Controls.Add calls. That puts
		/// panelOptionsTop highest and chkStripAttach lowest, so reordering the Add calls reorders
		/// the layout. panelEmail and panelFilter start disabled until their checkboxes enable
		/// them, and txtFilter is read-only so a filter is chosen only through the browse button.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActSendBCC));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelEmail = new System.Windows.Forms.Panel();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.btnEmail = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkEmail = new System.Windows.Forms.CheckBox();
			this.chkSenderMan = new System.Windows.Forms.CheckBox();
			this.chkRecipientMan = new System.Windows.Forms.CheckBox();
			this.chkFilter = new System.Windows.Forms.CheckBox();
			this.panelFilter = new System.Windows.Forms.Panel();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.btnFilter = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkTNEF = new System.Windows.Forms.CheckBox();
			this.chkStripAttach = new System.Windows.Forms.CheckBox();
			this.panelEmail.SuspendLayout();
			this.panelFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(28, 180);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 176);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// panelEmail
			// 
			this.panelEmail.Controls.Add(this.txtEmail);
			this.panelEmail.Controls.Add(this.btnEmail);
			this.panelEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEmail.Enabled = false;
			this.panelEmail.Location = new System.Drawing.Point(0, 36);
			this.panelEmail.Name = "panelEmail";
			this.panelEmail.Size = new System.Drawing.Size(368, 21);
			this.panelEmail.TabIndex = 28;
			// 
			// txtEmail
			// 
			this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtEmail.Location = new System.Drawing.Point(0, 0);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(344, 21);
			this.txtEmail.TabIndex = 3;
			this.txtEmail.Text = "";
			// 
			// btnEmail
			// 
			this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnEmail.Location = new System.Drawing.Point(344, 0);
			this.btnEmail.Name = "btnEmail";
			this.btnEmail.Size = new System.Drawing.Size(24, 21);
			this.btnEmail.TabIndex = 4;
			this.btnEmail.TabStop = false;
			this.btnEmail.Text = "...";
			this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 57);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(368, 4);
			this.panel1.TabIndex = 30;
			// 
			// chkEmail
			// 
			this.chkEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEmail.Location = new System.Drawing.Point(0, 16);
			this.chkEmail.Name = "chkEmail";
			this.chkEmail.Size = new System.Drawing.Size(368, 20);
			this.chkEmail.TabIndex = 31;
			this.chkEmail.Text = "email";
			this.chkEmail.CheckedChanged += new System.EventHandler(this.chkEmail_CheckedChanged);
			// 
			// chkSenderMan
			// 
			this.chkSenderMan.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSenderMan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSenderMan.Location = new System.Drawing.Point(0, 61);
			this.chkSenderMan.Name = "chkSenderMan";
			this.chkSenderMan.Size = new System.Drawing.Size(368, 20);
			this.chkSenderMan.TabIndex = 32;
			this.chkSenderMan.Text = "sender's manager";
			// 
			// chkRecipientMan
			// 
			this.chkRecipientMan.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkRecipientMan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkRecipientMan.Location = new System.Drawing.Point(0, 81);
			this.chkRecipientMan.Name = "chkRecipientMan";
			this.chkRecipientMan.Size = new System.Drawing.Size(368, 20);
			this.chkRecipientMan.TabIndex = 33;
			this.chkRecipientMan.Text = "recipient's manager";
			// 
			// chkFilter
			// 
			this.chkFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkFilter.Location = new System.Drawing.Point(0, 101);
			this.chkFilter.Name = "chkFilter";
			this.chkFilter.Size = new System.Drawing.Size(368, 20);
			this.chkFilter.TabIndex = 34;
			this.chkFilter.Text = "filter:";
			this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);
			// 
			// panelFilter
			// 
			this.panelFilter.Controls.Add(this.txtFilter);
			this.panelFilter.Controls.Add(this.btnFilter);
			this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFilter.Enabled = false;
			this.panelFilter.Location = new System.Drawing.Point(0, 121);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(368, 21);
			this.panelFilter.TabIndex = 35;
			// 
			// txtFilter
			// 
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFilter.Location = new System.Drawing.Point(0, 0);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.ReadOnly = true;
			this.txtFilter.Size = new System.Drawing.Size(344, 21);
			this.txtFilter.TabIndex = 3;
			this.txtFilter.Text = "";
			// 
			// btnFilter
			// 
			this.btnFilter.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFilter.Location = new System.Drawing.Point(344, 0);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 21);
			this.btnFilter.TabIndex = 4;
			this.btnFilter.TabStop = false;
			this.btnFilter.Text = "...";
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 142);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(368, 4);
			this.panel2.TabIndex = 36;
			// 
			// chkTNEF
			// 
			this.chkTNEF.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkTNEF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkTNEF.Location = new System.Drawing.Point(0, 146);
			this.chkTNEF.Name = "chkTNEF";
			this.chkTNEF.Size = new System.Drawing.Size(368, 20);
			this.chkTNEF.TabIndex = 37;
			this.chkTNEF.Text = "convert tnef to plain text";
			// 
			// chkStripAttach
			// 
			this.chkStripAttach.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkStripAttach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkStripAttach.Location = new System.Drawing.Point(0, 166);
			this.chkStripAttach.Name = "chkStripAttach";
			this.chkStripAttach.Size = new System.Drawing.Size(368, 20);
			this.chkStripAttach.TabIndex = 38;
			this.chkStripAttach.Text = "strip attachments";
			// 
			// ucActSendBCC
			// 
			this.Controls.Add(this.chkStripAttach);
			this.Controls.Add(this.chkTNEF);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelFilter);
			this.Controls.Add(this.chkFilter);
			this.Controls.Add(this.chkRecipientMan);
			this.Controls.Add(this.chkSenderMan);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelEmail);
			this.Controls.Add(this.chkEmail);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActSendBCC";
			this.Size = new System.Drawing.Size(368, 204);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelEmail.ResumeLayout(false);
			this.panelFilter.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Override Methods
		/// <summary>
		/// The picture boxes are hidden and serve only to carry these images from the resources.
		/// </summary>
		public override Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		/// <summary>
		/// Fixed at 450 by 300, which is larger than the designed 368 by 204.
		/// </summary>
		public override Size MinimumSize
		{
			get
			{
				return new Size(450, 300);
			}
		}


		public override void SetData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
		{
			try
			{
                this.Folder = Folder;
                chkEmail.Checked = false;
                txtEmail.Text = "";
                chkSenderMan.Checked = false;
                chkRecipientMan.Checked = false;
                chkFilter.Checked = false;
                txtFilter.Tag = null;
                txtFilter.Text = "";
                chkTNEF.Checked = false;
                chkStripAttach.Checked = false;

                if (Data.Length > 0)
                {
                    // Empty segments are skipped and unknown leading letters are ignored, so an
                    // address containing '|' would be split apart here.
                    string[] Options = Data.Split('|');
                    foreach (string Option in Options)
                    {
                        if (Option.Length > 0)
                        {
                            switch (Option.Substring(0, 1))
                            {
                                case "E":
                                    chkEmail.Checked = true;
                                    txtEmail.Text = Option.Substring(1);
                                    break;
                                case "S":
                                    chkSenderMan.Checked = true;
                                    break;
                                case "R":
                                    chkRecipientMan.Checked = true;
                                    break;
                                case "F":
                                    chkFilter.Checked = true;
                                    // The raw text is kept even when it is not numeric; GetData
                                    // writes it back unchanged.
                                    txtFilter.Tag = Option.Substring(1);
                                    long FilterID;
                                    if (long.TryParse(Option.Substring(1), out FilterID))
                                    {
                                        // Looks up the NAME column of the PP4_FILTERS row whose
                                        // FLT_ID matches. A non-numeric id skips the lookup and
                                        // leaves the name blank.
                                        txtFilter.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + FilterID, "NAME");
                                    }
                                    break;
                                case "T":
                                    chkTNEF.Checked = true;
                                    break;
                                case "A":
                                    chkStripAttach.Checked = true;
                                    break;
                            }
                        }
                    }
                }

			}
            catch (Exception ex)
            {
                frmException Msg = new frmException(ex);
                Msg.ShowDialog();
            }
		}

		/// <summary>
		/// Options are written in the fixed order T, A, E, S, R, F whatever order SetData read them
		/// in, so a round trip can reorder the string. Description lists only the targets, not T or
		/// A. For example, TNEF plus the sender's manager gives Data "T|S" and a Description
		/// holding only the sender-manager text.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
                // literal options

                if (chkTNEF.Checked)
                {
                    // The separator goes only between entries, never before the first one.
                    if (Data.Length > 0) Data += "|";
                    Data += "T";
                }

                if (chkStripAttach.Checked)
                {
                    if (Data.Length > 0) Data += "|";
                    Data += "A";
                }

                // list options

                if (chkEmail.Checked)
                {
                    if (Data.Length > 0) Data += "|";
                    Data += "E" + txtEmail.Text;

                    if (Description.Length > 0) Description += ",";
                    Description += txtEmail.Text;
                }

                if (chkSenderMan.Checked)
                {
                    if (Data.Length > 0) Data += "|";
                    Data += "S";

                    if (Description.Length > 0) Description += ",";
                    Description += ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_DESCRIPTION_SENDERMANAGER");
                }

                if (chkRecipientMan.Checked)
                {
                    if (Data.Length > 0) Data += "|";
                    Data += "R";

                    if (Description.Length > 0) Description += ",";
                    Description += ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_DESCRIPTION_RECIPIENTMANAGER");
                }

                if (chkFilter.Checked)
                {
                    if (Data.Length > 0) Data += "|";
                    // The Tag may be the string from SetData or the id from the filter dialog;
                    // concatenation turns either into text.
                    Data += "F" + txtFilter.Tag;

                    if (Description.Length > 0) Description += ",";
                    Description += ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_DESCRIPTION_FILTER", txtFilter.Text);
                }
			}
            catch (Exception ex)
            {
                frmException Msg = new frmException(ex);
                Msg.ShowDialog();
            }
		}

		/// <summary>
		/// The checks run in order: no target checked, empty address, no filter chosen, then an
		/// address that looks malformed. The first three reject; the last only warns. An exception
		/// caught here falls through to return true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
                // nothing selected
                if (!chkEmail.Checked && !chkSenderMan.Checked && !chkRecipientMan.Checked && !chkFilter.Checked)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_VALIDATION_NOITEMSELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                // no email specified
                if (chkEmail.Checked && txtEmail.Text.Length == 0)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_VALIDATION_NOEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                // no filter specified
                if (chkFilter.Checked && txtFilter.Tag == null)
                {
                    if (ShowMessage)
                    {
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_VALIDATION_NOFILTERSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                // email not appear valid
                if (chkEmail.Checked && (txtEmail.Text.IndexOf("@") == -1 || txtEmail.Text.IndexOf(".") == -1))
                {
                    if (ShowMessage)
                    {
                        // Answering Yes accepts the address as typed and falls through to return
                        // true.
                        if (MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMSENDBCC_VALIDATION_INVALIDEMAIL", this.txtEmail.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return false;
                    }
                }
			}
            catch (Exception ex)
            {
                frmException Msg = new frmException(ex);
                Msg.ShowDialog();
            }
			return true;
		}


		#endregion

        #region Events

        #region Sizing and moving related


        private void ucActPriMove_Resize(object sender, EventArgs e)
        {
            try
            {
                // Grows the top spacer to push the options down toward the vertical middle; for a
                // height of 300 the spacer becomes 300/2 - 85 = 65.
                this.panelOptionsTop.Height = this.Height / 2 - 85;
            }
            catch (Exception ex)
            {
                frmException Msg = new frmException(ex);
                Msg.ShowDialog();
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// Opens a user picker and replaces the address text with the chosen users, each written as
        /// "name" &lt;address&gt; from elements 1 and 2 of its row and joined by commas. Choosing
        /// no users leaves the existing text unchanged.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                frmSelectUserEx frm = new frmSelectUserEx(true);
                // Fills the picker from the parent folder of the users component on the same
                // computer.
                frm.FillList(Folder.Component.Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    if (frm.SelectedUsers.Count > 0)
                    {
                        string Email = "";
                        foreach (string[] User in frm.SelectedUsers)
                        {
                            if (Email.Length > 0) Email += ",";
                            Email += "\"" + User[1] + "\" <" + User[2] + ">";
                        }
                        txtEmail.Text = Email;
                    }
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                frmException Msg = new frmException(ex, Folder.Component);
                Msg.ShowDialog();
            }
        }

        /// <summary>
        /// Keeps the address box usable only while its option is checked.
        /// </summary>
        private void chkEmail_CheckedChanged(object sender, EventArgs e)
        {
            panelEmail.Enabled = chkEmail.Checked;
        }

        private void chkFilter_CheckedChanged(object sender, EventArgs e)
        {
            panelFilter.Enabled = chkFilter.Checked;
        }

        /// <summary>
        /// Opens a filter picker and stores the chosen id in Tag and the name in Text; GetData
        /// reads both. Nothing happens when the computer has no filters component. This handler has
        /// no try block, so its exceptions are not caught here.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            PP_Component Component = Folder.Component.Computer.GetComponent("PP4_FILTERS.DLL");
            if (Component != null)
            {
                frmSelectFilter Dlg = new frmSelectFilter("EMAIL");
                Dlg.FillList(Component.ParentFolder, 0);
                if (Dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtFilter.Tag = Dlg.SelectedID;
                    txtFilter.Text = Dlg.SelectedName;
                }
            }
        }


	}
}
