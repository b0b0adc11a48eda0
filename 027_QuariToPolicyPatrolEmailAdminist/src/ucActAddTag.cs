/*
 * Edits the add-tag action's data string, which is a position letter followed by a template ID.
 * SetData splits the string: the letter goes to the position combo and the ID is kept in
 * txtTag.Tag, with the template name looked up for display. btnTag_Click replaces both the ID and
 * the name with the user's pick. GetData joins the letter and the stored ID back together, and
 * ValidateSelection rejects a state with no ID. SetData must run before btnTag_Click, because the
 * click handler reaches the computer's components through the folder that SetData stores.
 */
using System;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActAddTag : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panelTag;
		private System.Windows.Forms.TextBox txtTag;
		private System.Windows.Forms.Label lblTag;
		private System.Windows.Forms.Button btnTag;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox comboPosition;
		private System.Windows.Forms.Label lblPosition;

		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		/// <summary>
		/// Assigned by SetData; the name lookup and the browse button both reach the computer
		/// through it.
		/// </summary>
		private PP_Folder Folder = null;

		//-----------
		// CONSTRUCTOR
		//-----------

		public ucActAddTag(BaseAction Action)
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
				lblTag.Text = ResourceUtils.GetString("PP4_RULES_FRMADDTAG_LBLTAG");
				btnTag.Text = ResourceUtils.GetString("BTN_BROWSE");
				lblPosition.Text = ResourceUtils.GetString("PP4_RULES_FRMADDTAG_LBLPOSITION");

                // The designer's placeholder entries are replaced in place, so index 0 must stay
                // prepend and index 1 append. GetData writes P for index 0 and A otherwise.
                comboPosition.Items[0] = ResourceUtils.GetString("PP4_RULES_FRMADDTAG_POSITION_PREPEND");
                comboPosition.Items[1] = ResourceUtils.GetString("PP4_RULES_FRMADDTAG_POSITION_APPEND");

				//-----------
				this.Action = Action;
			}
			catch(Exception err)
			{
				// Errors are shown in a dialog rather than rethrown, so a failed step leaves the
				// control partly set up but still created.
				frmException frmError = new frmException(err);
				frmError.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				// Layout sizes are saved only on an explicit dispose, not from a finalizer.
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
			get { return new System.Drawing.Size(450, 220); }
		}

		//------
		// PUBLIC
		//------

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				//==============
				// SET DATA VALUE
				//==============
				txtTag.Tag = null;
				// Reset first, so an empty Data string leaves no ID, and ValidateSelection fails
				// until a template is chosen.
				txtTag.Text = "";	
			
				comboPosition.SelectedIndex = 0;

				//---------
				this.Folder = Folder;

				//-------
				if(Data.Length > 0)
				{
					// For "P42" the combo shows prepend, "42" is kept as the ID, and the name is
					// read from PP4_TEMPLATES where TMPL_ID=42. Any first letter other than P
					// selects append.
					if(Data[0] == 'P')
						comboPosition.SelectedIndex = 0;
					else
						comboPosition.SelectedIndex = 1;
					
					//------
					txtTag.Tag = Data.Substring(1);

					long TemplateID;
					// The remainder is stored even if it is not numeric. Only a parsable ID
					// triggers the name lookup; otherwise the text box stays empty.
					if(Int64.TryParse(Data.Substring(1), out TemplateID))
						txtTag.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + TemplateID.ToString(), "NAME");
				}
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
				if(comboPosition.SelectedIndex == 0)
					Data = "P";
				else
					Data = "A";

				// With no stored ID, ToString on the null Tag throws. The catch then shows the
				// error, and Data keeps just the position letter.
				Data = Data + txtTag.Tag.ToString();

				// The description is the displayed template name, not the ID.
				Description = txtTag.Text;
			}
			catch(Exception err)
			{
				frmException frmError = new frmException(err);
				frmError.ShowDialog();
			}
		}	

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				if(txtTag.Tag == null)
				{
					if(ShowMessage)
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDTAG_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    
					return false;
				}

				// Fails only when no entry is selected, a state that SetData never leaves.
				if(comboPosition.SelectedIndex == -1)
				{
					if(ShowMessage)
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDTAG_VALIDATION_NOPOSITIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    
					return false;
				}
			}
			catch(Exception err)
			{
				frmException frmError = new frmException(err);
				frmError.ShowDialog();
			}

			// Also reached after a reported exception, so an error during the checks counts as
			// valid.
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
				// Sizes the spacer panel above the docked fields. For example, a height of 220
				// gives 220/2-35 = 75 pixels.
				panelOptionsTop.Height = this.Height / 2 - 35;
			}
			catch(Exception err)
			{
				frmException frmError = new frmException(err);
				frmError.ShowDialog();
			}
		}

		//-----
		// TAG
		//-----
		private void btnTag_Click(object sender, System.EventArgs e)
		{
			//-----------------
			// ENVIRONMENT INFO
			//-----------------
			PP_Component Component = this.Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
                
			//-----------
			if(Component != null)
			{
				// The picker opens only when the templates component is found on the computer;
				// otherwise the click does nothing.
				frmSelectTemplate frmDialog = new frmSelectTemplate("TAG");

				//-------
				frmDialog.FillList(Component.ParentFolder, 0);

				//-------
                if(frmDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					// SelectedID becomes the ID that GetData writes after the position letter.
					txtTag.Tag = frmDialog.SelectedID;
					txtTag.Text = frmDialog.SelectedName;
				}

				//-------
				frmDialog.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuariTo.PolicyPatrol.Email.Administration.Components.ucActAddTag));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelTag = new System.Windows.Forms.Panel();
			this.txtTag = new System.Windows.Forms.TextBox();
			this.lblTag = new System.Windows.Forms.Label();
			this.panel13 = new System.Windows.Forms.Panel();
			this.btnTag = new System.Windows.Forms.Button();
			this.panel15 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.lblPosition = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboPosition = new System.Windows.Forms.ComboBox();
			this.panelTag.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel1.SuspendLayout();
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
			this.picCategory.Location = new System.Drawing.Point(8, 112);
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
			this.panelOptionsTop.TabIndex = 22;
			// 
			// panelTag
			// 
			this.panelTag.Controls.Add(this.txtTag);
			this.panelTag.Controls.Add(this.lblTag);
			this.panelTag.Controls.Add(this.panel13);
			this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTag.Location = new System.Drawing.Point(0, 16);
			this.panelTag.Name = "panelTag";
			this.panelTag.Size = new System.Drawing.Size(368, 40);
			this.panelTag.TabIndex = 24;
			// 
			// txtTag
			// 
			this.txtTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTag.Location = new System.Drawing.Point(0, 15);
			this.txtTag.MaxLength = 50;
			this.txtTag.Name = "txtTag";
			this.txtTag.ReadOnly = true;
			this.txtTag.Size = new System.Drawing.Size(344, 20);
			this.txtTag.TabIndex = 10;
			this.txtTag.Text = "";
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTag.Location = new System.Drawing.Point(0, 0);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(344, 15);
			this.lblTag.TabIndex = 9;
			this.lblTag.Text = "tag:";
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.btnTag);
			this.panel13.Controls.Add(this.panel15);
			this.panel13.Controls.Add(this.panel12);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel13.Location = new System.Drawing.Point(344, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(24, 40);
			this.panel13.TabIndex = 0;
			// 
			// btnTag
			// 
			this.btnTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnTag.Location = new System.Drawing.Point(0, 15);
			this.btnTag.Name = "btnTag";
			this.btnTag.Size = new System.Drawing.Size(24, 21);
			this.btnTag.TabIndex = 2;
			this.btnTag.Text = "...";
			this.btnTag.Click += new System.EventHandler(this.btnTag_Click);
			// 
			// panel15
			// 
			this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel15.Location = new System.Drawing.Point(0, 36);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(24, 4);
			this.panel15.TabIndex = 1;
			// 
			// panel12
			// 
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(24, 15);
			this.panel12.TabIndex = 0;
			// 
			// lblPosition
			// 
			this.lblPosition.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPosition.Location = new System.Drawing.Point(0, 56);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.Size = new System.Drawing.Size(368, 15);
			this.lblPosition.TabIndex = 25;
			this.lblPosition.Text = "position:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.comboPosition);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 71);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(368, 21);
			this.panel1.TabIndex = 26;
			// 
			// comboPosition
			// 
			this.comboPosition.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPosition.Items.AddRange(new object[] {
															   "prepend",
															   "append"});
			this.comboPosition.Location = new System.Drawing.Point(0, 0);
			this.comboPosition.Name = "comboPosition";
			this.comboPosition.Size = new System.Drawing.Size(108, 21);
			this.comboPosition.TabIndex = 0;
			// 
			// ucActAddTag
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblPosition);
			this.Controls.Add(this.panelTag);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelOptionsTop);
			this.Name = "ucActAddTag";
			this.Size = new System.Drawing.Size(368, 140);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelTag.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
