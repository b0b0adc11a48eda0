/*
 * Editor for the print action's data string, which holds one of two modes: "P" followed by a copy
 * count, or "F" followed by a PDF output folder. SetData parses an existing string into the radio
 * buttons, copy counter and path box, GetData encodes the current choice back into a string plus a
 * localized description, and ValidateSelection checks the choice before it is accepted. SetData
 * stores the folder that ValidateSelection later reads, so it has to be called first. Each radio
 * button enables only its own panel of options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActPrint : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.RadioButton radioPrint;
		private System.Windows.Forms.Panel panelPrinter;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblNoCopies;
		private System.Windows.Forms.NumericUpDown txtCopies;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioPrintToPDF;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Panel panelPath;
		private System.Windows.Forms.Panel panelEmail;
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.Button btnPath;
		private System.Windows.Forms.Panel panel4;
		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		/// <summary>
		/// Set by SetData; ValidateSelection reads its computer to decide whether the path can be
		/// checked on this machine.
		/// </summary>
		private PP_Folder Folder = null;

		public ucActPrint(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				// Restores a previously saved control size; Dispose saves it again, so the two
				// calls work as a pair.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.radioPrint.Text =					ResourceUtils.GetString("PP4_RULES_FRMPRINT_RADIOPRINTER");
				this.lblNoCopies.Text =					ResourceUtils.GetString("PP4_RULES_FRMPRINT_LBLNOCOPIES");
				this.radioPrintToPDF.Text =				ResourceUtils.GetString("PP4_RULES_FRMPRINT_RADIOPDF");
				this.lblPath.Text =						ResourceUtils.GetString("PP4_RULES_FRMPRINT_LBLPATH");

				this.btnPath.Text =						ResourceUtils.GetString("BTN_BROWSE");

				this.Action = Action;
			}
			catch( Exception ex )
			{
				// Errors are shown in a dialog and not rethrown, so construction still completes
				// with whatever was initialized.
				frmException x = new frmException(ex);
				x.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved before the child components are disposed.
					LayoutUtils.SaveControlSize( System.Reflection.Assembly.GetExecutingAssembly(), this );
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch( Exception ex )
			{
				frmException x = new frmException(ex);
				x.ShowDialog();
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

		public override System.Drawing.Size MinimumSize
		{
			get
			{
				// Fixed lower bound of 450 x 250 for the dialog host, whatever the designer size.
				return new System.Drawing.Size(450, 250);
			}
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
				
				// Resets every field before parsing, so values from a previously edited rule don't
				// carry over; an empty Data string leaves neither option checked.
				this.radioPrint.Checked = false;
				this.txtCopies.Value = 1;

				this.radioPrintToPDF.Checked = false;
				this.txtPath.Text = "";

				if(Data.Length > 0)
				{
					// The first character selects the mode: "P3" checks the printer option with 3
					// copies, and "FC:\Out" checks PDF with path "C:\Out". Any other prefix keeps
					// the defaults. A non-numeric count, or one above the counter's maximum of 10,
					// throws and ends in the exception dialog.
					switch(Data.Substring(0, 1))
					{
						case "P":
							this.radioPrint.Checked = true;
							this.txtCopies.Value = Convert.ToInt32(Data.Substring(1));
							break;
						case "F":
							this.radioPrintToPDF.Checked = true;
							this.txtPath.Text = Data.Substring(1);
							break;
					}					
				}
			}
			catch( Exception ex )
			{
				frmException x = new frmException(ex);
				x.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
				// Every state that is not the printer option is encoded as PDF, so
				// ValidateSelection must reject "nothing checked" first. For example, 2 copies
				// gives "P2".
				if(this.radioPrint.Checked)
				{
					Data = "P" + this.txtCopies.Value.ToString();
					Description = ResourceUtils.GetString("PP4_RULES_FRMPRINT_DESCRIPTION_PRINTER");
				}
				else
				{
					Data = "F" + this.txtPath.Text;
					Description = ResourceUtils.GetString("PP4_RULES_FRMPRINT_DESCRIPTION_PDF");
				}
			}
			catch(Exception ex)
			{
				frmException x = new frmException(ex);
				x.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				if(!this.radioPrint.Checked && !this.radioPrintToPDF.Checked)
				{
					if(ShowMessage) MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMPRINT_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				if(this.radioPrintToPDF.Checked && this.txtPath.Text.Length == 0)
				{
					if(ShowMessage) MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMPRINT_VALIDATION_NOPATHSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// The folder is checked or created only when the folder's computer is the local
				// one, because the path is resolved on this machine's file system.
				if(this.radioPrintToPDF.Checked && this.Folder.Component.Computer.IsLocal)
				{
					try
					{
						if(!System.IO.Directory.Exists(this.txtPath.Text))
							System.IO.Directory.CreateDirectory(this.txtPath.Text);
					}
					catch
					{
						// If the folder can't be created, answering Yes keeps the path anyway.
						// When ShowMessage is false the failure is ignored and validation passes.
						if(ShowMessage && MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMPRINT_VALIDATION_INVALIDPATH", this.txtPath.Text), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
						{
							return false;
						}
					}
				}
			}
			catch(Exception ex)
			{
				frmException x = new frmException(ex);
				x.ShowDialog();
			}

			return true; 
		}

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Pushes the options down to about the vertical middle; for example, a height of
				// 250 gives a top spacer of 70.
				this.panelOptionsTop.Height = this.Height / 2 - 55;
			}
			catch( Exception ex )
			{
				frmException x = new frmException(ex);
				x.ShowDialog();
			}
		}

		private void radioPrint_CheckedChanged(object sender, System.EventArgs e)
		{
			// The radio buttons share a container, so checking one clears the other and both
			// handlers fire.
			this.panelPrinter.Enabled = this.radioPrint.Checked;
		}

		private void radioPrintToPDF_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelPath.Enabled = this.radioPrintToPDF.Checked;
		}

		private void btnPath_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			if(dlg.ShowDialog(this) == DialogResult.OK)
			{
				// Only an OK result replaces the path; a cancelled browse leaves the typed text as
				// it was.
				this.txtPath.Text = dlg.SelectedPath;
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActPrint));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.radioPrint = new System.Windows.Forms.RadioButton();
			this.panelPrinter = new System.Windows.Forms.Panel();
			this.txtCopies = new System.Windows.Forms.NumericUpDown();
			this.lblNoCopies = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioPrintToPDF = new System.Windows.Forms.RadioButton();
			this.panelPath = new System.Windows.Forms.Panel();
			this.panelEmail = new System.Windows.Forms.Panel();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.btnPath = new System.Windows.Forms.Button();
			this.lblPath = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panelPrinter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCopies)).BeginInit();
			this.panelPath.SuspendLayout();
			this.panelEmail.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 128);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(8, 128);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// radioPrint
			// 
			this.radioPrint.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioPrint.Location = new System.Drawing.Point(0, 16);
			this.radioPrint.Name = "radioPrint";
			this.radioPrint.Size = new System.Drawing.Size(368, 20);
			this.radioPrint.TabIndex = 26;
			this.radioPrint.Text = "print to printer";
			this.radioPrint.CheckedChanged += new System.EventHandler(this.radioPrint_CheckedChanged);
			// 
			// panelPrinter
			// 
			this.panelPrinter.Controls.Add(this.txtCopies);
			this.panelPrinter.Controls.Add(this.lblNoCopies);
			this.panelPrinter.Controls.Add(this.panel1);
			this.panelPrinter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPrinter.Enabled = false;
			this.panelPrinter.Location = new System.Drawing.Point(0, 36);
			this.panelPrinter.Name = "panelPrinter";
			this.panelPrinter.Size = new System.Drawing.Size(368, 21);
			this.panelPrinter.TabIndex = 27;
			// 
			// txtCopies
			// 
			this.txtCopies.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtCopies.Location = new System.Drawing.Point(124, 0);
			this.txtCopies.Maximum = new System.Decimal(new int[] {
			10,
			0,
			0,
			0});
			this.txtCopies.Name = "txtCopies";
			this.txtCopies.Size = new System.Drawing.Size(36, 21);
			this.txtCopies.TabIndex = 2;
			this.txtCopies.Value = new System.Decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// lblNoCopies
			// 
			this.lblNoCopies.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblNoCopies.Location = new System.Drawing.Point(16, 0);
			this.lblNoCopies.Name = "lblNoCopies";
			this.lblNoCopies.Size = new System.Drawing.Size(108, 21);
			this.lblNoCopies.TabIndex = 1;
			this.lblNoCopies.Text = "number of copies:";
			this.lblNoCopies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(16, 21);
			this.panel1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 57);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(368, 4);
			this.panel2.TabIndex = 28;
			// 
			// radioPrintToPDF
			// 
			this.radioPrintToPDF.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioPrintToPDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioPrintToPDF.Location = new System.Drawing.Point(0, 61);
			this.radioPrintToPDF.Name = "radioPrintToPDF";
			this.radioPrintToPDF.Size = new System.Drawing.Size(368, 20);
			this.radioPrintToPDF.TabIndex = 29;
			this.radioPrintToPDF.Text = "print to pdf file";
			this.radioPrintToPDF.CheckedChanged += new System.EventHandler(this.radioPrintToPDF_CheckedChanged);
			// 
			// panelPath
			// 
			this.panelPath.Controls.Add(this.panelEmail);
			this.panelPath.Controls.Add(this.lblPath);
			this.panelPath.Controls.Add(this.panel4);
			this.panelPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPath.Enabled = false;
			this.panelPath.Location = new System.Drawing.Point(0, 81);
			this.panelPath.Name = "panelPath";
			this.panelPath.Size = new System.Drawing.Size(368, 37);
			this.panelPath.TabIndex = 30;
			// 
			// panelEmail
			// 
			this.panelEmail.Controls.Add(this.txtPath);
			this.panelEmail.Controls.Add(this.btnPath);
			this.panelEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEmail.Location = new System.Drawing.Point(16, 16);
			this.panelEmail.Name = "panelEmail";
			this.panelEmail.Size = new System.Drawing.Size(352, 21);
			this.panelEmail.TabIndex = 29;
			// 
			// txtPath
			// 
			this.txtPath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPath.Location = new System.Drawing.Point(0, 0);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(328, 21);
			this.txtPath.TabIndex = 3;
			this.txtPath.Text = "";
			// 
			// btnPath
			// 
			this.btnPath.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPath.Location = new System.Drawing.Point(328, 0);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(24, 21);
			this.btnPath.TabIndex = 4;
			this.btnPath.TabStop = false;
			this.btnPath.Text = "...";
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// lblPath
			// 
			this.lblPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPath.Location = new System.Drawing.Point(16, 0);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(352, 16);
			this.lblPath.TabIndex = 0;
			this.lblPath.Text = "select path:";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(16, 37);
			this.panel4.TabIndex = 30;
			// 
			// ucActPrint
			// 
			this.Controls.Add(this.panelPath);
			this.Controls.Add(this.radioPrintToPDF);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelPrinter);
			this.Controls.Add(this.radioPrint);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActPrint";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelPrinter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtCopies)).EndInit();
			this.panelPath.ResumeLayout(false);
			this.panelEmail.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
