/*
 * Builds an error dialog from an exception plus optional computer or component context, then
 * writes the same details to the log. All public constructors lead into one private constructor.
 * Context lines, localized captions and logging each run in their own try block, so a failure in
 * one leaves the others working.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Error dialog: message plus read-only details (context, exception text with stack trace).
	/// It never throws, because it is shown from every catch block.
	/// </summary>
	public class frmException : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Label lblDetails;
		private System.Windows.Forms.TextBox txtDetails;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.ComponentModel.Container components = null;

		public frmException(Exception ex) : this(ex, null, null) {}
		public frmException(Exception ex, PP_Computer Computer) : this(ex, Computer, null) {}
		/// <summary>
		/// Takes the computer from the component, so both context lines appear; a null component
		/// passes null for both.
		/// </summary>
		public frmException(Exception ex, PP_Component Component) : this(ex, Component != null ? Component.Computer : null, Component) {}

		private frmException(Exception ex, PP_Computer Computer, PP_Component Component)
		{
			// Must run first: every control field is null until the designer code creates it.
			InitializeComponent();
			string details = "";
			try
			{
				// Context lines come before the exception text, for example "Computer: name (ip)"
				// followed by ex.ToString().
				if (Computer != null) details += "Computer: " + Computer.DisplayName + " (" + Computer.IP + ")\r\n";
				if (Component != null && Component.ComponentDescriptor != null) details += "Component: " + Component.ComponentDescriptor.Name + " (" + Component.ComponentDescriptor.Filename + ")\r\n";
			}
			catch {}
			details += (ex == null ? "" : ex.ToString());
			lblMessage.Text = (ex == null ? "" : ex.Message);
			txtDetails.Text = details;
			try
			{
				// If resource lookup throws, the designer defaults such as "Error" stay visible.
				this.Text = ResourceUtils.GetString("FRM_EXCEPTION_CAPTION");
				lblTitle.Text = this.Text;
				lblDetails.Text = ResourceUtils.GetString("FRM_EXCEPTION_LBLDETAILS");
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
			}
			catch {}
			try
			{
				// Flattens the details to one log line: "A\r\nB" becomes "A | B", including
				// stack-trace line breaks.
				LogUtils.LogToFile(PP_LogTypeEnum.Exception, details.Replace("\r\n", " | "));
			}
			catch {}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// btnOK is both AcceptButton and CancelButton, so Enter and Esc both close the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtDetails = new System.Windows.Forms.TextBox();
			this.lblDetails = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.lblMessage = new System.Windows.Forms.Label();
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
			this.panelCaption.Size = new System.Drawing.Size(444, 36);
			// lblTitle
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Text = "Error";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// picCaption
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = System.Drawing.SystemIcons.Error.ToBitmap();
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(40, 34);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabStop = false;
			// panelCaption_Sep1
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Size = new System.Drawing.Size(444, 1);
			// panelCaption_Sep2
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Size = new System.Drawing.Size(444, 1);
			// panelClient
			this.panelClient.Controls.Add(this.txtDetails);
			this.panelClient.Controls.Add(this.lblDetails);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.lblMessage);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Bottom = 15;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Name = "panelClient";
			// lblMessage
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(424, 48);
			// panelSep1
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Size = new System.Drawing.Size(424, 4);
			// lblDetails
			this.lblDetails.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDetails.Name = "lblDetails";
			this.lblDetails.Size = new System.Drawing.Size(424, 18);
			this.lblDetails.Text = "Details:";
			// txtDetails
			this.txtDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDetails.Multiline = true;
			this.txtDetails.Name = "txtDetails";
			this.txtDetails.ReadOnly = true;
			this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDetails.WordWrap = false;
			this.txtDetails.TabIndex = 1;
			// panelButtons
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(424, 28);
			// btnOK
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			// panelBottom_Sep1
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Size = new System.Drawing.Size(424, 6);
			// panelBottom_Sep3
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Size = new System.Drawing.Size(424, 1);
			// panelBottom_Sep2
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Size = new System.Drawing.Size(424, 1);
			// frmException
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(444, 340);
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(350, 280);
			this.Name = "frmException";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Error";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
