/*
 * Edits the file-path argument of a rule action. SetData keeps the folder and shows the stored
 * path. The "..." button opens frmSelectFile, telling it whether the folder's computer is local,
 * and writes the chosen name back. ValidateSelection refuses an empty path and, for a local
 * computer, asks before keeping a path that is not found. GetData returns the trimmed path with a
 * file-name description, and the control size is restored on construction and saved on dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Editor of the add-vCard action. The data is the path of the vCard file on the server (picked
	/// through frmSelectFile as ucActAddAttach picks its files); the description is its file name.
	/// </summary>
	public class ucActAddvCard : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Panel panelFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnFile;
		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		/// <summary>
		/// Set only by SetData. ValidateSelection and the browse button both read its computer, so
		/// SetData has to run before the button is used.
		/// </summary>
		private PP_Folder Folder = null;

		public ucActAddvCard(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				lblFile.Text = ResourceUtils.GetString("PP4_RULES_FRMADDVCARD_LBLFILE");
				this.Action = Action;
			}
			catch (Exception err)
			{
				new frmException(err).ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch (Exception err)
			{
				new frmException(err).ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get { return picCaption.Image; }
		}

		public override Image CategoryImage
		{
			get { return picCategory.Image; }
		}

		public override Size MinimumSize
		{
			get { return new Size(450, 200); }
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
				// Shown exactly as stored; trimming happens only in GetData and ValidateSelection.
				txtFile.Text = Data;
			}
			catch (Exception err)
			{
				new frmException(err).ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			try
			{
				Data = txtFile.Text.Trim();
				// The description is taken from the trimmed path, not from the raw text in the
				// box.
				Description = MiscUtils.ExtractFilename(Data);
			}
			catch (Exception err)
			{
				new frmException(err).ShowDialog();
			}
		}

		/// <summary>
		/// An empty path is refused. On a local computer a file that is not there is only a
		/// warning, as in ucActAddAttach: Yes keeps it.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				if (txtFile.Text.Trim().Length == 0)
				{
					if (ShowMessage)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDVCARD_VALIDATION_NOFILESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}
				// The existence check runs only when messages are shown, a folder is set and the
				// computer is local, because File.Exists tests this machine's file system. Silent
				// validation, or validation for a remote computer, accepts any non-empty path.
				if (ShowMessage && Folder != null && Folder.Component.Computer.IsLocal && !System.IO.File.Exists(txtFile.Text.Trim()))
				{
					// Answering Yes falls through to the final return true, which keeps the
					// missing path.
					if (MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDVCARD_VALIDATION_FILENOTFOUND", txtFile.Text.Trim()), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return false;
					}
				}
			}
			catch (Exception err)
			{
				new frmException(err).ShowDialog();
			}
			return true;
		}

		private void btnFile_Click(object sender, EventArgs e)
		{
			try
			{
				frmSelectFile f = new frmSelectFile(ResourceUtils.GetString("PP4_RULES_FRMADDVCARD_FILTER_FILES"), this.Folder.Component.Computer.IsLocal);
				// Seeds the dialog with the current text; cancelling leaves the box unchanged.
				f.Filename = txtFile.Text;
				if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					txtFile.Text = f.Filename;
				}
				f.Dispose();
			}
			catch (Exception err)
			{
				new frmException(err, this.Folder.Component).ShowDialog();
			}
		}

		private void ucActAddvCard_Resize(object sender, EventArgs e)
		{
			// At the minimum height of 200 the top panel is 60 pixels high; small heights clamp to
			// 0.
			panelOptionsTop.Height = Math.Max(0, Height / 2 - 40);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddvCard));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.lblFile = new System.Windows.Forms.Label();
			this.panelFile = new System.Windows.Forms.Panel();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnFile = new System.Windows.Forms.Button();
			this.panelFile.SuspendLayout();
			this.SuspendLayout();
			// picCaption
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.Visible = false;
			// picCategory
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.Visible = false;
			// panelOptionsTop
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			// lblFile
			this.lblFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFile.Size = new System.Drawing.Size(368, 16);
			this.lblFile.Text = "vcard file:";
			// panelFile
			this.panelFile.Controls.Add(this.txtFile);
			this.panelFile.Controls.Add(this.btnFile);
			this.panelFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFile.Size = new System.Drawing.Size(368, 21);
			// txtFile
			this.txtFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFile.Name = "txtFile";
			this.txtFile.TabIndex = 1;
			// btnFile
			this.btnFile.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFile.Name = "btnFile";
			this.btnFile.Size = new System.Drawing.Size(24, 21);
			this.btnFile.TabStop = false;
			this.btnFile.Text = "...";
			this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
			// ucActAddvCard
			this.Controls.Add(this.panelFile);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActAddvCard";
			this.Size = new System.Drawing.Size(368, 108);
			this.Resize += new System.EventHandler(this.ucActAddvCard_Resize);
			this.panelFile.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
