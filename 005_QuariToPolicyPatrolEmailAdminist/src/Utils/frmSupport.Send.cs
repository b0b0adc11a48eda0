/*
 * Handles OK of the support request dialog. The contact fields are stored for the next request, a
 * temporary folder receives customer and version XML, and the chosen files are packed into one
 * zip. That zip is either mailed to the support address through CDO or written where the user
 * picks. The file list is a single "|"-joined string built step by step and handed to the Xceed
 * zip component. Any failure goes to frmException, and the finally block always hides the progress
 * form, restores the cursor and tries to remove the temporary folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using XceedZipLib;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public partial class frmSupport
	{
		private const string SupportAddress = "support@product.example";
		private const string SupportKey = "SOFTWARE\\QuariTo\\Policy Patrol\\4.0\\Support";

		/// <summary>
		/// Collects customer info, file versions and (when ticked) configuration and log files
		/// into one zip, then mails it to support or saves it where the user chooses.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The folder name is stamped down to the second, so separate requests get separate
			// temporary folders.
			string tmp = Path.Combine(Path.GetTempPath(), "PP4Support" + DateTime.Now.ToString("yyyyMMddHHmmss"));
			string zipfile = Path.Combine(tmp, "PP4Support.zip");
			try
			{
				if (radioSave.Checked)
				{
					SaveFileDialog dlg = new SaveFileDialog();
					dlg.Filter = "Zip (*.zip)|*.zip";
					dlg.FileName = "PP4Support.zip";
					// Cancelling the save dialog returns before anything is stored or written; the
					// finally block still runs but finds no temporary folder, since it is created
					// only later.
					if (dlg.ShowDialog(this) != DialogResult.OK)
						return;
					// A saved zip lies outside tmp and survives the cleanup, while a mailed one
					// stays in tmp and is deleted after sending.
					zipfile = dlg.FileName;
				}
				this.Cursor = Cursors.WaitCursor;
				// the contact fields are the defaults of the next request
				RegUtils.SetLocalMachineCustomString(SupportKey, "Name", txtName.Text);
				RegUtils.SetLocalMachineCustomString(SupportKey, "Company", txtCompany.Text);
				RegUtils.SetLocalMachineCustomString(SupportKey, "Email", txtEmail.Text);
				RegUtils.SetLocalMachineCustomString(SupportKey, "Telephone", txtTel.Text);
				RegUtils.SetLocalMachineCustomString(SupportKey, "MaintID", txtMaint.Text);

				g_progressform = new ProgressFormEx(this, ResourceUtils.GetString("FRM_SUPPORT_PROGRESS"), 100, false);
				Directory.CreateDirectory(tmp);
				string info = Path.Combine(tmp, "customerinfo.xml");
				string versions = Path.Combine(tmp, "versioninfo.xml");
				CreateCustomerInfoFile(info);
				CreateVersionFile(Application.StartupPath, "*.dll|*.exe", versions, null, null);
				// With both boxes ticked the finished list reads
				// customerinfo.xml|versioninfo.xml|each data file|metabase.txt|each *.log, all as
				// full paths.
				string files = info + "|" + versions;
				if (chkConfig.Checked)
				{
					string datapath = RegUtils.GetPPString("DataPath");
					if (datapath.Length > 0 && Directory.Exists(datapath))
						files += "|" + string.Join("|", Directory.GetFiles(datapath));
					string metabase = Path.Combine(tmp, "metabase.txt");
					if (CreateMetabaselog(Application.StartupPath, metabase))
						files += "|" + metabase;
				}
				if (chkLog.Checked)
				{
					string logpath = RegUtils.GetPPString("LogPath");
					if (logpath.Length > 0 && Directory.Exists(logpath))
						foreach (string log in Directory.GetFiles(logpath, "*.log"))
							files += "|" + log;
				}

				XceedZipClass zip = new XceedZipClass();
				zip.ZipFilename = zipfile;
				zip.FilesToProcess = files;
				zip.ZipComment += new _IXceedZipEvents_ZipCommentEventHandler(zip_ZipComment);
				zip.GlobalStatus += new _IXceedZipEvents_GlobalStatusEventHandler(zip_GlobalStatus);
				xcdError result = zip.Zip();
				// A non-success code from Zip is turned into an exception so it reaches the catch
				// like any other failure.
				if (result != xcdError.xerSuccess)
					throw new Exception("Zip failed: " + result.ToString());

				if (!radioSave.Checked)
				{
					CDO.IMessage msg = new CDO.MessageClass();
					msg.From = txtEmail.Text;
					msg.To = SupportAddress;
					msg.Subject = "Policy Patrol Email support request " + txtIssue.Text;
					msg.TextBody = CreateCustomerInfo();
					msg.AddAttachment(zipfile, "", "");
					msg.Send();
				}
				// Set to null here so the finally block does not close the progress form a second
				// time.
				g_progressform.CloseIt();
				g_progressform = null;
				this.Cursor = Cursors.Default;
				MessageBox.Show(this, ResourceUtils.GetString(radioSave.Checked ? "FRM_SUPPORT_SAVED" : "FRM_SUPPORT_SENT", zipfile), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
			finally
			{
				if (g_progressform != null)
				{
					g_progressform.CloseIt();
					g_progressform = null;
				}
				this.Cursor = Cursors.Default;
				try
				{
					if (Directory.Exists(tmp))
						Directory.Delete(tmp, true);
				}
				catch {}
			}
		}
	}
}
