/*
 * Edits one rule for a blacklist lookup in a dialog: which return value it matches (any value or
 * one specific value), one primary action, and optional secondary actions. The constructor
 * localizes every caption and applies the mode, so property setters called after it can load an
 * existing rule over those defaults, and the getters read the result once the dialog closes with
 * OK. The CheckedChanged handlers enable only the sub-panel of the chosen action. btnOK_Click
 * validates everything before it sets DialogResult. Folder and template pickers keep the display
 * name in a text box's Text and the numeric ID in its Tag.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	/// <summary>
	/// Modal form with no control box. Cancel closes it through the button's DialogResult, and OK
	/// closes it only after btnOK_Click passes every check.
	/// </summary>
	public class frmDNSBLReturnValue : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelActionsLeft;
		private System.Windows.Forms.Panel panelActionsRight;
		private System.Windows.Forms.Panel panelActionsSep;
		private System.Windows.Forms.RadioButton radioIdentify;
		private System.Windows.Forms.Panel panelRedirect;
		private System.Windows.Forms.TextBox txtRedirect;
		private System.Windows.Forms.Label lblRedirect;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Button btnRedirect;
		private System.Windows.Forms.Panel panel21;
		private System.Windows.Forms.Panel panel22;
		private System.Windows.Forms.RadioButton radioRedirect;
		private System.Windows.Forms.Panel panelReject;
		private System.Windows.Forms.TextBox txtRejectMessage;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.NumericUpDown txtRejectCode;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.RadioButton radioReject;
		private System.Windows.Forms.CheckBox chkHeader;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.TextBox txtHeaderValue;
		private System.Windows.Forms.Label lblHeaderValue;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.TextBox txtHeaderName;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.Label lblHeaderName;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.CheckBox chkTag;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.TextBox txtTag;
		private System.Windows.Forms.Label lblTag;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Button btnTag;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.CheckBox chkSCL;
		private System.Windows.Forms.Panel panelSCL;
		private System.Windows.Forms.ComboBox comboSCL;
		private System.Windows.Forms.Label lblSCL;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.RadioButton radioMove;
		private System.Windows.Forms.Panel panelMove;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Label lblMoveToFolder;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.CheckBox chkBlacklist;
		private System.Windows.Forms.Panel panel23;
		private System.Windows.Forms.Button btnFolder;
		private System.Windows.Forms.Label lblPriAction;
		private System.Windows.Forms.Label lblSecActions;
		private System.Windows.Forms.Label lblReject;
		private System.Windows.Forms.RadioButton radioAny;
		private System.Windows.Forms.RadioButton radioValue;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtRetVal;
		private System.Windows.Forms.Panel panelRetVal;
		private System.Windows.Forms.CheckBox chkCR;
		private System.Windows.Forms.PictureBox picSURBL;
		private System.Windows.Forms.CheckBox chkMoveToSpam;
		private System.Windows.Forms.Panel panelIdentify;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox chkBlacklistIP;
		/// <summary>
		/// Designer container, disposed in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Context for database lookups and child dialogs: it supplies the codebase for name
		/// lookups and the component list for the folder picker.
		/// </summary>
		private PP_Folder Folder = null;
		/// <summary>
		/// Compared with BlacklistResponse.DNSBL to choose reject versus delete wording and whether
		/// reject code and message are required.
		/// </summary>
		private int Mode = 0;

		public frmDNSBLReturnValue(PP_Folder Folder, int Mode, bool PropertiesMode, bool SURBLIcon)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Folder = Folder;
			this.Mode = Mode;

			// picSURBL is hidden and only holds an alternative image, which is copied into the
			// caption picture here.
			if(SURBLIcon)
			{
				pictureBox1.Image = picSURBL.Image;
			}

			// Restores a saved form size. Dispose saves it again, so the size persists between
			// openings.
			LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
			
			this.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CAPTION");
			lblTitle.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CAPTION");

			radioAny.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOANYRETURNVALUE");
			radioValue.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIORETURNVALUE");
			
			lblPriAction.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLPRIACTION");

			// In DNSBL mode the reject action takes a code and message and gets a default message.
			// In any other mode the same radio button is relabeled and its detail panel is hidden.
			if(Mode == (int)BlacklistResponse.DNSBL)
			{
				radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOREJECT");
				txtRejectMessage.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_TXTDEFAULTREJECTMESSAGE");
			}
			else
			{
				radioReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIODELETE");
				panelReject.Visible = false;
			}
			
			lblReject.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLREJECT");
			
			radioRedirect.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOREDIRECT");
			lblRedirect.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLREDIRECT");
			
			radioMove.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOMOVE");
			lblMoveToFolder.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLFOLDER");
			btnFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
			chkCR.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKCHALLENGERESPONSE");
			radioIdentify.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_RADIOIDENTIFY");
			chkMoveToSpam.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKMOVETOSPAM");
			
			lblSecActions.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLSECACTION");
			
			chkHeader.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKHEADER");
			lblHeaderName.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLHEADERNAME");
			lblHeaderValue.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLHEADERVALUE");
			
			chkTag.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKADDTAG");
			lblTag.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLTAG");
			btnTag.Text = ResourceUtils.GetString("BTN_BROWSE");
			
			chkSCL.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKSETSCL");
			lblSCL.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_LBLSCLVALUE");
			// Index 8 is the ninth item, "9", the default SCL until SCLValue is set.
			comboSCL.SelectedIndex = 8;			

			chkBlacklist.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKBLACKLIST");
			chkBlacklistIP.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_CHKBLACKLISTIP");

			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

			// In properties mode the matched return value is shown but cannot be changed.
			panelRetVal.Enabled = !PropertiesMode;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The size is saved only on explicit disposal, while the controls still exist.
			if (disposing)
			{
				LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

				if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		public string ReturnValue
		{
			get
			{
				if(radioAny.Checked)
				{
					return "*";
				}

				return txtRetVal.Text;
			}
			set
			{
				if(value.Equals("*"))
				{
					radioAny.Checked = true;
					txtRetVal.Text = "";
				}
				else
				{
					radioValue.Checked = true;
					txtRetVal.Text = value;
				}
			}
		}

		/// <summary>
		/// Maps the four primary-action radio buttons to DNSBLPriAction values. The getter returns
		/// 0 when none is checked. The setter ignores any other value and leaves the current
		/// selection as it is.
		/// </summary>
		public int PriAction
		{
			get
			{
				if(radioReject.Checked)
				{
					return (int)DNSBLPriAction.Reject;
				}
				if(radioRedirect.Checked)
				{
					return (int)DNSBLPriAction.Redirect;
				}
				if(radioMove.Checked)
				{
					return (int)DNSBLPriAction.Move;
				}
				if(radioIdentify.Checked)
				{
					return (int)DNSBLPriAction.Identify;
				}

				return 0;
			}
			set
			{
				switch(value)
				{
					case (int)DNSBLPriAction.Reject:
						radioReject.Checked = true;
						break;
					case (int)DNSBLPriAction.Redirect:
						radioRedirect.Checked = true;
						break;
					case (int)DNSBLPriAction.Move:
						radioMove.Checked = true;
						break;
					case (int)DNSBLPriAction.Identify:
						radioIdentify.Checked = true;
						break;
				}
			}
		}
		/// <summary>
		/// The NumericUpDown allows 0 to 1000 and starts at 550. Setting a value outside that range
		/// makes the control throw.
		/// </summary>
		public int RejectCode
		{
			get
			{
				return Convert.ToInt32(txtRejectCode.Value);
			}
			set
			{
				txtRejectCode.Value = value;
			}
		}

		public string RejectMessage
		{
			get
			{
				return txtRejectMessage.Text;
			}
			set
			{
				txtRejectMessage.Text = value;
			}
		}

		public string RedirectEmail
		{
			get
			{
				return txtRedirect.Text;
			}
			set
			{
				txtRedirect.Text = value;
			}
		}

		/// <summary>
		/// The getter converts the Tag that btnFolder_Click or the setter stored. An unset (null)
		/// Tag converts to 0. The setter looks up the folder NAME by FOLDER_ID, and a value of 0
		/// leaves both Text and Tag unchanged.
		/// </summary>
		public int MoveToFolderID
		{
			get
			{
				return Convert.ToInt32(txtFolder.Tag);
			}
			set
			{
				if(value != 0)
				{
					txtFolder.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase,
						"PP4_MONITOR_FOLDERS", "FOLDER_ID=" + value.ToString(), "NAME");
					txtFolder.Tag = value;
				}
			}
		}

		/// <summary>
		/// Display name only. The ID is in MoveToFolderID.
		/// </summary>
		public string MoveToFolderName
		{
			get
			{
				return txtFolder.Text;
			}
		}

		public bool ChallengeResponse
		{
			get
			{
				return chkCR.Checked;
			}
			set
			{
				chkCR.Checked = value;
			}
		}

		public bool AddHeader
		{
			get
			{
				return chkHeader.Checked;
			}
			set
			{
				chkHeader.Checked = value;
			}
		}

		public string AddHeaderName
		{
			get
			{
				return txtHeaderName.Text;
			}
			set
			{
				txtHeaderName.Text = value;
			}
		}

		public string AddHeaderValue
		{
			get
			{
				return txtHeaderValue.Text;
			}
			set
			{
				txtHeaderValue.Text = value;
			}
		}
		
		public bool AddTagToSubject
		{
			get
			{
				return chkTag.Checked;
			}
			set
			{
				chkTag.Checked = value;
			}
		}

		/// <summary>
		/// Works like MoveToFolderID but reads NAME from PP4_TEMPLATES by TMPL_ID. It returns 0
		/// when no template has been picked.
		/// </summary>
		public int AddTagID
		{
			get
			{
				return Convert.ToInt32(txtTag.Tag);
			}
			set
			{
				if(value != 0)
				{
					txtTag.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase,
						"PP4_TEMPLATES", "TMPL_ID=" + value.ToString(), "NAME");
					txtTag.Tag = value;
				}
			}
		}

		public string AddTagName
		{
			get
			{
				return txtTag.Text;
			}
		}

		public bool SetSCLValue
		{
			get
			{
				return chkSCL.Checked;
			}
			set
			{
				chkSCL.Checked = value;
			}
		}

		/// <summary>
		/// The getter parses the selected item, so with no selection it converts null to 0. The
		/// setter selects the first item equal to the value. A value outside 1 to 9 is ignored and
		/// keeps the previous choice.
		/// </summary>
		public int SCLValue
		{
			get
			{
				return Convert.ToInt32(comboSCL.SelectedItem);
			}
			set
			{
				for(int ii=0;ii<comboSCL.Items.Count;ii++)
				{
					if(Convert.ToInt32(comboSCL.Items[ii]).Equals(value))
					{
						comboSCL.SelectedIndex = ii;
						return;
					}
				}
			}
		}
		public bool AddToBlacklist
		{
			get
			{
				return chkBlacklist.Checked;
			}
			set
			{
				chkBlacklist.Checked = value;
			}
		}

		public bool AddToBlacklistIP
		{
			get
			{
				return chkBlacklistIP.Checked;
			}
			set
			{
				chkBlacklistIP.Checked = value;
			}
		}

		/// <summary>
		/// Enabled is false whenever a parent panel is disabled, so this is true only while
		/// panelIdentify is enabled, which means "identify" is the primary action.
		/// </summary>
		public bool MoveToSpamFolder
		{
			get
			{
				return (chkMoveToSpam.Enabled && chkMoveToSpam.Checked);
			}
			set
			{
				chkMoveToSpam.Checked = value;
			}
		}

		/// <summary>
		/// Keeps the primary-action column at half the client width after 25 pixels of padding and
		/// gap. For example, 592 gives (592 - 25) / 2 = 283 with integer division.
		/// </summary>
		private void tabOptions_Resize(object sender, System.EventArgs e)
		{
			panelActionsLeft.Width = ((panelClient.Width - 25) / 2);
		}

		/// <summary>
		/// Wired to both radioAny and radioValue, so the text box follows whichever of the two
		/// changes.
		/// </summary>
		private void radioAny_CheckedChanged(object sender, System.EventArgs e)
		{
			txtRetVal.Enabled = radioValue.Checked;
		}

		/// <summary>
		/// Rejecting ends processing of the message, so the header, tag and SCL options are
		/// unchecked and locked. Unchecking them also disables their panels through their own
		/// CheckedChanged handlers. Choosing any other action unlocks them but does not re-check
		/// them.
		/// </summary>
		private void radioReject_CheckedChanged(object sender, System.EventArgs e)
		{
			panelReject.Enabled = radioReject.Checked;
			if(radioReject.Checked)
			{
				chkHeader.Enabled = false;
				chkHeader.Checked = false;
				chkTag.Enabled = false;
				chkTag.Checked = false;
				chkSCL.Enabled = false;
				chkSCL.Checked = false;
			}
			else
			{
				chkHeader.Enabled = true;
				chkTag.Enabled = true;
				chkSCL.Enabled = true;
			}
		}

		private void radioRedirect_CheckedChanged(object sender, System.EventArgs e)
		{
			panelRedirect.Enabled = radioRedirect.Checked;
		}

		/// <summary>
		/// Leaving "move" clears the challenge/response option, so the ChallengeResponse property
		/// cannot report true for another action.
		/// </summary>
		private void radioMove_CheckedChanged(object sender, System.EventArgs e)
		{
			panelMove.Enabled = radioMove.Checked;
			if(!panelMove.Enabled)
				chkCR.Checked = false;
		}

		/// <summary>
		/// Same pattern as radioMove_CheckedChanged for the junk-folder option.
		/// </summary>
		private void radioIdentify_CheckedChanged(object sender, System.EventArgs e)
		{
			panelIdentify.Enabled = radioIdentify.Checked;
			if(!panelIdentify.Enabled)
				chkMoveToSpam.Checked = false;
		}

		private void chkHeader_CheckedChanged(object sender, System.EventArgs e)
		{
			panelHeader.Enabled = chkHeader.Checked;
		}

		private void chkTag_CheckedChanged(object sender, System.EventArgs e)
		{
			panelTag.Enabled = chkTag.Checked;
		}

		private void chkSCL_CheckedChanged(object sender, System.EventArgs e)
		{
			panelSCL.Enabled = chkSCL.Checked;
		}

		/// <summary>
		/// Builds a comma-separated list in the form "\"name\" &lt;address&gt;" from columns 1 and
		/// 2 of each selected row. For example, two picks give "\"A\" &lt;a@x&gt;,\"B\"
		/// &lt;b@x&gt;". The result replaces the field only when the picker returns OK.
		/// </summary>
		private void btnRedirect_Click(object sender, System.EventArgs e)
		{
			frmSelectUserEx frmSelectUser = new frmSelectUserEx(true);
			frmSelectUser.FillList(Folder,true);

			if(frmSelectUser.ShowDialog(this) == DialogResult.OK)
			{
				string EmailAddress = "";

				foreach(string[] SelectedUser in frmSelectUser.SelectedUsers)
				{
					if(EmailAddress.Length > 0)
						EmailAddress += ",";

					EmailAddress += "\"" + SelectedUser[1] + "\" <" + SelectedUser[2] + ">";
				}

				txtRedirect.Text = EmailAddress;
			}

			frmSelectUser.Dispose();
		}

		private void btnFolder_Click(object sender, System.EventArgs e)
		{
			// The folder picker is rooted at the parent folder of the component found by this DLL
			// name. If that component is not present, the click does nothing.
			PP_Component component = Folder.Component.Computer.FindComponent("PP4_FOLDERS.DLL");
		
			if(component != null)
			{
				frmMoveToFolder frmFolders = new frmMoveToFolder(component.ParentFolder,false);
			
				if(frmFolders.ShowDialog(this) == DialogResult.OK)
				{
					txtFolder.Text = frmFolders.DestinationFolder.Name;
					// The Tag holds the ID. btnOK_Click and MoveToFolderID depend on it being
					// non-null after a pick.
					txtFolder.Tag = frmFolders.DestinationFolder.FolderID;
				}
				frmFolders.Dispose();
			}
		}

		private void btnTag_Click(object sender, System.EventArgs e)
		{
			frmSelectTemplate frmTemplates = new frmSelectTemplate("TAG");
			frmTemplates.FillList(Folder,0);
			if(frmTemplates.ShowDialog(this) == DialogResult.OK)
			{
				txtTag.Text = frmTemplates.SelectedName;
				txtTag.Tag = frmTemplates.SelectedID;
			}
			frmTemplates.Dispose();
		}

		/// <summary>
		/// The checks run in a fixed order, and the first failure shows a message and returns,
		/// leaving the dialog open. DialogResult is set only when every check passes.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(radioValue.Checked && txtRetVal.Text.Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NORETURNVALUESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// A specific value that is not a valid IP address is allowed only if the user answers
			// Yes. A literal "*" skips the prompt.
			if(radioValue.Checked
				&& !MiscUtils.IsValidIPAddress(txtRetVal.Text)
				&& !txtRetVal.Text.Equals("*")
				&& MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_RETURNVALUEINVALID", txtRetVal.Text), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			if(!radioReject.Checked && !radioRedirect.Checked && !radioMove.Checked && !radioIdentify.Checked)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOPRIACTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// A zero code and an empty message are refused only in DNSBL mode, because in the
			// other mode the reject panel is hidden.
			if(radioReject.Checked && Convert.ToInt32(txtRejectCode.Value) == 0 && Mode == (int)BlacklistResponse.DNSBL)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOERRORCODESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(radioReject.Checked && txtRejectMessage.Text.Length == 0 && Mode == (int)BlacklistResponse.DNSBL)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOERRORMESSAGESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(radioRedirect.Checked && txtRedirect.Text.Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOREDIRECTEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
		
			// The only format check on the redirect target is that it contains "@".
			if(radioRedirect.Checked && txtRedirect.Text.IndexOf("@") == -1)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_INVALIDREDIRECTEMAILSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Checks the Tag rather than the Text, because only a picker choice or the
			// MoveToFolderID setter stores an ID.
			if(radioMove.Checked && txtFolder.Tag == null)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOFOLDERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(chkHeader.Checked && txtHeaderName.Text.Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOHEADERNAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(chkHeader.Checked && txtHeaderValue.Text.Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOHEADERVALUESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if(chkTag.Checked && txtTag.Tag == null)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOTAGSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// SelectedIndex is -1 only when nothing is selected. The constructor preselects index
			// 8, so this applies only if the selection is cleared later.
			if(chkSCL.Checked && comboSCL.SelectedIndex == -1)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_VALIDATION_NOSCLSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Designer-built layout. The panels are docked, so their order in each Controls collection
		/// decides their stacking. Every detail panel except panelRetVal starts disabled until its
		/// radio button or check box is turned on.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDNSBLReturnValue));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelActionsRight = new System.Windows.Forms.Panel();
			this.chkBlacklistIP = new System.Windows.Forms.CheckBox();
			this.chkBlacklist = new System.Windows.Forms.CheckBox();
			this.panelSCL = new System.Windows.Forms.Panel();
			this.comboSCL = new System.Windows.Forms.ComboBox();
			this.lblSCL = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.chkSCL = new System.Windows.Forms.CheckBox();
			this.panelTag = new System.Windows.Forms.Panel();
			this.txtTag = new System.Windows.Forms.TextBox();
			this.lblTag = new System.Windows.Forms.Label();
			this.panel14 = new System.Windows.Forms.Panel();
			this.panel13 = new System.Windows.Forms.Panel();
			this.btnTag = new System.Windows.Forms.Button();
			this.panel15 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.chkTag = new System.Windows.Forms.CheckBox();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.txtHeaderValue = new System.Windows.Forms.TextBox();
			this.lblHeaderValue = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.txtHeaderName = new System.Windows.Forms.TextBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.lblX = new System.Windows.Forms.Label();
			this.lblHeaderName = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.chkHeader = new System.Windows.Forms.CheckBox();
			this.panelActionsSep = new System.Windows.Forms.Panel();
			this.lblSecActions = new System.Windows.Forms.Label();
			this.panelActionsLeft = new System.Windows.Forms.Panel();
			this.panelIdentify = new System.Windows.Forms.Panel();
			this.chkMoveToSpam = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioIdentify = new System.Windows.Forms.RadioButton();
			this.panelMove = new System.Windows.Forms.Panel();
			this.chkCR = new System.Windows.Forms.CheckBox();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.lblMoveToFolder = new System.Windows.Forms.Label();
			this.panel17 = new System.Windows.Forms.Panel();
			this.btnFolder = new System.Windows.Forms.Button();
			this.panel18 = new System.Windows.Forms.Panel();
			this.panel19 = new System.Windows.Forms.Panel();
			this.panel20 = new System.Windows.Forms.Panel();
			this.radioMove = new System.Windows.Forms.RadioButton();
			this.panelRedirect = new System.Windows.Forms.Panel();
			this.txtRedirect = new System.Windows.Forms.TextBox();
			this.lblRedirect = new System.Windows.Forms.Label();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel16 = new System.Windows.Forms.Panel();
			this.btnRedirect = new System.Windows.Forms.Button();
			this.panel21 = new System.Windows.Forms.Panel();
			this.panel22 = new System.Windows.Forms.Panel();
			this.radioRedirect = new System.Windows.Forms.RadioButton();
			this.panelReject = new System.Windows.Forms.Panel();
			this.txtRejectMessage = new System.Windows.Forms.TextBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtRejectCode = new System.Windows.Forms.NumericUpDown();
			this.lblReject = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioReject = new System.Windows.Forms.RadioButton();
			this.lblPriAction = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelRetVal = new System.Windows.Forms.Panel();
			this.picSURBL = new System.Windows.Forms.PictureBox();
			this.panel23 = new System.Windows.Forms.Panel();
			this.txtRetVal = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioValue = new System.Windows.Forms.RadioButton();
			this.radioAny = new System.Windows.Forms.RadioButton();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelActionsRight.SuspendLayout();
			this.panelSCL.SuspendLayout();
			this.panelTag.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panelActionsLeft.SuspendLayout();
			this.panelIdentify.SuspendLayout();
			this.panelMove.SuspendLayout();
			this.panel17.SuspendLayout();
			this.panelRedirect.SuspendLayout();
			this.panel16.SuspendLayout();
			this.panelReject.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRejectCode)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.panelRetVal.SuspendLayout();
			this.panel23.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.pictureBox1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(592, 36);
			this.panelCaption.TabIndex = 3;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(560, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PP30_MAINPAD_FRMADDCOMPUTER_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 34);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(592, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(592, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelActionsRight);
			this.panelClient.Controls.Add(this.panelActionsLeft);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Controls.Add(this.panelRetVal);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(592, 401);
			this.panelClient.TabIndex = 4;
			this.panelClient.Resize += new System.EventHandler(this.tabOptions_Resize);
			// 
			// panelActionsRight
			// 
			this.panelActionsRight.Controls.Add(this.chkBlacklistIP);
			this.panelActionsRight.Controls.Add(this.chkBlacklist);
			this.panelActionsRight.Controls.Add(this.panelSCL);
			this.panelActionsRight.Controls.Add(this.chkSCL);
			this.panelActionsRight.Controls.Add(this.panelTag);
			this.panelActionsRight.Controls.Add(this.chkTag);
			this.panelActionsRight.Controls.Add(this.panelHeader);
			this.panelActionsRight.Controls.Add(this.chkHeader);
			this.panelActionsRight.Controls.Add(this.panelActionsSep);
			this.panelActionsRight.Controls.Add(this.lblSecActions);
			this.panelActionsRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelActionsRight.Location = new System.Drawing.Point(269, 76);
			this.panelActionsRight.Name = "panelActionsRight";
			this.panelActionsRight.Size = new System.Drawing.Size(313, 297);
			this.panelActionsRight.TabIndex = 1;
			// 
			// chkBlacklistIP
			// 
			this.chkBlacklistIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBlacklistIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkBlacklistIP.Location = new System.Drawing.Point(8, 218);
			this.chkBlacklistIP.Name = "chkBlacklistIP";
			this.chkBlacklistIP.Size = new System.Drawing.Size(305, 20);
			this.chkBlacklistIP.TabIndex = 23;
			this.chkBlacklistIP.Text = "add sender ip to blacklist";
			// 
			// chkBlacklist
			// 
			this.chkBlacklist.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBlacklist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkBlacklist.Location = new System.Drawing.Point(8, 198);
			this.chkBlacklist.Name = "chkBlacklist";
			this.chkBlacklist.Size = new System.Drawing.Size(305, 20);
			this.chkBlacklist.TabIndex = 15;
			this.chkBlacklist.Text = "add sender to blacklist";
			// 
			// panelSCL
			// 
			this.panelSCL.Controls.Add(this.comboSCL);
			this.panelSCL.Controls.Add(this.lblSCL);
			this.panelSCL.Controls.Add(this.panel6);
			this.panelSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSCL.Enabled = false;
			this.panelSCL.Location = new System.Drawing.Point(8, 158);
			this.panelSCL.Name = "panelSCL";
			this.panelSCL.Size = new System.Drawing.Size(305, 40);
			this.panelSCL.TabIndex = 14;
			// 
			// comboSCL
			// 
			this.comboSCL.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboSCL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSCL.Items.AddRange(new object[] {
															  "1",
															  "2",
															  "3",
															  "4",
															  "5",
															  "6",
															  "7",
															  "8",
															  "9"});
			this.comboSCL.Location = new System.Drawing.Point(12, 15);
			this.comboSCL.Name = "comboSCL";
			this.comboSCL.Size = new System.Drawing.Size(108, 21);
			this.comboSCL.TabIndex = 11;
			// 
			// lblSCL
			// 
			this.lblSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSCL.Location = new System.Drawing.Point(12, 0);
			this.lblSCL.Name = "lblSCL";
			this.lblSCL.Size = new System.Drawing.Size(293, 15);
			this.lblSCL.TabIndex = 10;
			this.lblSCL.Text = "specify scl value:";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(12, 40);
			this.panel6.TabIndex = 9;
			// 
			// chkSCL
			// 
			this.chkSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSCL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSCL.Location = new System.Drawing.Point(8, 138);
			this.chkSCL.Name = "chkSCL";
			this.chkSCL.Size = new System.Drawing.Size(305, 20);
			this.chkSCL.TabIndex = 13;
			this.chkSCL.Text = "set scl value";
			this.chkSCL.CheckedChanged += new System.EventHandler(this.chkSCL_CheckedChanged);
			// 
			// panelTag
			// 
			this.panelTag.Controls.Add(this.txtTag);
			this.panelTag.Controls.Add(this.lblTag);
			this.panelTag.Controls.Add(this.panel14);
			this.panelTag.Controls.Add(this.panel13);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.Enabled = false;
			this.panelTag.Location = new System.Drawing.Point(8, 98);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(305, 40);
			this.panelTag.TabIndex = 12;
			// 
			// txtTag
			// 
			this.txtTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTag.Location = new System.Drawing.Point(12, 15);
			this.txtTag.MaxLength = 50;
			this.txtTag.Name = "txtTag";
			this.txtTag.ReadOnly = true;
			this.txtTag.Size = new System.Drawing.Size(269, 21);
			this.txtTag.TabIndex = 10;
			this.txtTag.Text = "";
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTag.Location = new System.Drawing.Point(12, 0);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(269, 15);
			this.lblTag.TabIndex = 9;
			this.lblTag.Text = "template:";
			// 
			// panel14
			// 
			this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel14.Location = new System.Drawing.Point(0, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(12, 40);
			this.panel14.TabIndex = 8;
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.btnTag);
			this.panel13.Controls.Add(this.panel15);
			this.panel13.Controls.Add(this.panel12);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel13.Location = new System.Drawing.Point(281, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(24, 40);
			this.panel13.TabIndex = 0;
			// 
			// btnTag
			// 
			this.btnTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnTag.Location = new System.Drawing.Point(0, 15);
			this.btnTag.Name = "btnTag";
			this.btnTag.Size = new System.Drawing.Size(24, 21);
			this.btnTag.TabIndex = 2;
			this.btnTag.Text = "...";
			this.btnTag.Click += new System.EventHandler(this.btnTag_Click);
			// 
			// panel15
			// 
			this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel15.Location = new System.Drawing.Point(0, 36);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(24, 4);
			this.panel15.TabIndex = 1;
			// 
			// panel12
			// 
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(24, 15);
			this.panel12.TabIndex = 0;
			// 
			// chkTag
			// 
			this.chkTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkTag.Location = new System.Drawing.Point(8, 78);
			this.chkTag.Name = "chkTag";
			this.chkTag.Size = new System.Drawing.Size(305, 20);
			this.chkTag.TabIndex = 11;
			this.chkTag.Text = "add tag to subject";
			this.chkTag.CheckedChanged += new System.EventHandler(this.chkTag_CheckedChanged);
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.txtHeaderValue);
			this.panelHeader.Controls.Add(this.lblHeaderValue);
			this.panelHeader.Controls.Add(this.panel7);
			this.panelHeader.Controls.Add(this.panel10);
			this.panelHeader.Controls.Add(this.panel9);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Enabled = false;
			this.panelHeader.Location = new System.Drawing.Point(8, 38);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(305, 40);
			this.panelHeader.TabIndex = 10;
			// 
			// txtHeaderValue
			// 
			this.txtHeaderValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtHeaderValue.Location = new System.Drawing.Point(124, 15);
			this.txtHeaderValue.MaxLength = 50;
			this.txtHeaderValue.Name = "txtHeaderValue";
			this.txtHeaderValue.Size = new System.Drawing.Size(181, 21);
			this.txtHeaderValue.TabIndex = 7;
			this.txtHeaderValue.Text = "";
			// 
			// lblHeaderValue
			// 
			this.lblHeaderValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeaderValue.Location = new System.Drawing.Point(124, 0);
			this.lblHeaderValue.Name = "lblHeaderValue";
			this.lblHeaderValue.Size = new System.Drawing.Size(181, 15);
			this.lblHeaderValue.TabIndex = 6;
			this.lblHeaderValue.Text = "value:";
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel7.Location = new System.Drawing.Point(120, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(4, 40);
			this.panel7.TabIndex = 1;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.txtHeaderName);
			this.panel10.Controls.Add(this.panel8);
			this.panel10.Controls.Add(this.lblHeaderName);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel10.Location = new System.Drawing.Point(12, 0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(108, 40);
			this.panel10.TabIndex = 9;
			// 
			// txtHeaderName
			// 
			this.txtHeaderName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtHeaderName.Location = new System.Drawing.Point(16, 15);
			this.txtHeaderName.MaxLength = 50;
			this.txtHeaderName.Name = "txtHeaderName";
			this.txtHeaderName.Size = new System.Drawing.Size(92, 21);
			this.txtHeaderName.TabIndex = 7;
			this.txtHeaderName.Text = "";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.lblX);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.Location = new System.Drawing.Point(0, 15);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(16, 25);
			this.panel8.TabIndex = 9;
			// 
			// lblX
			// 
			this.lblX.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblX.Location = new System.Drawing.Point(0, 0);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(16, 20);
			this.lblX.TabIndex = 2;
			this.lblX.Text = "X-";
			this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHeaderName
			// 
			this.lblHeaderName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHeaderName.Location = new System.Drawing.Point(0, 0);
			this.lblHeaderName.Name = "lblHeaderName";
			this.lblHeaderName.Size = new System.Drawing.Size(108, 15);
			this.lblHeaderName.TabIndex = 8;
			this.lblHeaderName.Text = "name:";
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(12, 40);
			this.panel9.TabIndex = 8;
			// 
			// chkHeader
			// 
			this.chkHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkHeader.Location = new System.Drawing.Point(8, 18);
			this.chkHeader.Name = "chkHeader";
			this.chkHeader.Size = new System.Drawing.Size(305, 20);
			this.chkHeader.TabIndex = 9;
			this.chkHeader.Text = "add x-header";
			this.chkHeader.CheckedChanged += new System.EventHandler(this.chkHeader_CheckedChanged);
			// 
			// panelActionsSep
			// 
			this.panelActionsSep.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelActionsSep.Location = new System.Drawing.Point(0, 18);
			this.panelActionsSep.Name = "panelActionsSep";
			this.panelActionsSep.Size = new System.Drawing.Size(8, 279);
			this.panelActionsSep.TabIndex = 0;
			// 
			// lblSecActions
			// 
			this.lblSecActions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSecActions.Location = new System.Drawing.Point(0, 0);
			this.lblSecActions.Name = "lblSecActions";
			this.lblSecActions.Size = new System.Drawing.Size(313, 18);
			this.lblSecActions.TabIndex = 22;
			this.lblSecActions.Text = "secondary actions:";
			// 
			// panelActionsLeft
			// 
			this.panelActionsLeft.Controls.Add(this.panelIdentify);
			this.panelActionsLeft.Controls.Add(this.radioIdentify);
			this.panelActionsLeft.Controls.Add(this.panelMove);
			this.panelActionsLeft.Controls.Add(this.radioMove);
			this.panelActionsLeft.Controls.Add(this.panelRedirect);
			this.panelActionsLeft.Controls.Add(this.radioRedirect);
			this.panelActionsLeft.Controls.Add(this.panelReject);
			this.panelActionsLeft.Controls.Add(this.radioReject);
			this.panelActionsLeft.Controls.Add(this.lblPriAction);
			this.panelActionsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelActionsLeft.Location = new System.Drawing.Point(10, 76);
			this.panelActionsLeft.Name = "panelActionsLeft";
			this.panelActionsLeft.Size = new System.Drawing.Size(259, 297);
			this.panelActionsLeft.TabIndex = 0;
			// 
			// panelIdentify
			// 
			this.panelIdentify.Controls.Add(this.chkMoveToSpam);
			this.panelIdentify.Controls.Add(this.panel2);
			this.panelIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelIdentify.Enabled = false;
			this.panelIdentify.Location = new System.Drawing.Point(0, 238);
			this.panelIdentify.Name = "panelIdentify";
			this.panelIdentify.Size = new System.Drawing.Size(259, 20);
			this.panelIdentify.TabIndex = 22;
			// 
			// chkMoveToSpam
			// 
			this.chkMoveToSpam.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkMoveToSpam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkMoveToSpam.Location = new System.Drawing.Point(12, 0);
			this.chkMoveToSpam.Name = "chkMoveToSpam";
			this.chkMoveToSpam.Size = new System.Drawing.Size(247, 20);
			this.chkMoveToSpam.TabIndex = 23;
			this.chkMoveToSpam.Text = "place message in user\'s junk mail folder";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 20);
			this.panel2.TabIndex = 24;
			// 
			// radioIdentify
			// 
			this.radioIdentify.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioIdentify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioIdentify.Location = new System.Drawing.Point(0, 218);
			this.radioIdentify.Name = "radioIdentify";
			this.radioIdentify.Size = new System.Drawing.Size(259, 20);
			this.radioIdentify.TabIndex = 18;
			this.radioIdentify.Text = "identify only";
			this.radioIdentify.CheckedChanged += new System.EventHandler(this.radioIdentify_CheckedChanged);
			// 
			// panelMove
			// 
			this.panelMove.Controls.Add(this.chkCR);
			this.panelMove.Controls.Add(this.txtFolder);
			this.panelMove.Controls.Add(this.lblMoveToFolder);
			this.panelMove.Controls.Add(this.panel17);
			this.panelMove.Controls.Add(this.panel20);
			this.panelMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMove.Enabled = false;
			this.panelMove.Location = new System.Drawing.Point(0, 158);
			this.panelMove.Name = "panelMove";
			this.panelMove.Size = new System.Drawing.Size(259, 60);
			this.panelMove.TabIndex = 20;
			// 
			// chkCR
			// 
			this.chkCR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkCR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCR.Location = new System.Drawing.Point(12, 36);
			this.chkCR.Name = "chkCR";
			this.chkCR.Size = new System.Drawing.Size(223, 24);
			this.chkCR.TabIndex = 11;
			this.chkCR.Text = "send challenge/response request";
			// 
			// txtFolder
			// 
			this.txtFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFolder.Location = new System.Drawing.Point(12, 15);
			this.txtFolder.MaxLength = 50;
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.ReadOnly = true;
			this.txtFolder.Size = new System.Drawing.Size(223, 21);
			this.txtFolder.TabIndex = 10;
			this.txtFolder.Text = "";
			// 
			// lblMoveToFolder
			// 
			this.lblMoveToFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMoveToFolder.Location = new System.Drawing.Point(12, 0);
			this.lblMoveToFolder.Name = "lblMoveToFolder";
			this.lblMoveToFolder.Size = new System.Drawing.Size(223, 15);
			this.lblMoveToFolder.TabIndex = 9;
			this.lblMoveToFolder.Text = "folder:";
			// 
			// panel17
			// 
			this.panel17.Controls.Add(this.btnFolder);
			this.panel17.Controls.Add(this.panel18);
			this.panel17.Controls.Add(this.panel19);
			this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel17.Location = new System.Drawing.Point(235, 0);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(24, 60);
			this.panel17.TabIndex = 0;
			// 
			// btnFolder
			// 
			this.btnFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnFolder.Location = new System.Drawing.Point(0, 15);
			this.btnFolder.Name = "btnFolder";
			this.btnFolder.Size = new System.Drawing.Size(24, 21);
			this.btnFolder.TabIndex = 2;
			this.btnFolder.Text = "...";
			this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
			// 
			// panel18
			// 
			this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel18.Location = new System.Drawing.Point(0, 36);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(24, 24);
			this.panel18.TabIndex = 1;
			// 
			// panel19
			// 
			this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel19.Location = new System.Drawing.Point(0, 0);
			this.panel19.Name = "panel19";
			this.panel19.Size = new System.Drawing.Size(24, 15);
			this.panel19.TabIndex = 0;
			// 
			// panel20
			// 
			this.panel20.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel20.Location = new System.Drawing.Point(0, 0);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(12, 60);
			this.panel20.TabIndex = 8;
			// 
			// radioMove
			// 
			this.radioMove.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioMove.Location = new System.Drawing.Point(0, 138);
			this.radioMove.Name = "radioMove";
			this.radioMove.Size = new System.Drawing.Size(259, 20);
			this.radioMove.TabIndex = 19;
			this.radioMove.Text = "move to folder";
			this.radioMove.CheckedChanged += new System.EventHandler(this.radioMove_CheckedChanged);
			// 
			// panelRedirect
			// 
			this.panelRedirect.Controls.Add(this.txtRedirect);
			this.panelRedirect.Controls.Add(this.lblRedirect);
			this.panelRedirect.Controls.Add(this.panel11);
			this.panelRedirect.Controls.Add(this.panel16);
			this.panelRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRedirect.Enabled = false;
			this.panelRedirect.Location = new System.Drawing.Point(0, 98);
			this.panelRedirect.Name = "panelRedirect";
			this.panelRedirect.Size = new System.Drawing.Size(259, 40);
			this.panelRedirect.TabIndex = 17;
			// 
			// txtRedirect
			// 
			this.txtRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRedirect.Location = new System.Drawing.Point(12, 15);
			this.txtRedirect.MaxLength = 50;
			this.txtRedirect.Name = "txtRedirect";
			this.txtRedirect.Size = new System.Drawing.Size(223, 21);
			this.txtRedirect.TabIndex = 10;
			this.txtRedirect.Text = "";
			// 
			// lblRedirect
			// 
			this.lblRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblRedirect.Location = new System.Drawing.Point(12, 0);
			this.lblRedirect.Name = "lblRedirect";
			this.lblRedirect.Size = new System.Drawing.Size(223, 15);
			this.lblRedirect.TabIndex = 9;
			this.lblRedirect.Text = "email address:";
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(12, 40);
			this.panel11.TabIndex = 8;
			// 
			// panel16
			// 
			this.panel16.Controls.Add(this.btnRedirect);
			this.panel16.Controls.Add(this.panel21);
			this.panel16.Controls.Add(this.panel22);
			this.panel16.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel16.Location = new System.Drawing.Point(235, 0);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(24, 40);
			this.panel16.TabIndex = 0;
			// 
			// btnRedirect
			// 
			this.btnRedirect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnRedirect.Location = new System.Drawing.Point(0, 15);
			this.btnRedirect.Name = "btnRedirect";
			this.btnRedirect.Size = new System.Drawing.Size(24, 21);
			this.btnRedirect.TabIndex = 2;
			this.btnRedirect.Text = "...";
			this.btnRedirect.Click += new System.EventHandler(this.btnRedirect_Click);
			// 
			// panel21
			// 
			this.panel21.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel21.Location = new System.Drawing.Point(0, 36);
			this.panel21.Name = "panel21";
			this.panel21.Size = new System.Drawing.Size(24, 4);
			this.panel21.TabIndex = 1;
			// 
			// panel22
			// 
			this.panel22.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel22.Location = new System.Drawing.Point(0, 0);
			this.panel22.Name = "panel22";
			this.panel22.Size = new System.Drawing.Size(24, 15);
			this.panel22.TabIndex = 0;
			// 
			// radioRedirect
			// 
			this.radioRedirect.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioRedirect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioRedirect.Location = new System.Drawing.Point(0, 78);
			this.radioRedirect.Name = "radioRedirect";
			this.radioRedirect.Size = new System.Drawing.Size(259, 20);
			this.radioRedirect.TabIndex = 16;
			this.radioRedirect.Text = "redirect";
			this.radioRedirect.CheckedChanged += new System.EventHandler(this.radioRedirect_CheckedChanged);
			// 
			// panelReject
			// 
			this.panelReject.Controls.Add(this.txtRejectMessage);
			this.panelReject.Controls.Add(this.panel4);
			this.panelReject.Controls.Add(this.panel3);
			this.panelReject.Controls.Add(this.lblReject);
			this.panelReject.Controls.Add(this.panel5);
			this.panelReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelReject.Enabled = false;
			this.panelReject.Location = new System.Drawing.Point(0, 38);
			this.panelReject.Name = "panelReject";
			this.panelReject.Size = new System.Drawing.Size(259, 40);
			this.panelReject.TabIndex = 15;
			// 
			// txtRejectMessage
			// 
			this.txtRejectMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRejectMessage.Location = new System.Drawing.Point(60, 15);
			this.txtRejectMessage.MaxLength = 50;
			this.txtRejectMessage.Name = "txtRejectMessage";
			this.txtRejectMessage.Size = new System.Drawing.Size(199, 21);
			this.txtRejectMessage.TabIndex = 7;
			this.txtRejectMessage.Text = "";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(56, 15);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(4, 25);
			this.panel4.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.txtRejectCode);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(12, 15);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(44, 25);
			this.panel3.TabIndex = 0;
			// 
			// txtRejectCode
			// 
			this.txtRejectCode.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRejectCode.Location = new System.Drawing.Point(0, 0);
			this.txtRejectCode.Maximum = new System.Decimal(new int[] {
																		  1000,
																		  0,
																		  0,
																		  0});
			this.txtRejectCode.Name = "txtRejectCode";
			this.txtRejectCode.Size = new System.Drawing.Size(44, 21);
			this.txtRejectCode.TabIndex = 6;
			this.txtRejectCode.Value = new System.Decimal(new int[] {
																		550,
																		0,
																		0,
																		0});
			// 
			// lblReject
			// 
			this.lblReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblReject.Location = new System.Drawing.Point(12, 0);
			this.lblReject.Name = "lblReject";
			this.lblReject.Size = new System.Drawing.Size(247, 15);
			this.lblReject.TabIndex = 9;
			this.lblReject.Text = "specify reject code and message:";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(12, 40);
			this.panel5.TabIndex = 8;
			// 
			// radioReject
			// 
			this.radioReject.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioReject.Location = new System.Drawing.Point(0, 18);
			this.radioReject.Name = "radioReject";
			this.radioReject.Size = new System.Drawing.Size(259, 20);
			this.radioReject.TabIndex = 14;
			this.radioReject.Text = "reject";
			this.radioReject.CheckedChanged += new System.EventHandler(this.radioReject_CheckedChanged);
			// 
			// lblPriAction
			// 
			this.lblPriAction.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPriAction.Location = new System.Drawing.Point(0, 0);
			this.lblPriAction.Name = "lblPriAction";
			this.lblPriAction.Size = new System.Drawing.Size(259, 18);
			this.lblPriAction.TabIndex = 21;
			this.lblPriAction.Text = "primary action:";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 373);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(572, 28);
			this.panelButtons.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(384, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(476, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(480, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(572, 6);
			this.panelBottom_Sep1.TabIndex = 3;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(572, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(572, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// panelRetVal
			// 
			this.panelRetVal.Controls.Add(this.picSURBL);
			this.panelRetVal.Controls.Add(this.panel23);
			this.panelRetVal.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRetVal.Location = new System.Drawing.Point(10, 10);
			this.panelRetVal.Name = "panelRetVal";
			this.panelRetVal.Size = new System.Drawing.Size(572, 66);
			this.panelRetVal.TabIndex = 22;
			// 
			// picSURBL
			// 
			this.picSURBL.Image = ((System.Drawing.Image)(resources.GetObject("picSURBL.Image")));
			this.picSURBL.Location = new System.Drawing.Point(532, 4);
			this.picSURBL.Name = "picSURBL";
			this.picSURBL.Size = new System.Drawing.Size(32, 28);
			this.picSURBL.TabIndex = 5;
			this.picSURBL.TabStop = false;
			this.picSURBL.Visible = false;
			// 
			// panel23
			// 
			this.panel23.Controls.Add(this.txtRetVal);
			this.panel23.Controls.Add(this.panel1);
			this.panel23.Controls.Add(this.radioValue);
			this.panel23.Controls.Add(this.radioAny);
			this.panel23.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel23.Location = new System.Drawing.Point(0, 0);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(188, 66);
			this.panel23.TabIndex = 4;
			// 
			// txtRetVal
			// 
			this.txtRetVal.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtRetVal.Enabled = false;
			this.txtRetVal.Location = new System.Drawing.Point(12, 40);
			this.txtRetVal.MaxLength = 50;
			this.txtRetVal.Name = "txtRetVal";
			this.txtRetVal.Size = new System.Drawing.Size(176, 21);
			this.txtRetVal.TabIndex = 5;
			this.txtRetVal.Text = "";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(12, 26);
			this.panel1.TabIndex = 4;
			// 
			// radioValue
			// 
			this.radioValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioValue.Location = new System.Drawing.Point(0, 20);
			this.radioValue.Name = "radioValue";
			this.radioValue.Size = new System.Drawing.Size(188, 20);
			this.radioValue.TabIndex = 3;
			this.radioValue.Text = "specific value:";
			this.radioValue.CheckedChanged += new System.EventHandler(this.radioAny_CheckedChanged);
			// 
			// radioAny
			// 
			this.radioAny.Checked = true;
			this.radioAny.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAny.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAny.Location = new System.Drawing.Point(0, 0);
			this.radioAny.Name = "radioAny";
			this.radioAny.Size = new System.Drawing.Size(188, 20);
			this.radioAny.TabIndex = 2;
			this.radioAny.TabStop = true;
			this.radioAny.Text = "any value";
			this.radioAny.CheckedChanged += new System.EventHandler(this.radioAny_CheckedChanged);
			// 
			// frmDNSBLReturnValue
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(592, 452);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 460);
			this.Name = "frmDNSBLReturnValue";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmDNSBLReturnValue";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelActionsRight.ResumeLayout(false);
			this.panelSCL.ResumeLayout(false);
			this.panelTag.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panelActionsLeft.ResumeLayout(false);
			this.panelIdentify.ResumeLayout(false);
			this.panelMove.ResumeLayout(false);
			this.panel17.ResumeLayout(false);
			this.panelRedirect.ResumeLayout(false);
			this.panel16.ResumeLayout(false);
			this.panelReject.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRejectCode)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.panelRetVal.ResumeLayout(false);
			this.panel23.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Both branches open the same help page.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			if(Mode == (int)BlacklistResponse.DNSBL)
			{
				HelpUtils.ShowHelp(this,"AddReturnValue.htm");
			}
			else
			{
				HelpUtils.ShowHelp(this,"AddReturnValue.htm");
			}
		}
	}
}
