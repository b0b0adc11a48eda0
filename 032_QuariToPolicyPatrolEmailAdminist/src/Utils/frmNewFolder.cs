/*
 * A modal dialog that asks for a new folder's name and an optional description. The constructor
 * builds the controls, restores the saved window size and swaps the designer's placeholder texts
 * for localized strings. The caller reads FolderName and FolderDesc once ShowDialog returns OK,
 * and OK closes the form only when the name is not blank. Cancel closes it through the button's
 * preset DialogResult. The window size is saved again on dispose, and exceptions are shown in an
 * frmException dialog rather than passed on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    /// <summary>
    /// Summary description for frmNewFolder.
    /// </summary>
    public class frmNewFolder : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelSep1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Public, so callers can reach the box directly as well as through FolderName; the
        /// designer limits it to 50 characters.
        /// </summary>
        public System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Panel panelSep2;
        private System.Windows.Forms.Label lblFolderDesc;
        private System.Windows.Forms.TextBox txtFolderDesc;
        private System.Windows.Forms.Panel panelSep3;
        private System.Windows.Forms.Panel panelCaption_sep1;
        private System.Windows.Forms.Panel panelCaption_sep2;
        private System.Windows.Forms.Panel panelBottom_Sep1;
        private System.Windows.Forms.Panel panelBottom_Sep3;
        private System.Windows.Forms.Panel panelBottom_Sep2;
        private System.Windows.Forms.Panel panelDesc;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelButtons_sep1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must run first, because every later line uses controls it creates.
        /// </summary>
        public frmNewFolder()
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                //restore size
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),
                    this);

                //initialize UI

                this.Text = ResourceUtils.GetString("FRM_NEWFOLDER_CAPTION");
                // The designer sets resource keys as placeholder text; if a lookup throws, the
                // controls not yet reached keep showing their keys.
                lblTitle.Text = ResourceUtils.GetString("FRM_NEWFOLDER_CAPTION");
                lblDesc.Text = ResourceUtils.GetString("FRM_NEWFOLDER_LBLDESC");
                lblName.Text = ResourceUtils.GetString("FRM_NEWFOLDER_LBLFOLDERNAME");
                lblFolderDesc.Text = ResourceUtils.GetString("FRM_NEWFOLDER_LBLFOLDERDESC");

                btnOK.Text = ResourceUtils.GetString("BTN_OK");
                btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

                txtName.Text = ResourceUtils.GetString("FRM_NEWFOLDER_DEFAULTNAME");

                // Selecting the default name means the first keystroke replaces it; txtName has
                // TabIndex 0, so it receives focus first.
                txtName.SelectAll();
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, so the constructor still returns a usable
                // form.
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The size is saved only on an explicit dispose, not from the finalizer path, when
                // the controls may already be gone.
                if (disposing)
                {
                    //save size
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),
                        this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        #region properties

        /// <summary>
        /// Returns the raw text, without the trimming that btnOK_Click uses for its check, so "
        /// Docs " comes back with its spaces.
        /// </summary>
        public string FolderName
        {
            get
            {
                return txtName.Text;
            }
            set
            {
                txtName.Text = value;
            }
        }

        /// <summary>
        /// May be empty; it is limited to 100 characters, and because the box is multiline with
        /// AcceptsReturn, Enter inside it adds a newline instead of pressing OK.
        /// </summary>
        public string FolderDesc
        {
            get
            {
                return txtFolderDesc.Text;
            }
            set
            {
                txtFolderDesc.Text = value;
            }
        }

        #endregion

        #region event handlers

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A name of only spaces, such as "   ", trims to length 0, so the message is
                // shown, focus returns to the name box and the dialog stays open.
                if (txtName.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this,
                        ResourceUtils.GetString("FRM_NEWFOLDER_FOLDERNAMEEMPTY"),
                        ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    txtName.Focus();
                    return;
                }

                // Setting DialogResult makes ShowDialog return OK to the caller.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }


        #endregion
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmNewFolder));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtFolderDesc = new System.Windows.Forms.TextBox();
			this.panelSep3 = new System.Windows.Forms.Panel();
			this.lblFolderDesc = new System.Windows.Forms.Label();
			this.panelSep2 = new System.Windows.Forms.Panel();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.White;
			this.panelDesc.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblTitle,
																					this.picCaption,
																					this.panelCaption_sep1,
																					this.panelCaption_sep2});
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(312, 36);
			this.panelDesc.TabIndex = 5;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(280, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "FRM_NEWFOLDER_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(312, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(312, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.txtFolderDesc,
																					  this.panelSep3,
																					  this.lblFolderDesc,
																					  this.panelSep2,
																					  this.txtName,
																					  this.lblName,
																					  this.panelButtons,
																					  this.panelSep1,
																					  this.lblDesc});
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(312, 222);
			this.panelClient.TabIndex = 6;
			// 
			// txtFolderDesc
			// 
			this.txtFolderDesc.AcceptsReturn = true;
			this.txtFolderDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFolderDesc.Location = new System.Drawing.Point(10, 117);
			this.txtFolderDesc.MaxLength = 100;
			this.txtFolderDesc.Multiline = true;
			this.txtFolderDesc.Name = "txtFolderDesc";
			this.txtFolderDesc.Size = new System.Drawing.Size(292, 73);
			this.txtFolderDesc.TabIndex = 1;
			this.txtFolderDesc.Text = "";
			// 
			// panelSep3
			// 
			this.panelSep3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep3.Location = new System.Drawing.Point(10, 190);
			this.panelSep3.Name = "panelSep3";
			this.panelSep3.Size = new System.Drawing.Size(292, 4);
			this.panelSep3.TabIndex = 20;
			// 
			// lblFolderDesc
			// 
			this.lblFolderDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolderDesc.Location = new System.Drawing.Point(10, 101);
			this.lblFolderDesc.Name = "lblFolderDesc";
			this.lblFolderDesc.Size = new System.Drawing.Size(292, 16);
			this.lblFolderDesc.TabIndex = 18;
			this.lblFolderDesc.Text = "FRM_NEWFOLDER_LBLFOLDERDESC";
			// 
			// panelSep2
			// 
			this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep2.Location = new System.Drawing.Point(10, 95);
			this.panelSep2.Name = "panelSep2";
			this.panelSep2.Size = new System.Drawing.Size(292, 6);
			this.panelSep2.TabIndex = 17;
			// 
			// txtName
			// 
			this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtName.Location = new System.Drawing.Point(10, 74);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(292, 21);
			this.txtName.TabIndex = 0;
			this.txtName.Text = "FRM_NEWFOLDER_DEFAULTNAME";
			// 
			// lblName
			// 
			this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblName.Location = new System.Drawing.Point(10, 58);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(292, 16);
			this.lblName.TabIndex = 15;
			this.lblName.Text = "FRM_NEWFOLDER_LBLFOLDERNAME";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnOK,
																					   this.panelButtons_sep1,
																					   this.btnCancel,
																					   this.btnHelp,
																					   this.panelBottom_Sep1});
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 194);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(292, 28);
			this.panelButtons.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(104, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(196, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(200, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.panelBottom_Sep3,
																						   this.panelBottom_Sep2});
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(292, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(292, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(292, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(10, 42);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(292, 16);
			this.panelSep1.TabIndex = 13;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(292, 32);
			this.lblDesc.TabIndex = 2;
			this.lblDesc.Text = "FRM_NEWFOLDER_LBLDESC";
			// 
			// frmNewFolder
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 273);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelClient,
																		  this.panelDesc});
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 270);
			this.Name = "frmNewFolder";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FRM_NEWFOLDER_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
            // Opens the help page for this dialog, with the form as the owner.
            HelpUtils.ShowHelp(this, "NewFolder.htm");
		}
	}
}
