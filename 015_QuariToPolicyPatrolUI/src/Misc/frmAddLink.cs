using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI.Misc
{
	/// <summary>
	/// Asks for the address, text and title of a link to insert into HTML.
	/// </summary>
	public class frmAddLink : System.Windows.Forms.Form
	{
		public TextBox txtHREF = new TextBox();
		public TextBox txtLinkTitle = new TextBox();
		public TextBox txtDesc = new TextBox();
		private Button btnBrowse = new Button();

		public frmAddLink(bool CanBrowseForFile)
		{
			this.Text = "Insert link";
			txtHREF.Text = "http://";
			btnBrowse.Text = "...";
			btnBrowse.Visible = CanBrowseForFile;
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			MiscUtils.Layout(this, new string[] { "Address:", "Text:", "Title:" }, new Control[] { txtHREF, txtLinkTitle, txtDesc }, btnBrowse);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			// No filter is set, so any file can be linked.
			if (ofd.ShowDialog(this) == DialogResult.OK)
				txtHREF.Text = "file:///" + ofd.FileName.Replace('\\', '/');
		}
	}
}
