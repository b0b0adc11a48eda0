/*
 * Editor control for the file-exists condition, storing its two checkbox choices as a data string
 * of the letters "N" and "I". SetData checks each box whose letter occurs in the string. GetData
 * rebuilds the string and a comma-joined localized description, and ValidateSelection refuses an
 * empty choice. The control's size is loaded when it is built and saved when it is disposed. Each
 * method catches its own exceptions and shows them in an frmException dialog instead of passing
 * them on.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Utils;
	using Xceed.Grid;

	public class ucCondFileExists : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.CheckBox chkInline;
		private System.Windows.Forms.CheckBox chkNonInline;
		private System.ComponentModel.Container components = null;
		private BaseCondition Condition = null;

		#region Structors
			public ucCondFileExists(BaseCondition condition)
			{
				try
				{
					InitializeComponent();

					// Restores the size saved by SaveControlSize in Dispose, before the localized
					// texts are applied.
					Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					
					Condition = condition;

					// Set texts using localized resources
					this.chkNonInline.Text = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEEXISTS_CHKNONINLINE");
					this.chkInline.Text = Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEEXISTS_CHKINLINE");
				}
				catch(Exception ex)
				{
					new frmException(ex).ShowDialog();
				}
			}

			/// Clean up any resources being used.
			protected override void Dispose(bool disposing)
			{
				try
				{
					if(disposing)
					{							
						// Runs only when disposing is true, so that the next instance can load
						// this size.
						LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
						
						if(components != null)
						{
							components.Dispose();
						}
					}

					base.Dispose(disposing);				
				}
				catch(Exception ex)
				{
					new frmException(ex).ShowDialog();
				}
			}
		#endregion


		#region Public Properties
			public override Image CaptionImage
			{
				get
				{
					return this.picCaption.Image;
				}
			}

			public override Image CategoryImage
			{
				get
				{
					return this.picCategory.Image;
				}
			}
			
			public override Size MinimumSize
			{
				get
				{
					return new Size(360, 180);
				}
			}
		#endregion
		

		#region Public Methods
			public override void SetData(Utils.PP_Folder Folder, string Data)
			{
				try
				{
					// Letter order does not matter: "NI", "IN" and "N" all parse. A null Data
					// throws here and is reported through the dialog, and neither box is changed.
					chkNonInline.Checked = (Data.IndexOf("N") != -1) ? true : false;
					chkInline.Checked = (Data.IndexOf("I") != -1) ? true : false;
				}
				catch(Exception ex)
				{
					new frmException(ex).ShowDialog();					
				}
			}

			public override void GetData(out string Data, out string Description)
			{
				Data = "";
				Description = "";

				try
				{
					// Letters are always written N first, then I. With both boxes checked, Data is
					// "NI" and Description is the non-inline text, a comma, then the inline text.
					// With neither checked, both outputs stay empty.
					if(chkNonInline.Checked)
					{
						Data += "N";
						if(Description.Length > 0) Description += ",";
						Description += Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEEXISTS_DESCRIPTION_NONINLINE");
					}

					if(chkInline.Checked)
					{
						Data += "I";
						if(Description.Length > 0) Description += ",";
						Description += Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEEXISTS_DESCRIPTION_INLINE");
					}
				}
				catch(Exception ex)
				{
					new frmException(ex).ShowDialog();
				}
			}

			public override bool ValidateSelection(bool ShowMessage)
			{
				try
				{
					if(!chkNonInline.Checked && !chkInline.Checked)
					{
						if(ShowMessage == true)
						{
							MessageBox.Show(this,
								Resources.ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEEXISTS_VALIDATION_NOOPTIONSPECIFIED"),
								Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Error);
						}
						// False is returned only when neither box is checked. If an exception is
						// caught, control falls through and the method returns true.
						return false;
					}
				}
				catch(Exception ex)
				{
					new frmException(ex).ShowDialog();
				}
				return true;
			}
		#endregion


		#region Private Methods
			private void ucCondFileSize_Resize(object sender, System.EventArgs e)
			{
				try
				{
					// Keeps the top spacer at half the options panel height minus 30, which pushes
					// the docked checkboxes down. For example, a 128-pixel panel gives 34.
					this.panelOptionsTop.Height = this.panelOptions.Height / 2 - 30;
				}
				catch(Exception ex)
				{
					new frmException(ex).ShowDialog();
				}
			}
		#endregion
		
		#region Component Designer generated code
		/// <summary>
		/// The two picture boxes stay hidden. They only hold the images returned by CaptionImage
		/// and CategoryImage.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondFileExists));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.chkInline = new System.Windows.Forms.CheckBox();
			this.chkNonInline = new System.Windows.Forms.CheckBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(8, 92);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 92);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.chkInline);
			this.panelOptions.Controls.Add(this.chkNonInline);
			this.panelOptions.Controls.Add(this.panelOptionsTop);
			this.panelOptions.Controls.Add(this.picCategory);
			this.panelOptions.Controls.Add(this.picCaption);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(348, 128);
			this.panelOptions.TabIndex = 18;
			// 
			// chkInline
			// 
			this.chkInline.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkInline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkInline.Location = new System.Drawing.Point(0, 40);
			this.chkInline.Name = "chkInline";
			this.chkInline.Size = new System.Drawing.Size(348, 20);
			this.chkInline.TabIndex = 19;
			this.chkInline.Text = "inline";
			// 
			// chkNonInline
			// 
			this.chkNonInline.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkNonInline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkNonInline.Location = new System.Drawing.Point(0, 20);
			this.chkNonInline.Name = "chkNonInline";
			this.chkNonInline.Size = new System.Drawing.Size(348, 20);
			this.chkNonInline.TabIndex = 18;
			this.chkNonInline.Text = "non-inline";
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(348, 20);
			this.panelOptionsTop.TabIndex = 0;
			// 
			// ucCondFileExists
			// 
			this.Controls.Add(this.panelOptions);
			this.Name = "ucCondFileExists";
			this.Size = new System.Drawing.Size(368, 128);
			this.Resize += new System.EventHandler(this.ucCondFileSize_Resize);
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
