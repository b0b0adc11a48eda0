using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Grid;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActRemoveAttach : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.CheckBox chkNonInline;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.CheckBox chkInline;
		private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkFilter;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
		private System.ComponentModel.Container components = null;
		private BaseAction Action = null;
        /// <summary>
        /// Set by SetData; the filter button and the filter-name lookup both reach the computer's
        /// codebase and components through it.
        /// </summary>
        private PP_Folder Folder = null;

		public ucActRemoveAttach( BaseAction Action )
		{
			try
			{
				InitializeComponent();
				// Runs after InitializeComponent because it needs the controls to exist; Dispose
				// saves the size again through SaveControlSize.
				LayoutUtils.LoadControlSize( Assembly.GetExecutingAssembly(), this );
				// Resource strings replace the designer's placeholder captions.
				this.lblType.Text = ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_LBLATTACHMENTTYPE");
				this.chkNonInline.Text = ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_CHKALLNONINLINE");
				this.chkInline.Text = ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_CHKALLINLINE");
                this.chkFilter.Text = ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_CHKONLYINFILTER");
				this.Action = Action;
			}
			catch( Exception ex )
			{
				frmException ctlException = new frmException( ex );
				ctlException.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize( Assembly.GetExecutingAssembly(), this );
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch( Exception ex )
			{
				frmException ctlException = new frmException( ex );
				ctlException.ShowDialog();
			}
		}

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
				return new Size(400,250);
			}
		}


		public override void SetData( PP_Folder Folder, string Data )
		{
			try
			{
                string[] Split;

				this.Folder = Folder;
				// Every control is reset first, so a cached editor reused for another rule keeps
				// nothing from the last one.
				this.chkNonInline.Checked = false;
				this.chkInline.Checked = false;
                this.chkFilter.Checked = false;
                this.txtFilter.Text = "";
                this.txtFilter.Tag = null;

				if( Data.Length > 0 )
				{
					// Entries are split on '|' and dispatched by their first letter; unknown
					// letters are skipped. For "N|F12", the non-inline box and the filter box are
					// ticked and Tag becomes "12".
					Split = Data.Split("|".ToCharArray());

                    foreach( string SplitEntry in Split )
					{
						switch( SplitEntry.Substring(0, 1) )
						{
							case "N" :
								this.chkNonInline.Checked = true;
								break; // case "N" :
							case "I" :
								this.chkInline.Checked = true;
								break; // case "I" :
                            case "F":
                                this.chkFilter.Checked = true;
                                // Tag keeps the raw ID text even when it is not a number; the name
                                // is looked up in PP4_FILTERS only when the text parses as a long,
                                // otherwise the box stays empty.
                                this.txtFilter.Tag = SplitEntry.Substring(1);
                                long FilterID;
                                if( long.TryParse(SplitEntry.Substring(1), out FilterID) )
                                    this.txtFilter.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + FilterID.ToString(), "NAME");
                                break;
						} //switch( SplitEntry.Substring(0, 1) )
					} //foreach( string SplitEntry in Split ) 
				} //if( Data.Length > 0 )
			}
			catch( Exception ex )
			{
				frmException ctlException = new frmException( ex );
				ctlException.ShowDialog();
			}
		}

		/// <summary>
		/// Entries are written in the fixed order N, I, F, each joined by '|', with both outputs
		/// starting empty. Ticking all three with Tag 7 gives "N|I|F7"; the filter adds nothing to
		/// the comma-separated description.
		/// </summary>
		public override void GetData( out string Data, out string Description )
		{
			Data = "";
			Description = "";

			try
			{
				if( this.chkNonInline.Checked )
				{
					if( Data.Length > 0  )
						Data += "|";
					Data += "N";
					if( Description.Length > 0  )
						Description += ",";
					Description += ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_DESCRIPTION_NONINLINE");
				}

				if( this.chkInline.Checked )
				{
					if( Data.Length > 0  )
						Data += "|";
					Data += "I";
					if( Description.Length > 0  )
						Description += ",";
					Description += ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_DESCRIPTION_INLINE");
				}

                if (this.chkFilter.Checked)
                {
                    if (Data.Length > 0)
                        Data += "|";
                    // Relies on Tag having been set by SetData or by the filter picker.
                    Data += "F" + this.txtFilter.Tag.ToString();
                }
			}
			catch( Exception ex )
			{
				frmException ctlException = new frmException( ex );
				ctlException.ShowDialog();
			}
		}

		/// <summary>
		/// Accepts only when at least one attachment type is ticked and, if the filter box is
		/// ticked, a filter has been chosen; ShowMessage decides whether an error box explains a
		/// refusal.
		/// </summary>
		public override bool ValidateSelection( bool ShowMessage )
		{
			try
			{
				if( !this.chkNonInline.Checked && !this.chkInline.Checked )
				{
					if( ShowMessage )
                        MessageBox.Show( this,
							ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_VALIDATION_NOOPTIONSPECIFIED"),
							ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						    MessageBoxButtons.OK,
						    MessageBoxIcon.Error
						    );
					return false;
				}

                if (this.chkFilter.Checked && this.txtFilter.Tag == null)
                {
                    if (ShowMessage)
                        MessageBox.Show(this,
                            ResourceUtils.GetString("PP4_RULES_FRMDELATTACHMENTS_VALIDATION_NOFILTERSPECIFIED"),
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                            );
                    return false;
                }
			}
			catch( Exception ex )
			{
				frmException ctlException = new frmException( ex );
				ctlException.ShowDialog();
			}
			return true;
		}

        private void ucActPriMove_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps the top spacer at half the control's height less 65, so a 250-pixel-high
                // editor gets a 60-pixel spacer above the options.
                this.panelOptionsTop.Height = this.Height / 2 - 65;
            }
            catch (Exception ex)
            {
                frmException ctlException = new frmException(ex);
                ctlException.ShowDialog();
            }
        }

        private void chkFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            // The designer starts panelFilter disabled; because SetData sets Checked, this handler
            // also brings the panel in step when data is loaded.
            this.panelFilter.Enabled = this.chkFilter.Checked;
        }

        private void btnFilter_Click(object sender, System.EventArgs e)
        {
            PP_Component Component;
            // The picker is offered only if the PP4_FILTERS.DLL component exists on the folder's
            // computer; otherwise the click does nothing.
            Component = this.Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
            if (Component != null)
            {
                frmSelectFilter frmTmp = new frmSelectFilter("ATTACH");
                // The list is filled from the component's parent folder; name and ID are copied
                // only on OK, and the form is disposed either way.
                frmTmp.FillList(Component.ParentFolder, 0 );
                if (frmTmp.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    this.txtFilter.Text = frmTmp.SelectedName;
                    this.txtFilter.Tag = frmTmp.SelectedID;
                }
                frmTmp.Dispose();
            }
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRemoveAttach));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.chkNonInline = new System.Windows.Forms.CheckBox();
			this.lblType = new System.Windows.Forms.Label();
			this.chkInline = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkFilter = new System.Windows.Forms.CheckBox();
			this.panelFilter = new System.Windows.Forms.Panel();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.panel13 = new System.Windows.Forms.Panel();
			this.btnFilter = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panelOptionsTop.SuspendLayout();
			this.panelFilter.SuspendLayout();
			this.panel13.SuspendLayout();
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
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(28, 4);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.picCategory,
																						  this.picCaption});
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 8);
			this.panelOptionsTop.TabIndex = 25;
			// 
			// chkNonInline
			// 
			this.chkNonInline.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkNonInline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkNonInline.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkNonInline.Location = new System.Drawing.Point(0, 28);
			this.chkNonInline.Name = "chkNonInline";
			this.chkNonInline.Size = new System.Drawing.Size(368, 20);
			this.chkNonInline.TabIndex = 26;
			this.chkNonInline.Text = "non-inline";
			// 
			// lblType
			// 
			this.lblType.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblType.Location = new System.Drawing.Point(0, 8);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(368, 16);
			this.lblType.TabIndex = 27;
			this.lblType.Text = "specify type to remove:";
			// 
			// chkInline
			// 
			this.chkInline.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkInline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkInline.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkInline.Location = new System.Drawing.Point(0, 48);
			this.chkInline.Name = "chkInline";
			this.chkInline.Size = new System.Drawing.Size(368, 20);
			this.chkInline.TabIndex = 28;
			this.chkInline.Text = "inline";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 68);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(368, 4);
			this.panel1.TabIndex = 29;
			// 
			// chkFilter
			// 
			this.chkFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkFilter.Location = new System.Drawing.Point(0, 72);
			this.chkFilter.Name = "chkFilter";
			this.chkFilter.Size = new System.Drawing.Size(368, 20);
			this.chkFilter.TabIndex = 30;
			this.chkFilter.Text = "remove only attachments found in filter:";
			this.chkFilter.CheckedChanged += new System.EventHandler(this.chkFilter_CheckedChanged);
			// 
			// panelFilter
			// 
			this.panelFilter.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.txtFilter,
																					  this.panel13,
																					  this.panel3});
			this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFilter.Enabled = false;
			this.panelFilter.Location = new System.Drawing.Point(0, 92);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(368, 21);
			this.panelFilter.TabIndex = 31;
			// 
			// txtFilter
			// 
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilter.Location = new System.Drawing.Point(12, 0);
			this.txtFilter.MaxLength = 50;
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.ReadOnly = true;
			this.txtFilter.Size = new System.Drawing.Size(332, 21);
			this.txtFilter.TabIndex = 10;
			this.txtFilter.Text = "";
			// 
			// panel13
			// 
			this.panel13.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnFilter});
			this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel13.Location = new System.Drawing.Point(344, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(24, 21);
			this.panel13.TabIndex = 0;
			// 
			// btnFilter
			// 
			this.btnFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnFilter.Location = new System.Drawing.Point(0, 0);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 21);
			this.btnFilter.TabIndex = 2;
			this.btnFilter.Text = "...";
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 24);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(368, 4);
			this.panel2.TabIndex = 32;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(12, 21);
			this.panel3.TabIndex = 34;
			// 
			// ucActRemoveAttach
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelFilter,
																		  this.chkFilter,
																		  this.panel1,
																		  this.chkInline,
																		  this.chkNonInline,
																		  this.panel2,
																		  this.lblType,
																		  this.panelOptionsTop});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActRemoveAttach";
			this.Size = new System.Drawing.Size(368, 172);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelOptionsTop.ResumeLayout(false);
			this.panelFilter.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
