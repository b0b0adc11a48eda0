/*
 * Shows a modal dialog that collects the options for a Bayesian data import. The source is either
 * a CSV file or an information-store path, read from a public folder or a mailbox, and the
 * destination is legitimate or spam. The caller builds it with a PP_Folder and shows it. On
 * DialogResult.OK it reads the read-only properties together with the public credential fields.
 * Those fields are filled only by a confirmed browse in btnPath_Click, and
 * radioPubFolder_CheckedChanged clears them again whenever the folder kind changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Controls;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Options for importing Bayesian data.
	/// </summary>
	public class frmImportOptions : System.Windows.Forms.Form
	{
		#region Private Fields
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelParameters;
		private System.Windows.Forms.Panel panelFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnFile;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.RadioButton radioSpam;
		private System.Windows.Forms.RadioButton radioLegitimate;
		private System.Windows.Forms.Label lblDestination;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.RadioButton radioCSV;
		private System.Windows.Forms.Label lblSource;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblFilename;
		private System.Windows.Forms.Panel panelIS;
		private System.Windows.Forms.Panel panelCSV;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton radioPubFolder;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.RadioButton radioIS;
		private System.Windows.Forms.RadioButton radioMailbox;
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.Button btnPath;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies the computer whose IP seeds the login dialog and which is handed to the folder
		/// browser in btnPath_Click.
		/// </summary>
		private Utils.PP_Folder Folder = null;
		/// <summary>
		/// This field and the ones below stay at their defaults until btnPath_Click completes a
		/// confirmed browse, so after a CSV-only import they are still false or empty.
		/// </summary>
		public bool GotCredentials = false;
		public string Server = "";
		public string Mailbox = "";
		public string UserName = "";
		public string UserDomain = "";
		public string UserPassword = "";
		public bool UseSSL = false;
		public bool UseNTLM = false;
		#endregion Private Fields
		#region Constructors
		public frmImportOptions(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder)
		{
			// Must run first, because the localized texts below are assigned to controls that
			// InitializeComponent creates; those texts replace the designer placeholders.
			InitializeComponent();

			// Not checked for null here, but btnPath_Click reads Folder.Component.Computer from
			// it.
			this.Folder = Folder;
			this.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_CAPTION");
			this.lblTitle.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_CAPTION");
			this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLDESC");

			this.lblSource.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLSOURCE");
			this.radioCSV.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_RADIOCSV");
			this.lblFilename.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLFILENAME");
			this.btnFile.Text = ResourceUtils.GetString("BTN_BROWSE");
			this.radioIS.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_RADIOIS");
			this.radioPubFolder.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_PUBFLD");
            this.radioMailbox.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_MAILBOX");
            this.lblPath.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLPATH");
			this.btnPath.Text = ResourceUtils.GetString("BTN_BROWSE");
			this.lblDestination.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_LBLDESTINATIONDB");
			this.radioLegitimate.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_RADIOLEGITIMATE");
			this.radioSpam.Text = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_RADIOSPAM");
			this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
			this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
            this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
		}
		#endregion Constructors
		#region Disposal
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here, and only on an explicit dispose; the
			// base class handles the controls themselves.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Disposal
		#region Public Properties
		/// <summary>
		/// Whether or not to import a CSV file.
		/// </summary>
		public bool ImportCSV { get { return this.radioCSV.Checked; }}

		/// <summary>
		/// The path to import Information Store Data from.
		/// </summary>
		public string Path { get { return this.txtPath.Text; }}

		/// <summary>
		/// The file to import.
		/// </summary>
		public string Filename { get { return this.txtFile.Text; }}

		/// <summary>
		/// Whether or not the data is legitimate or spam.
		/// </summary>
		public bool Legitimate { get { return this.radioLegitimate.Checked; }}

		/// <summary>
		/// Whether or not to import from a public folder.
		/// </summary>
		public bool ImportFromPublicFolder { get { return this.radioPubFolder.Checked; }}
		#endregion Public Properties
		#region Handlers
		/// <summary>
		/// Allows the user to pick the file from which to import.
		/// </summary>
		private void btnFile_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog d = new System.Windows.Forms.OpenFileDialog();

			d.Title = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_IMPORT_TITLE");
			d.Filter = ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_IMPORT_FILTER");
			d.Multiselect = false;
			// CheckFileExists applies only to a file picked through the dialog. txtFile can still
			// be typed into, so Filename may hold a path that was never checked.
			d.CheckFileExists = true;

			// Cancelling the dialog leaves any earlier text in txtFile unchanged.
			if (d.ShowDialog(this) == DialogResult.OK)
			{
				txtFile.Text = d.FileName;
			}
		}

		/// <summary>
		/// Validation of form before closing.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Validate client input
			if ( ! this.radioLegitimate.Checked && ! this.radioSpam.Checked)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_VALIDATION_NODATABASESELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Only an empty string is rejected, so a file name made of spaces passes this check.
			if (this.radioCSV.Checked && this.txtFile.Text.Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_VALIDATION_NOFILESELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			// txtPath is normally filled by btnPath_Click, but a typed value also satisfies this
			// length test; the credential fields may then still be empty.
			if (this.radioIS.Checked && this.txtPath.Text.Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_FRMBAYESIANIMPORT_VALIDATION_NOPATHSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			//everything ok, close successfully
			this.DialogResult = DialogResult.OK;
			// DialogResult is set before Close so the caller's ShowDialog returns OK. Cancel
			// relies instead on btnCancel.DialogResult and the form's CancelButton.
			this.Close();
		}
		/// <summary>
		/// Reacts to the user's options.
		/// </summary>
		private void radioCSV_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only radioCSV is wired to this handler. radioCSV and radioIS share panel9, so
			// checking either one unchecks radioCSV or re-checks it, and the event fires both
			// ways. For example, clicking radioIS unchecks radioCSV, which disables panelCSV and
			// enables panelIS. The designer starts with radioCSV checked and panelIS disabled,
			// which matches this handler's result.
			this.panelCSV.Enabled = this.radioCSV.Checked;
			this.panelIS.Enabled = this.radioIS.Checked;
		}
		/// <summary>
		/// Allows the user to browse for an information store or folder.
		/// </summary>
		private void btnPath_Click(object sender, System.EventArgs e)
		{
            // The second argument passes whether mailbox mode is selected. The server is only
            // preset from the folder's computer IP, and the value entered in the login dialog is
            // read back from l.Server afterwards.
            frmMailBoxLogin l = new frmMailBoxLogin(true,this.radioMailbox.Checked);
            l.Server = this.Folder.Component.Computer.IP;

			if (l.ShowDialog(this) == DialogResult.OK)
			{
                frmBrowseForPublicFolderWebDav d = new frmBrowseForPublicFolderWebDav(this.Folder.Component.Computer, l.UserName, l.Password);
                // The progress form stays up while FillList loads the folder list. It is closed on
                // both branches before the browser or the error box is shown.
                ProgressFormEx ProgressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
                string sError = "";
              
                // The public-folder flag picks between public folders and a mailbox. When the call
                // returns false, sError carries the message formatted into the error box below.
                if (d.FillList(l.Server, l.UserDomain, l.UserName, l.Password, l.Mailbox, this.radioPubFolder.Checked, l.UseSSL, l.UseNTLM, out sError))
                {
                    ProgressForm.CloseIt();

                    // The credentials are copied only when the user confirms a folder. Cancelling
                    // here, or in the login dialog, keeps the previous credentials and path.
                    if (d.ShowDialog(this) == DialogResult.OK)
                    {
                        this.GotCredentials = true;
                        this.Server = l.Server;
                        this.Mailbox = l.Mailbox;
                        this.UserName = l.UserName;
                        this.UserDomain = l.UserDomain;
                        this.UserPassword = l.Password;
                        this.UseSSL = l.UseSSL;
                        this.UseNTLM = l.UseNTLM;
                        this.txtPath.Text = d.Path;
                    }
                }
                else
                {
                    ProgressForm.CloseIt();
                    MessageBox.Show(this, ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READLIST", sError), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
		}
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog, with this form as the owner.
			HelpUtils.ShowHelp(this, "ImportWords.htm");
		}

        /// <summary>
        /// Wired only to radioPubFolder, but radioMailbox shares panelIS with it. Switching in
        /// either direction fires this handler and resets the credentials captured by
        /// btnPath_Click, so a path browsed in one mode is never kept with the other mode.
        /// </summary>
        private void radioPubFolder_CheckedChanged(object sender, System.EventArgs e)
        {
            this.GotCredentials = false;
            this.UserName = "";
            this.UserDomain = "";
            this.UserPassword = "";
            this.UseSSL = false;
            this.UseNTLM = false;
            this.Server = "";
            this.Mailbox = "";

            // Once the path is cleared, OK with radioIS checked is refused until a new path is
            // browsed or typed.
            this.txtPath.Text = "";
        }
		#endregion Handlers
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmImportOptions));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelParameters = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.radioSpam = new System.Windows.Forms.RadioButton();
			this.radioLegitimate = new System.Windows.Forms.RadioButton();
			this.panel8 = new System.Windows.Forms.Panel();
			this.lblDestination = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panelIS = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.btnPath = new System.Windows.Forms.Button();
			this.lblPath = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioMailbox = new System.Windows.Forms.RadioButton();
			this.radioPubFolder = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioIS = new System.Windows.Forms.RadioButton();
			this.panelCSV = new System.Windows.Forms.Panel();
			this.panelFile = new System.Windows.Forms.Panel();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnFile = new System.Windows.Forms.Button();
			this.lblFilename = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.radioCSV = new System.Windows.Forms.RadioButton();
			this.panel10 = new System.Windows.Forms.Panel();
			this.lblSource = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelParameters.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panelIS.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panelCSV.SuspendLayout();
			this.panelFile.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.pictureBox1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(392, 36);
			this.panelCaption.TabIndex = 4;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(360, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "parameters";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 34);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			this.panel1.Controls.Add(this.panelParameters);
			this.panel1.Controls.Add(this.panelButtons);
			this.panel1.Controls.Add(this.lblDesc);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 10;
			this.panel1.DockPadding.Right = 10;
			this.panel1.DockPadding.Top = 10;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(392, 334);
			this.panel1.TabIndex = 5;
			this.panelParameters.AutoScroll = true;
			this.panelParameters.Controls.Add(this.panel7);
			this.panelParameters.Controls.Add(this.panel9);
			this.panelParameters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelParameters.DockPadding.Bottom = 2;
			this.panelParameters.Location = new System.Drawing.Point(10, 46);
			this.panelParameters.Name = "panelParameters";
			this.panelParameters.Size = new System.Drawing.Size(372, 260);
			this.panelParameters.TabIndex = 4;
			this.panel7.Controls.Add(this.radioSpam);
			this.panel7.Controls.Add(this.radioLegitimate);
			this.panel7.Controls.Add(this.panel8);
			this.panel7.Controls.Add(this.lblDestination);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 184);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(372, 60);
			this.panel7.TabIndex = 15;
			this.radioSpam.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSpam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioSpam.Location = new System.Drawing.Point(12, 36);
			this.radioSpam.Name = "radioSpam";
			this.radioSpam.Size = new System.Drawing.Size(360, 20);
			this.radioSpam.TabIndex = 2;
			this.radioSpam.Text = "import spam messages";
			this.radioLegitimate.Checked = true;
			this.radioLegitimate.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioLegitimate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioLegitimate.Location = new System.Drawing.Point(12, 16);
			this.radioLegitimate.Name = "radioLegitimate";
			this.radioLegitimate.Size = new System.Drawing.Size(360, 20);
			this.radioLegitimate.TabIndex = 3;
			this.radioLegitimate.TabStop = true;
			this.radioLegitimate.Text = "import legitimate messages";
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.Location = new System.Drawing.Point(0, 16);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(12, 44);
			this.panel8.TabIndex = 5;
			this.lblDestination.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDestination.Location = new System.Drawing.Point(0, 0);
			this.lblDestination.Name = "lblDestination";
			this.lblDestination.Size = new System.Drawing.Size(372, 16);
			this.lblDestination.TabIndex = 4;
			this.lblDestination.Text = "destination:";
			this.panel9.Controls.Add(this.panelIS);
			this.panel9.Controls.Add(this.radioIS);
			this.panel9.Controls.Add(this.panelCSV);
			this.panel9.Controls.Add(this.radioCSV);
			this.panel9.Controls.Add(this.panel10);
			this.panel9.Controls.Add(this.lblSource);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(372, 184);
			this.panel9.TabIndex = 16;
			this.panelIS.Controls.Add(this.panel6);
			this.panelIS.Controls.Add(this.panel5);
			this.panelIS.Controls.Add(this.radioMailbox);
			this.panelIS.Controls.Add(this.radioPubFolder);
			this.panelIS.Controls.Add(this.panel3);
			this.panelIS.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelIS.Enabled = false;
			this.panelIS.Location = new System.Drawing.Point(12, 96);
			this.panelIS.Name = "panelIS";
			this.panelIS.Size = new System.Drawing.Size(360, 84);
			this.panelIS.TabIndex = 19;
			this.panel6.Controls.Add(this.panel12);
			this.panel6.Controls.Add(this.lblPath);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(12, 44);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(348, 40);
			this.panel6.TabIndex = 22;
			this.panel12.Controls.Add(this.txtPath);
			this.panel12.Controls.Add(this.btnPath);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 16);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(348, 21);
			this.panel12.TabIndex = 10;
			this.txtPath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPath.Location = new System.Drawing.Point(0, 0);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(324, 21);
			this.txtPath.TabIndex = 0;
			this.txtPath.Text = "";
			this.btnPath.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPath.Location = new System.Drawing.Point(324, 0);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(24, 21);
			this.btnPath.TabIndex = 1;
			this.btnPath.Text = "...";
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			this.lblPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPath.Location = new System.Drawing.Point(0, 0);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(348, 16);
			this.lblPath.TabIndex = 18;
			this.lblPath.Text = "specify path:";
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(12, 40);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(348, 4);
			this.panel5.TabIndex = 21;
			this.radioMailbox.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioMailbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioMailbox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioMailbox.Location = new System.Drawing.Point(12, 20);
			this.radioMailbox.Name = "radioMailbox";
			this.radioMailbox.Size = new System.Drawing.Size(348, 20);
			this.radioMailbox.TabIndex = 20;
			this.radioMailbox.Text = "import from mailbox folder";
			this.radioPubFolder.Checked = true;
			this.radioPubFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioPubFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioPubFolder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioPubFolder.Location = new System.Drawing.Point(12, 0);
			this.radioPubFolder.Name = "radioPubFolder";
			this.radioPubFolder.Size = new System.Drawing.Size(348, 20);
			this.radioPubFolder.TabIndex = 19;
			this.radioPubFolder.TabStop = true;
			this.radioPubFolder.Text = "import from public folder";
			this.radioPubFolder.CheckedChanged += new System.EventHandler(this.radioPubFolder_CheckedChanged);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(12, 84);
			this.panel3.TabIndex = 18;
			this.radioIS.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioIS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioIS.Location = new System.Drawing.Point(12, 76);
			this.radioIS.Name = "radioIS";
			this.radioIS.Size = new System.Drawing.Size(360, 20);
			this.radioIS.TabIndex = 18;
			this.radioIS.Text = "import from information store";
			this.panelCSV.Controls.Add(this.panelFile);
			this.panelCSV.Controls.Add(this.lblFilename);
			this.panelCSV.Controls.Add(this.panel4);
			this.panelCSV.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCSV.Location = new System.Drawing.Point(12, 36);
			this.panelCSV.Name = "panelCSV";
			this.panelCSV.Size = new System.Drawing.Size(360, 40);
			this.panelCSV.TabIndex = 17;
			this.panelFile.Controls.Add(this.txtFile);
			this.panelFile.Controls.Add(this.btnFile);
			this.panelFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFile.Location = new System.Drawing.Point(12, 16);
			this.panelFile.Name = "panelFile";
			this.panelFile.Size = new System.Drawing.Size(348, 21);
			this.panelFile.TabIndex = 10;
			this.txtFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFile.Location = new System.Drawing.Point(0, 0);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(324, 21);
			this.txtFile.TabIndex = 0;
			this.txtFile.Text = "";
			this.btnFile.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFile.Location = new System.Drawing.Point(324, 0);
			this.btnFile.Name = "btnFile";
			this.btnFile.Size = new System.Drawing.Size(24, 21);
			this.btnFile.TabIndex = 1;
			this.btnFile.Text = "...";
			this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
			this.lblFilename.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilename.Location = new System.Drawing.Point(12, 0);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(348, 16);
			this.lblFilename.TabIndex = 18;
			this.lblFilename.Text = "select file to import from:";
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(12, 40);
			this.panel4.TabIndex = 17;
			this.radioCSV.Checked = true;
			this.radioCSV.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioCSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioCSV.Location = new System.Drawing.Point(12, 16);
			this.radioCSV.Name = "radioCSV";
			this.radioCSV.Size = new System.Drawing.Size(360, 20);
			this.radioCSV.TabIndex = 12;
			this.radioCSV.TabStop = true;
			this.radioCSV.Text = "import from csv file";
			this.radioCSV.CheckedChanged += new System.EventHandler(this.radioCSV_CheckedChanged);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel10.Location = new System.Drawing.Point(0, 16);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(12, 168);
			this.panel10.TabIndex = 14;
			this.lblSource.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSource.Location = new System.Drawing.Point(0, 0);
			this.lblSource.Name = "lblSource";
			this.lblSource.Size = new System.Drawing.Size(372, 16);
			this.lblSource.TabIndex = 13;
			this.lblSource.Text = "source:";
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 306);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(372, 28);
			this.panelButtons.TabIndex = 3;
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(184, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(276, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(280, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(372, 6);
			this.panelBottom_Sep1.TabIndex = 3;
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(372, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(372, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(372, 36);
			this.lblDesc.TabIndex = 5;
			this.lblDesc.Text = "label1";
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 385);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 270);
			this.Name = "frmImportOptions";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmImportOptions";
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelParameters.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panelIS.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panelCSV.ResumeLayout(false);
			this.panelFile.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Component Designer generated code
	}
}
