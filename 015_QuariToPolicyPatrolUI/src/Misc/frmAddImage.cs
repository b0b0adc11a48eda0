/*
 * A dialog collects an image's source, alternate text and border width for HTML insertion. The
 * fields are public so the caller reads them after the dialog closes. MiscUtils.Layout places the
 * labels, fields and browse button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI.Misc
{
	/// <summary>
	/// Asks for the source, alternate text and border of an image to insert into HTML.
	/// </summary>
	public class frmAddImage : System.Windows.Forms.Form
	{
		public TextBox txtSrc = new TextBox();
		public TextBox txtAlt = new TextBox();
		public ComboBox comboBorder = new ComboBox();
		private Button btnBrowse = new Button();

		public frmAddImage(bool CanBrowseForFile)
		{
			this.Text = "Insert image";
			comboBorder.DropDownStyle = ComboBoxStyle.DropDownList;
			// The list-only combo limits the border to the values 0 to 5, and index 0 makes a
			// border of 0 the default.
			comboBorder.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5" });
			comboBorder.SelectedIndex = 0;
			btnBrowse.Text = "...";
			// When browsing is not allowed, the button is hidden and the source must be typed.
			btnBrowse.Visible = CanBrowseForFile;
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			MiscUtils.Layout(this, new string[] { "Source:", "Alternate text:", "Border:" }, new Control[] { txtSrc, txtAlt, comboBorder }, btnBrowse);
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = Resources.ResourceUtils.GetString("MULTIEDITOR_FILTER_PICTURES");
			if (ofd.ShowDialog(this) == DialogResult.OK)
				txtSrc.Text = "file:///" + ofd.FileName.Replace('\\', '/');
		}
	}
}
