/*
 * Edits the CondFileSpoofed data as four independent check boxes. GetData writes one letter per
 * checked box into Data, always in the order M, C, V, B, and joins the matching resource texts
 * with commas into Description; SetData reads those letters back, and ValidateSelection demands at
 * least one box. Each method shows its exceptions through frmException instead of passing them on,
 * and the control size is loaded after the controls are built and saved again on dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondFileSpoofed : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.CheckBox chkCLSID;
		private System.Windows.Forms.CheckBox chkMultiExt;
		private System.Windows.Forms.CheckBox chkVerify;
		private System.Windows.Forms.CheckBox chkBinaryTxt;
		private System.ComponentModel.Container components = null;
	
		BaseCondition Condition = null;

		public ucCondFileSpoofed(BaseCondition condition)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Add any constructor code after InitializeComponent call
				Condition = condition;

				// Condition is assigned before these lookups, so it is kept even if a resource
				// lookup throws.
				chkMultiExt.Text		= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_CHKMULTIEXT");
				chkCLSID.Text			= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_CHKCLSID");
				chkVerify.Text			= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_CHKVERIFY");
				chkBinaryTxt.Text		= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_CHKBINARYTEXT");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		public override Size MinimumSize
		{ 
			get
			{ 
				return new Size(360, 240); 
			}
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// A box is checked when its letter appears anywhere in Data, so order and other
				// characters are ignored and "VM" restores the same state as "MV"; the match is
				// case-sensitive, and a null Data throws before any box changes.
				chkMultiExt.Checked			= (Data.IndexOf("M") != -1);
				chkCLSID.Checked			= (Data.IndexOf("C") != -1);
				chkVerify.Checked			= (Data.IndexOf("V") != -1);
				chkBinaryTxt.Checked		= (Data.IndexOf("B") != -1);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			try
			{								
				if (chkMultiExt.Checked)
				{
					Data += "M";		 
					// The comma goes only between texts: with chkMultiExt and chkVerify checked,
					// Data is "MV" and Description is the two texts joined by one comma, with no
					// leading separator.
					if (Description.Length > 0)
					{
						Description += ",";
					}
					Description += ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_DESCRIPTION_MULTIEXT");
				}		
				if (chkCLSID.Checked)
				{
					Data += "C";			 
					if (Description.Length > 0)
					{
						Description += ",";
					}
					Description += ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_DESCRIPTION_CLSID");
				}
				if (chkVerify.Checked)
				{
					Data += "V";			 
					if (Description.Length > 0)
					{
						Description += ",";
					}
					Description += ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_DESCRIPTION_VERIFY");
				}
				if (chkBinaryTxt.Checked)
				{
					Data += "B";			 
					if (Description.Length > 0)
					{
						Description += ",";
					}
					Description += ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_DESCRIPTION_BINARYTEXT");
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
				// With no box checked, GetData would yield empty Data and Description, so this
				// state is refused.
				if ((!chkMultiExt.Checked) && 
					(!chkCLSID.Checked) && 
					(!chkVerify.Checked) && 
					(!chkBinaryTxt.Checked))
				{
					if (ShowMessage)
					{
						MessageBox.Show( this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRFILEISSPOOFED_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}

				return true;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
			// Reached only after an exception in the check, which then counts as valid.
			return true;
		}

		private void ucCondFileSize_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// panelOptions is docked to the bottom with a fixed height, so a resize does not
				// stretch it; at its designer height of 156 the top spacer gets 156 / 2 - 40 = 38
				// pixels above the check boxes.
				panelOptionsTop.Height	= panelOptions.Height / 2 - 40;
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondFileSpoofed));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.chkCLSID = new System.Windows.Forms.CheckBox();
			this.chkMultiExt = new System.Windows.Forms.CheckBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.chkVerify = new System.Windows.Forms.CheckBox();
			this.chkBinaryTxt = new System.Windows.Forms.CheckBox();
			this.panelOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 124);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(28, 124);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.chkBinaryTxt);
			this.panelOptions.Controls.Add(this.chkVerify);
			this.panelOptions.Controls.Add(this.chkCLSID);
			this.panelOptions.Controls.Add(this.chkMultiExt);
			this.panelOptions.Controls.Add(this.panelOptionsTop);
			this.panelOptions.Controls.Add(this.picCategory);
			this.panelOptions.Controls.Add(this.picCaption);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(348, 156);
			this.panelOptions.TabIndex = 18;
			// 
			// chkCLSID
			// 
			this.chkCLSID.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkCLSID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCLSID.Location = new System.Drawing.Point(0, 40);
			this.chkCLSID.Name = "chkCLSID";
			this.chkCLSID.Size = new System.Drawing.Size(348, 20);
			this.chkCLSID.TabIndex = 19;
			this.chkCLSID.Text = "clsid";
			// 
			// chkMultiExt
			// 
			this.chkMultiExt.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkMultiExt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkMultiExt.Location = new System.Drawing.Point(0, 20);
			this.chkMultiExt.Name = "chkMultiExt";
			this.chkMultiExt.Size = new System.Drawing.Size(348, 20);
			this.chkMultiExt.TabIndex = 18;
			this.chkMultiExt.Text = "multi ext";
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(348, 20);
			this.panelOptionsTop.TabIndex = 0;
			// 
			// chkVerify
			// 
			this.chkVerify.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkVerify.Location = new System.Drawing.Point(0, 60);
			this.chkVerify.Name = "chkVerify";
			this.chkVerify.Size = new System.Drawing.Size(348, 20);
			this.chkVerify.TabIndex = 20;
			this.chkVerify.Text = "verify";
			// 
			// chkBinaryTxt
			// 
			this.chkBinaryTxt.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkBinaryTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkBinaryTxt.Location = new System.Drawing.Point(0, 80);
			this.chkBinaryTxt.Name = "chkBinaryTxt";
			this.chkBinaryTxt.Size = new System.Drawing.Size(348, 20);
			this.chkBinaryTxt.TabIndex = 21;
			this.chkBinaryTxt.Text = "binary txt";
			// 
			// ucCondFileSpoofed
			// 
			this.Controls.Add(this.panelOptions);
			this.Name = "ucCondFileSpoofed";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
