/*
 * Dialog that lets the user pick an Exchange folder from a tree filled lazily over WebDAV.
 * FillList builds the root node for the public folders or a mailbox and reads its children. Each
 * further level is read only when its node is first expanded, with a placeholder child as the
 * marker. Every read goes through a Monitoring object, created in process for the local computer
 * or obtained over remoting for a remote one, and the channel is closed after each read. OK is
 * enabled only on nodes with a Tag, and btnOK_Click fills Path and DisplayPath before closing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Controls
{
	/// <summary>
	/// Browses the Exchange public folders, or a mailbox's folders, by their WebDAV URLs
	/// (http[s]://server/public/.. or /exchange/mailbox/..), read through the computer's Monitoring object as
	/// frmBrowseForPublicFolder reads them. Path is the chosen folder's URL (URL-encoded), DisplayPath its
	/// names joined by "/" (a mailbox's folders after the mailbox name), with a trailing "/".
	/// </summary>
	public class frmBrowseForPublicFolderWebDav : Form
	{
		public string Path = "";
		public string DisplayPath = "";
		private PP_Computer Computer;
		private TreeView treeFolders = new TreeView();
		private Button btnOK = new Button();
		private string Mailbox = "";
		private bool UseSSL, UseNTLM;

		public frmBrowseForPublicFolderWebDav(PP_Computer Computer, string UserName, string Password)
		{
			this.Computer = Computer;
			Text = ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_CAPTION");
			Width = 400;
			Height = 450;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			Label lblDesc = new Label();
			lblDesc.Text = ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_LBLDESC");
			lblDesc.Dock = DockStyle.Top;
			Button btnCancel = new Button();
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Dock = DockStyle.Right;
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnOK.Dock = DockStyle.Right;
			btnOK.Enabled = false;
			btnOK.Click += new EventHandler(btnOK_Click);
			Panel panelButtons = new Panel();
			panelButtons.Height = 30;
			panelButtons.Dock = DockStyle.Bottom;
			// Both buttons dock right; the later-added Cancel is docked first and sits at the far
			// edge, with OK to its left.
			panelButtons.Controls.AddRange(new Control[] { btnOK, btnCancel });
			treeFolders.Dock = DockStyle.Fill;
			treeFolders.HideSelection = false;
			treeFolders.BeforeExpand += new TreeViewCancelEventHandler(treeFolders_BeforeExpand);
			treeFolders.AfterSelect += new TreeViewEventHandler(treeFolders_AfterSelect);
			// The tree is added first so it is docked last and fills the space the top label and
			// bottom panel leave.
			Controls.AddRange(new Control[] { treeFolders, lblDesc, panelButtons });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>
		/// Reads the top folders: the public folders, or the folders of Mailbox. The server's node (or the
		/// mailbox's) itself cannot be chosen.
		/// </summary>
		public bool FillList(string Server, string Domain, string UserName, string Password, string Mailbox, bool PublicFolders, bool UseSSL, bool UseNTLM, out string ErrorMessage)
		{
			this.Mailbox = PublicFolders ? "" : Mailbox;
			this.UseSSL = UseSSL;
			this.UseNTLM = UseNTLM;
			// The root's Name holds its URL for ReadFolders, but the root gets no Tag, so
			// selecting it leaves OK disabled.
			TreeNode top = new TreeNode(PublicFolders ? Server : Mailbox);
			top.Name = (UseSSL ? "https://" : "http://") + Server + (PublicFolders ? "/public/" : "/exchange/" + Uri.EscapeDataString(Mailbox) + "/");
			treeFolders.Nodes.Clear();
			treeFolders.Nodes.Add(top);
			if (!ReadFolders(top, out ErrorMessage)) return false;
			top.Expand();
			return true;
		}

		private bool ReadFolders(TreeNode Parent, out string ErrorMessage)
		{
			QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring monitoring = null;
			System.Runtime.Remoting.Channels.IChannel channel = null;
			Hashtable folders = null;
			if (Computer.IsLocal)
				monitoring = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
			else if (!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(Computer.IP, Computer.RemotePort, out monitoring, out channel, out ErrorMessage))
				return false;
			bool read = monitoring.ReadPublicFolderTreeWebDav(Computer.IP, UseSSL, UseNTLM, Parent.Name, out folders, out ErrorMessage);
			string closeError;
			// The channel is closed whether or not the read succeeded, and any close error is
			// ignored.
			if (channel != null) QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channel, out closeError);
			if (!read) return false;
			// Children are cleared only after a successful read, so a failed read leaves the
			// placeholder and the next expansion tries again.
			Parent.Nodes.Clear();
			ArrayList names = new ArrayList(folders.Keys);
			// Sorted by URL, the hashtable's key, not by the displayed name.
			names.Sort();
			foreach (string url in names)
			{
				// Name and Tag both hold the folder URL, and Text shows its display name.
				TreeNode node = Parent.Nodes.Add(url, (string)folders[url]);
				node.Tag = url;
				// a placeholder child until the folder is expanded and read
				node.Nodes.Add("");
			}
			return true;
		}

		private void treeFolders_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			// Reads only when the sole child has an empty Name, that is the placeholder; after a
			// read the children carry URLs, and a folder without subfolders has no children left.
			if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Name.Length > 0) return;
			string err;
			if (!ReadFolders(e.Node, out err))
				MessageBox.Show(this, ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READADNODE", err), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void treeFolders_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Tag is set on every folder node read from the server, and never on the root or on a
			// placeholder.
			btnOK.Enabled = e.Node.Tag != null;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			TreeNode node = treeFolders.SelectedNode;
			if (node == null || node.Tag == null) return;
			Path = node.Tag.ToString();
			DisplayPath = "";
			// Walks up to, but not including, the root: root > Sales > Plans gives "Sales/Plans/",
			// or "mbx/Sales/Plans/" when Mailbox is mbx.
			for (; node.Parent != null; node = node.Parent) DisplayPath = node.Text + "/" + DisplayPath;
			if (Mailbox.Length > 0) DisplayPath = Mailbox + "/" + DisplayPath;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
