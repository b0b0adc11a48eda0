/*
 * Edits a message-format condition stored as a string of letter flags. SetData checks one box for
 * each letter found in the stored string. ValidateSelection requires at least one box to be
 * checked. GetData rebuilds the string from the Tag letters of the checked boxes, along with a
 * comma-separated description built from their captions. Captions come from resources in the
 * constructor, which also loads the saved control size that Dispose stores again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Editor of the message-format condition (HelpUtils names it). The data is a set of letter
	/// flags: P for plain text, H for HTML and R for rich text.
	/// </summary>
	public class ucCondMsgFormat : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Label lblFormat;
		private System.Windows.Forms.CheckBox chkPlain;
		private System.Windows.Forms.CheckBox chkHTML;
		private System.Windows.Forms.CheckBox chkRTF;
		private System.ComponentModel.Container components = null;

		private BaseCondition Condition = null;

		public ucCondMsgFormat(BaseCondition condition)
		{
			try
			{
				InitializeComponent();
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				Condition = condition;

				lblFormat.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGFORMAT_LBLFORMAT");
				chkPlain.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGFORMAT_CHKPLAIN");
				chkHTML.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGFORMAT_CHKHTML");
				chkRTF.Text = ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGFORMAT_CHKRTF");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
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
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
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
			get { return new Size(360, 220); }
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// Each flag is tested by presence, so an empty string clears every box.
				chkPlain.Checked = (Data.IndexOf("P") != -1);
				// A letter matches anywhere in the string, so "HR" checks HTML and rich text, and
				// unknown letters are ignored. A null string throws and is reported through
				// frmException.
				chkHTML.Checked = (Data.IndexOf("H") != -1);
				chkRTF.Checked = (Data.IndexOf("R") != -1);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Flags are written in the order P, H, R; the description lists the checked formats
		/// joined by commas.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			try
			{
				// The fixed array order sets the output, not the order of the stored string, so a
				// stored "RP" comes back as "PR".
				foreach (CheckBox chk in new CheckBox[] { chkPlain, chkHTML, chkRTF })
				{
					if (chk.Checked)
					{
						// The letter comes from each box's Tag, which InitializeComponent sets to
						// P, H and R. Changing a Tag changes the stored data.
						Data += (string)chk.Tag;
						if (Description.Length > 0)
						{
							Description += ",";
						}
						// Uses the localized caption. With plain and rich text checked, the
						// description is those two captions joined by "," with no space.
						Description += chk.Text;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// At least one format is required.
				if (!chkPlain.Checked && !chkHTML.Checked && !chkRTF.Checked)
				{
					if (ShowMessage)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMMSGFORMAT_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
			return true;
		}

		private void ucCondMsgFormat_Resize(object sender, EventArgs e)
		{
			// Keeps the options roughly centred.
			panelOptionsTop.Height = Math.Max(0, Height / 2 - 45);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondMsgFormat));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.lblFormat = new System.Windows.Forms.Label();
			this.chkPlain = new System.Windows.Forms.CheckBox();
			this.chkHTML = new System.Windows.Forms.CheckBox();
			this.chkRTF = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// picCategory
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.Visible = false;
			// picCaption
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.Visible = false;
			// panelOptionsTop
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			// lblFormat
			this.lblFormat.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFormat.Size = new System.Drawing.Size(368, 20);
			this.lblFormat.Text = "format:";
			// chkPlain
			this.chkPlain.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkPlain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkPlain.Name = "chkPlain";
			this.chkPlain.Size = new System.Drawing.Size(368, 20);
			this.chkPlain.Tag = "P";
			this.chkPlain.Text = "plain";
			// chkHTML
			this.chkHTML.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkHTML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkHTML.Name = "chkHTML";
			this.chkHTML.Size = new System.Drawing.Size(368, 20);
			this.chkHTML.Tag = "H";
			this.chkHTML.Text = "html";
			// chkRTF
			this.chkRTF.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkRTF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkRTF.Name = "chkRTF";
			this.chkRTF.Size = new System.Drawing.Size(368, 20);
			this.chkRTF.Tag = "R";
			this.chkRTF.Text = "rtf";
			// ucCondMsgFormat
			this.Controls.Add(this.chkRTF);
			this.Controls.Add(this.chkHTML);
			this.Controls.Add(this.chkPlain);
			this.Controls.Add(this.lblFormat);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucCondMsgFormat";
			this.Size = new System.Drawing.Size(368, 120);
			this.Resize += new System.EventHandler(this.ucCondMsgFormat_Resize);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
