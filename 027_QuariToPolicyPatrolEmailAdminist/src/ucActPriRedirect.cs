/*
 * A rule-dialog user control for the redirect action that edits a single address string. The host
 * passes in a folder and the stored data through SetData. The user then types recipients or picks
 * them with the browse button. ValidateSelection rejects a blank entry, and GetData returns the
 * text as both data and description. Each handler catches its own exceptions and shows them in an
 * exception form instead of passing them on, and the control's layout is loaded on construction
 * and saved on dispose.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucActPriRedirect.
	/// </summary>
	public class ucActPriRedirect : ucBaseRuleDialog
	{
		#region Designer variables
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Panel panelOptionsTop;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
        private System.Windows.Forms.Panel panelAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblAddress;
        private Button btnAddress;
		private System.ComponentModel.Container components = null;
		#endregion
        
		BaseAction Action = null;
        /// <summary>
        /// Set by SetData and handed to the user picker, so SetData has to run before the browse
        /// button is used.
        /// </summary>
        QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;
                        
        public ucActPriRedirect(BaseAction Action)
        {
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();
                // Runs after InitializeComponent, so the designer defaults are already in place
                // when they are overridden; it pairs with SaveControlSize in Dispose.
                Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                this.lblAddress.Text = ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIREDIRECT_LBLADDRESS");
                                                
                this.btnAddress.Text = ResourceUtils.GetString("BTN_BROWSE");

                
                this.Action = Action;
            }
            catch (Exception ex)
            {
                Utils.frmException frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
                frmException.ShowDialog();
            }
        }
		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                if (disposing)
                {
                    // Saved only on managed disposal and before base.Dispose tears the child
                    // controls down.
                    Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                Utils.frmException frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
                frmException.ShowDialog();
            }
		}
		#endregion

		#region Base members override
		/// <summary>
		/// Both images come from picture boxes that stay hidden; they are never shown here and only
		/// carry the resource images for the base dialog.
		/// </summary>
		public override System.Drawing.Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override System.Drawing.Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		public override System.Drawing.Size MinimumSize
		{
			get
			{
				// A fixed floor of 450 by 200 pixels, larger than the designer height of 112.
				return new System.Drawing.Size(450, 200);
			}
		}

		public override void SetData(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, string Data)
        {
            try
            {
                this.Folder = Folder;

                // The stored data is the address text itself and is shown unchanged.
                this.txtAddress.Text = Data;
            }
            catch (Exception ex)
            {
                Utils.frmException frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
                frmException.ShowDialog();
            }
        }

		public override void GetData(out string Data, out string Description)
		{
			// Both values are set before the try, so each out parameter holds an empty string if
			// reading the text box throws.
			Data = "";
			Description = "";
			try
			{
                Data = txtAddress.Text;
                // The description simply mirrors the address text.
                Description = txtAddress.Text;
			}
			catch(Exception ex)
			{
				Utils.frmException frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				frmException.ShowDialog();
			}
		}

		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// Because of Trim, an entry of only spaces counts as empty; passing false for
				// ShowMessage lets callers validate silently.
				if (this.txtAddress.Text.Trim().Length == 0)
				{
					if (ShowMessage)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_ACTIONS_FRMPRIREDIRECT_VALIDATION_NOOPTIONSELECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					return false;
				}
			}
			catch(Exception ex)
			{
            Utils.frmException frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
             frmException.ShowDialog();
         }

         return true;
      }
		#endregion

        private void ucActPriRedirect_Resize(object sender, System.EventArgs e)
        {
            try
            {
                                
                // panelOptionsTop is docked above the address row, so growing it pushes that row
                // down toward the middle: at the 112 pixel design height it becomes 36, and at the
                // 200 pixel minimum it becomes 80.
                this.panelOptionsTop.Height = this.Height/2 - 20;
            }
            catch (Exception ex)
            {
                Utils.frmException frmException = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
                frmException.ShowDialog();
            }
        }

        private void btnFolder_Click(object sender, System.EventArgs e)
        {
            QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUserEx frmSelectUserEx = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectUserEx(true);
            // The picker is filled from the folder stored by SetData.
            frmSelectUserEx.FillList(this.Folder, true);

            if (frmSelectUserEx.ShowDialog(this) == DialogResult.OK)
            {
                string sUsers = "";
                // Each selected entry becomes a mailbox in the form of a quoted display name from
                // element 1 and an address in angle brackets from element 2, separated by commas,
                // so two picks give "N1" <A1>,"N2" <A2>.
                foreach (string[] userItem in frmSelectUserEx.SelectedUsers)
                {
                    if (sUsers.Length > 0) sUsers += ",";

                    sUsers += "\"" + userItem[1] + "\" <" + userItem[2] + ">";
                }
                // This replaces the current text rather than appending to it, and cancelling the
                // picker leaves the text box unchanged.
                txtAddress.Text = sUsers;
            }

            frmSelectUserEx.Dispose();
        }


        #region Code generated by the Windows.Forms Designer

        /// <summary>
        /// panel17 docks right and holds the browse button between a 15 pixel top spacer, which
        /// matches the label height, and a 4 pixel bottom spacer, so the button lines up with the
        /// text box beside it.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActPriRedirect));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.panelAddress = new System.Windows.Forms.Panel();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnAddress = new System.Windows.Forms.Button();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.panelAddress.SuspendLayout();
            this.panel17.SuspendLayout();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(32, 76);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(8, 76);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // panelAddress
            // 
            this.panelAddress.Controls.Add(this.txtAddress);
            this.panelAddress.Controls.Add(this.lblAddress);
            this.panelAddress.Controls.Add(this.panel17);
            this.panelAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAddress.Location = new System.Drawing.Point(0, 16);
            this.panelAddress.Name = "panelAddress";
            this.panelAddress.Size = new System.Drawing.Size(456, 40);
            this.panelAddress.TabIndex = 21;
            // 
            // txtAddress
            // 
            this.txtAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtAddress.Location = new System.Drawing.Point(0, 15);
            this.txtAddress.MaxLength = 50;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(432, 20);
            this.txtAddress.TabIndex = 10;
            this.txtAddress.Text = "";
            // 
            // lblAddress
            // 
            this.lblAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAddress.Location = new System.Drawing.Point(0, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(432, 15);
            this.lblAddress.TabIndex = 9;
            this.lblAddress.Text = "address:";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnAddress);
            this.panel17.Controls.Add(this.panel18);
            this.panel17.Controls.Add(this.panel19);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel17.Location = new System.Drawing.Point(432, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(24, 40);
            this.panel17.TabIndex = 0;
            // 
            // btnAddress
            // 
            this.btnAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddress.Location = new System.Drawing.Point(0, 15);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(24, 21);
            this.btnAddress.TabIndex = 2;
            this.btnAddress.Text = "...";
            this.btnAddress.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // panel18
            // 
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(0, 36);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(24, 4);
            this.panel18.TabIndex = 1;
            // 
            // panel19
            // 
            this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(24, 15);
            this.panel19.TabIndex = 0;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(456, 16);
            this.panelOptionsTop.TabIndex = 22;
            // 
            // ucActPriRedirect
            // 
            this.Controls.Add(this.panelAddress);
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelOptionsTop);
            this.Name = "ucActPriRedirect";
            this.Size = new System.Drawing.Size(456, 112);
            this.Resize += new System.EventHandler(this.ucActPriRedirect_Resize);
            this.panelAddress.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
