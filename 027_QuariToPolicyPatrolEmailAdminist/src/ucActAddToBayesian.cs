/*
 * Edits the add-to-Bayesian action's data string. That string is the selected index of a two-entry
 * combo: 0 for the legitimate database and 1 for spam. SetData parses the string into that index.
 * GetData writes the index back, with a matching description text. ValidateSelection accepts every
 * state. Layout sizes are loaded on construction and saved on an explicit dispose.
 */
using System;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActAddToBayesian : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.Panel panelDatabase;
		private System.Windows.Forms.ComboBox comboDatabase;

		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		private PP_Folder Folder = null;

		//-----------
		// CONSTRUCTOR
		//-----------

		public ucActAddToBayesian(BaseAction Action)
		{
			try
			{
				//===============
				// INITIALIZATION
				//===============

				//---------
				InitializeComponent();

				//-----------
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//-----------
				lblDatabase.Text = ResourceUtils.GetString("PP4_RULES_FRMADDTOBAYESIAN_LBLBAYESIANDATABASE");
				
				// Entries are relabelled in place, so their order must stay legitimate then spam
				// to match the stored index.
				comboDatabase.Items[0] = ResourceUtils.GetString("PP4_RULES_FRMADDTOBAYESIAN_COMBO_LEGITIMATE");
				comboDatabase.Items[1] = ResourceUtils.GetString("PP4_RULES_FRMADDTOBAYESIAN_COMBO_SPAM");

				//-----------
				this.Action = Action;
			}
			catch(Exception err)
			{
				frmException frmError = new frmException(err);
				frmError.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					//-----------
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					//-----------
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception err)
			{
				frmException frmError = new frmException(err);
				frmError.ShowDialog();
			}
		}

		//----------
		// PROPERTIES
		//----------

		public override System.Drawing.Image CaptionImage
		{
			get { return picCaption.Image; }
		}

		public override System.Drawing.Image CategoryImage
		{
			get { return picCategory.Image; }
		}

		public override System.Drawing.Size MinimumSize
		{
			get { return new System.Drawing.Size(420, 190); }
		}

		//------
		// PUBLIC
		//------

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				//---------
				this.Folder = Folder;

				//---------
				comboDatabase.SelectedIndex = 0;

				//-------
				if(Data.Length > 0)
					comboDatabase.SelectedIndex = Convert.ToInt32(Data);
			}
			catch(Exception err)
			{
				frmException frmError = new frmException(err);
				frmError.ShowDialog();
			}
		}	

		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
				//---------------
				// SET PARAMETERS
				//---------------
				Data = comboDatabase.SelectedIndex.ToString();

				// Any index other than 0, including -1, gets the spam description.
				Description = (comboDatabase.SelectedIndex == 0 ? 
						ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDTOBAYESIAN_DESC_LEGITIMATE") :
						ResourceUtils.GetString("PP4_RULES_ACTIONS_ADDTOBAYESIAN_DESC_SPAM"));
			}
			catch(Exception err)
			{
				frmException frmError = new frmException(err);
				frmError.ShowDialog();
			}
		}	

		public override bool ValidateSelection(bool ShowMessage)
		{
			// No checks are made; any combo state is accepted.
			return true;
		}
		
		//-----------
		// INTERNINAL
		//-----------

		#region Internal

		//-----
		// RESIZE
		//-----
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Sizes the spacer panel above the label and combo. For example, a height of 190
				// gives 190/2-24 = 71 pixels.
				panelOptionsTop.Height = this.Height / 2 - 24;
			}
			catch(Exception err)
			{
				frmException frmError = new frmException(err);
				frmError.ShowDialog();
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuariTo.PolicyPatrol.Email.Administration.Components.ucActAddToBayesian));
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.lblDatabase = new System.Windows.Forms.Label();
			this.panelDatabase = new System.Windows.Forms.Panel();
			this.comboDatabase = new System.Windows.Forms.ComboBox();
			this.panelDatabase.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(4, 64);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 27;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 72);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 26;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// lblDatabase
			// 
			this.lblDatabase.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDatabase.Location = new System.Drawing.Point(0, 16);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.Size = new System.Drawing.Size(368, 16);
			this.lblDatabase.TabIndex = 28;
			this.lblDatabase.Text = "specify database:";
			// 
			// panelDatabase
			// 
			this.panelDatabase.Controls.Add(this.comboDatabase);
			this.panelDatabase.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDatabase.Location = new System.Drawing.Point(0, 32);
			this.panelDatabase.Name = "panelDatabase";
			this.panelDatabase.Size = new System.Drawing.Size(368, 21);
			this.panelDatabase.TabIndex = 29;
			// 
			// comboDatabase
			// 
			this.comboDatabase.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDatabase.Items.AddRange(new object[] {
															   "legitimate",
															   "spam"});
			this.comboDatabase.Location = new System.Drawing.Point(0, 0);
			this.comboDatabase.Name = "comboDatabase";
			this.comboDatabase.Size = new System.Drawing.Size(184, 21);
			this.comboDatabase.TabIndex = 0;
			// 
			// ucActAddToBayesian
			// 
			this.Controls.Add(this.panelDatabase);
			this.Controls.Add(this.lblDatabase);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActAddToBayesian";
			this.Size = new System.Drawing.Size(368, 104);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelDatabase.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
