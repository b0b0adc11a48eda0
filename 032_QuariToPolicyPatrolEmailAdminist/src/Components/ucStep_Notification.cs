/*
 * A wizard step that sets up notification emails: one "from" address, plus six optional targets
 * (sender, sender's manager, administrator, other, recipient and recipient's manager), each of
 * which can be switched on and given an email template. Init reads a PP4_AntiSpamActionInformation
 * stored under the "NOTIFICATIONS" key of ItemDataList and fills the controls from it.
 * ValidateData builds a new object from the controls, writes it back under the same key, and then
 * checks it. For each target, the template's ID is kept in the Tag of its read-only text box, and
 * the template's name is shown as the Text. The checkbox handlers enable the matching input
 * panels, and the browse buttons open template or user pickers. Control sizes are restored when
 * the control is built and saved again when it is disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	/// <summary>
	/// Summary description for ucStep_Notification.
	/// </summary>
	public class ucStep_Notification : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard {
		#region Private Fields
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Panel panelFrom;
		/// <summary>
		/// Holds the sender address text, either typed in or built by btnFromBrowse_Click as a
		/// comma-separated list of "Name" &lt;address&gt; entries.
		/// </summary>
		private System.Windows.Forms.TextBox txtFrom;
		private System.Windows.Forms.Button btnFrom;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelAccept_1;
		private System.Windows.Forms.Panel panelAcceptRecipient;
		/// <summary>
		/// This is read-only, like every template box. Its Tag holds the chosen template ID and its
		/// Text holds the template name, and ValidateData reads both.
		/// </summary>
		private System.Windows.Forms.TextBox txtAcceptRecipient;
		private System.Windows.Forms.Panel panelAcceptRecipientRight;
		private System.Windows.Forms.Button btnAcceptRecipient;
		private System.Windows.Forms.CheckBox chkAcceptRecipient;
		private System.Windows.Forms.Panel panelAccept_Left_1;
		private System.Windows.Forms.Panel panelAcceptSender;
		private System.Windows.Forms.TextBox txtAcceptSender;
		private System.Windows.Forms.Panel panelAcceptSenderRight;
		private System.Windows.Forms.Button btnAcceptSender;
		private System.Windows.Forms.CheckBox chkAcceptSender;
		private System.Windows.Forms.Panel panelAccept_Left1_Sep1;
		private System.Windows.Forms.Panel panelAcceptSep2;
		private System.Windows.Forms.Panel panelAccept_2;
		private System.Windows.Forms.Panel panelAcceptRecipientManager;
		private System.Windows.Forms.TextBox txtAcceptRecipientManager;
		private System.Windows.Forms.Panel panelAcceptRecipientManagerRight;
		private System.Windows.Forms.Button btnAcceptRecipientManager;
		private System.Windows.Forms.CheckBox chkAcceptRecipientManager;
		private System.Windows.Forms.Panel panelAccept_Left_2;
		private System.Windows.Forms.Panel panelAcceptSenderManager;
		private System.Windows.Forms.TextBox txtAcceptSenderManager;
		private System.Windows.Forms.Panel panelAcceptSenderManagerRight;
		private System.Windows.Forms.Button btnAcceptSenderManager;
		private System.Windows.Forms.CheckBox chkAcceptSenderManager;
		private System.Windows.Forms.Panel panelAccept_Left2_Sep1;
		private System.Windows.Forms.Panel panelAcceptSep1;
		private System.Windows.Forms.Panel panelAccept_3;
		private System.Windows.Forms.Panel panelAcceptOther;
		private System.Windows.Forms.TextBox txtAcceptOther;
		private System.Windows.Forms.Panel panelAcceptOtherRight2;
		private System.Windows.Forms.Button btnAcceptOther;
		private System.Windows.Forms.Panel panelAcceptOther_Sep1;
		private System.Windows.Forms.Panel panelAcceptOtherAddress;
		/// <summary>
		/// Unlike the template boxes, this address box is editable. It is filled either by hand or
		/// by btnAcceptOtherAddress_Click.
		/// </summary>
		private System.Windows.Forms.TextBox txtAcceptOtherAddress;
		private System.Windows.Forms.Button btnAcceptOtherAddress;
		private System.Windows.Forms.Panel panelAcceptOtherRight1;
		private System.Windows.Forms.CheckBox chkAcceptOther;
		private System.Windows.Forms.Panel panelAccept_Left_3;
		private System.Windows.Forms.Panel panelAcceptAdministrator;
		private System.Windows.Forms.TextBox txtAcceptAdministrator;
		private System.Windows.Forms.Panel panelAcceptAdministratorRight;
		private System.Windows.Forms.Button btnAcceptAdministrator;
		private System.Windows.Forms.CheckBox chkAcceptAdministrator;
		private System.Windows.Forms.Panel panelAccept_Left3_Sep1;
		/// <summary>
		/// Disposed in Dispose only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Public Constructor
		/// <summary>
		/// Any exception thrown here is shown in an frmException dialog instead of being passed on,
		/// so the constructor still completes and returns the control.
		/// </summary>
		public ucStep_Notification() {
			try {
				//
				// Required for Windows.Forms Class Composition Designer support
				//
				InitializeComponent();

				// This has to run after InitializeComponent, because it works on the child
				// controls that InitializeComponent creates.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//
				// Init Localized Controls
				//
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLNOTIFYDESC");

				// The designer texts are resource keys. These calls replace them with localized
				// strings, and every browse button gets the same BTN_BROWSE text.
				lblFrom.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_LBLFROM");
				btnFrom.Text = ResourceUtils.GetString("BTN_BROWSE");

				chkAcceptSender.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKSENDER");
				btnAcceptSender.Text = ResourceUtils.GetString("BTN_BROWSE");

				chkAcceptSenderManager.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKSENDERMANAGER");
				btnAcceptSenderManager.Text = ResourceUtils.GetString("BTN_BROWSE");

				chkAcceptAdministrator.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKADMIN");
				btnAcceptAdministrator.Text = ResourceUtils.GetString("BTN_BROWSE");

				chkAcceptOther.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKOTHER");
				// The "other" row has two browse buttons: one for the address and one for the
				// template.
				btnAcceptOtherAddress.Text = ResourceUtils.GetString("BTN_BROWSE");
				btnAcceptOther.Text = ResourceUtils.GetString("BTN_BROWSE");

				chkAcceptRecipient.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKRECIPIENT");
				btnAcceptRecipient.Text = ResourceUtils.GetString("BTN_BROWSE");

				chkAcceptRecipientManager.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_CHKRECIPIENTMANAGER");
				btnAcceptRecipientManager.Text = ResourceUtils.GetString("BTN_BROWSE");
			} catch(Exception ex) {
				// In the constructor the exception dialog is built with the single-argument form.
				// The other handlers in this class also pass Folder.Component.
				frmException fex = new frmException(ex);
				fex.ShowDialog();
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing ) {
			try	{
				if(disposing) {
					// The control size is saved before the components are disposed, while the
					// child controls still exist.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null) {
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			} catch(Exception ex) {
				frmException fex = new frmException(ex, Folder.Component);
				fex.ShowDialog();
			}
		}
		#endregion

		#region Public Interface Overrides
		/// <summary>
		/// Fills the out values that the wizard host reads. The captions and button states are all
		/// set before the try block, so they already hold values if loading the stored data throws.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) {
			StepIndex = 1;
			StepCount = 1; // amount of steps

			// With StepIndex = 1 and StepCount = 1, both format arguments are the string "1".
			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_BAYESIAN_CAPTION", new String[] {StepIndex.ToString(), StepCount.ToString()});
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_TABNOTIFICATIONS");
			// picCaption is hidden, but its image is still handed to the wizard as the caption
			// image.
			CaptionImage = picCaption.Image;

			EnableBack = true;
			EnableNext = true;

			try {
				// If nothing is stored under "NOTIFICATIONS", the result is null. In that case
				// every checkbox stays unchecked and every text box stays empty, as the designer
				// set them.
				PP4_AntiSpamActionInformation aai = (PP4_AntiSpamActionInformation)ItemDataList.GetItemValue("NOTIFICATIONS", null);
				if(aai != null) {
					txtFrom.Text = aai.NotFrom;

					// Setting Checked raises CheckedChanged, which enables the matching panel. For
					// example, with NotSenderID 7 the name is read from column NAME of the
					// PP4_TEMPLATES row that matches "TMPL_ID=7".
					if(aai.NotSender) {
						chkAcceptSender.Checked = true;
						txtAcceptSender.Tag = aai.NotSenderID;
						txtAcceptSender.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + aai.NotSenderID.ToString(), "NAME");
					}
					if(aai.NotSenderManager) {
						chkAcceptSenderManager.Checked = true;
						txtAcceptSenderManager.Tag = aai.NotSenderManagerID;
						txtAcceptSenderManager.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + aai.NotSenderManagerID.ToString(), "NAME");
					}
					if(aai.NotAdmin) {
						chkAcceptAdministrator.Checked = true;
						txtAcceptAdministrator.Tag = aai.NotAdminID;
						txtAcceptAdministrator.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + aai.NotAdminID.ToString(), "NAME");
					}
					if(aai.NotOther) {
						chkAcceptOther.Checked = true;
						txtAcceptOther.Tag = aai.NotOtherID;
						txtAcceptOther.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + aai.NotOtherID.ToString(), "NAME");
						// The other address is restored only when NotOther is true. Otherwise the
						// box keeps its current text.
						txtAcceptOtherAddress.Text = aai.NotOtherAddress;
					}
					if(aai.NotRecipient) {
						chkAcceptRecipient.Checked = true;
						txtAcceptRecipient.Tag = aai.NotRecipientID;
						txtAcceptRecipient.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + aai.NotRecipientID.ToString(), "NAME");
					}
					if(aai.NotRecipientManager) {
						chkAcceptRecipientManager.Checked = true;
						txtAcceptRecipientManager.Tag = aai.NotRecipientManagerID;
						txtAcceptRecipientManager.Text = DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + aai.NotRecipientManagerID.ToString(), "NAME");
					}
				}

				//
				// this step is used for editing aswell, so hide captions when in properties mode
				//
				if(PropertiesMode) {
					// When the step is used to edit existing settings (PropertiesMode), the
					// description header is hidden.
					panelCaption.Visible = false;
				}

			} catch(Exception ex) {
				frmException fex = new frmException(ex, Folder.Component);
				fex.ShowDialog();
			}
		}

		/// <summary>
		/// Stores the current entries before any check runs, so ItemDataList holds them even when
		/// this returns false. The checks then run in a fixed order, and the first one that fails
		/// returns false. Its message box appears only when ShowMessages is true.
		/// </summary>
		public override bool ValidateData(bool ShowMessages) {
			try {
				// The leading arguments are fixed empty, zero and false values; only the trailing
				// notification arguments come from the controls. Convert.ToInt32 turns a null Tag
				// into 0, so any target with no template picked is stored with ID 0.
				PP4_AntiSpamActionInformation aai = new PP4_AntiSpamActionInformation("", 0, 0, "", "", 0, "", false, false, false, "", "", false, 0, "", false, 0, false, false, 
					txtFrom.Text, chkAcceptSender.Checked, Convert.ToInt32(txtAcceptSender.Tag), txtAcceptSender.Text, chkAcceptSenderManager.Checked, Convert.ToInt32(txtAcceptSenderManager.Tag), txtAcceptSenderManager.Text, 
					chkAcceptAdministrator.Checked, Convert.ToInt32(txtAcceptAdministrator.Tag), txtAcceptAdministrator.Text, chkAcceptOther.Checked, Convert.ToInt32(txtAcceptOther.Tag), txtAcceptOther.Text, txtAcceptOtherAddress.Text,
					chkAcceptRecipient.Checked, Convert.ToInt32(txtAcceptRecipient.Tag), txtAcceptRecipient.Text, chkAcceptRecipientManager.Checked, Convert.ToInt32(txtAcceptRecipientManager.Tag), txtAcceptRecipientManager.Text);
				ItemDataList.UpdateItem("NOTIFICATIONS", aai);

				// A from address is required only when at least one of the six targets is checked.
				// If none are checked, an empty from passes.
				if(		chkAcceptSender.Checked ||
					chkAcceptSenderManager.Checked ||
					chkAcceptAdministrator.Checked ||
					chkAcceptRecipient.Checked ||
					chkAcceptRecipientManager.Checked ||
					chkAcceptOther.Checked) {
					if(txtFrom.Text.Length == 0) {
						if(ShowMessages)
							MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOFROMSPECIFIED"),
								ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						return false;
					}
				}

				// A checked target must have a template picked through its browse button. A Tag
				// that is still null means no template was ever chosen or loaded.
				if(chkAcceptSender.Checked && txtAcceptSender.Tag == null) {
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOSENDERTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					return false;
				}			

				if(chkAcceptSenderManager.Checked && txtAcceptSenderManager.Tag == null) {
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOSENDERMANAGERTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					return false;
				}			

				if(chkAcceptAdministrator.Checked && txtAcceptAdministrator.Tag == null) {
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOADMINTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					return false;
				}			

				if(chkAcceptOther.Checked && txtAcceptOther.Tag == null) {
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOOTHERTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					return false;
				}			

				// The other target needs both a template (checked just above) and a non-empty
				// address.
				if(chkAcceptOther.Checked && txtAcceptOtherAddress.Text.Length == 0) {
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NOOTHEREMAILSPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					return false;
				}			

				if(chkAcceptRecipient.Checked && txtAcceptRecipient.Tag == null) {
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NORECIPIENTTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					return false;
				}			

				if(chkAcceptRecipientManager.Checked && txtAcceptRecipientManager.Tag == null) {
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_STEP_ACTION_VALIDATION_NORECIPIENTMANAGERTEMPLATESPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					return false;
				}			
			} catch(Exception ex) {
				frmException fex = new frmException(ex, Folder.Component);
				fex.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Does no work and always returns true. This step loads its data in Init instead.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier) {
			return true;
		}

		/// <summary>
		/// Does no work and always returns true. This step's data is written to ItemDataList in
		/// ValidateData.
		/// </summary>
		public override bool SavePropertyData() {
			return true;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Gives the left column of each row half of the row's width, and the right-hand controls
		/// fill the rest. For example, a 588-pixel row gives 294 to the left panel and 294 to the
		/// right; a 587-pixel row gives 293 to the left because of integer division.
		/// </summary>
		private void ucStep_Notification_Resize(object sender, System.EventArgs e) {
			try {
				panelAccept_Left_1.Width = ((int)panelAccept_1.Width / 2);
				panelAccept_Left_2.Width = ((int)panelAccept_2.Width / 2);
				panelAccept_Left_3.Width = ((int)panelAccept_3.Width / 2);
			} catch(Exception ex) {
				frmException fex = new frmException(ex);
				fex.ShowDialog();
			}
		}
		#endregion

		#region Private EventHandlers
		/// <summary>
		/// The checkbox sits outside the panel it controls, so it stays clickable while the panel's
		/// text box and browse button are turned on and off together.
		/// </summary>
		private void chkAcceptSender_CheckedChanged(object sender, System.EventArgs e) {
			panelAcceptSender.Enabled = chkAcceptSender.Checked;
		}

		private void chkAcceptRecipient_CheckedChanged(object sender, System.EventArgs e) {
			panelAcceptRecipient.Enabled = chkAcceptRecipient.Checked;
		}

		private void chkAcceptSenderManager_CheckedChanged(object sender, System.EventArgs e) {
			panelAcceptSenderManager.Enabled = chkAcceptSenderManager.Checked;
		}

		private void chkAcceptRecipientManager_CheckedChanged(object sender, System.EventArgs e) {
			panelAcceptRecipientManager.Enabled = chkAcceptRecipientManager.Checked;
		}

		private void chkAcceptAdministrator_CheckedChanged(object sender, System.EventArgs e) {
			panelAcceptAdministrator.Enabled = chkAcceptAdministrator.Checked;
		}

		/// <summary>
		/// The other target controls two panels at once: the address row and the template row.
		/// </summary>
		private void chkAcceptOther_CheckedChanged(object sender, System.EventArgs e) {
			panelAcceptOtherAddress.Enabled = chkAcceptOther.Checked;
			panelAcceptOther.Enabled = chkAcceptOther.Checked;
		}

        /// <summary>
        /// Opens the user picker on the PP4_USERS.DLL component's folder, owned by the parent form.
        /// It replaces txtFrom only when the dialog returns OK with at least one user; a cancel or
        /// an empty selection leaves the current text as it is.
        /// </summary>
        private void btnFromBrowse_Click(object sender, System.EventArgs e) {
			try {
                frmSelectUserEx frm = new frmSelectUserEx(false);
				frm.FillList(Folder.Component.Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
				if(frm.ShowDialog(base.FindForm()) == DialogResult.OK) {
					if(frm.SelectedUsers.Count > 0) {
						string s = "";
						foreach(string[] sa in frm.SelectedUsers) {
							if(s.Length > 0)
								s += ",";
							// Each selected entry is read as index 1 for the name and index 2 for
							// the address. For example, {…, "Ann", "ann@x"} followed by {…, "Bob",
							// "bob@x"} gives "Ann" <ann@x>,"Bob" <bob@x>.
							s += "\"" + sa[1] + "\" <" + sa[2] + ">";
						}
						txtFrom.Text = s;
					}
				}
				// Runs after every outcome of the dialog except an exception.
				frm.Dispose();
			} catch(Exception ex) {
				frmException fex = new frmException(ex, Folder.Component);
				fex.ShowDialog();
			}
		}

		/// <summary>
		/// If the PP4_TEMPLATES.DLL component cannot be found, nothing happens and nothing is
		/// shown. Otherwise it opens the "EMAIL" template picker on that component's folder. On OK
		/// it stores the ID in the Tag and the name in the Text, which are the two values
		/// ValidateData reads.
		/// </summary>
		private void btnAcceptSender_Click(object sender, System.EventArgs e) {
			PP_Component comp = Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
			if(comp != null) {
				frmSelectTemplate frm = new frmSelectTemplate("EMAIL"); 
				frm.FillList(comp.ParentFolder, 0);
				if(frm.ShowDialog(this) == DialogResult.OK) {
					txtAcceptSender.Tag = frm.SelectedID;
					txtAcceptSender.Text = frm.SelectedName;
				}
				frm.Dispose();
			}
		}

		/// <summary>
		/// Works the same way as btnAcceptSender_Click, but fills the recipient template box.
		/// </summary>
		private void btnAcceptRecipient_Click(object sender, System.EventArgs e) {
			PP_Component comp = Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
			if(comp != null) {
				frmSelectTemplate frm = new frmSelectTemplate("EMAIL"); 
				frm.FillList(comp.ParentFolder, 0);
				if(frm.ShowDialog(this) == DialogResult.OK) {
					txtAcceptRecipient.Tag = frm.SelectedID;
					txtAcceptRecipient.Text = frm.SelectedName;
				}
				frm.Dispose();
			}
		}

		/// <summary>
		/// Works the same way as btnAcceptSender_Click, but fills the sender-manager template box.
		/// </summary>
		private void btnAcceptSenderManager_Click(object sender, System.EventArgs e) {
			PP_Component comp = Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
			if(comp != null) {
				frmSelectTemplate frm = new frmSelectTemplate("EMAIL"); 
				frm.FillList(comp.ParentFolder, 0);
				if(frm.ShowDialog(this) == DialogResult.OK) {
					txtAcceptSenderManager.Tag = frm.SelectedID;
					txtAcceptSenderManager.Text = frm.SelectedName;
				}
				frm.Dispose();
			}
		}

		/// <summary>
		/// Works the same way as btnAcceptSender_Click, but fills the recipient-manager template
		/// box.
		/// </summary>
		private void btnAcceptRecipientManager_Click(object sender, System.EventArgs e) {
			PP_Component comp = Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
			if(comp != null) {
				frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
				frm.FillList(comp.ParentFolder, 0);
				if(frm.ShowDialog(this) == DialogResult.OK) {
					txtAcceptRecipientManager.Tag = frm.SelectedID;
					txtAcceptRecipientManager.Text = frm.SelectedName;
				}
				frm.Dispose();
			}
		}

		/// <summary>
		/// Works the same way as btnAcceptSender_Click, but fills the administrator template box.
		/// </summary>
		private void btnAcceptAdministrator_Click(object sender, System.EventArgs e) {
			PP_Component comp = Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
			if(comp != null) {
				frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
				frm.FillList(comp.ParentFolder, 0);
				if(frm.ShowDialog(this) == DialogResult.OK) {
					txtAcceptAdministrator.Tag = frm.SelectedID;
					txtAcceptAdministrator.Text = frm.SelectedName;
				}
				frm.Dispose();
			}
		}

		/// <summary>
		/// Works the same way as btnAcceptSender_Click, but fills the other-target template box.
		/// This box is separate from the other-target address box.
		/// </summary>
		private void btnAcceptOther_Click(object sender, System.EventArgs e) {
			PP_Component comp = Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
			if(comp != null) {
				frmSelectTemplate frm = new frmSelectTemplate("EMAIL");
				frm.FillList(comp.ParentFolder, 0);
				if(frm.ShowDialog(this) == DialogResult.OK) {
					txtAcceptOther.Tag = frm.SelectedID;
					txtAcceptOther.Text = frm.SelectedName;
				}
				frm.Dispose();
			}
		}

		/// <summary>
		/// Builds the address string the same way as btnFromBrowse_Click, but constructs the picker
		/// with true instead of false and writes into txtAcceptOtherAddress. Any text already there
		/// is replaced, not added to.
		/// </summary>
		private void btnAcceptOtherAddress_Click(object sender, System.EventArgs e) {
			try {
				frmSelectUserEx frm = new frmSelectUserEx(true);
				frm.FillList(Folder.Component.Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
				if(frm.ShowDialog(base.FindForm()) == DialogResult.OK) {
					if(frm.SelectedUsers.Count > 0) {
						string s = "";
						foreach(string[] sa in frm.SelectedUsers) {
							if(s.Length > 0)
								s += ",";
							s += "\"" + sa[1] + "\" <" + sa[2] + ">";
						}
						txtAcceptOtherAddress.Text = s;
					}
				}
				frm.Dispose();
			} catch(Exception ex) {
				frmException fex = new frmException(ex, Folder.Component);
				fex.ShowDialog();
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Notification));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.lblFrom = new System.Windows.Forms.Label();
			this.panelFrom = new System.Windows.Forms.Panel();
			this.txtFrom = new System.Windows.Forms.TextBox();
			this.btnFrom = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelAccept_1 = new System.Windows.Forms.Panel();
			this.panelAcceptRecipient = new System.Windows.Forms.Panel();
			this.txtAcceptRecipient = new System.Windows.Forms.TextBox();
			this.panelAcceptRecipientRight = new System.Windows.Forms.Panel();
			this.btnAcceptRecipient = new System.Windows.Forms.Button();
			this.chkAcceptRecipient = new System.Windows.Forms.CheckBox();
			this.panelAccept_Left_1 = new System.Windows.Forms.Panel();
			this.panelAcceptSender = new System.Windows.Forms.Panel();
			this.txtAcceptSender = new System.Windows.Forms.TextBox();
			this.panelAcceptSenderRight = new System.Windows.Forms.Panel();
			this.btnAcceptSender = new System.Windows.Forms.Button();
			this.chkAcceptSender = new System.Windows.Forms.CheckBox();
			this.panelAccept_Left1_Sep1 = new System.Windows.Forms.Panel();
			this.panelAcceptSep2 = new System.Windows.Forms.Panel();
			this.panelAccept_2 = new System.Windows.Forms.Panel();
			this.panelAcceptRecipientManager = new System.Windows.Forms.Panel();
			this.txtAcceptRecipientManager = new System.Windows.Forms.TextBox();
			this.panelAcceptRecipientManagerRight = new System.Windows.Forms.Panel();
			this.btnAcceptRecipientManager = new System.Windows.Forms.Button();
			this.chkAcceptRecipientManager = new System.Windows.Forms.CheckBox();
			this.panelAccept_Left_2 = new System.Windows.Forms.Panel();
			this.panelAcceptSenderManager = new System.Windows.Forms.Panel();
			this.txtAcceptSenderManager = new System.Windows.Forms.TextBox();
			this.panelAcceptSenderManagerRight = new System.Windows.Forms.Panel();
			this.btnAcceptSenderManager = new System.Windows.Forms.Button();
			this.chkAcceptSenderManager = new System.Windows.Forms.CheckBox();
			this.panelAccept_Left2_Sep1 = new System.Windows.Forms.Panel();
			this.panelAcceptSep1 = new System.Windows.Forms.Panel();
			this.panelAccept_3 = new System.Windows.Forms.Panel();
			this.panelAcceptOther = new System.Windows.Forms.Panel();
			this.txtAcceptOther = new System.Windows.Forms.TextBox();
			this.panelAcceptOtherRight2 = new System.Windows.Forms.Panel();
			this.btnAcceptOther = new System.Windows.Forms.Button();
			this.panelAcceptOther_Sep1 = new System.Windows.Forms.Panel();
			this.panelAcceptOtherAddress = new System.Windows.Forms.Panel();
			this.txtAcceptOtherAddress = new System.Windows.Forms.TextBox();
			this.btnAcceptOtherAddress = new System.Windows.Forms.Button();
			this.panelAcceptOtherRight1 = new System.Windows.Forms.Panel();
			this.chkAcceptOther = new System.Windows.Forms.CheckBox();
			this.panelAccept_Left_3 = new System.Windows.Forms.Panel();
			this.panelAcceptAdministrator = new System.Windows.Forms.Panel();
			this.txtAcceptAdministrator = new System.Windows.Forms.TextBox();
			this.panelAcceptAdministratorRight = new System.Windows.Forms.Panel();
			this.btnAcceptAdministrator = new System.Windows.Forms.Button();
			this.chkAcceptAdministrator = new System.Windows.Forms.CheckBox();
			this.panelAccept_Left3_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelFrom.SuspendLayout();
			this.panelAccept_1.SuspendLayout();
			this.panelAcceptRecipient.SuspendLayout();
			this.panelAccept_Left_1.SuspendLayout();
			this.panelAcceptSender.SuspendLayout();
			this.panelAccept_2.SuspendLayout();
			this.panelAcceptRecipientManager.SuspendLayout();
			this.panelAccept_Left_2.SuspendLayout();
			this.panelAcceptSenderManager.SuspendLayout();
			this.panelAccept_3.SuspendLayout();
			this.panelAcceptOther.SuspendLayout();
			this.panelAcceptOtherAddress.SuspendLayout();
			this.panelAccept_Left_3.SuspendLayout();
			this.panelAcceptAdministrator.SuspendLayout();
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
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.lblDesc);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(588, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(588, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// lblFrom
			// 
			this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFrom.Location = new System.Drawing.Point(0, 32);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(588, 16);
			this.lblFrom.TabIndex = 52;
			this.lblFrom.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_LBLFROM";
			// 
			// panelFrom
			// 
			this.panelFrom.Controls.Add(this.txtFrom);
			this.panelFrom.Controls.Add(this.btnFrom);
			this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFrom.Location = new System.Drawing.Point(0, 48);
			this.panelFrom.Name = "panelFrom";
			this.panelFrom.Size = new System.Drawing.Size(588, 21);
			this.panelFrom.TabIndex = 53;
			// 
			// txtFrom
			// 
			this.txtFrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFrom.Location = new System.Drawing.Point(0, 0);
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.Size = new System.Drawing.Size(560, 21);
			this.txtFrom.TabIndex = 0;
			this.txtFrom.Text = "";
			// 
			// btnFrom
			// 
			this.btnFrom.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFrom.Location = new System.Drawing.Point(560, 0);
			this.btnFrom.Name = "btnFrom";
			this.btnFrom.Size = new System.Drawing.Size(28, 21);
			this.btnFrom.TabIndex = 8;
			this.btnFrom.Text = "BTN_BROWSE";
			this.btnFrom.Click += new System.EventHandler(this.btnFromBrowse_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 69);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(588, 8);
			this.panel1.TabIndex = 54;
			// 
			// panelAccept_1
			// 
			this.panelAccept_1.Controls.Add(this.panelAcceptRecipient);
			this.panelAccept_1.Controls.Add(this.chkAcceptRecipient);
			this.panelAccept_1.Controls.Add(this.panelAccept_Left_1);
			this.panelAccept_1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAccept_1.Location = new System.Drawing.Point(0, 77);
			this.panelAccept_1.Name = "panelAccept_1";
			this.panelAccept_1.Size = new System.Drawing.Size(588, 41);
			this.panelAccept_1.TabIndex = 55;
			// 
			// panelAcceptRecipient
			// 
			this.panelAcceptRecipient.Controls.Add(this.txtAcceptRecipient);
			this.panelAcceptRecipient.Controls.Add(this.panelAcceptRecipientRight);
			this.panelAcceptRecipient.Controls.Add(this.btnAcceptRecipient);
			this.panelAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAcceptRecipient.Enabled = false;
			this.panelAcceptRecipient.Location = new System.Drawing.Point(300, 20);
			this.panelAcceptRecipient.Name = "panelAcceptRecipient";
			this.panelAcceptRecipient.Size = new System.Drawing.Size(288, 21);
			this.panelAcceptRecipient.TabIndex = 44;
			// 
			// txtAcceptRecipient
			// 
			this.txtAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAcceptRecipient.Location = new System.Drawing.Point(12, 0);
			this.txtAcceptRecipient.Name = "txtAcceptRecipient";
			this.txtAcceptRecipient.ReadOnly = true;
			this.txtAcceptRecipient.Size = new System.Drawing.Size(248, 21);
			this.txtAcceptRecipient.TabIndex = 0;
			this.txtAcceptRecipient.TabStop = false;
			this.txtAcceptRecipient.Text = "";
			// 
			// panelAcceptRecipientRight
			// 
			this.panelAcceptRecipientRight.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAcceptRecipientRight.Location = new System.Drawing.Point(0, 0);
			this.panelAcceptRecipientRight.Name = "panelAcceptRecipientRight";
			this.panelAcceptRecipientRight.Size = new System.Drawing.Size(12, 21);
			this.panelAcceptRecipientRight.TabIndex = 9;
			// 
			// btnAcceptRecipient
			// 
			this.btnAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAcceptRecipient.Location = new System.Drawing.Point(260, 0);
			this.btnAcceptRecipient.Name = "btnAcceptRecipient";
			this.btnAcceptRecipient.Size = new System.Drawing.Size(28, 21);
			this.btnAcceptRecipient.TabIndex = 8;
			this.btnAcceptRecipient.Text = "BTN_BROWSE";
			this.btnAcceptRecipient.Click += new System.EventHandler(this.btnAcceptRecipient_Click);
			// 
			// chkAcceptRecipient
			// 
			this.chkAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAcceptRecipient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAcceptRecipient.Location = new System.Drawing.Point(300, 0);
			this.chkAcceptRecipient.Name = "chkAcceptRecipient";
			this.chkAcceptRecipient.Size = new System.Drawing.Size(288, 20);
			this.chkAcceptRecipient.TabIndex = 1;
			this.chkAcceptRecipient.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKRECIPIENT";
			this.chkAcceptRecipient.CheckedChanged += new System.EventHandler(this.chkAcceptRecipient_CheckedChanged);
			// 
			// panelAccept_Left_1
			// 
			this.panelAccept_Left_1.Controls.Add(this.panelAcceptSender);
			this.panelAccept_Left_1.Controls.Add(this.chkAcceptSender);
			this.panelAccept_Left_1.Controls.Add(this.panelAccept_Left1_Sep1);
			this.panelAccept_Left_1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAccept_Left_1.Location = new System.Drawing.Point(0, 0);
			this.panelAccept_Left_1.Name = "panelAccept_Left_1";
			this.panelAccept_Left_1.Size = new System.Drawing.Size(300, 41);
			this.panelAccept_Left_1.TabIndex = 0;
			// 
			// panelAcceptSender
			// 
			this.panelAcceptSender.Controls.Add(this.txtAcceptSender);
			this.panelAcceptSender.Controls.Add(this.panelAcceptSenderRight);
			this.panelAcceptSender.Controls.Add(this.btnAcceptSender);
			this.panelAcceptSender.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAcceptSender.Enabled = false;
			this.panelAcceptSender.Location = new System.Drawing.Point(0, 20);
			this.panelAcceptSender.Name = "panelAcceptSender";
			this.panelAcceptSender.Size = new System.Drawing.Size(292, 21);
			this.panelAcceptSender.TabIndex = 43;
			// 
			// txtAcceptSender
			// 
			this.txtAcceptSender.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAcceptSender.Location = new System.Drawing.Point(12, 0);
			this.txtAcceptSender.Name = "txtAcceptSender";
			this.txtAcceptSender.ReadOnly = true;
			this.txtAcceptSender.Size = new System.Drawing.Size(252, 21);
			this.txtAcceptSender.TabIndex = 0;
			this.txtAcceptSender.TabStop = false;
			this.txtAcceptSender.Text = "";
			// 
			// panelAcceptSenderRight
			// 
			this.panelAcceptSenderRight.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAcceptSenderRight.Location = new System.Drawing.Point(0, 0);
			this.panelAcceptSenderRight.Name = "panelAcceptSenderRight";
			this.panelAcceptSenderRight.Size = new System.Drawing.Size(12, 21);
			this.panelAcceptSenderRight.TabIndex = 9;
			// 
			// btnAcceptSender
			// 
			this.btnAcceptSender.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAcceptSender.Location = new System.Drawing.Point(264, 0);
			this.btnAcceptSender.Name = "btnAcceptSender";
			this.btnAcceptSender.Size = new System.Drawing.Size(28, 21);
			this.btnAcceptSender.TabIndex = 8;
			this.btnAcceptSender.Text = "BTN_BROWSE";
			this.btnAcceptSender.Click += new System.EventHandler(this.btnAcceptSender_Click);
			// 
			// chkAcceptSender
			// 
			this.chkAcceptSender.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAcceptSender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAcceptSender.Location = new System.Drawing.Point(0, 0);
			this.chkAcceptSender.Name = "chkAcceptSender";
			this.chkAcceptSender.Size = new System.Drawing.Size(292, 20);
			this.chkAcceptSender.TabIndex = 0;
			this.chkAcceptSender.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKSENDER";
			this.chkAcceptSender.CheckedChanged += new System.EventHandler(this.chkAcceptSender_CheckedChanged);
			// 
			// panelAccept_Left1_Sep1
			// 
			this.panelAccept_Left1_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelAccept_Left1_Sep1.Location = new System.Drawing.Point(292, 0);
			this.panelAccept_Left1_Sep1.Name = "panelAccept_Left1_Sep1";
			this.panelAccept_Left1_Sep1.Size = new System.Drawing.Size(8, 41);
			this.panelAccept_Left1_Sep1.TabIndex = 44;
			// 
			// panelAcceptSep2
			// 
			this.panelAcceptSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAcceptSep2.Location = new System.Drawing.Point(0, 118);
			this.panelAcceptSep2.Name = "panelAcceptSep2";
			this.panelAcceptSep2.Size = new System.Drawing.Size(588, 6);
			this.panelAcceptSep2.TabIndex = 58;
			// 
			// panelAccept_2
			// 
			this.panelAccept_2.Controls.Add(this.panelAcceptRecipientManager);
			this.panelAccept_2.Controls.Add(this.chkAcceptRecipientManager);
			this.panelAccept_2.Controls.Add(this.panelAccept_Left_2);
			this.panelAccept_2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAccept_2.Location = new System.Drawing.Point(0, 124);
			this.panelAccept_2.Name = "panelAccept_2";
			this.panelAccept_2.Size = new System.Drawing.Size(588, 41);
			this.panelAccept_2.TabIndex = 59;
			// 
			// panelAcceptRecipientManager
			// 
			this.panelAcceptRecipientManager.Controls.Add(this.txtAcceptRecipientManager);
			this.panelAcceptRecipientManager.Controls.Add(this.panelAcceptRecipientManagerRight);
			this.panelAcceptRecipientManager.Controls.Add(this.btnAcceptRecipientManager);
			this.panelAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAcceptRecipientManager.Enabled = false;
			this.panelAcceptRecipientManager.Location = new System.Drawing.Point(300, 20);
			this.panelAcceptRecipientManager.Name = "panelAcceptRecipientManager";
			this.panelAcceptRecipientManager.Size = new System.Drawing.Size(288, 21);
			this.panelAcceptRecipientManager.TabIndex = 44;
			// 
			// txtAcceptRecipientManager
			// 
			this.txtAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAcceptRecipientManager.Location = new System.Drawing.Point(12, 0);
			this.txtAcceptRecipientManager.Name = "txtAcceptRecipientManager";
			this.txtAcceptRecipientManager.ReadOnly = true;
			this.txtAcceptRecipientManager.Size = new System.Drawing.Size(248, 21);
			this.txtAcceptRecipientManager.TabIndex = 0;
			this.txtAcceptRecipientManager.TabStop = false;
			this.txtAcceptRecipientManager.Text = "";
			// 
			// panelAcceptRecipientManagerRight
			// 
			this.panelAcceptRecipientManagerRight.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAcceptRecipientManagerRight.Location = new System.Drawing.Point(0, 0);
			this.panelAcceptRecipientManagerRight.Name = "panelAcceptRecipientManagerRight";
			this.panelAcceptRecipientManagerRight.Size = new System.Drawing.Size(12, 21);
			this.panelAcceptRecipientManagerRight.TabIndex = 9;
			// 
			// btnAcceptRecipientManager
			// 
			this.btnAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAcceptRecipientManager.Location = new System.Drawing.Point(260, 0);
			this.btnAcceptRecipientManager.Name = "btnAcceptRecipientManager";
			this.btnAcceptRecipientManager.Size = new System.Drawing.Size(28, 21);
			this.btnAcceptRecipientManager.TabIndex = 8;
			this.btnAcceptRecipientManager.Text = "BTN_BROWSE";
			this.btnAcceptRecipientManager.Click += new System.EventHandler(this.btnAcceptRecipientManager_Click);
			// 
			// chkAcceptRecipientManager
			// 
			this.chkAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAcceptRecipientManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAcceptRecipientManager.Location = new System.Drawing.Point(300, 0);
			this.chkAcceptRecipientManager.Name = "chkAcceptRecipientManager";
			this.chkAcceptRecipientManager.Size = new System.Drawing.Size(288, 20);
			this.chkAcceptRecipientManager.TabIndex = 1;
			this.chkAcceptRecipientManager.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKRECIPIENTMANAGER";
			this.chkAcceptRecipientManager.CheckedChanged += new System.EventHandler(this.chkAcceptRecipientManager_CheckedChanged);
			// 
			// panelAccept_Left_2
			// 
			this.panelAccept_Left_2.Controls.Add(this.panelAcceptSenderManager);
			this.panelAccept_Left_2.Controls.Add(this.chkAcceptSenderManager);
			this.panelAccept_Left_2.Controls.Add(this.panelAccept_Left2_Sep1);
			this.panelAccept_Left_2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAccept_Left_2.Location = new System.Drawing.Point(0, 0);
			this.panelAccept_Left_2.Name = "panelAccept_Left_2";
			this.panelAccept_Left_2.Size = new System.Drawing.Size(300, 41);
			this.panelAccept_Left_2.TabIndex = 0;
			// 
			// panelAcceptSenderManager
			// 
			this.panelAcceptSenderManager.Controls.Add(this.txtAcceptSenderManager);
			this.panelAcceptSenderManager.Controls.Add(this.panelAcceptSenderManagerRight);
			this.panelAcceptSenderManager.Controls.Add(this.btnAcceptSenderManager);
			this.panelAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAcceptSenderManager.Enabled = false;
			this.panelAcceptSenderManager.Location = new System.Drawing.Point(0, 20);
			this.panelAcceptSenderManager.Name = "panelAcceptSenderManager";
			this.panelAcceptSenderManager.Size = new System.Drawing.Size(292, 21);
			this.panelAcceptSenderManager.TabIndex = 43;
			// 
			// txtAcceptSenderManager
			// 
			this.txtAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAcceptSenderManager.Location = new System.Drawing.Point(12, 0);
			this.txtAcceptSenderManager.Name = "txtAcceptSenderManager";
			this.txtAcceptSenderManager.ReadOnly = true;
			this.txtAcceptSenderManager.Size = new System.Drawing.Size(252, 21);
			this.txtAcceptSenderManager.TabIndex = 0;
			this.txtAcceptSenderManager.TabStop = false;
			this.txtAcceptSenderManager.Text = "";
			// 
			// panelAcceptSenderManagerRight
			// 
			this.panelAcceptSenderManagerRight.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAcceptSenderManagerRight.Location = new System.Drawing.Point(0, 0);
			this.panelAcceptSenderManagerRight.Name = "panelAcceptSenderManagerRight";
			this.panelAcceptSenderManagerRight.Size = new System.Drawing.Size(12, 21);
			this.panelAcceptSenderManagerRight.TabIndex = 9;
			// 
			// btnAcceptSenderManager
			// 
			this.btnAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAcceptSenderManager.Location = new System.Drawing.Point(264, 0);
			this.btnAcceptSenderManager.Name = "btnAcceptSenderManager";
			this.btnAcceptSenderManager.Size = new System.Drawing.Size(28, 21);
			this.btnAcceptSenderManager.TabIndex = 8;
			this.btnAcceptSenderManager.Text = "BTN_BROWSE";
			this.btnAcceptSenderManager.Click += new System.EventHandler(this.btnAcceptSenderManager_Click);
			// 
			// chkAcceptSenderManager
			// 
			this.chkAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAcceptSenderManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAcceptSenderManager.Location = new System.Drawing.Point(0, 0);
			this.chkAcceptSenderManager.Name = "chkAcceptSenderManager";
			this.chkAcceptSenderManager.Size = new System.Drawing.Size(292, 20);
			this.chkAcceptSenderManager.TabIndex = 0;
			this.chkAcceptSenderManager.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKSENDERMANAGER";
			this.chkAcceptSenderManager.CheckedChanged += new System.EventHandler(this.chkAcceptSenderManager_CheckedChanged);
			// 
			// panelAccept_Left2_Sep1
			// 
			this.panelAccept_Left2_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelAccept_Left2_Sep1.Location = new System.Drawing.Point(292, 0);
			this.panelAccept_Left2_Sep1.Name = "panelAccept_Left2_Sep1";
			this.panelAccept_Left2_Sep1.Size = new System.Drawing.Size(8, 41);
			this.panelAccept_Left2_Sep1.TabIndex = 44;
			// 
			// panelAcceptSep1
			// 
			this.panelAcceptSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAcceptSep1.Location = new System.Drawing.Point(0, 165);
			this.panelAcceptSep1.Name = "panelAcceptSep1";
			this.panelAcceptSep1.Size = new System.Drawing.Size(588, 6);
			this.panelAcceptSep1.TabIndex = 60;
			// 
			// panelAccept_3
			// 
			this.panelAccept_3.Controls.Add(this.panelAcceptOther);
			this.panelAccept_3.Controls.Add(this.panelAcceptOther_Sep1);
			this.panelAccept_3.Controls.Add(this.panelAcceptOtherAddress);
			this.panelAccept_3.Controls.Add(this.chkAcceptOther);
			this.panelAccept_3.Controls.Add(this.panelAccept_Left_3);
			this.panelAccept_3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAccept_3.Location = new System.Drawing.Point(0, 171);
			this.panelAccept_3.Name = "panelAccept_3";
			this.panelAccept_3.Size = new System.Drawing.Size(588, 73);
			this.panelAccept_3.TabIndex = 61;
			// 
			// panelAcceptOther
			// 
			this.panelAcceptOther.Controls.Add(this.txtAcceptOther);
			this.panelAcceptOther.Controls.Add(this.panelAcceptOtherRight2);
			this.panelAcceptOther.Controls.Add(this.btnAcceptOther);
			this.panelAcceptOther.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAcceptOther.Enabled = false;
			this.panelAcceptOther.Location = new System.Drawing.Point(300, 45);
			this.panelAcceptOther.Name = "panelAcceptOther";
			this.panelAcceptOther.Size = new System.Drawing.Size(288, 21);
			this.panelAcceptOther.TabIndex = 45;
			// 
			// txtAcceptOther
			// 
			this.txtAcceptOther.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAcceptOther.Location = new System.Drawing.Point(12, 0);
			this.txtAcceptOther.Name = "txtAcceptOther";
			this.txtAcceptOther.ReadOnly = true;
			this.txtAcceptOther.Size = new System.Drawing.Size(248, 21);
			this.txtAcceptOther.TabIndex = 0;
			this.txtAcceptOther.TabStop = false;
			this.txtAcceptOther.Text = "";
			// 
			// panelAcceptOtherRight2
			// 
			this.panelAcceptOtherRight2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAcceptOtherRight2.Location = new System.Drawing.Point(0, 0);
			this.panelAcceptOtherRight2.Name = "panelAcceptOtherRight2";
			this.panelAcceptOtherRight2.Size = new System.Drawing.Size(12, 21);
			this.panelAcceptOtherRight2.TabIndex = 9;
			// 
			// btnAcceptOther
			// 
			this.btnAcceptOther.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAcceptOther.Location = new System.Drawing.Point(260, 0);
			this.btnAcceptOther.Name = "btnAcceptOther";
			this.btnAcceptOther.Size = new System.Drawing.Size(28, 21);
			this.btnAcceptOther.TabIndex = 8;
			this.btnAcceptOther.Text = "BTN_BROWSE";
			this.btnAcceptOther.Click += new System.EventHandler(this.btnAcceptOther_Click);
			// 
			// panelAcceptOther_Sep1
			// 
			this.panelAcceptOther_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAcceptOther_Sep1.Location = new System.Drawing.Point(300, 41);
			this.panelAcceptOther_Sep1.Name = "panelAcceptOther_Sep1";
			this.panelAcceptOther_Sep1.Size = new System.Drawing.Size(288, 4);
			this.panelAcceptOther_Sep1.TabIndex = 46;
			// 
			// panelAcceptOtherAddress
			// 
			this.panelAcceptOtherAddress.Controls.Add(this.txtAcceptOtherAddress);
			this.panelAcceptOtherAddress.Controls.Add(this.btnAcceptOtherAddress);
			this.panelAcceptOtherAddress.Controls.Add(this.panelAcceptOtherRight1);
			this.panelAcceptOtherAddress.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAcceptOtherAddress.Enabled = false;
			this.panelAcceptOtherAddress.Location = new System.Drawing.Point(300, 20);
			this.panelAcceptOtherAddress.Name = "panelAcceptOtherAddress";
			this.panelAcceptOtherAddress.Size = new System.Drawing.Size(288, 21);
			this.panelAcceptOtherAddress.TabIndex = 3;
			// 
			// txtAcceptOtherAddress
			// 
			this.txtAcceptOtherAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAcceptOtherAddress.Location = new System.Drawing.Point(12, 0);
			this.txtAcceptOtherAddress.Name = "txtAcceptOtherAddress";
			this.txtAcceptOtherAddress.Size = new System.Drawing.Size(248, 21);
			this.txtAcceptOtherAddress.TabIndex = 12;
			this.txtAcceptOtherAddress.Text = "";
			// 
			// btnAcceptOtherAddress
			// 
			this.btnAcceptOtherAddress.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAcceptOtherAddress.Location = new System.Drawing.Point(260, 0);
			this.btnAcceptOtherAddress.Name = "btnAcceptOtherAddress";
			this.btnAcceptOtherAddress.Size = new System.Drawing.Size(28, 21);
			this.btnAcceptOtherAddress.TabIndex = 11;
			this.btnAcceptOtherAddress.Text = "BTN_BROWSE";
			this.btnAcceptOtherAddress.Click += new System.EventHandler(this.btnAcceptOtherAddress_Click);
			// 
			// panelAcceptOtherRight1
			// 
			this.panelAcceptOtherRight1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAcceptOtherRight1.Location = new System.Drawing.Point(0, 0);
			this.panelAcceptOtherRight1.Name = "panelAcceptOtherRight1";
			this.panelAcceptOtherRight1.Size = new System.Drawing.Size(12, 21);
			this.panelAcceptOtherRight1.TabIndex = 10;
			// 
			// chkAcceptOther
			// 
			this.chkAcceptOther.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAcceptOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAcceptOther.Location = new System.Drawing.Point(300, 0);
			this.chkAcceptOther.Name = "chkAcceptOther";
			this.chkAcceptOther.Size = new System.Drawing.Size(288, 20);
			this.chkAcceptOther.TabIndex = 2;
			this.chkAcceptOther.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKOTHER";
			this.chkAcceptOther.CheckedChanged += new System.EventHandler(this.chkAcceptOther_CheckedChanged);
			// 
			// panelAccept_Left_3
			// 
			this.panelAccept_Left_3.Controls.Add(this.panelAcceptAdministrator);
			this.panelAccept_Left_3.Controls.Add(this.chkAcceptAdministrator);
			this.panelAccept_Left_3.Controls.Add(this.panelAccept_Left3_Sep1);
			this.panelAccept_Left_3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAccept_Left_3.Location = new System.Drawing.Point(0, 0);
			this.panelAccept_Left_3.Name = "panelAccept_Left_3";
			this.panelAccept_Left_3.Size = new System.Drawing.Size(300, 73);
			this.panelAccept_Left_3.TabIndex = 0;
			// 
			// panelAcceptAdministrator
			// 
			this.panelAcceptAdministrator.Controls.Add(this.txtAcceptAdministrator);
			this.panelAcceptAdministrator.Controls.Add(this.panelAcceptAdministratorRight);
			this.panelAcceptAdministrator.Controls.Add(this.btnAcceptAdministrator);
			this.panelAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelAcceptAdministrator.Enabled = false;
			this.panelAcceptAdministrator.Location = new System.Drawing.Point(0, 20);
			this.panelAcceptAdministrator.Name = "panelAcceptAdministrator";
			this.panelAcceptAdministrator.Size = new System.Drawing.Size(292, 21);
			this.panelAcceptAdministrator.TabIndex = 43;
			// 
			// txtAcceptAdministrator
			// 
			this.txtAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAcceptAdministrator.Location = new System.Drawing.Point(12, 0);
			this.txtAcceptAdministrator.Name = "txtAcceptAdministrator";
			this.txtAcceptAdministrator.ReadOnly = true;
			this.txtAcceptAdministrator.Size = new System.Drawing.Size(252, 21);
			this.txtAcceptAdministrator.TabIndex = 0;
			this.txtAcceptAdministrator.TabStop = false;
			this.txtAcceptAdministrator.Text = "";
			// 
			// panelAcceptAdministratorRight
			// 
			this.panelAcceptAdministratorRight.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAcceptAdministratorRight.Location = new System.Drawing.Point(0, 0);
			this.panelAcceptAdministratorRight.Name = "panelAcceptAdministratorRight";
			this.panelAcceptAdministratorRight.Size = new System.Drawing.Size(12, 21);
			this.panelAcceptAdministratorRight.TabIndex = 9;
			// 
			// btnAcceptAdministrator
			// 
			this.btnAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAcceptAdministrator.Location = new System.Drawing.Point(264, 0);
			this.btnAcceptAdministrator.Name = "btnAcceptAdministrator";
			this.btnAcceptAdministrator.Size = new System.Drawing.Size(28, 21);
			this.btnAcceptAdministrator.TabIndex = 8;
			this.btnAcceptAdministrator.Text = "BTN_BROWSE";
			this.btnAcceptAdministrator.Click += new System.EventHandler(this.btnAcceptAdministrator_Click);
			// 
			// chkAcceptAdministrator
			// 
			this.chkAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAcceptAdministrator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAcceptAdministrator.Location = new System.Drawing.Point(0, 0);
			this.chkAcceptAdministrator.Name = "chkAcceptAdministrator";
			this.chkAcceptAdministrator.Size = new System.Drawing.Size(292, 20);
			this.chkAcceptAdministrator.TabIndex = 0;
			this.chkAcceptAdministrator.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKADMINISTRATOR";
			this.chkAcceptAdministrator.CheckedChanged += new System.EventHandler(this.chkAcceptAdministrator_CheckedChanged);
			// 
			// panelAccept_Left3_Sep1
			// 
			this.panelAccept_Left3_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelAccept_Left3_Sep1.Location = new System.Drawing.Point(292, 0);
			this.panelAccept_Left3_Sep1.Name = "panelAccept_Left3_Sep1";
			this.panelAccept_Left3_Sep1.Size = new System.Drawing.Size(8, 73);
			this.panelAccept_Left3_Sep1.TabIndex = 44;
			// 
			// ucStep_Notification
			// 
			this.Controls.Add(this.panelAccept_3);
			this.Controls.Add(this.panelAcceptSep1);
			this.Controls.Add(this.panelAccept_2);
			this.Controls.Add(this.panelAcceptSep2);
			this.Controls.Add(this.panelAccept_1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelFrom);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_Notification";
			this.Size = new System.Drawing.Size(588, 300);
			this.Resize += new System.EventHandler(this.ucStep_Notification_Resize);
			this.panelCaption.ResumeLayout(false);
			this.panelFrom.ResumeLayout(false);
			this.panelAccept_1.ResumeLayout(false);
			this.panelAcceptRecipient.ResumeLayout(false);
			this.panelAccept_Left_1.ResumeLayout(false);
			this.panelAcceptSender.ResumeLayout(false);
			this.panelAccept_2.ResumeLayout(false);
			this.panelAcceptRecipientManager.ResumeLayout(false);
			this.panelAccept_Left_2.ResumeLayout(false);
			this.panelAcceptSenderManager.ResumeLayout(false);
			this.panelAccept_3.ResumeLayout(false);
			this.panelAcceptOther.ResumeLayout(false);
			this.panelAcceptOtherAddress.ResumeLayout(false);
			this.panelAccept_Left_3.ResumeLayout(false);
			this.panelAcceptAdministrator.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
