/*
 * Builds a small dialog entirely in code. The caller shows it and, after OK, reads the edited text
 * back through Parameters; OK and Cancel set the dialog result and answer Enter and Escape.
 */
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>Edits the parameter string of one anti-spam component (PP4_ASCOMPONENTS.PARAMS).</summary>
	public class frmASParameters : Form
	{
		private TextBox txtParams = new TextBox();

		public frmASParameters(string PathFilename, string Name, string Description, string Parameters, int Score, bool Headers)
		{
			Text = Name;
			Label lblDesc = new Label { Text = Description, Dock = DockStyle.Top, Height = 48 };
			txtParams.Text = Parameters;
			txtParams.Dock = DockStyle.Top;
			Button btnOK = new Button { Name = "btnOK", Text = ResourceUtils.GetString("BTN_OK"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Button btnCancel = new Button { Name = "btnCancel", Text = ResourceUtils.GetString("BTN_CANCEL"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
			// Docking runs from the last control in the collection back to the first, so the label
			// takes the top edge above the text box, and Cancel takes the bottom edge below OK.
			Controls.AddRange(new Control[] { txtParams, lblDesc, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			StartPosition = FormStartPosition.CenterParent;
		}

		public string Parameters
		{
			get { return txtParams.Text; }
		}
	}
}
