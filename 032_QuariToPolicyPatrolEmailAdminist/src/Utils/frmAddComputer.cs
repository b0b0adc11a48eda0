/*
 * Shows a modal dialog that asks for a computer name and an IP address. On OK it rejects blank
 * fields and names already listed as subkeys of the current user's Computers registry key. When
 * the input passes, it fills the public fields and closes with DialogResult.OK. The constructor
 * loads localized text and the stored control size, and Dispose saves the size back. Callers
 * should read ComputerName, ComputerIP and IsLocal only after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmAddComputer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblComputer;
		private System.Windows.Forms.TextBox txtComputer;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtIP;
		private System.Windows.Forms.Label lblIP;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblCluster;

		/// <summary>
		/// Set only by a successful OK click; they hold the text as typed, untrimmed, and stay
		/// empty if the dialog is cancelled.
		/// </summary>
		public string ComputerName = "";
		public string ComputerIP = "";
		/// <summary>
		/// Starts true and keeps that value on Cancel, so callers must check DialogResult before
		/// trusting it.
		/// </summary>
		public bool IsLocal = true;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmAddComputer()
		{
			try
			{
				InitializeComponent();
				// Paired with SaveControlSize in Dispose, so a size the user leaves is restored
				// the next time the dialog opens.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				this.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADDCOMPUTER_CAPTION");

				lblTitle.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADDCOMPUTER_CAPTION");
				lblDesc.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADDCOMPUTER_LBLDESC");
				lblComputer.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADDCOMPUTER_LBLCOMPUTER");
				lblIP.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADDCOMPUTER_LBLIP");
				btnOK.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("BTN_HELP");
				// lblCluster stays blank unless the IsCluster value is exactly "1"; either way the
				// label keeps its 40-pixel slot in the layout.
				if (RegUtils.GetPPString("IsCluster").Equals("1"))
				{
					lblCluster.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADDCOMPUTER_LBLCLUSTERNOTE");
				}

			}
			catch(Exception ex)
			{
				// The error is shown and the constructor returns normally, so the form can still
				// open with only part of its text set.
				frmException frm;
				frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Runs only when disposing is true and before components are released, so the
					// current sizes are still readable.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException frm;
				frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Checks run in order: name, then IP, then duplicate name. Whitespace-only input
				// counts as empty, and each failure returns with the dialog still open and focus
				// on the offending field.
				if (txtComputer.Text.Trim().Length==0)
				{
					MessageBox.Show(this,
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADDCOMPUTER_ERR_NO_SERVER_NAME"),
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					txtComputer.Focus();
					return;
				}
				if (txtIP.Text.Trim().Length==0)
				{
					MessageBox.Show(this,
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADDCOMPUTER_ERR_NO_IP_ADDRESS"),
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					txtIP.Focus();
					return;
				}

				if (ExistsComputer(txtComputer.Text.Trim()))
				{
					MessageBox.Show(this,
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMADDCOMPUTER_ERR_NAME_EXISTS", new string[] { txtComputer.Text }),
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					txtComputer.Focus();
					txtComputer.SelectAll();
					return;
				}

				this.Cursor = Cursors.WaitCursor;
				Application.DoEvents();

				ComputerName = txtComputer.Text;
				ComputerIP = txtIP.Text;
				IsLocal = RegUtils.GetPPString("LocalIP").Equals(txtIP.Text) || txtIP.Text.Equals("127.0.0.1");

				// Setting DialogResult on a modal form already ends ShowDialog; the cursor reset
				// below still runs after Close.
				DialogResult=DialogResult.OK;
				Close();
				
				this.Cursor = Cursors.Default;
				Application.DoEvents();
			}
			catch(Exception ex)
			{
				frmException frm;
				frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Compares names case-insensitively by upper-casing both sides, so "Server1" matches a
		/// subkey "SERVER1". Returns false if the Computers key is missing. If reading throws, the
		/// error is shown and the flag's value at that moment is returned.
		/// </summary>
		private bool ExistsComputer(string FindName)
		{
			bool blnIsDisabled = false;
			try
			{
				Microsoft.Win32.RegistryKey ComputerKeys = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0\Computers");

				if (ComputerKeys!=null)
				{
					string[] outNames = ComputerKeys.GetSubKeyNames();
					foreach(string current in outNames)
					{
						if (FindName.ToUpper().Equals(current.ToUpper()))
						{
							blnIsDisabled = true;
							break;
						}
					}
					ComputerKeys.Close();
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
			return blnIsDisabled;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog, with this form as the owner.
			HelpUtils.ShowHelp(this,"AddInstallation.htm");
		}

		#region "Windows Form Designer generated code"
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddComputer));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtIP = new System.Windows.Forms.TextBox();
			this.lblIP = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtComputer = new System.Windows.Forms.TextBox();
			this.lblComputer = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblCluster = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.pictureBox1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(344, 36);
			this.panelCaption.TabIndex = 2;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(312, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PP30_MAINPAD_FRMADDCOMPUTER_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 34);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(344, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(344, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.lblCluster);
			this.panelClient.Controls.Add(this.panel2);
			this.panelClient.Controls.Add(this.txtIP);
			this.panelClient.Controls.Add(this.lblIP);
			this.panelClient.Controls.Add(this.panel1);
			this.panelClient.Controls.Add(this.txtComputer);
			this.panelClient.Controls.Add(this.lblComputer);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Controls.Add(this.lblDesc);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Bottom = 15;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(344, 219);
			this.panelClient.TabIndex = 3;
			// 
			// txtIP
			// 
			this.txtIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtIP.Location = new System.Drawing.Point(10, 103);
			this.txtIP.MaxLength = 50;
			this.txtIP.Name = "txtIP";
			this.txtIP.Size = new System.Drawing.Size(324, 21);
			this.txtIP.TabIndex = 1;
			this.txtIP.Text = "";
			// 
			// lblIP
			// 
			this.lblIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblIP.Location = new System.Drawing.Point(10, 85);
			this.lblIP.Name = "lblIP";
			this.lblIP.Size = new System.Drawing.Size(324, 18);
			this.lblIP.TabIndex = 7;
			this.lblIP.Text = "PP30_MAINPAD_FRMADDCOMPUTER_LBLIP";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(10, 81);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(324, 4);
			this.panel1.TabIndex = 8;
			// 
			// txtComputer
			// 
			this.txtComputer.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtComputer.Location = new System.Drawing.Point(10, 60);
			this.txtComputer.MaxLength = 50;
			this.txtComputer.Name = "txtComputer";
			this.txtComputer.Size = new System.Drawing.Size(324, 21);
			this.txtComputer.TabIndex = 0;
			this.txtComputer.Text = "";
			// 
			// lblComputer
			// 
			this.lblComputer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblComputer.Location = new System.Drawing.Point(10, 42);
			this.lblComputer.Name = "lblComputer";
			this.lblComputer.Size = new System.Drawing.Size(324, 18);
			this.lblComputer.TabIndex = 2;
			this.lblComputer.Text = "PP30_MAINPAD_FRMADDCOMPUTER_LBLCOMPUTER";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 176);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(324, 28);
			this.panelButtons.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(136, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(228, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(232, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(324, 6);
			this.panelBottom_Sep1.TabIndex = 3;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(324, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(324, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(324, 32);
			this.lblDesc.TabIndex = 1;
			this.lblDesc.Text = "PP30_MAINPAD_FRMADDCOMPUTER_LBLDESC";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(10, 124);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(324, 8);
			this.panel2.TabIndex = 9;
			// 
			// lblCluster
			// 
			this.lblCluster.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCluster.Location = new System.Drawing.Point(10, 132);
			this.lblCluster.Name = "lblCluster";
			this.lblCluster.Size = new System.Drawing.Size(324, 40);
			this.lblCluster.TabIndex = 10;
			// 
			// frmAddComputer
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 255);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(350, 280);
			this.Name = "frmAddComputer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_MAINPAD_FRMADDCOMPUTER_CAPTION";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
