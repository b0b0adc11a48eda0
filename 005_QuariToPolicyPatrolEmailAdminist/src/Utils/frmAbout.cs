using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// About box: product name, console version (assembly version) and copyright.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		/// <summary>
		/// Stays null here, so Dispose only disposes it when designer code assigns one.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmAbout()
		{
			try
			{
				InitializeComponent();
				Assembly asm = Assembly.GetExecutingAssembly();
				this.Text = ResourceUtils.GetString("FRM_ABOUT_CAPTION");
				lblTitle.Text = this.Text;
				lblProduct.Text = ResourceUtils.GetString("FRM_ABOUT_LBLPRODUCT");
				// The assembly version is passed as a format argument to the localized version
				// text.
				lblVersion.Text = ResourceUtils.GetString("FRM_ABOUT_LBLVERSION", asm.GetName().Version.ToString());
				object[] copyright = asm.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				lblCopyright.Text = copyright.Length > 0 ? ((AssemblyCopyrightAttribute)copyright[0]).Copyright : "";
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
			}
			catch (Exception ex)
			{
				// A failure while filling the texts is shown in the exception dialog, and the form
				// is still created.
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// OK is both the accept and the cancel button, so Enter and Escape each close the box with
		/// DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblProduct = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// panelCaption
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(344, 36);
			// lblTitle
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Text = "FRM_ABOUT_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// picCaption
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.TabStop = false;
			// panelCaption_Sep1
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Size = new System.Drawing.Size(344, 1);
			// panelCaption_Sep2
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Size = new System.Drawing.Size(344, 1);
			// panelClient
			this.panelClient.Controls.Add(this.lblCopyright);
			this.panelClient.Controls.Add(this.lblVersion);
			this.panelClient.Controls.Add(this.lblProduct);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Bottom = 15;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Name = "panelClient";
			// lblProduct
			this.lblProduct.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProduct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(324, 24);
			this.lblProduct.Text = "FRM_ABOUT_LBLPRODUCT";
			// lblVersion
			this.lblVersion.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(324, 20);
			this.lblVersion.Text = "FRM_ABOUT_LBLVERSION";
			// lblCopyright
			this.lblCopyright.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(324, 20);
			// panelButtons
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(324, 28);
			// btnOK
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			// panelBottom_Sep1
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Size = new System.Drawing.Size(324, 6);
			// panelBottom_Sep3
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Size = new System.Drawing.Size(324, 1);
			// panelBottom_Sep2
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Size = new System.Drawing.Size(324, 1);
			// frmAbout
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(344, 170);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FRM_ABOUT_CAPTION";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
