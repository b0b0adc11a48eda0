/*
 * Shows a support-request dialog and builds the material that goes with a request. The constructor
 * localizes every caption through ResourceUtils and refills the contact fields from the registry.
 * The helpers turn the entered fields into an XML file, a plain-text block or a zip comment.
 * Further helpers write an XML inventory of file versions across a folder tree and save the
 * console output of a cscript run to a file. The zip callbacks share the form's text boxes and
 * g_progressform, and the OK button is wired to btnOK_Click.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using CDO;
using XceedZipLib;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	#region frmsupport
	public partial class frmSupport : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblDesc;

		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox groupInfo;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label lblTel;
		private System.Windows.Forms.TextBox txtTel;
		private System.Windows.Forms.Label lblMaint;
		private System.Windows.Forms.TextBox txtMaint;
		private System.Windows.Forms.TextBox txtIssue;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.RadioButton radioSendThisFile;
		private System.Windows.Forms.RadioButton radioEmail;
		private System.Windows.Forms.Label lblCompany;
		private System.Windows.Forms.TextBox txtCompany;
		private System.Windows.Forms.GroupBox groupSend;
		private System.Windows.Forms.TextBox txtProb;
		private System.Windows.Forms.Label lblProb;
		private System.Windows.Forms.Label lblIssue;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.CheckBox chkConfig;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.CheckBox chkLog;
		private System.Windows.Forms.RadioButton radioSave;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region local variables
		/// <summary>
		/// Stays null until something assigns it; while it is null, zip_GlobalStatus drops progress
		/// updates.
		/// </summary>
		ProgressFormEx g_progressform = null;
		#endregion

		#region frmsupport Constructor / Destructor
		/// <summary>
		/// Any exception from the resource or registry lookups is shown in frmException and
		/// swallowed, so the form is still built, possibly with some captions or fields unset.
		/// </summary>
		public frmSupport()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				this.Text = ResourceUtils.GetString("FRM_SUPPORT_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("FRM_SUPPORT_CAPTION");
				lblDesc.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLDESC");

				groupInfo.Text = ResourceUtils.GetString("FRM_SUPPORT_GROUPINFORMATION");
				lblName.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLNAME");
				lblCompany.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLCOMPANYNAME");
				lblEmail.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLEMAIL");
				lblTel.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLTEL");
				lblMaint.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLMAINTID");
				lblIssue.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLISSUEID");
				lblProb.Text = ResourceUtils.GetString("FRM_SUPPORT_LBLPROBDESC");
				chkConfig.Text = ResourceUtils.GetString("FRM_SUPPORT_CHKINCLUDECONFIG");
				chkLog.Text = ResourceUtils.GetString("FRM_SUPPORT_CHKINCLUDELOG");

				groupSend.Text = ResourceUtils.GetString("FRM_SUPPORT_GROUPSEND");	
				radioSendThisFile.Text = ResourceUtils.GetString("FRM_SUPPORT_RADIOSENDTHISFILE");
				radioEmail.Text = ResourceUtils.GetString("FRM_SUPPORT_RADIOEMAIL");	
				radioSave.Text = ResourceUtils.GetString("FRM_SUPPORT_RADIOSAVE");	

				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");

				
				//-- default last known filled fields
				txtName.Text	= RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\Support","Name","");
				// Only five contact fields are refilled, each defaulting to an empty string when
				// the registry value is absent; the issue ID and the problem description always
				// start empty.
				txtCompany.Text	= RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\Support","Company","");
				txtEmail.Text	= RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\Support","Email","");
				txtTel.Text		= RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\Support","Telephone","");
				txtMaint.Text	= RegUtils.GetLocalMachineCustomString("SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\Support","MaintID","");
				// Selecting the name text lets the user type straight over a remembered value.
				txtName.SelectAll();
				txtName.Focus();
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
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}
		#endregion

		#region frmSupport : Support functions		
		/// <summary>
		/// Recursive. The top-level call passes fs as null, creates the output file and root
		/// element, and closes everything once the whole tree is done. Nested calls pass the same
		/// fs and xw down and only add elements. Any exception that reaches the outer catch ends
		/// the run silently, and the caller gets no result to check.
		/// </summary>
		private void CreateVersionFile(string SearchPath,string SearchFiles,string OutputFilename, FileStream fs, XmlTextWriter xw)
		{
			try
			{
				// This must be captured before fs is reassigned below, or the top-level call could
				// not tell that it has to close the writer.
				bool ownsWriter = (fs == null);
				if (fs == null)
				{
					// creating new output version file
					fs= new FileStream(OutputFilename, FileMode.Create, FileAccess.Write);
					xw = new XmlTextWriter(fs,Encoding.ASCII);

					xw.Formatting=Formatting.Indented;

					xw.WriteStartDocument();

					xw.WriteStartElement("VERSIONINFORMATION");
					xw.WriteAttributeString("version","Policy Patrol Email 4");
					xw.WriteAttributeString("generated",System.DateTime.Now.ToString());
					xw.WriteAttributeString("searchScope",SearchFiles);
				}
				xw.WriteStartElement("FOLDER");
				xw.WriteAttributeString("path",SearchPath);

				// A mask list such as "*.exe|*.dll" yields two masks, each searched separately. A
				// file that matches two masks is listed twice.
				string[] fs_mask= SearchFiles.Split("|".ToCharArray());
				foreach (string mask in fs_mask)
				{
					// searching folder for files that match the mask
					try
					{
						// An error in one mask, for example an unreadable folder, skips only that
						// mask; the loop continues with the next one.
						string[] Filenames = Directory.GetFiles(SearchPath,mask);
						foreach(string filename in Filenames)
						{
							xw.WriteStartElement("FILE");
							xw.WriteAttributeString("name",MiscUtils.ExtractFilename(filename));

							// get version info from file 
							try
							{
								// If version data cannot be read, the FILE element is still
								// written, just without a version attribute; the same holds for
								// lastUpdated below.
								System.Diagnostics.FileVersionInfo version = System.Diagnostics.FileVersionInfo.GetVersionInfo(filename);
								xw.WriteAttributeString("version",version.FileVersion);
							}
							catch{}
							// get timestamp from file
							try
							{
								System.IO.FileInfo fileinfo = new System.IO.FileInfo(filename);
								xw.WriteAttributeString("lastUpdated",fileinfo.LastWriteTime.ToString());
							}
							catch{}

							xw.WriteEndElement();
						}
					}
					catch{}
				}
				// FOLDER is closed before the subfolders are visited, so the XML holds one flat
				// list of sibling FOLDER elements in depth-first order rather than a nested tree.
				xw.WriteEndElement();

				// recurse for subdirectories if any
				{
					string[] subPaths=Directory.GetDirectories(SearchPath);
					foreach (string path in subPaths)
					{
						CreateVersionFile(path,SearchFiles,OutputFilename,fs,xw);
					}

					// Closes the root element and both streams only in the call that created them,
					// after all the recursion has returned.
					if (ownsWriter)
					{
						xw.WriteEndElement();
						xw.Close();
						fs.Close();
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Writes the contact fields as a SUPPORT element with seven child elements; errors are
		/// swallowed, so a failure can leave a partial file or none.
		/// </summary>
		private void CreateCustomerInfoFile(string Filename)
		{
			try
			{
				// creating customer info file
				FileStream fs= new FileStream(Filename, FileMode.Create, FileAccess.Write);
				XmlTextWriter xw = new XmlTextWriter(fs,Encoding.ASCII);

				xw.Formatting=Formatting.Indented;

				xw.WriteStartDocument();

				xw.WriteStartElement("SUPPORT");
				xw.WriteAttributeString("version","Policy Patrol Email 4");
				// The installed version comes from the uninstall entry's DisplayVersion, falling
				// back to "4.0" when it is missing.
				xw.WriteAttributeString("ppVersion",RegUtils.GetLocalMachineCustomString("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{D4605EE0-CD41-4934-9581-8D643F4444E8}","DisplayVersion","4.0"));
				xw.WriteAttributeString("generated",System.DateTime.Now.ToString());

				xw.WriteElementString("NAME",txtName.Text);
				xw.WriteElementString("COMPANY",txtCompany.Text);
				xw.WriteElementString("EMAIL",txtEmail.Text);
				xw.WriteElementString("TELEPHONE",txtTel.Text);
				xw.WriteElementString("MAINTENANCEID",txtMaint.Text);
				xw.WriteElementString("ISSUEID",txtIssue.Text);
				xw.WriteElementString("DESCRIPTION",txtProb.Text);

				xw.WriteEndElement();
				xw.WriteEndDocument();
				xw.Close();
				fs.Close();
			}
			catch{}
		}

		/// <summary>
		/// Holds the same fields as the XML file, one "Label:value" line each, ended by CRLF; the
		/// description gets a line of its own after its label.
		/// </summary>
		private string CreateCustomerInfo()
		{
			StringBuilder sbInformation = new StringBuilder();
			sbInformation.Append("Policy Patrol Email support request\r\n\r\n");
			sbInformation.Append("Name:" 			+ txtName.Text 		+"\r\n");
			sbInformation.Append("Company:" 		+ txtCompany.Text 	+"\r\n");
			sbInformation.Append("Email:" 			+ txtEmail.Text 		+ "\r\n");
			sbInformation.Append("Telephone:" 		+ txtTel.Text		+ "\r\n");
			sbInformation.Append("Maintenance ID:" 	+ txtMaint.Text 		 + "\r\n");
			sbInformation.Append("Issue ID:" 		+ txtIssue.Text 		+ "\r\n");
			sbInformation.Append("PP Version:"		+ RegUtils.GetLocalMachineCustomString("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{D4605EE0-CD41-4934-9581-8D643F4444E8}","DisplayVersion","4.0") + "\r\n");
			sbInformation.Append("Description:\r\n" 	+ txtProb.Text 		+"\r\n");
			return sbInformation.ToString();
		}

		/// <summary>
		/// Returns false if starting the process or writing the file throws, and true otherwise,
		/// even when the script printed nothing.
		/// </summary>
		private bool CreateMetabaselog(string ToolPath,string OutputFilename)
		{
			try
			{
				// The script path is quoted so that a ToolPath containing spaces reaches cscript
				// as one argument.
				string arguments = "\"" + MiscUtils.CreatePathFilename(ToolPath,"smtpreg2.vbs") + "\" /enum";
				ProcessStartInfo startInfo = new ProcessStartInfo("cscript.exe",arguments);
				startInfo.RedirectStandardOutput = true;
				// Redirecting standard output requires UseShellExecute to be false.
				startInfo.UseShellExecute = false;
				startInfo.WindowStyle = ProcessWindowStyle.Minimized;
				// RunCommands reads until the process closes its output, so this call blocks until
				// the script has finished writing.
				string sMbsEnum = RunCommands(System.Diagnostics.Process.Start(startInfo));

				System.IO.FileStream fs = new FileStream(OutputFilename,FileMode.Create,FileAccess.Write);
				System.IO.StreamWriter sw = new StreamWriter(fs);
				sw.Write(sMbsEnum);
				sw.Close();
				fs.Close();
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the process's redirected standard output line by line until it ends, adding CRLF
		/// after each line. For example, output "a\nb" becomes "a\r\nb\r\n". Any exception, such as
		/// an output stream that was not redirected, discards the partial text and returns "".
		/// </summary>
		public string RunCommands(System.Diagnostics.Process VSCmd) 
		{
			try
			{
				System.IO.StreamReader SR;
				string S;
				string ResultText = "";
				SR = VSCmd.StandardOutput;
				while ((S = SR.ReadLine()) != null) 
				{
					ResultText += S + "\r\n";					
				}
				return ResultText;
			}
			catch{}
			return "";
		}
		#endregion

		#region frmSupport : Zip support functions
		/// <summary>
		/// Fills the archive comment with the same lines as CreateCustomerInfo, without the heading
		/// line.
		/// </summary>
		private void zip_ZipComment(ref string sComment)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("Name:" 			+ txtName.Text 		+"\r\n");
			sb.Append("Company:" 		+ txtCompany.Text 	+"\r\n");
			sb.Append("Email:" 			+ txtEmail.Text 		+ "\r\n");
			sb.Append("Telephone:" 		+ txtTel.Text		+ "\r\n");
			sb.Append("Maintenance ID:" 	+ txtMaint.Text 		 + "\r\n");
			sb.Append("Issue ID:" 		+ txtIssue.Text 		+ "\r\n");
			sb.Append("PP version:"		+ RegUtils.GetLocalMachineCustomString("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{D4605EE0-CD41-4934-9581-8D643F4444E8}","DisplayVersion","4.0")+"\r\n");
			sb.Append("Description:\r\n" 	+ txtProb.Text 		+"\r\n");
			sComment = sb.ToString();
		}

		/// <summary>
		/// Of all the counters, only the byte percentage drives the progress form, so progress
		/// follows bytes rather than the number of files.
		/// </summary>
		private void zip_GlobalStatus(int lFilesTotal, int lFilesProcessed, int lFilesSkipped, short nFilesPercent, int lBytesTotal, int lBytesProcessed, int lBytesSkipped, short nBytesPercent, int lBytesOutput, short nCompressionRatio)
		{
			// update progress bar
			if (g_progressform != null)
			{
				g_progressform.UpdateStatus(nBytesPercent);
			}
		}
		#endregion

		/// <summary>
		/// Docked children are laid out from the last one added to the first, so each Controls.Add
		/// sequence lists controls from bottom to top. For example, panel1 adds txtIssue first and
		/// lblName last, yet lblName ends up at the top. The Text values set here are overwritten
		/// by the constructor. radioSendThisFile is hidden and radioEmail starts checked. Both
		/// include boxes start checked. Only btnCancel carries a DialogResult, so closing with OK
		/// is left to btnOK_Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSupport));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.groupSend = new System.Windows.Forms.GroupBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioSave = new System.Windows.Forms.RadioButton();
			this.radioEmail = new System.Windows.Forms.RadioButton();
			this.radioSendThisFile = new System.Windows.Forms.RadioButton();
			this.groupInfo = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtProb = new System.Windows.Forms.TextBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.chkLog = new System.Windows.Forms.CheckBox();
			this.chkConfig = new System.Windows.Forms.CheckBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lblProb = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtIssue = new System.Windows.Forms.TextBox();
			this.lblIssue = new System.Windows.Forms.Label();
			this.txtMaint = new System.Windows.Forms.TextBox();
			this.lblMaint = new System.Windows.Forms.Label();
			this.txtTel = new System.Windows.Forms.TextBox();
			this.lblTel = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtCompany = new System.Windows.Forms.TextBox();
			this.lblCompany = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.groupSend.SuspendLayout();
			this.panel5.SuspendLayout();
			this.groupInfo.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.White;
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(594, 36);
			this.panelDesc.TabIndex = 1;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(562, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PP30_COMPUTERPAD_FRM_LOGIN_CAPTION";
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
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(594, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(594, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.groupSend);
			this.panelClient.Controls.Add(this.groupInfo);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Controls.Add(this.lblDesc);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(594, 384);
			this.panelClient.TabIndex = 2;
			// 
			// groupSend
			// 
			this.groupSend.Controls.Add(this.panel5);
			this.groupSend.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupSend.Location = new System.Drawing.Point(10, 292);
			this.groupSend.Name = "groupSend";
			this.groupSend.Size = new System.Drawing.Size(574, 60);
			this.groupSend.TabIndex = 1;
			this.groupSend.TabStop = false;
			this.groupSend.Text = "sending method";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.radioSave);
			this.panel5.Controls.Add(this.radioEmail);
			this.panel5.Controls.Add(this.radioSendThisFile);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(3, 17);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(305, 40);
			this.panel5.TabIndex = 0;
			// 
			// radioSave
			// 
			this.radioSave.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioSave.Location = new System.Drawing.Point(0, 40);
			this.radioSave.Name = "radioSave";
			this.radioSave.Size = new System.Drawing.Size(305, 20);
			this.radioSave.TabIndex = 2;
			this.radioSave.Text = "save information to a file";
			// 
			// radioEmail
			// 
			this.radioEmail.Checked = true;
			this.radioEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioEmail.Location = new System.Drawing.Point(0, 20);
			this.radioEmail.Name = "radioEmail";
			this.radioEmail.Size = new System.Drawing.Size(305, 20);
			this.radioEmail.TabIndex = 1;
			this.radioEmail.TabStop = true;
			this.radioEmail.Text = "send via email";
			// 
			// radioSendThisFile
			// 
			this.radioSendThisFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSendThisFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioSendThisFile.Location = new System.Drawing.Point(0, 0);
			this.radioSendThisFile.Name = "radioSendThisFile";
			this.radioSendThisFile.Size = new System.Drawing.Size(305, 20);
			this.radioSendThisFile.TabIndex = 0;
			this.radioSendThisFile.Text = "send using SendThisFile";
			this.radioSendThisFile.Visible = false;
			// 
			// groupInfo
			// 
			this.groupInfo.Controls.Add(this.panel2);
			this.groupInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupInfo.Location = new System.Drawing.Point(10, 42);
			this.groupInfo.Name = "groupInfo";
			this.groupInfo.Size = new System.Drawing.Size(574, 250);
			this.groupInfo.TabIndex = 0;
			this.groupInfo.TabStop = false;
			this.groupInfo.Text = "support request information";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtProb);
			this.panel2.Controls.Add(this.panel6);
			this.panel2.Controls.Add(this.lblProb);
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 17);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(568, 226);
			this.panel2.TabIndex = 2;
			// 
			// txtProb
			// 
			this.txtProb.AcceptsReturn = true;
			this.txtProb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtProb.Location = new System.Drawing.Point(260, 16);
			this.txtProb.Multiline = true;
			this.txtProb.Name = "txtProb";
			this.txtProb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtProb.Size = new System.Drawing.Size(308, 169);
			this.txtProb.TabIndex = 4;
			this.txtProb.Text = "";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.chkLog);
			this.panel6.Controls.Add(this.chkConfig);
			this.panel6.Controls.Add(this.panel7);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(260, 185);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(308, 41);
			this.panel6.TabIndex = 6;
			// 
			// chkLog
			// 
			this.chkLog.Checked = true;
			this.chkLog.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLog.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkLog.Location = new System.Drawing.Point(0, 24);
			this.chkLog.Name = "chkLog";
			this.chkLog.Size = new System.Drawing.Size(308, 20);
			this.chkLog.TabIndex = 2;
			this.chkLog.Text = "include log files";
			// 
			// chkConfig
			// 
			this.chkConfig.Checked = true;
			this.chkConfig.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkConfig.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkConfig.Location = new System.Drawing.Point(0, 4);
			this.chkConfig.Name = "chkConfig";
			this.chkConfig.Size = new System.Drawing.Size(308, 20);
			this.chkConfig.TabIndex = 0;
			this.chkConfig.Text = "include configuration files";
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(308, 4);
			this.panel7.TabIndex = 1;
			// 
			// lblProb
			// 
			this.lblProb.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProb.Location = new System.Drawing.Point(260, 0);
			this.lblProb.Name = "lblProb";
			this.lblProb.Size = new System.Drawing.Size(308, 16);
			this.lblProb.TabIndex = 3;
			this.lblProb.Text = "Problem description:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.txtIssue);
			this.panel1.Controls.Add(this.lblIssue);
			this.panel1.Controls.Add(this.txtMaint);
			this.panel1.Controls.Add(this.lblMaint);
			this.panel1.Controls.Add(this.txtTel);
			this.panel1.Controls.Add(this.lblTel);
			this.panel1.Controls.Add(this.txtEmail);
			this.panel1.Controls.Add(this.lblEmail);
			this.panel1.Controls.Add(this.txtCompany);
			this.panel1.Controls.Add(this.lblCompany);
			this.panel1.Controls.Add(this.txtName);
			this.panel1.Controls.Add(this.lblName);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(260, 226);
			this.panel1.TabIndex = 0;
			// 
			// txtIssue
			// 
			this.txtIssue.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtIssue.Location = new System.Drawing.Point(0, 201);
			this.txtIssue.Name = "txtIssue";
			this.txtIssue.Size = new System.Drawing.Size(256, 21);
			this.txtIssue.TabIndex = 5;
			this.txtIssue.Text = "";
			// 
			// lblIssue
			// 
			this.lblIssue.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblIssue.Location = new System.Drawing.Point(0, 185);
			this.lblIssue.Name = "lblIssue";
			this.lblIssue.Size = new System.Drawing.Size(256, 16);
			this.lblIssue.TabIndex = 9;
			this.lblIssue.Text = "your issue id:";
			// 
			// txtMaint
			// 
			this.txtMaint.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtMaint.Location = new System.Drawing.Point(0, 164);
			this.txtMaint.Name = "txtMaint";
			this.txtMaint.Size = new System.Drawing.Size(256, 21);
			this.txtMaint.TabIndex = 4;
			this.txtMaint.Text = "";
			// 
			// lblMaint
			// 
			this.lblMaint.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMaint.Location = new System.Drawing.Point(0, 148);
			this.lblMaint.Name = "lblMaint";
			this.lblMaint.Size = new System.Drawing.Size(256, 16);
			this.lblMaint.TabIndex = 7;
			this.lblMaint.Text = "your maintenance id:";
			// 
			// txtTel
			// 
			this.txtTel.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTel.Location = new System.Drawing.Point(0, 127);
			this.txtTel.Name = "txtTel";
			this.txtTel.Size = new System.Drawing.Size(256, 21);
			this.txtTel.TabIndex = 3;
			this.txtTel.Text = "";
			// 
			// lblTel
			// 
			this.lblTel.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTel.Location = new System.Drawing.Point(0, 111);
			this.lblTel.Name = "lblTel";
			this.lblTel.Size = new System.Drawing.Size(256, 16);
			this.lblTel.TabIndex = 5;
			this.lblTel.Text = "your telephone:";
			// 
			// txtEmail
			// 
			this.txtEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtEmail.Location = new System.Drawing.Point(0, 90);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(256, 21);
			this.txtEmail.TabIndex = 2;
			this.txtEmail.Text = "";
			// 
			// lblEmail
			// 
			this.lblEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblEmail.Location = new System.Drawing.Point(0, 74);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(256, 16);
			this.lblEmail.TabIndex = 3;
			this.lblEmail.Text = "your email address:";
			// 
			// txtCompany
			// 
			this.txtCompany.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtCompany.Location = new System.Drawing.Point(0, 53);
			this.txtCompany.Name = "txtCompany";
			this.txtCompany.Size = new System.Drawing.Size(256, 21);
			this.txtCompany.TabIndex = 1;
			this.txtCompany.Text = "";
			// 
			// lblCompany
			// 
			this.lblCompany.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCompany.Location = new System.Drawing.Point(0, 37);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(256, 16);
			this.lblCompany.TabIndex = 11;
			this.lblCompany.Text = "your company name:";
			// 
			// txtName
			// 
			this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtName.Location = new System.Drawing.Point(0, 16);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(256, 21);
			this.txtName.TabIndex = 0;
			this.txtName.Text = "";
			// 
			// lblName
			// 
			this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblName.Location = new System.Drawing.Point(0, 0);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(256, 16);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "your name:";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(256, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(4, 226);
			this.panel3.TabIndex = 2;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 356);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(574, 28);
			this.panelButtons.TabIndex = 5;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(386, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(478, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(482, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(574, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(574, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(574, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(574, 32);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.Text = "PP30_COMPUTERPAD_FRM_LOGIN_TXTDESC";
			// 
			// frmSupport
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(594, 435);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "frmSupport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_LOGIN_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.groupSend.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.groupInfo.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
	#endregion
}
