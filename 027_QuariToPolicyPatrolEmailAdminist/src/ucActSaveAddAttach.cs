/*
 * Edits the folder path that serves as the save-attachments action's data. SetData takes the
 * rule's folder and the stored path, and decides whether browsing is offered. ValidateSelection
 * checks the text and, on a local computer, creates the directory. GetData returns the path.
 * SetData must run before ValidateSelection, because validation reads the stored Folder. Errors in
 * each method are shown in frmException instead of being thrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActSaveAddAttach : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.Panel panelFolder;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Button btnFolder;
		private System.Windows.Forms.PictureBox picCategory;
		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		private PP_Folder Folder = null;

		public ucActSaveAddAttach(BaseAction Action)
		{
			// InitializeComponent has to run first because the following lines set text on the
			// controls it creates. Any exception is shown rather than thrown, so construction
			// still completes.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				lblFolder.Text = ResourceUtils.GetString("PP4_RULES_FRMSAVEATTACHMENTS_LBLFOLDER");
				btnFolder.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.Action = Action;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			try {
				if (disposing) {
					// The size is recorded before base.Dispose tears the control down, pairing
					// with LoadControlSize in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) {
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			} catch (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// These picture boxes are hidden in the designer and only carry these two images from the
		/// resources.
		/// </summary>
		public override Image CaptionImage {
			get {
				return picCaption.Image;
			}
		}
		public override Image CategoryImage {
			get {
				return picCategory.Image;
			}
		}
		public override Size MinimumSize {
			get {
				return new Size(400, 200);
			}
		}

		public override void SetData(PP_Folder Folder, string Data) {
			try {
				this.Folder = Folder;
				// Browsing is offered only for a local computer, since FolderBrowserDialog walks
				// this machine's file system. Other paths must be typed.
				btnFolder.Visible = this.Folder.Component.Computer.IsLocal;
				txtFolder.Text = Data;
			} catch (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description) {
			Data = "";
			Description = "";

			try {
				Data = txtFolder.Text;
				// The raw path is both the stored data and its visible description.
				Description = txtFolder.Text;
			} catch (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage) {
			try 
			{
				if (txtFolder.Text.Length == 0) 
				{
					if (ShowMessage) 
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMSAVEATTACHMENTS_VALIDATION_NOFOLDERSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}

				// Only on a local computer is the path checked on disk. A missing directory is
				// created here, and a failure to create it counts as an invalid folder.
				if (Folder.Component.Computer.IsLocal) 
				{
					try 
					{
						if (!System.IO.Directory.Exists(txtFolder.Text)) 
						{
							System.IO.Directory.CreateDirectory(txtFolder.Text);
						}
					} 
					catch 
					{
						if (ShowMessage) 
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMSAVEATTACHMENTS_VALIDATION_INVALIDFOLDER", txtFolder.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						return false;
					}
				}
			} 
			catch (Exception ex) 
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}

			return true;
		}

		private void btnFolder_Click(object sender, System.EventArgs e) 
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			// The dialog is owned by the containing form, and only an OK result replaces the text.
			if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK) {
				txtFolder.Text = dialog.SelectedPath;
			}
			dialog.Dispose();
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActSaveAddAttach));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.lblFolder = new System.Windows.Forms.Label();
			this.panelFolder = new System.Windows.Forms.Panel();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.btnFolder = new System.Windows.Forms.Button();
			this.panelOptionsTop.SuspendLayout();
			this.panelFolder.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(48, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Controls.Add(this.picCaption);
			this.panelOptionsTop.Controls.Add(this.picCategory);
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(24, 0);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 34;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// lblFolder
			// 
			this.lblFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolder.Location = new System.Drawing.Point(0, 16);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(368, 16);
			this.lblFolder.TabIndex = 32;
			this.lblFolder.Text = "folder";
			// 
			// panelFolder
			// 
			this.panelFolder.Controls.Add(this.txtFolder);
			this.panelFolder.Controls.Add(this.btnFolder);
			this.panelFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFolder.Location = new System.Drawing.Point(0, 32);
			this.panelFolder.Name = "panelFolder";
			this.panelFolder.Size = new System.Drawing.Size(368, 21);
			this.panelFolder.TabIndex = 33;
			// 
			// txtFolder
			// 
			this.txtFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFolder.Location = new System.Drawing.Point(0, 0);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Size = new System.Drawing.Size(344, 21);
			this.txtFolder.TabIndex = 3;
			this.txtFolder.Text = "";
			// 
			// btnFolder
			// 
			this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFolder.Location = new System.Drawing.Point(344, 0);
			this.btnFolder.Name = "btnFolder";
			this.btnFolder.Size = new System.Drawing.Size(24, 21);
			this.btnFolder.TabIndex = 4;
			this.btnFolder.TabStop = false;
			this.btnFolder.Text = "...";
			this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
			// 
			// ucActSaveAddAttach
			// 
			this.Controls.Add(this.panelFolder);
			this.Controls.Add(this.lblFolder);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActSaveAddAttach";
			this.Size = new System.Drawing.Size(368, 88);
			this.panelOptionsTop.ResumeLayout(false);
			this.panelFolder.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
