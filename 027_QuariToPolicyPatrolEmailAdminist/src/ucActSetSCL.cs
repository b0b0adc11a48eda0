/*
 * Edits the ActSetSCL data as one choice from an eleven-entry drop-down list. SetData turns the
 * stored string into a list index, GetData turns the index back into a string plus the shown entry
 * text, and ValidateSelection rejects an empty choice. Each method reports its own exceptions
 * through frmException instead of passing them on.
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
	public class ucActSetSCL : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Label lblSCL;
		private System.Windows.Forms.ComboBox comboSCL;
		private System.ComponentModel.Container components = null;
	
		BaseAction Action = null;
		PP_Folder	Folder = null;

		public ucActSetSCL(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
			
				lblSCL.Text					= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_LBLSCL");
				// Replaces the eleven designer entries by position, so the designer list must keep
				// that count and order; an index error jumps to the catch and leaves Action
				// unassigned.
				comboSCL.Items[0]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_-1");
				comboSCL.Items[1]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_0");
				comboSCL.Items[2]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_1");
				comboSCL.Items[3]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_2");
				comboSCL.Items[4]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_3");
				comboSCL.Items[5]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_4");
				comboSCL.Items[6]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_5");
				comboSCL.Items[7]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_6");
				comboSCL.Items[8]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_7");
				comboSCL.Items[9]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_8");
				comboSCL.Items[10]			= ResourceUtils.GetString("PP4_RULES_FRMSETSCL_COMBO_9");
                
				this.Action					= Action;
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
				return new Size(450, 200); 
			}
		}

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
                
				// Index 1 is the choice for empty data, the entry "0" in the designer list.
				comboSCL.SelectedIndex = 1;
				if (Data.Length > 0)
				{
					// Data is a list position, not the shown value: "6" selects the seventh entry,
					// "5" in the designer list. Non-numeric text or a number outside 0 to 10
					// throws, is reported, and leaves index 1 selected.
					comboSCL.SelectedIndex			= Convert.ToInt32(Data);
				}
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
				// The first entry "-1 (whitelist)" is stored as "0"; with nothing selected Data
				// becomes "-1", SelectedItem is null, and Description stays empty after the
				// reported error.
				Data = comboSCL.SelectedIndex.ToString();
				Description = comboSCL.SelectedItem.ToString();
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
				// A DropDownList cannot hold free text, so any index other than -1 is a listed
				// entry.
				if (comboSCL.SelectedIndex == -1)
				{
					if (ShowMessage)
					{
						MessageBox.Show( this, ResourceUtils.GetString("PP4_RULES_FRMSETSCL_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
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

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// With the designer height of 156 the top spacer gets 156 / 2 - 20 = 58 pixels,
				// pushing the label and list toward the middle.
				panelOptionsTop.Height			= this.Height / 2 - 20;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActSetSCL));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelTag = new System.Windows.Forms.Panel();
			this.lblSCL = new System.Windows.Forms.Label();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.comboSCL = new System.Windows.Forms.ComboBox();
			this.panelTag.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 112);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 112);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelTag
			// 
			this.panelTag.Controls.Add(this.comboSCL);
			this.panelTag.Controls.Add(this.lblSCL);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.Location = new System.Drawing.Point(0, 16);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(368, 40);
			this.panelTag.TabIndex = 26;
			// 
			// lblSCL
			// 
			this.lblSCL.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSCL.Location = new System.Drawing.Point(0, 0);
			this.lblSCL.Name = "lblSCL";
			this.lblSCL.Size = new System.Drawing.Size(368, 15);
			this.lblSCL.TabIndex = 9;
			this.lblSCL.Text = "tag:";
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// comboSCL
			// 
			this.comboSCL.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.comboSCL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSCL.Items.AddRange(new object[] {
														  "-1 (whitelist)",
														  "0",
														  "1",
														  "2",
														  "3",
														  "4",
														  "5",
														  "6",
														  "7",
														  "8",
														  "9"});
			this.comboSCL.Location = new System.Drawing.Point(0, 15);
			this.comboSCL.Name = "comboSCL";
			this.comboSCL.Size = new System.Drawing.Size(116, 21);
			this.comboSCL.TabIndex = 10;
			// 
			// ucActSetSCL
			// 
			this.Controls.Add(this.panelTag);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActSetSCL";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelTag.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
