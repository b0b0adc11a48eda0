using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucImportStep0
	{
		// The welcome page's layout (picture on the left, title, text, "don't show again" at the bottom).
		private void InitializeComponent()
		{
			picCaption = new PictureBox();
			panelLeft = new Panel();
			pictureBox1 = new PictureBox();
			lblDesc = new Label();
			panelLeft2 = new Panel();
			panelBottom = new Panel();
			chkSkip = new CheckBox();
			lblTitle = new Label();
			picCaption.Visible = false;
			panelLeft.Name = "panelLeft";
			panelLeft.BorderStyle = BorderStyle.FixedSingle;
			panelLeft.Dock = DockStyle.Left;
			panelLeft.Width = 156;
			pictureBox1.Dock = DockStyle.Fill;
			panelLeft.Controls.Add(pictureBox1);
			lblDesc.Dock = DockStyle.Fill;
			panelLeft2.Name = "panelLeft2";
			panelLeft2.Dock = DockStyle.Left;
			panelLeft2.Width = 4;
			panelBottom.Name = "panelBottom";
			panelBottom.Dock = DockStyle.Bottom;
			panelBottom.Height = 10;
			chkSkip.Name = "chkSkip";
			chkSkip.Dock = DockStyle.Bottom;
			chkSkip.FlatStyle = FlatStyle.Flat;
			chkSkip.Height = 16;
			lblTitle.Dock = DockStyle.Top;
			lblTitle.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);
			lblTitle.Height = 44;
			Controls.AddRange(new Control[] { picCaption, lblDesc, lblTitle, chkSkip, panelLeft2, panelLeft, panelBottom });
			Font = new Font("Tahoma", 8.25F);
			Name = "ucImportStep0";
			Size = new Size(456, 304);
		}
	}
}
