/*
 * Edits one rule action stored as a single "name:value" string. The rule editor hands the stored
 * string to SetData, which splits it into the name and value boxes. ValidateSelection checks both
 * boxes, and GetData joins them back into the stored string plus a readable description. The
 * constructor restores a saved control size and Dispose saves it again. Every member reports its
 * own exceptions in a frmException dialog instead of throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Editor of the add-X-header action (HelpUtils names it). The data is "name:value", as one
	/// entry of ucCondHeaderNameValue; the description is the header line.
	/// </summary>
	public class ucActAddXHeader : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblValue;
		private System.Windows.Forms.TextBox txtValue;
		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;

		public ucActAddXHeader(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				// Runs after InitializeComponent so that a stored size replaces the designer size.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				lblName.Text = ResourceUtils.GetString("PP4_RULES_FRMADDXHEADER_LBLNAME");
				lblValue.Text = ResourceUtils.GetString("PP4_RULES_FRMADDXHEADER_LBLVALUE");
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
			get { return new Size(450, 220); }
		}

		/// <summary>
		/// The name is the text before the first ":", the value all after it.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// Only the first colon splits the string, so "X-Tag:a:b" gives name "X-Tag" and
				// value "a:b". With no colon, the whole string becomes the name and the value is
				// empty.
				int colon = Data.IndexOf(":");
				txtName.Text = colon == -1 ? Data : Data.Substring(0, colon);
				txtValue.Text = colon == -1 ? "" : Data.Substring(colon + 1);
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
				// The name is trimmed but the value is kept as typed, so blanks around the value
				// survive. The description differs only by the space after the colon.
				Data = txtName.Text.Trim() + ":" + txtValue.Text;
				Description = txtName.Text.Trim() + ": " + txtValue.Text;
			}
			catch (Exception err)
			{
				new frmException(err).ShowDialog();
			}
		}

		/// <summary>
		/// Both the name and the value are required; a name may not hold a ":" or a blank, since
		/// the name ends at the first ":".
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// Trimming first drops outer blanks, while a blank inside the name, as in "My
				// Tag", still fails the check.
				string name = txtName.Text.Trim();
				if (name.Length == 0 || name.IndexOf(":") != -1 || name.IndexOf(" ") != -1)
				{
					if (ShowMessage)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDXHEADER_VALIDATION_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtName.Focus();
					}
					return false;
				}
				// The value is not trimmed before this test, so a value made only of spaces
				// passes.
				if (txtValue.Text.Length == 0)
				{
					if (ShowMessage)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDXHEADER_VALIDATION_NOVALUESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						txtValue.Focus();
					}
					return false;
				}
			}
			catch (Exception err)
			{
				new frmException(err).ShowDialog();
			}
			return true;
		}

		private void ucActAddXHeader_Resize(object sender, EventArgs e)
		{
			// Pads above the fields in proportion to the height. At 220 pixels the top panel is 65
			// high, and below 90 pixels it is clamped to 0.
			panelOptionsTop.Height = Math.Max(0, Height / 2 - 45);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddXHeader));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblValue = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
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
			// lblName
			this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblName.Size = new System.Drawing.Size(368, 16);
			this.lblName.Text = "name:";
			// txtName
			this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtName.Name = "txtName";
			this.txtName.TabIndex = 1;
			// lblValue
			this.lblValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblValue.Size = new System.Drawing.Size(368, 20);
			this.lblValue.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblValue.Text = "value:";
			// txtValue
			this.txtValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtValue.Name = "txtValue";
			this.txtValue.TabIndex = 2;
			// ucActAddXHeader
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.lblValue);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActAddXHeader";
			this.Size = new System.Drawing.Size(368, 108);
			this.Resize += new System.EventHandler(this.ucActAddXHeader_Resize);
			this.ResumeLayout(false);
		}
	}
}
