/*
 * Dialog for the reporting database's server, database, user and password; a connection string is
 * built from these boxes and can be parsed back into them. OK requires a server and a database,
 * then tries a real connection through SQLUtils and closes only when it opens. Otherwise a message
 * box shows the error and the dialog stays up.
 */
using System;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Picks the SQL reporting database: server, database and logon, tested on OK.
	/// </summary>
	public class frmSQLServer : Form
	{
		private TextBox txtServer = new TextBox(), txtDB = new TextBox(), txtUser = new TextBox(), txtPassword = new TextBox();
		private Button btnOK = new Button(), btnCancel = new Button();

		public frmSQLServer(PP_Folder Folder)
		{
			// Label keys line up by index with the boxes, one 28-pixel row each.
			string[] keys = { "LBLSQLSERVER", "LBLDATABASE", "LBLUSERNAME", "LBLPASSWORD" };
			TextBox[] boxes = { txtServer, txtDB, txtUser, txtPassword };
			for (int i = 0; i < boxes.Length; i++)
			{
				Label lbl = new Label();
				lbl.Text = ResourceUtils.GetString("PP4_REPORTS_FRMSQLSERVER_" + keys[i]);
				lbl.SetBounds(10, 13 + i * 28, 120, 20);
				boxes[i].SetBounds(130, 10 + i * 28, 200, 20);
				Controls.Add(lbl);
				Controls.Add(boxes[i]);
			}
			txtPassword.PasswordChar = '*';
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnOK.SetBounds(170, 125, 75, 23);
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnCancel.SetBounds(255, 125, 75, 23);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = ResourceUtils.GetString("PP4_REPORTS_FRMSQLSERVER_CAPTION");
			ClientSize = new System.Drawing.Size(340, 160);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
		}

		public string SQLServer
		{
			get { return txtServer.Text.Trim(); }
		}

		/// <summary>
		/// An sqloledb connection string of the four fields; the setter reads them back from one.
		/// </summary>
		public string ConnectionString
		{
			// Every part but the password is trimmed; the provider and the timeout are fixed.
			get { return "Provider=sqloledb;server=" + SQLServer + ";database=" + txtDB.Text.Trim() + ";uid=" + txtUser.Text.Trim() + ";pwd=" + txtPassword.Text + ";connect timeout=30"; }
			set
			{
				// Parts without '=' are skipped, and so are unknown keys such as provider or
				// connect timeout; key matching ignores case and surrounding spaces.
				foreach (string part in value.Split(';'))
				{
					// The split happens at the first '=' only, so "pwd=a=b" keeps the password
					// "a=b".
					string[] kv = part.Split(new char[] { '=' }, 2);
					if (kv.Length < 2) continue;
					switch (kv[0].Trim().ToLower())
					{
						case "server": txtServer.Text = kv[1].Trim(); break;
						case "database": txtDB.Text = kv[1].Trim(); break;
						case "uid": txtUser.Text = kv[1].Trim(); break;
						// The password is kept untrimmed, as the getter writes it.
						case "pwd": txtPassword.Text = kv[1]; break;
					}
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string error;
			// User and password may be empty; only server and database are checked before the
			// connection test.
			if (SQLServer.Length == 0 || txtDB.Text.Trim().Length == 0)
				MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMSQLSERVER_VALIDATION_ERR_NODATABASE"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			else if (!SQLUtils.CheckSQLConnection(ConnectionString, out error))
				MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMSQLSERVER_ERR_CONNECT", error), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
				DialogResult = DialogResult.OK;
		}
	}
}
