/*
 * A modal dialog asks two independent questions: restore to the original sender and recipients or
 * to one named mailbox, and deliver through the pickup folder or the mail store. Each radio group
 * sits in its own panel, because radio buttons in one container exclude each other. After
 * ShowDialog returns OK, the caller reads RestoreToSpecificMailbox, RestoreToMailboxName and
 * RestoreUsingIS. OK closes the dialog only when the mailbox choice is complete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Asks where archived messages are restored to: their original sender and recipients or one mailbox,
	/// through the mail store (IS) or the pickup folder.
	/// </summary>
	public class frmRestore : Form
	{
		private RadioButton radioOriginal, radioMailbox, radioPickup, radioIS;
		private TextBox txtMailbox;
		private Button btnOK, btnCancel;

		public frmRestore(PP_Folder Folder)
		{
			Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_CAPTION");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 200);
			// This panel makes radioOriginal and radioMailbox one group, separate from the pickup
			// and IS group below.
			Panel panelTo = new Panel { Bounds = new Rectangle(0, 0, 360, 90) };
			radioOriginal = new RadioButton { Name = "radioOriginal", Bounds = new Rectangle(12, 10, 330, 22), Checked = true, Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_ORIGINAL") };
			radioMailbox = new RadioButton { Name = "radioMailbox", Bounds = new Rectangle(12, 34, 330, 22), Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_MAILBOX") };
			txtMailbox = new TextBox { Name = "txtMailbox", Bounds = new Rectangle(30, 58, 310, 22), Enabled = false };
			// CheckedChanged also fires when radioMailbox is unchecked by picking radioOriginal,
			// so the box is disabled again.
			radioMailbox.CheckedChanged += delegate { txtMailbox.Enabled = radioMailbox.Checked; };
			panelTo.Controls.AddRange(new Control[] { radioOriginal, radioMailbox, txtMailbox });
			Panel panelHow = new Panel { Bounds = new Rectangle(0, 95, 360, 60) };
			// Pickup is the default route, so RestoreUsingIS starts false.
			radioPickup = new RadioButton { Name = "radioPickup", Bounds = new Rectangle(12, 4, 330, 22), Checked = true, Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_PICKUP") };
			radioIS = new RadioButton { Name = "radioIS", Bounds = new Rectangle(12, 28, 330, 22), Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_IS") };
			panelHow.Controls.AddRange(new Control[] { radioPickup, radioIS });
			btnOK = new Button { Name = "btnOK", Bounds = new Rectangle(184, 165, 80, 25), Text = ResourceUtils.GetString("BTN_OK") };
			// Only Cancel carries a DialogResult, so it closes the dialog by itself, while OK must
			// pass btnOK_Click first.
			btnCancel = new Button { Name = "btnCancel", Bounds = new Rectangle(270, 165, 80, 25), Text = ResourceUtils.GetString("BTN_CANCEL"), DialogResult = DialogResult.Cancel };
			btnOK.Click += new EventHandler(btnOK_Click);
			// Enter runs btnOK_Click, so its check applies to the keyboard too, and Esc acts as
			// Cancel.
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { panelTo, panelHow, btnOK, btnCancel });
		}

		/// <summary>
		/// The name is trimmed, so a name of only spaces counts as empty.
		/// </summary>
		public string RestoreToMailboxName { get { return txtMailbox.Text.Trim(); } }
		public bool RestoreToSpecificMailbox { get { return radioMailbox.Checked; } }
		public bool RestoreUsingIS { get { return radioIS.Checked; } }

		private void btnOK_Click(object sender, EventArgs e)
		{
			// A specific mailbox with a blank name shows an error and returns early, which leaves
			// the dialog open.
			if (RestoreToSpecificMailbox && RestoreToMailboxName.Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_ERR_NOMAILBOX"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
			DialogResult = DialogResult.OK;
		}
	}
}
