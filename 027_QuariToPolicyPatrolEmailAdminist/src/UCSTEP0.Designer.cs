using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	// Designer part of ucStep0 (missing from the tree): welcome page layout.
	public partial class ucStep0
	{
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
			SuspendLayout();
			picCaption.Image = new Bitmap(typeof(ucStep0), "Resources.Policy16.bmp");
			picCaption.Visible = false;
			pictureBox1.Dock = DockStyle.Fill;
			panelLeft.BorderStyle = BorderStyle.FixedSingle;
			panelLeft.Controls.Add(pictureBox1);
			panelLeft.Dock = DockStyle.Left;
			panelLeft.Width = 156;
			lblDesc.Dock = DockStyle.Fill;
			panelLeft2.Dock = DockStyle.Left;
			panelLeft2.Width = 4;
			panelBottom.Dock = DockStyle.Bottom;
			panelBottom.Height = 10;
			chkSkip.Dock = DockStyle.Bottom;
			chkSkip.FlatStyle = FlatStyle.Flat;
			chkSkip.Name = "chkSkip";
			chkSkip.Height = 16;
			lblTitle.Dock = DockStyle.Top;
			lblTitle.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold);
			lblTitle.Height = 44;
			Controls.Add(picCaption);
			Controls.Add(lblDesc);
			Controls.Add(lblTitle);
			Controls.Add(chkSkip);
			Controls.Add(panelLeft2);
			Controls.Add(panelLeft);
			Controls.Add(panelBottom);
			Font = new Font("Tahoma", 8.25F);
			Name = "ucStep0";
			Size = new Size(456, 304);
			ResumeLayout(false);
		}
	}
}
