/*
 * Shows a Windows Forms dialog where the user types or browses to one file path, which is read
 * back through Filename. The constructor builds the controls, restores a saved size, keeps the
 * filter for the browse dialog and loads localized texts, while Dispose saves the size again.
 * txtFilename_TextChanged enables OK only while the path is non-empty, and btnBrowse_Click writes
 * a chosen file into the same text box. Every method except btnHelp_Click catches exceptions and
 * shows them in an exception dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
using Resources = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils;

    public partial class frmSelectFile : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelDesc;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelButtons;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panelCaption_sep2;
        private System.Windows.Forms.Panel panelCaption_sep1;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelButtons_sep1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panelBottom_Sep1;
        private System.Windows.Forms.Panel panelBottom_Sep3;
        private System.Windows.Forms.Panel panelBottom_Sep2;
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.TextBox txtFilename;

        /// <summary>
        /// CanBrowse false hides the Browse button, leaving typing as the only input; filter is
        /// stored and used only when browsing.
        /// </summary>
        public frmSelectFile(String filter, bool CanBrowse)
        {
            try
            {
                this.InitializeComponent();

                // Restore previously saved form size.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // If an earlier step in the try throws, this assignment is skipped and OpenFilter
                // keeps its empty default.
                this.OpenFilter = filter;

                this.btnBrowse.Visible = CanBrowse;
				this.Text = Resources.GetString("FRM_SELECTFILE_CAPTION");
				this.lblTitle.Text = Resources.GetString("FRM_SELECTFILE_CAPTION");				
				this.lblDesc.Text = Resources.GetString("FRM_SELECTFILE_LBLDESC");
                this.lblFilename.Text = Resources.GetString("FRM_SELECTFILE_LBLFILENAME");
				this.btnBrowse.Text = Resources.GetString("BTN_BROWSE");
				this.btnOK.Text = Resources.GetString("BTN_OK");
				this.btnCancel.Text = Resources.GetString("BTN_CANCEL");
				this.btnHelp.Text = Resources.GetString("BTN_HELP");
            }
            catch(Exception ex)
            {
                // After a failure the form is still constructed, possibly with some texts or the
                // filter not set.
                frmException p = new frmException(ex);
                p.ShowDialog();
            }
        }
        protected override void Dispose( bool disposing )
        {
            try
            {
                // Size is saved only on explicit disposal, since the finalizer path must not touch
                // managed controls.
                if( disposing )
                {
                    // Use this code to remember form size.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null) 
                        components.Dispose();
                }
                base.Dispose( disposing );
            }
            catch(Exception ex)
            {
                frmException p = new frmException(ex);
                p.ShowDialog();
            }
        }

        /// <summary>
        /// Reads and writes the text box directly, so setting it before showing the form pre-fills
        /// the path.
        /// </summary>
        public string Filename 
        {
            get { return this.txtFilename.Text;}
            set { this.txtFilename.Text = value;}
        }

        /// <summary>
        /// Uses the OpenFileDialog filter format, such as "Text files|*.txt".
        /// </summary>
        private string OpenFilter="";

        private void txtFilename_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Clearing the box disables OK; a path of only spaces still has length above zero
                // and keeps it enabled.
                this.btnOK.Enabled = (this.txtFilename.Text.Length>0);
            }
            catch(Exception ex)
            {
                frmException p = new frmException(ex);
                p.ShowDialog();
            }
        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
                dlg.Title = Resources.GetString("FRM_SELECTFILE_CAPTION");
                dlg.Filter = this.OpenFilter;
                // The dialog refuses missing files or folders, but a path typed into the box gets
                // no such check.
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.Multiselect=false;
                // Puts back the process's current directory after the dialog closes.
                dlg.RestoreDirectory = true;
                if(dlg.ShowDialog(this)==DialogResult.OK)
                {
                    // Cancelling the dialog leaves the previous text unchanged.
                    this.txtFilename.Text = dlg.FileName;
                }
            }
            catch(Exception ex)
            {
                frmException p = new frmException(ex);
                p.ShowDialog();
            }
}

private void btnHelp_Click(object sender, System.EventArgs e)
{
    // Opens the SelectFile.htm topic with this form as owner; no exception dialog wraps this call.
    HelpUtils.ShowHelp(this, "SelectFile.htm");
}

    }
}
