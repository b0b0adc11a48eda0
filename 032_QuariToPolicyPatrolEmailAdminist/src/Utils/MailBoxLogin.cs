/*
 * A fixed-size dialog built wholly in code that asks for an account name and password. OK and
 * Cancel carry their DialogResult, and callers set or read the texts through the three properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Asks for the user name and password of an account that may open a mailbox (012 restore, 031 junk folder).
	/// </summary>
	public class MailBoxLogin : Form
	{
		private Label lblDesc;
		private TextBox txtUser, txtPassword;

		public MailBoxLogin()
		{
			Text = ResourceUtils.GetString("MAILBOXLOGIN_CAPTION");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(340, 150);
			// The description label is kept as a field so that OverrideDescription can replace its
			// resource text later.
			lblDesc = new Label { Bounds = new Rectangle(12, 8, 316, 34), Text = ResourceUtils.GetString("MAILBOXLOGIN_DESC") };
			txtUser = new TextBox { Name = "txtUser", Bounds = new Rectangle(110, 48, 218, 22) };
			// The masking only affects display; Password still returns the typed text as entered.
			txtPassword = new TextBox { Name = "txtPassword", Bounds = new Rectangle(110, 76, 218, 22), PasswordChar = '*' };
			Button btnOK = new Button { Name = "btnOK", Bounds = new Rectangle(162, 114, 80, 25), Text = ResourceUtils.GetString("BTN_OK"), DialogResult = DialogResult.OK };
			Button btnCancel = new Button { Name = "btnCancel", Bounds = new Rectangle(248, 114, 80, 25), Text = ResourceUtils.GetString("BTN_CANCEL"), DialogResult = DialogResult.Cancel };
			// The two caption labels are not kept as fields, so their texts stay fixed after
			// construction.
			Controls.AddRange(new Control[] { lblDesc, txtUser, txtPassword, btnOK, btnCancel,
				new Label { Bounds = new Rectangle(12, 51, 96, 20), Text = ResourceUtils.GetString("MAILBOXLOGIN_USERNAME") },
				new Label { Bounds = new Rectangle(12, 79, 96, 20), Text = ResourceUtils.GetString("MAILBOXLOGIN_PASSWORD") } });
			// Enter presses OK and Esc presses Cancel, each ending the dialog with that button's
			// result.
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		public string OverrideDescription { get { return lblDesc.Text; } set { lblDesc.Text = value; } }
		public string UserName { get { return txtUser.Text; } set { txtUser.Text = value; } }
		public string Password { get { return txtPassword.Text; } set { txtPassword.Text = value; } }
	}
}
