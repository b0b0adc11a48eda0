/*
 * Collects a licence serial, either typed into five uppercase boxes of up to five characters each
 * or pasted from the clipboard, and exposes it through SerialNumber once OK accepts it. Typing a
 * full group moves focus to the next box. Paste removes dashes from the clipboard text, uppercases
 * it and splits it across the boxes. OK joins the boxes, checks the length, stores the result and
 * closes with DialogResult.OK. Cancel closes through the button's own DialogResult and leaves
 * SerialNumber empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Entry of one licence serial (5 groups of 5 characters, or pasted). The caller validates and
	/// stores SerialNumber (25 characters, no dashes).
	/// </summary>
	public class frmAddLicense : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelSerial;
		private System.Windows.Forms.TextBox txtPart1;
		private System.Windows.Forms.TextBox txtPart2;
		private System.Windows.Forms.TextBox txtPart3;
		private System.Windows.Forms.TextBox txtPart4;
		private System.Windows.Forms.TextBox txtPart5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnPaste;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays "" until btnOK_Click accepts a serial, so a cancelled dialog returns "" from
		/// SerialNumber.
		/// </summary>
		private string g_serial = "";

		public frmAddLicense()
		{
			// A failing resource lookup is shown in frmException, but the form is still created
			// and keeps the designer placeholder text for any string not yet set.
			try
			{
				InitializeComponent();
				this.Text = ResourceUtils.GetString("FRM_ADDLICENSE_CAPTION");
				lblTitle.Text = this.Text;
				lblDesc.Text = ResourceUtils.GetString("FRM_ADDLICENSE_LBLDESC");
				btnPaste.Text = ResourceUtils.GetString("FRM_ADDLICENSE_BTNPASTE");
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		public string SerialNumber
		{
			get { return g_serial; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Each box holds at most 5 characters, so the joined text is at most 25. Trim only
			// strips the outer ends, so inner spaces still count. Five full groups give 25 and
			// pass; one group of 4 gives 24 and is rejected.
			string serial = (txtPart1.Text + txtPart2.Text + txtPart3.Text + txtPart4.Text + txtPart5.Text).Trim();
			if (serial.Length != 25)
			{
				MessageBox.Show(this, ResourceUtils.GetString("FRM_ADDLICENSE_ERR_INVALIDSERIAL"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtPart1.Focus();
				return;
			}
			g_serial = serial;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// All five boxes share this handler. The last box is excluded so a complete serial keeps
		/// focus there instead of moving on to the Paste button.
		/// </summary>
		private void txtPart_TextChanged(object sender, System.EventArgs e)
		{
			// A full group moves the focus on to the next box.
			if (((TextBox)sender).TextLength == 5 && sender != txtPart5)
				this.SelectNextControl((Control)sender, true, true, true, false);
		}

		private void btnPaste_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Non-text clipboard content makes GetData return null, so Replace throws. The
				// catch turns that and every other failure into one message. Text with four
				// dashes, 29 characters, becomes 25.
				string s = ((string)Clipboard.GetDataObject().GetData(DataFormats.StringFormat, true)).Replace("-", "").Trim().ToUpper();
				if (s.Length != 25)
					throw new Exception("Invalid clipboard content");
				// Each assignment raises TextChanged, which moves focus along the boxes; the final
				// btnOK.Focus call settles it on OK.
				txtPart1.Text = s.Substring(0, 5);
				txtPart2.Text = s.Substring(5, 5);
				txtPart3.Text = s.Substring(10, 5);
				txtPart4.Text = s.Substring(15, 5);
				txtPart5.Text = s.Substring(20, 5);
				btnOK.Focus();
			}
			catch
			{
				MessageBox.Show(this, ResourceUtils.GetString("FRM_ADDLICENSE_ERR_NOLIC_INCLIPBOARD"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Docked controls are laid out in reverse of their Controls.Add order, so txtPart1, added
		/// last, sits leftmost and btnPaste ends up right of txtPart5.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelSerial = new System.Windows.Forms.Panel();
			this.btnPaste = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.txtPart5 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPart4 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPart3 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPart2 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPart1 = new System.Windows.Forms.TextBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelSerial.SuspendLayout();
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
			this.panelCaption.Size = new System.Drawing.Size(394, 36);
			// lblTitle
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Text = "FRM_ADDLICENSE_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// picCaption
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.TabStop = false;
			// panelCaption_Sep1
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Size = new System.Drawing.Size(394, 1);
			// panelCaption_Sep2
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Size = new System.Drawing.Size(394, 1);
			// panelClient
			this.panelClient.Controls.Add(this.panelSerial);
			this.panelClient.Controls.Add(this.lblDesc);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Bottom = 15;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Name = "panelClient";
			// lblDesc
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(374, 32);
			this.lblDesc.Text = "FRM_ADDLICENSE_LBLDESC";
			// panelSerial
			this.panelSerial.Controls.Add(this.btnPaste);
			this.panelSerial.Controls.Add(this.panel3);
			this.panelSerial.Controls.Add(this.txtPart5);
			this.panelSerial.Controls.Add(this.label4);
			this.panelSerial.Controls.Add(this.txtPart4);
			this.panelSerial.Controls.Add(this.label3);
			this.panelSerial.Controls.Add(this.txtPart3);
			this.panelSerial.Controls.Add(this.label2);
			this.panelSerial.Controls.Add(this.txtPart2);
			this.panelSerial.Controls.Add(this.label1);
			this.panelSerial.Controls.Add(this.txtPart1);
			this.panelSerial.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSerial.Name = "panelSerial";
			this.panelSerial.Size = new System.Drawing.Size(374, 24);
			// btnPaste
			this.btnPaste.BackColor = System.Drawing.SystemColors.Control;
			this.btnPaste.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(60, 24);
			this.btnPaste.TabIndex = 5;
			this.btnPaste.Text = "Paste";
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// panel3
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Size = new System.Drawing.Size(4, 24);
			// txtPart1 .. txtPart5
			System.Windows.Forms.TextBox[] parts = new System.Windows.Forms.TextBox[] { this.txtPart1, this.txtPart2, this.txtPart3, this.txtPart4, this.txtPart5 };
			for (int i = 0; i < parts.Length; i++)
			{
				parts[i].CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
				parts[i].Dock = System.Windows.Forms.DockStyle.Left;
				parts[i].Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				parts[i].MaxLength = 5;
				parts[i].Name = "txtPart" + (i + 1);
				parts[i].Size = new System.Drawing.Size(52, 21);
				parts[i].TabIndex = i;
				parts[i].TextChanged += new System.EventHandler(this.txtPart_TextChanged);
			}
			// label1 .. label4
			System.Windows.Forms.Label[] dashes = new System.Windows.Forms.Label[] { this.label1, this.label2, this.label3, this.label4 };
			foreach (System.Windows.Forms.Label dash in dashes)
			{
				dash.Dock = System.Windows.Forms.DockStyle.Left;
				dash.Size = new System.Drawing.Size(12, 24);
				dash.Text = "-";
				dash.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			}
			// panelButtons
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(374, 28);
			this.panelButtons.TabIndex = 6;
			// btnOK
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// panelButtons_sep1
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			// btnCancel
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// panelBottom_Sep1
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Size = new System.Drawing.Size(374, 6);
			// panelBottom_Sep3
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Size = new System.Drawing.Size(374, 1);
			// panelBottom_Sep2
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Size = new System.Drawing.Size(374, 1);
			// frmAddLicense
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(394, 160);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddLicense";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FRM_ADDLICENSE_CAPTION";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelSerial.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
