/*
 * Provides the second page of a four-step folder wizard, where a timed action on old messages and
 * the notifications it sends are set up. Init copies stored values from the base class's
 * ItemDataList into the controls and looks up folder and template names by ID. While the user
 * edits, picker dialogs write a display name into each text box and the matching ID into its Tag.
 * ValidateData writes every value back to ItemDataList and then checks how they combine.
 * CheckedChanged handlers tie each checkbox to the panel it enables, so setting Checked from code
 * also changes which panels accept input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard page whose persisted state lives entirely in base.ItemDataList under fixed keys such
	/// as ACTION, DELAY and the *_ID template keys; the controls hold it only between Init and
	/// ValidateData.
	/// </summary>
	public class ucStep2 : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.CheckBox chkEnable;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Action list; after the constructor's localisation, index 0 is the move entry, 1 delete
		/// and 2 deliver, and only index 0 needs a destination folder.
		/// </summary>
		private System.Windows.Forms.ComboBox comboAction;
		private System.Windows.Forms.Label lblOlderThans;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		/// <summary>
		/// Holds all action and notification controls; it starts disabled, and
		/// chkEnable_CheckedChanged is the only code that enables it.
		/// </summary>
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelAction;
		/// <summary>
		/// Shows the destination folder name, while its Tag holds the numeric folder ID that gets
		/// saved and validated; 0 means no folder chosen.
		/// </summary>
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Button btnFolder;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Left notification column (sender, sender's manager, administrator), resized to half of
		/// panelOptions in panelOptions_Resize.
		/// </summary>
		private System.Windows.Forms.Panel panelNotificationsLeft;
		private System.Windows.Forms.Panel panelAdmin;
		private System.Windows.Forms.TextBox txtAdmin;
		private System.Windows.Forms.Label lblAdmin;
		private System.Windows.Forms.Panel panel28;
		private System.Windows.Forms.Panel panel29;
		private System.Windows.Forms.Button btnAdmin;
		private System.Windows.Forms.Panel panel30;
		private System.Windows.Forms.Panel panel31;
		private System.Windows.Forms.CheckBox chkAdmin;
		private System.Windows.Forms.Panel panelSender;
		/// <summary>
		/// Read-only name display; the selected template ID is kept in Tag, and the same pattern
		/// holds for txtSenderManager, txtAdmin, txtRecipient, txtRecipientManager and txtOther.
		/// </summary>
		private System.Windows.Forms.TextBox txtSender;
		private System.Windows.Forms.Label lblSender;
		private System.Windows.Forms.Panel panel24;
		private System.Windows.Forms.Panel panel25;
		private System.Windows.Forms.Button btnSender;
		private System.Windows.Forms.Panel panel26;
		private System.Windows.Forms.Panel panel27;
		private System.Windows.Forms.CheckBox chkSender;
		private System.Windows.Forms.Panel panelNotificationsRight;
		private System.Windows.Forms.Panel panelRecipientManager;
		private System.Windows.Forms.TextBox txtRecipientManager;
		private System.Windows.Forms.Label lblRecipientManager;
		private System.Windows.Forms.Panel panel44;
		private System.Windows.Forms.Panel panel45;
		private System.Windows.Forms.Button btnRecipientManager;
		private System.Windows.Forms.Panel panel46;
		private System.Windows.Forms.Panel panel47;
		private System.Windows.Forms.CheckBox chkRecipientManager;
		private System.Windows.Forms.Panel panelRecipient;
		private System.Windows.Forms.TextBox txtRecipient;
		private System.Windows.Forms.Label lblRecipient;
		private System.Windows.Forms.Panel panel36;
		private System.Windows.Forms.Panel panel41;
		private System.Windows.Forms.Button btnRecipient;
		private System.Windows.Forms.Panel panel42;
		private System.Windows.Forms.Panel panel43;
		private System.Windows.Forms.CheckBox chkRecipient;
		private System.Windows.Forms.Panel panelNotificationsRightSep;
		private System.Windows.Forms.Panel panelOther;
		private System.Windows.Forms.TextBox txtOther;
		private System.Windows.Forms.Label lblOther;
		private System.Windows.Forms.Panel panel37;
		private System.Windows.Forms.Panel panel38;
		private System.Windows.Forms.Button btnOther;
		private System.Windows.Forms.Panel panel39;
		private System.Windows.Forms.Panel panel40;
		private System.Windows.Forms.Panel panelOtherEmail;
		/// <summary>
		/// Free-text address list for the "other" notification, filled by btnOtherEmail_Click as
		/// comma-separated quoted-name entries; it is not read-only, so it can also be typed.
		/// </summary>
		private System.Windows.Forms.TextBox txtOtherEmail;
		private System.Windows.Forms.Label lblOtherEmail;
		private System.Windows.Forms.Panel panel32;
		private System.Windows.Forms.Panel panel33;
		private System.Windows.Forms.Button btnOtherEmail;
		private System.Windows.Forms.Panel panel34;
		private System.Windows.Forms.Panel panel35;
		private System.Windows.Forms.CheckBox chkOther;
		private System.Windows.Forms.CheckBox chkSenderManager;
		private System.Windows.Forms.Panel panelSenderManager;
		private System.Windows.Forms.TextBox txtSenderManager;
		private System.Windows.Forms.Label lblSenderManager;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Button btnSenderManager;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		/// <summary>
		/// Age threshold for the action; no Minimum or Maximum is set in the designer, so the
		/// NumericUpDown defaults of 0 to 100 apply.
		/// </summary>
		private System.Windows.Forms.NumericUpDown txtDelay;
		/// <summary>
		/// Unit for txtDelay; after localisation the indexes run 0 minutes, 1 hours, 2 days, 3
		/// weeks, 4 months.
		/// </summary>
		private System.Windows.Forms.ComboBox comboInterval;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblNotifications;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Not stored on its own: Init derives it from the six recipient checkboxes, and
		/// ValidateData saves it only as part of NOT_ENABLE.
		/// </summary>
		private System.Windows.Forms.CheckBox chkFolderNotifications;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel16;
		/// <summary>
		/// Editable sender address, filled by btnFrom_Click in the form "name" &lt;address&gt;.
		/// </summary>
		private System.Windows.Forms.TextBox txtFrom;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Button btnFrom;
		private System.Windows.Forms.Panel panelFrom;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls, restores the saved control size, and then replaces the designer's
		/// placeholder texts with localised strings.
		/// </summary>
		public ucStep2()
		{	
			try
			{
				// Required for Windows Form Designer support
				InitializeComponent();

				// load control size
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//Caption
				this.lblDesc.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLDESC");
				// The combo items are overwritten by index rather than added, so the designer must
				// have created at least three action items and five interval items, or these
				// assignments throw and the catch shows the error dialog.
				this.chkEnable.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKENABLE");
				// This ordering sets what each stored ACTION index means: 0 is move, which is why
				// the folder controls and the folder check in ValidateData key on index 0.
				this.comboAction.Items[0] = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOOPERATION_MOVE");
				this.comboAction.Items[1] = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOOPERATION_DELETE");
				this.comboAction.Items[2] = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOOPERATION_DELIVER");

				//Action
				this.lblOlderThans.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLMESSAGEOLDERTHAN");
				this.comboInterval.Items[0] = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOINTERVAL_MINUTES");
				this.comboInterval.Items[1] = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOINTERVAL_HOURS");
				this.comboInterval.Items[2] = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOINTERVAL_DAYS");
				this.comboInterval.Items[3] = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOINTERVAL_WEEKS");
				this.comboInterval.Items[4] = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_COMBOINTERVAL_MONTHS");
				this.lblTo.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLTO");

				// global
				this.chkFolderNotifications.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKFOLDERNOTIFICATIONS");
				this.lblFrom.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLNOTIFICATIONFROM");
				this.lblNotifications.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLNOTIFICATIONTO");

				//sender
				this.chkSender.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKSENDER");
				this.lblSender.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLSENDER");
				this.btnSender.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.chkSenderManager.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKSENDERMANAGER");
				this.lblSenderManager.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLSENDERMANAGER");
				this.btnSenderManager.Text = ResourceUtils.GetString("BTN_BROWSE");

				//admins
				this.chkAdmin.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKADMIN");
				this.lblAdmin.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLADMIN");
				this.btnAdmin.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.chkOther.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKOTHER");
				this.lblOtherEmail.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLOTHEREMAIL");
				this.btnOtherEmail.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.lblOther.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLOTHER");
				this.btnOther.Text = ResourceUtils.GetString("BTN_BROWSE");

				//non-admins
				this.chkRecipient.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKRECIPIENT");
				this.lblRecipient.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLRECIPIENT");
				this.btnRecipient.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.chkRecipientManager.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CHKRECIPIENTMANAGER");
				this.lblRecipientManager.Text = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_LBLRECIPIENTMANAGER");
				this.btnRecipientManager.Text = ResourceUtils.GetString("BTN_BROWSE");

				//Default values
				this.comboAction.SelectedIndex = 0;
			}
			catch(Exception err)
			{
				// The constructor reports errors without a component argument, unlike the other
				// handlers, which pass base.Folder.Component.
				frmException frmErr = new frmException(err);
				frmErr.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Saves the current control size before the components are released, mirroring the
			// LoadControlSize call in the constructor.
			try
			{
				if( disposing )
				{
					// save control size
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}

				}
				base.Dispose( disposing );
			}
			catch(Exception err)
			{
				// Any exception during disposal is shown in a dialog instead of being thrown to
				// the caller.
				frmException frmErr = new frmException(err, base.Folder.Component);
				frmErr.ShowDialog();
			}
		}

		/// <summary>
		/// Init dialog
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, 
			out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Values which should be returned
			StepIndex = 2;
			// The wizard shell receives the page position and caption through out parameters; the
			// form caption is formatted with "2" and "4".
			StepCount = 4;
			FormCaption = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_CAPTION");
			// picCaption is hidden on the page and only serves to carry the caption image out to
			// the wizard.
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			// retrieve data from ItemDataList and display it but be robust against missing values for backward compatibility
			try
			{
				// Action
				this.chkEnable.Checked = base.ItemDataList.GetItemValueBool("USE_ACTION", false);
				// Setting SelectedIndex raises comboAction_SelectedIndexChanged, so the folder
				// box, button and "to" label become visible only for index 0; a stored index
				// outside 0 to 2, other than -1, throws and skips every later assignment in this
				// block.
				this.comboAction.SelectedIndex = base.ItemDataList.GetItemValueInt("ACTION", 0);
				// The default of 30 falls within the NumericUpDown's 0 to 100 range; a stored
				// value outside that range throws ArgumentOutOfRangeException and the fields below
				// keep their current values.
				this.txtDelay.Value = base.ItemDataList.GetItemValueInt("DELAY", 30);
				// Default 1 selects hours, so a page with no stored data reads as 30 hours.
				this.comboInterval.SelectedIndex = base.ItemDataList.GetItemValueInt("INTERVAL", 1);
				this.txtFolder.Tag = base.ItemDataList.GetItemValueInt("FOLDER_ID", 0);
				// The ID goes into Tag first, and the name is then fetched from the PP4_FOLDERS
				// table only for a positive ID; for example, FOLDER_ID 0 leaves the box empty and
				// the Tag at 0, which ValidateData treats as no folder.
				this.txtFolder.Text = (base.ItemDataList.GetItemValueInt("FOLDER_ID", 0) > 0) ? DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_FOLDERS", "FOLDER_ID=" + this.txtFolder.Tag.ToString(), "NAME") : "";

				// Global notification (target, and sender)
				this.txtFrom.Text = base.ItemDataList.GetItemValueStr("NOT_FROM", "");

				// Sender
				this.chkSender.Checked = base.ItemDataList.GetItemValueBool("NOT_SENDER", false);
				this.txtSender.Tag = base.ItemDataList.GetItemValueInt("SENDER_ID", 0);
				// The same ID-then-name pattern, looked up in PP4_TEMPLATES by TMPL_ID; a missing
				// key gives ID 0 and an empty name.
				this.txtSender.Text = (base.ItemDataList.GetItemValueInt("SENDER_ID", 0) > 0) ? DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + this.txtSender.Tag.ToString(), "NAME") : "";
				this.chkSenderManager.Checked = base.ItemDataList.GetItemValueBool("NOT_SENDERMANAGER", false);
				this.txtSenderManager.Tag = base.ItemDataList.GetItemValueInt("SENDERMANAGER_ID", 0);
				this.txtSenderManager.Text = (base.ItemDataList.GetItemValueInt("SENDERMANAGER_ID", 0) > 0) ? DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + this.txtSenderManager.Tag.ToString(), "NAME") : "";

				// Admins
				this.chkAdmin.Checked = base.ItemDataList.GetItemValueBool("NOT_ADMIN", false);
				this.txtAdmin.Tag = base.ItemDataList.GetItemValueInt("ADMIN_ID", 0);
				this.txtAdmin.Text = (base.ItemDataList.GetItemValueInt("ADMIN_ID", 0) > 0) ? DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + this.txtAdmin.Tag.ToString(), "NAME") : "";

				// Recipients
				this.chkRecipient.Checked = base.ItemDataList.GetItemValueBool("NOT_RECIPIENT", false);
				this.txtRecipient.Tag = base.ItemDataList.GetItemValueInt("RECIPIENT_ID", 0);
				this.txtRecipient.Text = (base.ItemDataList.GetItemValueInt("RECIPIENT_ID", 0) > 0) ? DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + this.txtRecipient.Tag.ToString(), "NAME") : "";
				this.chkRecipientManager.Checked = base.ItemDataList.GetItemValueBool("NOT_RECIPIENTMANAGER", false);
				this.txtRecipientManager.Tag = base.ItemDataList.GetItemValueInt("RECIPIENTMANAGER_ID", 0);
				this.txtRecipientManager.Text = (base.ItemDataList.GetItemValueInt("RECIPIENTMANAGER_ID", 0) > 0) ? DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + this.txtRecipientManager.Tag.ToString(), "NAME") : "";

				// Other
				this.chkOther.Checked = base.ItemDataList.GetItemValueBool("NOT_OTHER", false);
				this.txtOther.Tag = base.ItemDataList.GetItemValueInt("OTHER_ID", 0);
				this.txtOther.Text = (base.ItemDataList.GetItemValueInt("OTHER_ID", 0) > 0) ? DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + this.txtOther.Tag.ToString(), "NAME") : "";
				this.txtOtherEmail.Text = base.ItemDataList.GetItemValueStr("OTHER_ADDRESS", "");

				// The master notification checkbox is rebuilt from the six recipient choices
				// rather than read back from NOT_ENABLE; setting it fires
				// chkFolderNotifications_CheckedChanged, which enables or disables the from field
				// and both columns.
				if(chkSender.Checked || chkSenderManager.Checked || chkRecipient.Checked 
					|| chkRecipientManager.Checked
					|| chkAdmin.Checked || chkOther.Checked)
					this.chkFolderNotifications.Checked = true;
				else
					this.chkFolderNotifications.Checked = false;

				// In properties mode the caption panel is hidden, so the options move up under the
				// enable checkbox.
				if(base.PropertiesMode)
					this.panelCaption.Visible = false;
			}
			catch(Exception err)
			{
				frmException frmErr = new frmException(err, base.Folder.Component);
				frmErr.ShowDialog();
			}
		}

		/// <summary>
		/// Checks if values are valid
		/// </summary>
		/// <param name="ShowMessages">Should messages be displayed</param>
		/// <returns>true if validated, otherwise false</returns>
		public override bool ValidateData(bool ShowMessages)
		{
			// All values are written to ItemDataList before any check runs, so a page that fails
			// validation still leaves its current input in the shared data.
			try
			{
				// add to ItemDataList
				base.ItemDataList.UpdateItem("USE_ACTION", chkEnable.Checked);
				base.ItemDataList.UpdateItem("ACTION", comboAction.SelectedIndex);
				// txtDelay.Value is a decimal, so DELAY is stored as a decimal while Init reads it
				// back with GetItemValueInt.
				base.ItemDataList.UpdateItem("DELAY", txtDelay.Value);
				base.ItemDataList.UpdateItem("INTERVAL", comboInterval.SelectedIndex);
				// This saves the Tag object as Init or btnFolder_Click left it, an int from Init
				// or whatever FolderID returns.
				base.ItemDataList.UpdateItem("FOLDER_ID", txtFolder.Tag);
				// With both operands bool, & yields true only when both the action and folder
				// notifications are enabled; for example, enabled with notifications off stores
				// false.
				base.ItemDataList.UpdateItem("NOT_ENABLE", chkEnable.Checked & chkFolderNotifications.Checked);
				base.ItemDataList.UpdateItem("NOT_FROM", txtFrom.Text);
				base.ItemDataList.UpdateItem("NOT_SENDER", chkSender.Checked);
				base.ItemDataList.UpdateItem("SENDER_ID", txtSender.Tag);
				base.ItemDataList.UpdateItem("NOT_SENDERMANAGER", chkSenderManager.Checked);
				base.ItemDataList.UpdateItem("SENDERMANAGER_ID", txtSenderManager.Tag);
				base.ItemDataList.UpdateItem("NOT_ADMIN", chkAdmin.Checked);
				base.ItemDataList.UpdateItem("ADMIN_ID", txtAdmin.Tag);
				base.ItemDataList.UpdateItem("NOT_RECIPIENT", chkRecipient.Checked);
				base.ItemDataList.UpdateItem("RECIPIENT_ID", txtRecipient.Tag);
				base.ItemDataList.UpdateItem("NOT_RECIPIENTMANAGER", chkRecipientManager.Checked);
				base.ItemDataList.UpdateItem("RECIPIENTMANAGER_ID", txtRecipientManager.Tag);
				base.ItemDataList.UpdateItem("NOT_OTHER", chkOther.Checked);
				base.ItemDataList.UpdateItem("OTHER_ID", txtOther.Tag);
				base.ItemDataList.UpdateItem("OTHER_ADDRESS", txtOtherEmail.Text);

				// Every check below requires chkEnable, so a disabled action always passes. The
				// checks run in a fixed order, and the first failure shows at most one message and
				// returns false.
				if(chkEnable.Checked && comboAction.SelectedIndex==-1)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOACTIONSPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// Convert.ToInt32 turns a null Tag into 0, so a Tag that was never set also counts
				// as no folder for the move action.
				if(chkEnable.Checked && comboAction.SelectedIndex==0 && Convert.ToInt32(txtFolder.Tag)==0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOFOLDERSPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// global
				if(this.chkEnable.Checked && chkFolderNotifications.Checked && this.txtFrom.Text.Length == 0)
				{
					if(ShowMessages)
						MessageBox.Show(this, 
							ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOSENDERSELECTED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Information);
					return false;
				}
				// Folder notifications turned on with none of the six recipients ticked fails
				// here, before any per-recipient template check.
				if(this.chkEnable.Checked && chkFolderNotifications.Checked 
					&& !chkSender.Checked && !chkSenderManager.Checked 
					&& !chkRecipient.Checked && !chkRecipientManager.Checked 
					&& !chkAdmin.Checked && !chkOther.Checked)
				{
					if(ShowMessages)
						MessageBox.Show(this, 
							ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NORECIPIENTSELECTED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Information);
					return false;
				}

				// sender
				if(this.chkEnable.Checked && this.chkSender.Checked && Convert.ToInt32(this.txtSender.Tag) == 0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOSENDERTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				if(this.chkEnable.Checked && this.chkSenderManager.Checked && Convert.ToInt32(this.txtSenderManager.Tag) == 0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOSENDERMANAGERTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// admin
				if(this.chkEnable.Checked && this.chkAdmin.Checked && Convert.ToInt32(this.txtAdmin.Tag) == 0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOADMINTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// An "other" notification needs both a template (this check) and a non-empty
				// address list (the next check).
				if(this.chkEnable.Checked && this.chkOther.Checked && Convert.ToInt32(this.txtOther.Tag) == 0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOOTHERTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// Length is already an int, so the conversion has no effect; the check fails only
				// when the address box is empty.
				if(this.chkEnable.Checked && this.chkOther.Checked && Convert.ToInt32(this.txtOtherEmail.Text.Length) == 0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NOOTHEREMAILSPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				// recipients
				if(this.chkEnable.Checked && this.chkRecipient.Checked && Convert.ToInt32(this.txtRecipient.Tag) == 0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NORECIPIENTTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				if(this.chkEnable.Checked && this.chkRecipientManager.Checked && Convert.ToInt32(this.txtRecipientManager.Tag) == 0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_WIZARD_STEP2_VALIDATION_NORECIPIENTMANAGERTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch(Exception err)
			{
				frmException frmErr = new frmException(err, base.Folder.Component);
				frmErr.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Method gets back step, if exists
		/// </summary>
		/// <returns>if there's a previous step, returns instance of it, otherwise null</returns>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// Each call returns a fresh page, so the previous page rebuilds its controls and
				// reloads its values from ItemDataList in its own Init.
				return new ucStep1();
			}
			catch(Exception err)
			{
				frmException frmErr = new frmException(err, base.Folder.Component);
				frmErr.ShowDialog();
			}
			// Reached only when building the page threw; the error dialog has already been shown
			// and the caller receives null.
			return null;
		}

		/// <summary>
		/// Method gets forward step, if exists
		/// </summary>
		/// <returns>if there's a later step, returns instance of it, otherwise null</returns>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep3();
			}
			catch(Exception err)
			{
				frmException frmErr = new frmException(err, base.Folder.Component);
				frmErr.ShowDialog();
			}
			return null;
		}

		#region Event Handling

		private void chkEnable_CheckedChanged(object sender, EventArgs e)
		{
			// Enabling the outer panel does not enable inner panels that their own checkboxes have
			// disabled, because a child is usable only when every parent is enabled.
			this.panelOptions.Enabled = this.chkEnable.Checked;
		}

		private void comboAction_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only the move action (index 0) shows the destination folder controls; delete and
			// deliver hide them, though a folder ID in Tag is still saved.
			this.txtFolder.Visible = (this.comboAction.SelectedIndex == 0);
			this.btnFolder.Visible = (this.comboAction.SelectedIndex == 0);
			this.lblTo.Visible = (this.comboAction.SelectedIndex == 0);
			// The Fill-docked folder box is moved to the front of the z-order so it is docked last
			// and takes only the width left by the Left-docked and Right-docked controls.
			this.txtFolder.BringToFront();
		}

		private void panelOptions_Resize(object sender, EventArgs e)
		{
			// Splits the options area about in half; for example, the designer width of 528 gives
			// the left column 254, and the Fill-docked right column takes the rest.
			this.panelNotificationsLeft.Width = this.panelOptions.Width/2-10;
		}

		private void chkSender_CheckedChanged(object sender, EventArgs e)
		{
			this.panelSender.Enabled = this.chkSender.Checked;
		}

		private void chkSenderManager_CheckedChanged(object sender, EventArgs e)
		{
			this.panelSenderManager.Enabled = this.chkSenderManager.Checked;
		}

		private void chkAdmin_CheckedChanged(object sender, EventArgs e)
		{
			this.panelAdmin.Enabled = this.chkAdmin.Checked;
		}

		private void chkOther_CheckedChanged(object sender, EventArgs e)
		{
			// One checkbox controls two panels because an "other" notification needs both a
			// template and an address list.
			this.panelOther.Enabled = this.chkOther.Checked;
			this.panelOtherEmail.Enabled = this.chkOther.Checked;
		}

		private void chkRecipient_CheckedChanged(object sender, EventArgs e)
		{
			this.panelRecipient.Enabled = this.chkRecipient.Checked;
		}

		private void chkRecipientManager_CheckedChanged(object sender, EventArgs e)
		{
			this.panelRecipientManager.Enabled = this.chkRecipientManager.Checked;
		}

		private void btnSender_Click(object sender, EventArgs e)
		{
			// The picker is opened filtered to "EMAIL" templates; the same steps repeat in each
			// template button handler below.
			frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
			frm.FillList(this.Folder, 0);
			// Cancelling leaves both the shown name and the Tag ID unchanged, so an earlier choice
			// survives.
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				txtSender.Text = frm.SelectedName;
				txtSender.Tag = frm.SelectedID;
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// after its selection has been read.
			frm.Dispose();
		}

		private void btnSenderManager_Click(object sender, EventArgs e)
		{
			frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
			frm.FillList(this.Folder, 0);
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				txtSenderManager.Text = frm.SelectedName;
				txtSenderManager.Tag = frm.SelectedID;
			}
			frm.Dispose();
		}

		private void btnAdmin_Click(object sender, EventArgs e)
		{
			frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
			frm.FillList(this.Folder, 0);
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				txtAdmin.Text = frm.SelectedName;
				txtAdmin.Tag = frm.SelectedID;
			}
			frm.Dispose();
		}

		private void btnOtherEmail_Click(object sender, EventArgs e)
		{
			frmSelectUserEx frm = new frmSelectUserEx(true);
			frm.FillList(this.Folder, true);
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				string addr = "";
				// Each selected entry is a string array whose element 1 is shown as the quoted
				// name and element 2 as the address; for example, two users give "N1" <a1>,"N2"
				// <a2>.
				foreach(string[] user in frm.SelectedUsers)
				{
					if(addr.Length>0)
						addr += ",";
					addr += "\"" + user[1] + "\" <" + user[2] + ">";
				}
				// The new list replaces the box's text rather than appending to it; MaxLength 50
				// limits typing only, not this assignment.
				txtOtherEmail.Text = addr;
			}
			frm.Dispose();
		}

		private void btnOther_Click(object sender, EventArgs e)
		{
			frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
			frm.FillList(this.Folder, 0);
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				txtOther.Text = frm.SelectedName;
				txtOther.Tag = frm.SelectedID;
			}
			frm.Dispose();
		}

		private void btnRecipient_Click(object sender, EventArgs e)
		{
			frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
			frm.FillList(this.Folder, 0);
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				txtRecipient.Text = frm.SelectedName;
				txtRecipient.Tag = frm.SelectedID;
			}
			frm.Dispose();
		}

		private void btnRecipientManager_Click(object sender, EventArgs e)
		{
			frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
			frm.FillList(this.Folder, 0);
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				txtRecipientManager.Text = frm.SelectedName;
				txtRecipientManager.Tag = frm.SelectedID;
			}
			frm.Dispose();
		}

		private void btnFolder_Click(object sender, EventArgs e)
		{
			// The folder chooser returns a folder object, whose Name is shown and whose FolderID
			// becomes the Tag that ValidateData checks for the move action.
			frmMoveToFolder frm = new frmMoveToFolder(this.Folder, false);
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				this.txtFolder.Text = frm.DestinationFolder.Name;
				this.txtFolder.Tag = frm.DestinationFolder.FolderID;
			}
			frm.Dispose();
		}

		private void chkFolderNotifications_CheckedChanged(object sender, EventArgs e)
		{
			// This gates the from field, the label and both recipient columns together; each
			// recipient's template panel still follows its own checkbox.
			this.panelFrom.Enabled = this.chkFolderNotifications.Checked;
			this.lblNotifications.Enabled = this.chkFolderNotifications.Checked;
			this.panelNotificationsLeft.Enabled = this.chkFolderNotifications.Checked;
			this.panelNotificationsRight.Enabled = this.chkFolderNotifications.Checked;
		}

		private void btnFrom_Click(object sender, EventArgs e)
		{
			frmSelectUserEx frm = new frmSelectUserEx(false);
			frm.FillList(this.Folder, true);
			// The Count guard stops an OK with nothing selected from reading index 0; when several
			// users are selected, only the first is used.
			if(frm.ShowDialog(this) == DialogResult.OK && frm.SelectedUsers.Count>0)
			{
				string[] user = (string[])frm.SelectedUsers[0];
				// Builds a single "name" <address> string from elements 1 and 2 of the first
				// selected entry, overwriting any typed sender.
				this.txtFrom.Text = "\"" + user[1] + "\" <" + user[2] + ">";
			}
			frm.Dispose();
		}
		#endregion Event Handling

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelNotificationsRight = new System.Windows.Forms.Panel();
			this.panelOther = new System.Windows.Forms.Panel();
			this.txtOther = new System.Windows.Forms.TextBox();
			this.lblOther = new System.Windows.Forms.Label();
			this.panel37 = new System.Windows.Forms.Panel();
			this.panel38 = new System.Windows.Forms.Panel();
			this.btnOther = new System.Windows.Forms.Button();
			this.panel39 = new System.Windows.Forms.Panel();
			this.panel40 = new System.Windows.Forms.Panel();
			this.panelOtherEmail = new System.Windows.Forms.Panel();
			this.txtOtherEmail = new System.Windows.Forms.TextBox();
			this.lblOtherEmail = new System.Windows.Forms.Label();
			this.panel32 = new System.Windows.Forms.Panel();
			this.panel33 = new System.Windows.Forms.Panel();
			this.btnOtherEmail = new System.Windows.Forms.Button();
			this.panel34 = new System.Windows.Forms.Panel();
			this.panel35 = new System.Windows.Forms.Panel();
			this.chkOther = new System.Windows.Forms.CheckBox();
			this.panelRecipientManager = new System.Windows.Forms.Panel();
			this.txtRecipientManager = new System.Windows.Forms.TextBox();
			this.lblRecipientManager = new System.Windows.Forms.Label();
			this.panel44 = new System.Windows.Forms.Panel();
			this.panel45 = new System.Windows.Forms.Panel();
			this.btnRecipientManager = new System.Windows.Forms.Button();
			this.panel46 = new System.Windows.Forms.Panel();
			this.panel47 = new System.Windows.Forms.Panel();
			this.chkRecipientManager = new System.Windows.Forms.CheckBox();
			this.panelRecipient = new System.Windows.Forms.Panel();
			this.txtRecipient = new System.Windows.Forms.TextBox();
			this.lblRecipient = new System.Windows.Forms.Label();
			this.panel36 = new System.Windows.Forms.Panel();
			this.panel41 = new System.Windows.Forms.Panel();
			this.btnRecipient = new System.Windows.Forms.Button();
			this.panel42 = new System.Windows.Forms.Panel();
			this.panel43 = new System.Windows.Forms.Panel();
			this.chkRecipient = new System.Windows.Forms.CheckBox();
			this.panelNotificationsRightSep = new System.Windows.Forms.Panel();
			this.panelNotificationsLeft = new System.Windows.Forms.Panel();
			this.panelAdmin = new System.Windows.Forms.Panel();
			this.txtAdmin = new System.Windows.Forms.TextBox();
			this.lblAdmin = new System.Windows.Forms.Label();
			this.panel28 = new System.Windows.Forms.Panel();
			this.panel29 = new System.Windows.Forms.Panel();
			this.btnAdmin = new System.Windows.Forms.Button();
			this.panel30 = new System.Windows.Forms.Panel();
			this.panel31 = new System.Windows.Forms.Panel();
			this.chkAdmin = new System.Windows.Forms.CheckBox();
			this.panelSenderManager = new System.Windows.Forms.Panel();
			this.txtSenderManager = new System.Windows.Forms.TextBox();
			this.lblSenderManager = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.btnSenderManager = new System.Windows.Forms.Button();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.chkSenderManager = new System.Windows.Forms.CheckBox();
			this.panelSender = new System.Windows.Forms.Panel();
			this.txtSender = new System.Windows.Forms.TextBox();
			this.lblSender = new System.Windows.Forms.Label();
			this.panel24 = new System.Windows.Forms.Panel();
			this.panel25 = new System.Windows.Forms.Panel();
			this.btnSender = new System.Windows.Forms.Button();
			this.panel26 = new System.Windows.Forms.Panel();
			this.panel27 = new System.Windows.Forms.Panel();
			this.chkSender = new System.Windows.Forms.CheckBox();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblNotifications = new System.Windows.Forms.Label();
			this.panelFrom = new System.Windows.Forms.Panel();
			this.txtFrom = new System.Windows.Forms.TextBox();
			this.lblFrom = new System.Windows.Forms.Label();
			this.panel14 = new System.Windows.Forms.Panel();
			this.btnFrom = new System.Windows.Forms.Button();
			this.panel15 = new System.Windows.Forms.Panel();
			this.panel16 = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.chkFolderNotifications = new System.Windows.Forms.CheckBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panelAction = new System.Windows.Forms.Panel();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.lblTo = new System.Windows.Forms.Label();
			this.comboInterval = new System.Windows.Forms.ComboBox();
			this.btnFolder = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.txtDelay = new System.Windows.Forms.NumericUpDown();
			this.lblOlderThans = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.comboAction = new System.Windows.Forms.ComboBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.panelNotificationsRight.SuspendLayout();
			this.panelOther.SuspendLayout();
			this.panel38.SuspendLayout();
			this.panelOtherEmail.SuspendLayout();
			this.panel33.SuspendLayout();
			this.panelRecipientManager.SuspendLayout();
			this.panel45.SuspendLayout();
			this.panelRecipient.SuspendLayout();
			this.panel41.SuspendLayout();
			this.panelNotificationsLeft.SuspendLayout();
			this.panelAdmin.SuspendLayout();
			this.panel29.SuspendLayout();
			this.panelSenderManager.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panelSender.SuspendLayout();
			this.panel25.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelFrom.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panelAction.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDelay)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(404, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.picCaption,
																					   this.lblDesc});
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(528, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(528, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// chkEnable
			// 
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnable.Location = new System.Drawing.Point(0, 32);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(528, 20);
			this.chkEnable.TabIndex = 9;
			this.chkEnable.Text = "enable";
			this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.panelNotificationsRight,
																					   this.panelNotificationsLeft,
																					   this.panel1,
																					   this.panelAction,
																					   this.panel2});
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOptions.Enabled = false;
			this.panelOptions.Location = new System.Drawing.Point(0, 52);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(528, 332);
			this.panelOptions.TabIndex = 10;
			this.panelOptions.Resize += new System.EventHandler(this.panelOptions_Resize);
			// 
			// panelNotificationsRight
			// 
			this.panelNotificationsRight.Controls.AddRange(new System.Windows.Forms.Control[] {
																								  this.panelOther,
																								  this.panelOtherEmail,
																								  this.chkOther,
																								  this.panelRecipientManager,
																								  this.chkRecipientManager,
																								  this.panelRecipient,
																								  this.chkRecipient,
																								  this.panelNotificationsRightSep});
			this.panelNotificationsRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelNotificationsRight.Enabled = false;
			this.panelNotificationsRight.Location = new System.Drawing.Point(240, 100);
			this.panelNotificationsRight.Name = "panelNotificationsRight";
			this.panelNotificationsRight.Size = new System.Drawing.Size(288, 232);
			this.panelNotificationsRight.TabIndex = 5;
			// 
			// panelOther
			// 
			this.panelOther.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.txtOther,
																					 this.lblOther,
																					 this.panel37,
																					 this.panel38});
			this.panelOther.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOther.Enabled = false;
			this.panelOther.Location = new System.Drawing.Point(8, 180);
			this.panelOther.Name = "panelOther";
			this.panelOther.Size = new System.Drawing.Size(280, 40);
			this.panelOther.TabIndex = 22;
			// 
			// txtOther
			// 
			this.txtOther.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtOther.Location = new System.Drawing.Point(12, 15);
			this.txtOther.MaxLength = 50;
			this.txtOther.Name = "txtOther";
			this.txtOther.ReadOnly = true;
			this.txtOther.Size = new System.Drawing.Size(244, 21);
			this.txtOther.TabIndex = 10;
			this.txtOther.Text = "";
			// 
			// lblOther
			// 
			this.lblOther.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblOther.Location = new System.Drawing.Point(12, 0);
			this.lblOther.Name = "lblOther";
			this.lblOther.Size = new System.Drawing.Size(244, 15);
			this.lblOther.TabIndex = 9;
			this.lblOther.Text = "template:";
			// 
			// panel37
			// 
			this.panel37.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel37.Location = new System.Drawing.Point(0, 0);
			this.panel37.Name = "panel37";
			this.panel37.Size = new System.Drawing.Size(12, 40);
			this.panel37.TabIndex = 8;
			// 
			// panel38
			// 
			this.panel38.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnOther,
																				  this.panel39,
																				  this.panel40});
			this.panel38.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel38.Location = new System.Drawing.Point(256, 0);
			this.panel38.Name = "panel38";
			this.panel38.Size = new System.Drawing.Size(24, 40);
			this.panel38.TabIndex = 0;
			// 
			// btnOther
			// 
			this.btnOther.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnOther.Location = new System.Drawing.Point(0, 15);
			this.btnOther.Name = "btnOther";
			this.btnOther.Size = new System.Drawing.Size(24, 21);
			this.btnOther.TabIndex = 2;
			this.btnOther.Text = "...";
			this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
			// 
			// panel39
			// 
			this.panel39.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel39.Location = new System.Drawing.Point(0, 36);
			this.panel39.Name = "panel39";
			this.panel39.Size = new System.Drawing.Size(24, 4);
			this.panel39.TabIndex = 1;
			// 
			// panel40
			// 
			this.panel40.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel40.Location = new System.Drawing.Point(0, 0);
			this.panel40.Name = "panel40";
			this.panel40.Size = new System.Drawing.Size(24, 15);
			this.panel40.TabIndex = 0;
			// 
			// panelOtherEmail
			// 
			this.panelOtherEmail.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.txtOtherEmail,
																						   this.lblOtherEmail,
																						   this.panel32,
																						   this.panel33});
			this.panelOtherEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOtherEmail.Enabled = false;
			this.panelOtherEmail.Location = new System.Drawing.Point(8, 140);
			this.panelOtherEmail.Name = "panelOtherEmail";
			this.panelOtherEmail.Size = new System.Drawing.Size(280, 40);
			this.panelOtherEmail.TabIndex = 21;
			// 
			// txtOtherEmail
			// 
			this.txtOtherEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtOtherEmail.Location = new System.Drawing.Point(12, 15);
			this.txtOtherEmail.MaxLength = 50;
			this.txtOtherEmail.Name = "txtOtherEmail";
			this.txtOtherEmail.Size = new System.Drawing.Size(244, 21);
			this.txtOtherEmail.TabIndex = 10;
			this.txtOtherEmail.Text = "";
			// 
			// lblOtherEmail
			// 
			this.lblOtherEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblOtherEmail.Location = new System.Drawing.Point(12, 0);
			this.lblOtherEmail.Name = "lblOtherEmail";
			this.lblOtherEmail.Size = new System.Drawing.Size(244, 15);
			this.lblOtherEmail.TabIndex = 9;
			this.lblOtherEmail.Text = "email address:";
			// 
			// panel32
			// 
			this.panel32.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel32.Location = new System.Drawing.Point(0, 0);
			this.panel32.Name = "panel32";
			this.panel32.Size = new System.Drawing.Size(12, 40);
			this.panel32.TabIndex = 8;
			// 
			// panel33
			// 
			this.panel33.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnOtherEmail,
																				  this.panel34,
																				  this.panel35});
			this.panel33.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel33.Location = new System.Drawing.Point(256, 0);
			this.panel33.Name = "panel33";
			this.panel33.Size = new System.Drawing.Size(24, 40);
			this.panel33.TabIndex = 0;
			// 
			// btnOtherEmail
			// 
			this.btnOtherEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnOtherEmail.Location = new System.Drawing.Point(0, 15);
			this.btnOtherEmail.Name = "btnOtherEmail";
			this.btnOtherEmail.Size = new System.Drawing.Size(24, 21);
			this.btnOtherEmail.TabIndex = 2;
			this.btnOtherEmail.Text = "...";
			this.btnOtherEmail.Click += new System.EventHandler(this.btnOtherEmail_Click);
			// 
			// panel34
			// 
			this.panel34.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel34.Location = new System.Drawing.Point(0, 36);
			this.panel34.Name = "panel34";
			this.panel34.Size = new System.Drawing.Size(24, 4);
			this.panel34.TabIndex = 1;
			// 
			// panel35
			// 
			this.panel35.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel35.Location = new System.Drawing.Point(0, 0);
			this.panel35.Name = "panel35";
			this.panel35.Size = new System.Drawing.Size(24, 15);
			this.panel35.TabIndex = 0;
			// 
			// chkOther
			// 
			this.chkOther.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkOther.Location = new System.Drawing.Point(8, 120);
			this.chkOther.Name = "chkOther";
			this.chkOther.Size = new System.Drawing.Size(280, 20);
			this.chkOther.TabIndex = 20;
			this.chkOther.Text = "other";
			this.chkOther.CheckedChanged += new System.EventHandler(this.chkOther_CheckedChanged);
			// 
			// panelRecipientManager
			// 
			this.panelRecipientManager.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.txtRecipientManager,
																							   this.lblRecipientManager,
																							   this.panel44,
																							   this.panel45});
			this.panelRecipientManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRecipientManager.Enabled = false;
			this.panelRecipientManager.Location = new System.Drawing.Point(8, 80);
			this.panelRecipientManager.Name = "panelRecipientManager";
			this.panelRecipientManager.Size = new System.Drawing.Size(280, 40);
			this.panelRecipientManager.TabIndex = 16;
			// 
			// txtRecipientManager
			// 
			this.txtRecipientManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRecipientManager.Location = new System.Drawing.Point(12, 15);
			this.txtRecipientManager.MaxLength = 50;
			this.txtRecipientManager.Name = "txtRecipientManager";
			this.txtRecipientManager.ReadOnly = true;
			this.txtRecipientManager.Size = new System.Drawing.Size(244, 21);
			this.txtRecipientManager.TabIndex = 10;
			this.txtRecipientManager.Text = "";
			// 
			// lblRecipientManager
			// 
			this.lblRecipientManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRecipientManager.Location = new System.Drawing.Point(12, 0);
			this.lblRecipientManager.Name = "lblRecipientManager";
			this.lblRecipientManager.Size = new System.Drawing.Size(244, 15);
			this.lblRecipientManager.TabIndex = 9;
			this.lblRecipientManager.Text = "template:";
			// 
			// panel44
			// 
			this.panel44.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel44.Location = new System.Drawing.Point(0, 0);
			this.panel44.Name = "panel44";
			this.panel44.Size = new System.Drawing.Size(12, 40);
			this.panel44.TabIndex = 8;
			// 
			// panel45
			// 
			this.panel45.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnRecipientManager,
																				  this.panel46,
																				  this.panel47});
			this.panel45.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel45.Location = new System.Drawing.Point(256, 0);
			this.panel45.Name = "panel45";
			this.panel45.Size = new System.Drawing.Size(24, 40);
			this.panel45.TabIndex = 0;
			// 
			// btnRecipientManager
			// 
			this.btnRecipientManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnRecipientManager.Location = new System.Drawing.Point(0, 15);
			this.btnRecipientManager.Name = "btnRecipientManager";
			this.btnRecipientManager.Size = new System.Drawing.Size(24, 21);
			this.btnRecipientManager.TabIndex = 2;
			this.btnRecipientManager.Text = "...";
			this.btnRecipientManager.Click += new System.EventHandler(this.btnRecipientManager_Click);
			// 
			// panel46
			// 
			this.panel46.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel46.Location = new System.Drawing.Point(0, 36);
			this.panel46.Name = "panel46";
			this.panel46.Size = new System.Drawing.Size(24, 4);
			this.panel46.TabIndex = 1;
			// 
			// panel47
			// 
			this.panel47.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel47.Location = new System.Drawing.Point(0, 0);
			this.panel47.Name = "panel47";
			this.panel47.Size = new System.Drawing.Size(24, 15);
			this.panel47.TabIndex = 0;
			// 
			// chkRecipientManager
			// 
			this.chkRecipientManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkRecipientManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkRecipientManager.Location = new System.Drawing.Point(8, 60);
			this.chkRecipientManager.Name = "chkRecipientManager";
			this.chkRecipientManager.Size = new System.Drawing.Size(280, 20);
			this.chkRecipientManager.TabIndex = 15;
			this.chkRecipientManager.Text = "recipient\'s manager";
			this.chkRecipientManager.CheckedChanged += new System.EventHandler(this.chkRecipientManager_CheckedChanged);
			// 
			// panelRecipient
			// 
			this.panelRecipient.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.txtRecipient,
																						  this.lblRecipient,
																						  this.panel36,
																						  this.panel41});
			this.panelRecipient.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRecipient.Enabled = false;
			this.panelRecipient.Location = new System.Drawing.Point(8, 20);
			this.panelRecipient.Name = "panelRecipient";
			this.panelRecipient.Size = new System.Drawing.Size(280, 40);
			this.panelRecipient.TabIndex = 14;
			// 
			// txtRecipient
			// 
			this.txtRecipient.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRecipient.Location = new System.Drawing.Point(12, 15);
			this.txtRecipient.MaxLength = 50;
			this.txtRecipient.Name = "txtRecipient";
			this.txtRecipient.ReadOnly = true;
			this.txtRecipient.Size = new System.Drawing.Size(244, 21);
			this.txtRecipient.TabIndex = 10;
			this.txtRecipient.Text = "";
			// 
			// lblRecipient
			// 
			this.lblRecipient.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRecipient.Location = new System.Drawing.Point(12, 0);
			this.lblRecipient.Name = "lblRecipient";
			this.lblRecipient.Size = new System.Drawing.Size(244, 15);
			this.lblRecipient.TabIndex = 9;
			this.lblRecipient.Text = "template:";
			// 
			// panel36
			// 
			this.panel36.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel36.Location = new System.Drawing.Point(0, 0);
			this.panel36.Name = "panel36";
			this.panel36.Size = new System.Drawing.Size(12, 40);
			this.panel36.TabIndex = 8;
			// 
			// panel41
			// 
			this.panel41.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnRecipient,
																				  this.panel42,
																				  this.panel43});
			this.panel41.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel41.Location = new System.Drawing.Point(256, 0);
			this.panel41.Name = "panel41";
			this.panel41.Size = new System.Drawing.Size(24, 40);
			this.panel41.TabIndex = 0;
			// 
			// btnRecipient
			// 
			this.btnRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnRecipient.Location = new System.Drawing.Point(0, 15);
			this.btnRecipient.Name = "btnRecipient";
			this.btnRecipient.Size = new System.Drawing.Size(24, 21);
			this.btnRecipient.TabIndex = 2;
			this.btnRecipient.Text = "...";
			this.btnRecipient.Click += new System.EventHandler(this.btnRecipient_Click);
			// 
			// panel42
			// 
			this.panel42.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel42.Location = new System.Drawing.Point(0, 36);
			this.panel42.Name = "panel42";
			this.panel42.Size = new System.Drawing.Size(24, 4);
			this.panel42.TabIndex = 1;
			// 
			// panel43
			// 
			this.panel43.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel43.Location = new System.Drawing.Point(0, 0);
			this.panel43.Name = "panel43";
			this.panel43.Size = new System.Drawing.Size(24, 15);
			this.panel43.TabIndex = 0;
			// 
			// chkRecipient
			// 
			this.chkRecipient.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkRecipient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkRecipient.Location = new System.Drawing.Point(8, 0);
			this.chkRecipient.Name = "chkRecipient";
			this.chkRecipient.Size = new System.Drawing.Size(280, 20);
			this.chkRecipient.TabIndex = 11;
			this.chkRecipient.Text = "recipient";
			this.chkRecipient.CheckedChanged += new System.EventHandler(this.chkRecipient_CheckedChanged);
			// 
			// panelNotificationsRightSep
			// 
			this.panelNotificationsRightSep.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelNotificationsRightSep.Location = new System.Drawing.Point(0, 0);
			this.panelNotificationsRightSep.Name = "panelNotificationsRightSep";
			this.panelNotificationsRightSep.Size = new System.Drawing.Size(8, 232);
			this.panelNotificationsRightSep.TabIndex = 0;
			// 
			// panelNotificationsLeft
			// 
			this.panelNotificationsLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.panelAdmin,
																								 this.chkAdmin,
																								 this.panelSenderManager,
																								 this.chkSenderManager,
																								 this.panelSender,
																								 this.chkSender,
																								 this.panel10});
			this.panelNotificationsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelNotificationsLeft.Enabled = false;
			this.panelNotificationsLeft.Location = new System.Drawing.Point(12, 100);
			this.panelNotificationsLeft.Name = "panelNotificationsLeft";
			this.panelNotificationsLeft.Size = new System.Drawing.Size(228, 232);
			this.panelNotificationsLeft.TabIndex = 4;
			// 
			// panelAdmin
			// 
			this.panelAdmin.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.txtAdmin,
																					 this.lblAdmin,
																					 this.panel28,
																					 this.panel29});
			this.panelAdmin.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAdmin.Enabled = false;
			this.panelAdmin.Location = new System.Drawing.Point(12, 140);
			this.panelAdmin.Name = "panelAdmin";
			this.panelAdmin.Size = new System.Drawing.Size(216, 40);
			this.panelAdmin.TabIndex = 15;
			// 
			// txtAdmin
			// 
			this.txtAdmin.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtAdmin.Location = new System.Drawing.Point(12, 15);
			this.txtAdmin.MaxLength = 50;
			this.txtAdmin.Name = "txtAdmin";
			this.txtAdmin.ReadOnly = true;
			this.txtAdmin.Size = new System.Drawing.Size(180, 21);
			this.txtAdmin.TabIndex = 10;
			this.txtAdmin.Text = "";
			// 
			// lblAdmin
			// 
			this.lblAdmin.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAdmin.Location = new System.Drawing.Point(12, 0);
			this.lblAdmin.Name = "lblAdmin";
			this.lblAdmin.Size = new System.Drawing.Size(180, 15);
			this.lblAdmin.TabIndex = 9;
			this.lblAdmin.Text = "template:";
			// 
			// panel28
			// 
			this.panel28.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel28.Location = new System.Drawing.Point(0, 0);
			this.panel28.Name = "panel28";
			this.panel28.Size = new System.Drawing.Size(12, 40);
			this.panel28.TabIndex = 8;
			// 
			// panel29
			// 
			this.panel29.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnAdmin,
																				  this.panel30,
																				  this.panel31});
			this.panel29.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel29.Location = new System.Drawing.Point(192, 0);
			this.panel29.Name = "panel29";
			this.panel29.Size = new System.Drawing.Size(24, 40);
			this.panel29.TabIndex = 0;
			// 
			// btnAdmin
			// 
			this.btnAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnAdmin.Location = new System.Drawing.Point(0, 15);
			this.btnAdmin.Name = "btnAdmin";
			this.btnAdmin.Size = new System.Drawing.Size(24, 21);
			this.btnAdmin.TabIndex = 2;
			this.btnAdmin.Text = "...";
			this.btnAdmin.Click += new System.EventHandler(this.btnAdmin_Click);
			// 
			// panel30
			// 
			this.panel30.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel30.Location = new System.Drawing.Point(0, 36);
			this.panel30.Name = "panel30";
			this.panel30.Size = new System.Drawing.Size(24, 4);
			this.panel30.TabIndex = 1;
			// 
			// panel31
			// 
			this.panel31.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel31.Location = new System.Drawing.Point(0, 0);
			this.panel31.Name = "panel31";
			this.panel31.Size = new System.Drawing.Size(24, 15);
			this.panel31.TabIndex = 0;
			// 
			// chkAdmin
			// 
			this.chkAdmin.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAdmin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAdmin.Location = new System.Drawing.Point(12, 120);
			this.chkAdmin.Name = "chkAdmin";
			this.chkAdmin.Size = new System.Drawing.Size(216, 20);
			this.chkAdmin.TabIndex = 14;
			this.chkAdmin.Text = "administrator";
			this.chkAdmin.CheckedChanged += new System.EventHandler(this.chkAdmin_CheckedChanged);
			// 
			// panelSenderManager
			// 
			this.panelSenderManager.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.txtSenderManager,
																							 this.lblSenderManager,
																							 this.panel6,
																							 this.panel7});
			this.panelSenderManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSenderManager.Enabled = false;
			this.panelSenderManager.Location = new System.Drawing.Point(12, 80);
			this.panelSenderManager.Name = "panelSenderManager";
			this.panelSenderManager.Size = new System.Drawing.Size(216, 40);
			this.panelSenderManager.TabIndex = 17;
			// 
			// txtSenderManager
			// 
			this.txtSenderManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtSenderManager.Location = new System.Drawing.Point(12, 15);
			this.txtSenderManager.MaxLength = 50;
			this.txtSenderManager.Name = "txtSenderManager";
			this.txtSenderManager.ReadOnly = true;
			this.txtSenderManager.Size = new System.Drawing.Size(180, 21);
			this.txtSenderManager.TabIndex = 10;
			this.txtSenderManager.Text = "";
			// 
			// lblSenderManager
			// 
			this.lblSenderManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSenderManager.Location = new System.Drawing.Point(12, 0);
			this.lblSenderManager.Name = "lblSenderManager";
			this.lblSenderManager.Size = new System.Drawing.Size(180, 15);
			this.lblSenderManager.TabIndex = 9;
			this.lblSenderManager.Text = "template:";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(12, 40);
			this.panel6.TabIndex = 8;
			// 
			// panel7
			// 
			this.panel7.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.btnSenderManager,
																				 this.panel8,
																				 this.panel9});
			this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel7.Location = new System.Drawing.Point(192, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(24, 40);
			this.panel7.TabIndex = 0;
			// 
			// btnSenderManager
			// 
			this.btnSenderManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSenderManager.Location = new System.Drawing.Point(0, 15);
			this.btnSenderManager.Name = "btnSenderManager";
			this.btnSenderManager.Size = new System.Drawing.Size(24, 21);
			this.btnSenderManager.TabIndex = 2;
			this.btnSenderManager.Text = "...";
			this.btnSenderManager.Click += new System.EventHandler(this.btnSenderManager_Click);
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel8.Location = new System.Drawing.Point(0, 36);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(24, 4);
			this.panel8.TabIndex = 1;
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(24, 15);
			this.panel9.TabIndex = 0;
			// 
			// chkSenderManager
			// 
			this.chkSenderManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSenderManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSenderManager.Location = new System.Drawing.Point(12, 60);
			this.chkSenderManager.Name = "chkSenderManager";
			this.chkSenderManager.Size = new System.Drawing.Size(216, 20);
			this.chkSenderManager.TabIndex = 16;
			this.chkSenderManager.Text = "sender\'s manager";
			this.chkSenderManager.CheckedChanged += new System.EventHandler(this.chkSenderManager_CheckedChanged);
			// 
			// panelSender
			// 
			this.panelSender.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.txtSender,
																					  this.lblSender,
																					  this.panel24,
																					  this.panel25});
			this.panelSender.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSender.Enabled = false;
			this.panelSender.Location = new System.Drawing.Point(12, 20);
			this.panelSender.Name = "panelSender";
			this.panelSender.Size = new System.Drawing.Size(216, 40);
			this.panelSender.TabIndex = 13;
			// 
			// txtSender
			// 
			this.txtSender.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtSender.Location = new System.Drawing.Point(12, 15);
			this.txtSender.MaxLength = 50;
			this.txtSender.Name = "txtSender";
			this.txtSender.ReadOnly = true;
			this.txtSender.Size = new System.Drawing.Size(180, 21);
			this.txtSender.TabIndex = 10;
			this.txtSender.Text = "";
			// 
			// lblSender
			// 
			this.lblSender.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSender.Location = new System.Drawing.Point(12, 0);
			this.lblSender.Name = "lblSender";
			this.lblSender.Size = new System.Drawing.Size(180, 15);
			this.lblSender.TabIndex = 9;
			this.lblSender.Text = "template:";
			// 
			// panel24
			// 
			this.panel24.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel24.Location = new System.Drawing.Point(0, 0);
			this.panel24.Name = "panel24";
			this.panel24.Size = new System.Drawing.Size(12, 40);
			this.panel24.TabIndex = 8;
			// 
			// panel25
			// 
			this.panel25.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnSender,
																				  this.panel26,
																				  this.panel27});
			this.panel25.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel25.Location = new System.Drawing.Point(192, 0);
			this.panel25.Name = "panel25";
			this.panel25.Size = new System.Drawing.Size(24, 40);
			this.panel25.TabIndex = 0;
			// 
			// btnSender
			// 
			this.btnSender.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSender.Location = new System.Drawing.Point(0, 15);
			this.btnSender.Name = "btnSender";
			this.btnSender.Size = new System.Drawing.Size(24, 21);
			this.btnSender.TabIndex = 2;
			this.btnSender.Text = "...";
			this.btnSender.Click += new System.EventHandler(this.btnSender_Click);
			// 
			// panel26
			// 
			this.panel26.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel26.Location = new System.Drawing.Point(0, 36);
			this.panel26.Name = "panel26";
			this.panel26.Size = new System.Drawing.Size(24, 4);
			this.panel26.TabIndex = 1;
			// 
			// panel27
			// 
			this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel27.Location = new System.Drawing.Point(0, 0);
			this.panel27.Name = "panel27";
			this.panel27.Size = new System.Drawing.Size(24, 15);
			this.panel27.TabIndex = 0;
			// 
			// chkSender
			// 
			this.chkSender.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSender.Location = new System.Drawing.Point(12, 0);
			this.chkSender.Name = "chkSender";
			this.chkSender.Size = new System.Drawing.Size(216, 20);
			this.chkSender.TabIndex = 10;
			this.chkSender.Text = "sender";
			this.chkSender.CheckedChanged += new System.EventHandler(this.chkSender_CheckedChanged);
			// 
			// panel10
			// 
			this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel10.Location = new System.Drawing.Point(0, 0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(12, 232);
			this.panel10.TabIndex = 18;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.lblNotifications,
																				 this.panelFrom,
																				 this.panel11,
																				 this.chkFolderNotifications,
																				 this.panel3});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(12, 21);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(516, 79);
			this.panel1.TabIndex = 2;
			// 
			// lblNotifications
			// 
			this.lblNotifications.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblNotifications.Location = new System.Drawing.Point(12, 63);
			this.lblNotifications.Name = "lblNotifications";
			this.lblNotifications.Size = new System.Drawing.Size(504, 16);
			this.lblNotifications.TabIndex = 4;
			this.lblNotifications.Text = "to the following recipients:";
			// 
			// panelFrom
			// 
			this.panelFrom.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtFrom,
																					this.lblFrom,
																					this.panel14});
			this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFrom.Enabled = false;
			this.panelFrom.Location = new System.Drawing.Point(12, 24);
			this.panelFrom.Name = "panelFrom";
			this.panelFrom.Size = new System.Drawing.Size(504, 37);
			this.panelFrom.TabIndex = 0;
			// 
			// txtFrom
			// 
			this.txtFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFrom.Location = new System.Drawing.Point(0, 15);
			this.txtFrom.MaxLength = 50;
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.Size = new System.Drawing.Size(480, 21);
			this.txtFrom.TabIndex = 10;
			this.txtFrom.Text = "";
			// 
			// lblFrom
			// 
			this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFrom.Location = new System.Drawing.Point(0, 0);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(480, 15);
			this.lblFrom.TabIndex = 9;
			this.lblFrom.Text = "when task is executed, send notification(s) from:";
			// 
			// panel14
			// 
			this.panel14.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnFrom,
																				  this.panel15,
																				  this.panel16});
			this.panel14.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel14.Location = new System.Drawing.Point(480, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(24, 37);
			this.panel14.TabIndex = 0;
			// 
			// btnFrom
			// 
			this.btnFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnFrom.Location = new System.Drawing.Point(0, 15);
			this.btnFrom.Name = "btnFrom";
			this.btnFrom.Size = new System.Drawing.Size(24, 21);
			this.btnFrom.TabIndex = 2;
			this.btnFrom.Text = "...";
			this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
			// 
			// panel15
			// 
			this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel15.Location = new System.Drawing.Point(0, 36);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(24, 1);
			this.panel15.TabIndex = 1;
			// 
			// panel16
			// 
			this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel16.Location = new System.Drawing.Point(0, 0);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(24, 15);
			this.panel16.TabIndex = 0;
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel11.Location = new System.Drawing.Point(0, 24);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(12, 55);
			this.panel11.TabIndex = 7;
			// 
			// chkFolderNotifications
			// 
			this.chkFolderNotifications.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkFolderNotifications.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkFolderNotifications.Location = new System.Drawing.Point(0, 4);
			this.chkFolderNotifications.Name = "chkFolderNotifications";
			this.chkFolderNotifications.Size = new System.Drawing.Size(516, 20);
			this.chkFolderNotifications.TabIndex = 6;
			this.chkFolderNotifications.Text = "Use folder notifications";
			this.chkFolderNotifications.CheckedChanged += new System.EventHandler(this.chkFolderNotifications_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(516, 4);
			this.panel3.TabIndex = 5;
			// 
			// panelAction
			// 
			this.panelAction.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.txtFolder,
																					  this.lblTo,
																					  this.comboInterval,
																					  this.btnFolder,
																					  this.panel5,
																					  this.txtDelay,
																					  this.lblOlderThans,
																					  this.panel4,
																					  this.comboAction});
			this.panelAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAction.Location = new System.Drawing.Point(12, 0);
			this.panelAction.Name = "panelAction";
			this.panelAction.Size = new System.Drawing.Size(516, 21);
			this.panelAction.TabIndex = 1;
			// 
			// txtFolder
			// 
			this.txtFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFolder.Location = new System.Drawing.Point(336, 0);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.ReadOnly = true;
			this.txtFolder.Size = new System.Drawing.Size(156, 21);
			this.txtFolder.TabIndex = 6;
			this.txtFolder.Text = "";
			// 
			// lblTo
			// 
			this.lblTo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblTo.Location = new System.Drawing.Point(312, 0);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 21);
			this.lblTo.TabIndex = 9;
			this.lblTo.Text = "to";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboInterval
			// 
			this.comboInterval.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboInterval.Items.AddRange(new object[] {
															   "minute(s)",
															   "hour(s)",
															   "day(s)",
															   "week(s)",
															   "month(s)"});
			this.comboInterval.Location = new System.Drawing.Point(236, 0);
			this.comboInterval.Name = "comboInterval";
			this.comboInterval.Size = new System.Drawing.Size(76, 21);
			this.comboInterval.TabIndex = 8;
			// 
			// btnFolder
			// 
			this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFolder.Location = new System.Drawing.Point(492, 0);
			this.btnFolder.Name = "btnFolder";
			this.btnFolder.Size = new System.Drawing.Size(24, 21);
			this.btnFolder.TabIndex = 7;
			this.btnFolder.Text = "...";
			this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(232, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(4, 21);
			this.panel5.TabIndex = 4;
			// 
			// txtDelay
			// 
			this.txtDelay.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtDelay.Location = new System.Drawing.Point(192, 0);
			this.txtDelay.Name = "txtDelay";
			this.txtDelay.Size = new System.Drawing.Size(40, 21);
			this.txtDelay.TabIndex = 3;
			// 
			// lblOlderThans
			// 
			this.lblOlderThans.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblOlderThans.Location = new System.Drawing.Point(76, 0);
			this.lblOlderThans.Name = "lblOlderThans";
			this.lblOlderThans.Size = new System.Drawing.Size(116, 21);
			this.lblOlderThans.TabIndex = 1;
			this.lblOlderThans.Text = "messages older than";
			this.lblOlderThans.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(72, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(4, 21);
			this.panel4.TabIndex = 2;
			// 
			// comboAction
			// 
			this.comboAction.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAction.Items.AddRange(new object[] {
															 "delete",
															 "move",
															 "deliver"});
			this.comboAction.Location = new System.Drawing.Point(0, 0);
			this.comboAction.Name = "comboAction";
			this.comboAction.Size = new System.Drawing.Size(72, 21);
			this.comboAction.TabIndex = 0;
			this.comboAction.SelectedIndexChanged += new System.EventHandler(this.comboAction_SelectedIndexChanged);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 332);
			this.panel2.TabIndex = 0;
			// 
			// ucStep2
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelOptions,
																		  this.chkEnable,
																		  this.panelCaption});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2";
			this.Size = new System.Drawing.Size(528, 384);
			this.panelCaption.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.panelNotificationsRight.ResumeLayout(false);
			this.panelOther.ResumeLayout(false);
			this.panel38.ResumeLayout(false);
			this.panelOtherEmail.ResumeLayout(false);
			this.panel33.ResumeLayout(false);
			this.panelRecipientManager.ResumeLayout(false);
			this.panel45.ResumeLayout(false);
			this.panelRecipient.ResumeLayout(false);
			this.panel41.ResumeLayout(false);
			this.panelNotificationsLeft.ResumeLayout(false);
			this.panelAdmin.ResumeLayout(false);
			this.panel29.ResumeLayout(false);
			this.panelSenderManager.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panelSender.ResumeLayout(false);
			this.panel25.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelFrom.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			this.panelAction.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDelay)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
	}
}
