using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Controls
{
	/// <summary>
	/// Browses Exchange public folders or a mailbox over WebDAV. There is no Exchange server to
	/// read here, so FillList always reports failure and the callers show their error box.
	/// </summary>
	public class frmBrowseForPublicFolderWebDav : Form
	{
		public string Path = "";
		public string DisplayPath = "";

		public frmBrowseForPublicFolderWebDav(PP_Computer Computer, string UserName, string Password)
		{
		}

		public bool FillList(string Server, string Domain, string UserName, string Password, string Mailbox, bool PublicFolders, bool UseSSL, bool UseNTLM, out string ErrorMessage)
		{
			ErrorMessage = "Exchange WebDAV at " + Server + " is not available on this machine";
			return false;
		}
	}
}
