/*
 * Provides the editor panel for the log-message action, where the user enters a folder path and
 * picks one of two formats, and converts between these controls and a pipe-separated data string.
 * The host passes a folder and stored string to SetData, reads them back with GetData, and checks
 * them with ValidateSelection, which uses the Folder that SetData stored. Validation checks
 * whether the directory exists, either on the local file system or through a remoting monitor
 * object on the folder's computer, and offers to create a missing folder. Each entry point catches
 * exceptions and shows them in frmException.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System.Runtime.Remoting.Channels;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActLogMessage : ucBaseRuleDialog
	{
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelPath;
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Button btnPath;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox comboType;
		private System.Windows.Forms.Label lblType;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private BaseAction Action = null;
		/// <summary>
		/// Set by SetData; ValidateSelection dereferences it, so SetData must run first.
		/// </summary>
		private PP_Folder Folder = null;

		public ucActLogMessage(BaseAction Action)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Restores the saved control size; Dispose saves it again, so the size persists
				// between uses.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.lblPath.Text = ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_LBLPATH");
				this.btnPath.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.lblType.Text = ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_LBLTYPE");
				// Replaces the designer's two items by index, keeping index 0 as XML and index 1
				// as CSV, which SetData and GetData rely on.
				this.comboType.Items[0] = ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_COMBO_XML");
				this.comboType.Items[1] = ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_COMBO_CSV");
				this.Action = Action;
			}
			catch (Exception Excep)
			{
				frmException frmEx = new frmException(Excep);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception Excep)
			{
				frmException frmEx = new frmException(Excep);
				frmEx.ShowDialog();
			}
		}

		public override System.Drawing.Image CaptionImage
		{
			get
			{
				return this.picCaption.Image;
			}
		}

		public override System.Drawing.Image CategoryImage
		{
			get
			{
				return this.picCategory.Image;
			}
		}

		public override System.Drawing.Size  MinimumSize
		{
			get
			{
				return new System.Drawing.Size (450, 220);
			}
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// Resets first, so an empty Data string leaves an empty path with XML selected.
				this.txtPath.Text = "";
				this.comboType.SelectedIndex = 0;

				this.Folder = Folder;
				// The browse button is shown only for a local computer, since FolderBrowserDialog
				// browses this machine's file system.
				this.btnPath.Visible = this.Folder.Component.Computer.IsLocal;

				if (Data.Length > 0)
				{
					// Each field starts with a one-letter tag: "P" carries the path and "X" or "C"
					// picks the format, while empty fields and unknown tags are ignored. Example:
					// "PD:\Logs|C" gives path "D:\Logs" and index 1.
					string [] fields = Data.Split("|".ToCharArray());
					foreach (string str in fields)
					{
						if (str.Length > 0)
						{
							switch (str.Substring (0, 1))
							{
								case "P"		:
									this.txtPath.Text = str.Substring (1);
									break;
								case "X"		:
									this.comboType.SelectedIndex = 0;
									break;
								case "C"		:
									this.comboType.SelectedIndex = 1;
									break;
							}
						}
					}
				}

			}
			catch (Exception Excep)
			{
				frmException frmEx = new frmException(Excep);
				frmEx.ShowDialog();
			}
		}

		public override void  GetData(out string Data, out string Description)
		{
			// Assigned before the try so both out parameters have values even when the catch runs.
			Data = "";
			Description = "";
			try
			{
				// The "P" field is always written, even for an empty path. Example: path "D:\Logs"
				// with index 0 gives "PD:\Logs|X"; with no selection, no format field is added.
				Data = "P" + this.txtPath.Text;
				Description = this.txtPath.Text;

				switch (this.comboType.SelectedIndex)
				{
					case 0				:
						Data += "|X";
						break;
					case 1				:
						Data += "|C";
						break;
				}
			}
			catch (Exception Excep)
			{
				frmException frmEx = new frmException(Excep);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Returns false only for a blank path, a Cancel answer, or a failed local create; every
		/// other path ends in true, including a caught exception.
		/// </summary>
		public override bool ValidateSelection (bool ShowMessage)
		{
			DialogResult res = DialogResult.No;
			try
			{
				if (this.txtPath.Text.Trim().Length == 0)
				{
					if (ShowMessage)
					{
						MessageBox.Show (this,ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}

				// Every other case, including a local computer with ShowMessage false, goes to the
				// remoting branch below.
				if (Folder.Component.Computer.IsLocal && ShowMessage)
				{
					try 
					{
						if (!System.IO.Directory.Exists(this.txtPath.Text))
						{
							res = MessageBox.Show (this, ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_VALIDATION_PATHDOESNOTEXIST"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
#pragma warning disable
							// Answering No keeps the missing path and lets validation succeed.
							switch (res)
							{
								case System.Windows.Forms.DialogResult.Cancel	:
									return false;
								case System.Windows.Forms.DialogResult.Yes	:
									System.IO.Directory.CreateDirectory(this.txtPath.Text);
									break;
							}
#pragma warning restore
						}
					}
					catch (Exception Excep)
					{
						// A local create failure is reported with the exception's message and
						// rejects the selection.
						MessageBox.Show (this,ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_ERR_FAILEDTOCREATEPATH", Excep.Message), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}
				else
				{
					Monitoring remMonitor = null;
					IChannel remChannel = null;  
					string strError = "";

					// Connects to the monitor at the computer's IP and remote port; if the
					// connection fails, no check is made and the method returns true.
					if (RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP, Folder.Component.Computer.RemotePort, out remMonitor, out remChannel, out strError))
					{
						if (!remMonitor.FolderExists(this.txtPath.Text))
						{
							res = MessageBox.Show (this, ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_VALIDATION_PATHDOESNOTEXIST"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							switch (res)
							{
								case System.Windows.Forms.DialogResult.Cancel	:
									return false;
								case System.Windows.Forms.DialogResult.Yes	:
                                    // A remote create failure is only shown; the break still leads
                                    // to returning true.
                                    if (!remMonitor.CreateFolder(this.txtPath.Text, out strError))
                                    {
                                        MessageBox.Show (this,ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_ERR_FAILEDTOCREATEPATH", strError), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
									break;
							}
						}
						// Closes the channel opened for this check once the remote calls are done.
						if (remChannel != null) 
						{
							RemotingUtils.CloseMonitoringObject (remChannel, out strError);
						}
					}
				}
			}
			catch (Exception Excep)
			{
				frmException frmEx = new frmException(Excep);
				frmEx.ShowDialog();
			}
			return true;
		}

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// The top spacer takes half the height minus 40, pushing the docked path and type
				// controls down. Example: height 220 gives 70.
				this.panelOptionsTop.Height = this.Height / 2 - 40;
			}
			catch (Exception Excep)
			{
				frmException frmEx = new frmException(Excep);
				frmEx.ShowDialog();
			}
		}

		private void btnTag_Click(object sender, System.EventArgs e)
		{
			// A chosen folder replaces the path text; the dialog is disposed after either answer.
			FolderBrowserDialog browseDialog = new FolderBrowserDialog();
            if (browseDialog.ShowDialog(this) == DialogResult.OK)
            {
				this.txtPath.Text = browseDialog.SelectedPath;
			}
			browseDialog.Dispose();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActLogMessage));
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.panelPath = new System.Windows.Forms.Panel();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnPath = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.panelPath.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
            this.panelOptionsTop.TabIndex = 22;
            // 
            // panelPath
            // 
            this.panelPath.Controls.Add(this.txtPath);
            this.panelPath.Controls.Add(this.lblPath);
            this.panelPath.Controls.Add(this.panel13);
            this.panelPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPath.Location = new System.Drawing.Point(0, 16);
            this.panelPath.Name = "panelPath";
            this.panelPath.Size = new System.Drawing.Size(368, 40);
            this.panelPath.TabIndex = 24;
            // 
            // txtPath
            // 
            this.txtPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtPath.Location = new System.Drawing.Point(0, 15);
            this.txtPath.MaxLength = 32767;
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(344, 20);
            this.txtPath.TabIndex = 10;
            this.txtPath.Text = "";
            // 
            // lblPath
            // 
            this.lblPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPath.Location = new System.Drawing.Point(0, 0);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(344, 15);
            this.lblPath.TabIndex = 9;
            this.lblPath.Text = "path:";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.btnPath);
            this.panel13.Controls.Add(this.panel15);
            this.panel13.Controls.Add(this.panel12);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel13.Location = new System.Drawing.Point(344, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(24, 40);
            this.panel13.TabIndex = 0;
            // 
            // btnPath
            // 
            this.btnPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPath.Location = new System.Drawing.Point(0, 15);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(24, 21);
            this.btnPath.TabIndex = 2;
            this.btnPath.Text = "...";
            this.btnPath.Click += new System.EventHandler(this.btnTag_Click);
            // 
            // panel15
            // 
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Location = new System.Drawing.Point(0, 36);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(24, 4);
            this.panel15.TabIndex = 1;
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(24, 15);
            this.panel12.TabIndex = 0;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(12, 104);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 26;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(40, 104);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 25;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 71);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 21);
            this.panel1.TabIndex = 29;
            // 
            // comboType
            // 
            this.comboType.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboType.Items.AddRange(new object[] {
                                                           "xml",
                                                           "csv"});
            this.comboType.Location = new System.Drawing.Point(0, 0);
            this.comboType.Name = "comboType";
            this.comboType.Size = new System.Drawing.Size(104, 21);
            this.comboType.TabIndex = 26;
            // 
            // lblType
            // 
            this.lblType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblType.Location = new System.Drawing.Point(0, 56);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(368, 15);
            this.lblType.TabIndex = 28;
            this.lblType.Text = "type:";
            // 
            // ucActLogMessage
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelPath);
            this.Controls.Add(this.panelOptionsTop);
            this.Name = "ucActLogMessage";
            this.Size = new System.Drawing.Size(368, 140);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelPath.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
