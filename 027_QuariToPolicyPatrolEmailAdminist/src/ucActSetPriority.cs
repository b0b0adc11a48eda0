/*
 * Edits a set-priority action through three radio buttons standing for the one-letter codes H, N
 * and L. SetData clears every button and checks the one matching the stored code. GetData turns
 * the checked button back into that code plus a localized description. ValidateSelection rejects a
 * state with no button checked. A resize handler keeps the radio group pushed down toward the
 * middle of the control. Errors are shown in frmException instead of being thrown.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActSetPriority : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.RadioButton radioHigh;
		private System.Windows.Forms.RadioButton radioNormal;
		private System.Windows.Forms.RadioButton radioLow;
		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		private PP_Folder Folder = null;

		public ucActSetPriority(BaseAction Action)
		{
			// The controls must exist before their texts are set from resources. Any exception is
			// shown, and construction still completes.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				radioHigh.Text = ResourceUtils.GetString("PP4_RULES_FRMSETPRIORITY_RADIOHIGH");
				radioNormal.Text = ResourceUtils.GetString("PP4_RULES_FRMSETPRIORITY_RADIONORMAL");
				radioLow.Text = ResourceUtils.GetString("PP4_RULES_FRMSETPRIORITY_RADIOLOW");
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
					// Saves the size while the control is still alive, matching the load in the
					// constructor.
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
				return new Size(450, 200);
			}
		}

		public override void SetData(PP_Folder Folder, string Data) {
			try {
				this.Folder = Folder;
				// All three buttons are cleared first, so an empty code, or one other than H, N or
				// L, leaves nothing checked, which ValidateSelection then rejects.
				radioHigh.Checked = false;
				radioNormal.Checked = false;
				radioLow.Checked = false;

				if (Data.Length > 0) 
				{
					switch (Data) 
					{ 
						case "H":
							radioHigh.Checked = true;
							break;
						case "N":
							radioNormal.Checked = true;
							break;
						case "L":
							radioLow.Checked = true;
							break;
					}
				}
			} catch (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description) {
			Data = "";
			Description = "";

			try {
				// The buttons are tested in the order High, Normal, Low, and with none checked
				// both outputs stay empty. For example, radioNormal checked gives Data "N" with
				// the normal description, and SetData with "N" restores the same button.
				if (radioHigh.Checked) {
					Data = "H";
					Description = ResourceUtils.GetString("PP4_RULES_FRMSETPRIORITY_DESCRIPTION_HIGH");
				} else if (radioNormal.Checked) {
					Data = "N";
					Description = ResourceUtils.GetString("PP4_RULES_FRMSETPRIORITY_DESCRIPTION_NORMAL");
				} else if (radioLow.Checked) {
					Data = "L";
					Description = ResourceUtils.GetString("PP4_RULES_FRMSETPRIORITY_DESCRIPTION_LOW");
				}
			} catch (Exception ex) {
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage) {
			try 
			{
				// Sibling radio buttons allow only one checked at a time, so this only has to
				// catch the case where none is.
				if (!radioHigh.Checked && !radioNormal.Checked && !radioLow.Checked) 
				{
					if (ShowMessage) 
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMSETPRIORITY_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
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

		private void ucActPriMove_Resize(object sender, System.EventArgs e) 
		{
			try 
			{
				// The top panel takes half the height minus 30 pixels, and the radios docked below
				// it move with it. At a height of 156 the panel becomes 156 / 2 - 30 = 48.
				panelOptionsTop.Height = this.Height / 2 - 30;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActSetPriority));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.radioHigh = new System.Windows.Forms.RadioButton();
			this.radioNormal = new System.Windows.Forms.RadioButton();
			this.radioLow = new System.Windows.Forms.RadioButton();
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
			this.picCategory.Location = new System.Drawing.Point(12, 128);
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
			// radioHigh
			// 
			this.radioHigh.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioHigh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioHigh.Location = new System.Drawing.Point(0, 16);
			this.radioHigh.Name = "radioHigh";
			this.radioHigh.Size = new System.Drawing.Size(368, 20);
			this.radioHigh.TabIndex = 26;
			this.radioHigh.Text = "high";
			// 
			// radioNormal
			// 
			this.radioNormal.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNormal.Location = new System.Drawing.Point(0, 36);
			this.radioNormal.Name = "radioNormal";
			this.radioNormal.Size = new System.Drawing.Size(368, 20);
			this.radioNormal.TabIndex = 27;
			this.radioNormal.Text = "normal";
			// 
			// radioLow
			// 
			this.radioLow.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioLow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioLow.Location = new System.Drawing.Point(0, 56);
			this.radioLow.Name = "radioLow";
			this.radioLow.Size = new System.Drawing.Size(368, 20);
			this.radioLow.TabIndex = 28;
			this.radioLow.Text = "low";
			// 
			// ucActSetPriority
			// 
			this.Controls.Add(this.radioLow);
			this.Controls.Add(this.radioNormal);
			this.Controls.Add(this.radioHigh);
			this.Controls.Add(this.panelOptionsTop);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActSetPriority";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
