using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Designer half of frmRegexAuthor (missing from the source): caption, mask + ignore case, sample text
	/// over the result (splitter between), buttons Run, Copy, Help, Close.
	/// </summary>
	public partial class frmRegexAuthor
	{
		private void InitializeComponent()
		{
			lblTitle = new Label(); picCaption = new PictureBox(); panelCaption = new Panel();
			panelCaption_Sep1 = new Panel(); panelCaption_Sep2 = new Panel(); panelClient = new Panel();
			txtMask = new TextBox(); panelButtons = new Panel(); panelButton_sep1 = new Panel();
			btnHelp = new Button(); panelBottom_Sep1 = new Panel(); panelBottom_Sep3 = new Panel();
			panelBottom_Sep2 = new Panel(); panel1 = new Panel(); panel2 = new Panel();
			btnRun = new Button(); btnCopy = new Button(); lblMask = new Label(); lblDesc = new Label();
			panelResult = new Panel(); txtResult = new RichTextBox(); panelText = new Panel();
			lblText = new Label(); splitter1 = new Splitter(); lblResult = new Label();
			btnClose = new Button(); chkIgonreCase = new CheckBox(); txtText = new RichTextBox();
			// caption
			lblTitle.Dock = DockStyle.Top;
			lblTitle.Height = 20;
			lblTitle.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			lblDesc.Dock = DockStyle.Fill;
			picCaption.Dock = DockStyle.Right;
			picCaption.Width = 40;
			panelCaption.BackColor = SystemColors.Window;
			panelCaption.Dock = DockStyle.Top;
			panelCaption.Height = 56;
			panelCaption.Controls.AddRange(new Control[] { lblDesc, lblTitle, picCaption });
			panelCaption_Sep1.Dock = panelCaption_Sep2.Dock = DockStyle.Top;
			panelCaption_Sep1.Height = 2;
			panelCaption_Sep1.BackColor = SystemColors.ControlDark;
			panelCaption_Sep2.Height = 8;
			// mask, sample text, result
			lblMask.Dock = txtMask.Dock = chkIgonreCase.Dock = lblText.Dock = lblResult.Dock = DockStyle.Top;
			lblMask.Height = lblText.Height = lblResult.Height = chkIgonreCase.Height = 20;
			txtText.Dock = txtResult.Dock = DockStyle.Fill;
			txtResult.ReadOnly = true;
			panelText.Dock = DockStyle.Top;
			panelText.Height = 120;
			panelText.Controls.AddRange(new Control[] { txtText, lblText });
			splitter1.Dock = DockStyle.Top;
			panelResult.Dock = DockStyle.Fill;
			panelResult.Controls.AddRange(new Control[] { txtResult, lblResult });
			panelClient.Dock = DockStyle.Fill;
			panelClient.Padding = new Padding(8, 0, 8, 0);
			panelClient.Controls.AddRange(new Control[] { panelResult, splitter1, panelText, chkIgonreCase, txtMask, lblMask });
			// buttons
			foreach (Panel p in new Panel[] { panel1, panel2, panelButton_sep1 }) { p.Dock = DockStyle.Right; p.Width = 6; }
			panelBottom_Sep1.Dock = panelBottom_Sep2.Dock = DockStyle.Top;
			panelBottom_Sep1.Height = panelBottom_Sep2.Height = 4;
			panelBottom_Sep3.Dock = DockStyle.Fill;
			foreach (Button b in new Button[] { btnRun, btnCopy, btnHelp, btnClose }) { b.Dock = DockStyle.Right; b.Width = 80; b.FlatStyle = FlatStyle.System; }
			btnHelp.Dock = DockStyle.Left;
			btnClose.DialogResult = DialogResult.Cancel;
			btnRun.Click += new System.EventHandler(btnRun_Click);
			btnCopy.Click += new System.EventHandler(btnCopy_Click);
			btnHelp.Click += new System.EventHandler(btnHelp_Click);
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Height = 32;
			panelButtons.Padding = new Padding(8, 0, 8, 8);
			panelButtons.Controls.AddRange(new Control[] { panelBottom_Sep3, btnRun, panel1, btnCopy, panel2, btnClose, panelButton_sep1, btnHelp, panelBottom_Sep2, panelBottom_Sep1 });
			// form
			AcceptButton = btnRun;
			CancelButton = btnClose;
			ClientSize = new Size(520, 440);
			Controls.AddRange(new Control[] { panelClient, panelCaption_Sep2, panelCaption_Sep1, panelCaption, panelButtons });
			Font = new Font("Tahoma", 8.25F);
			MinimizeBox = false;
			Name = "frmRegexAuthor";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
