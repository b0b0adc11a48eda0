/*
 * Shows Active Directory containers, organizational units and domains as a tree that is filled on
 * demand, binding with an optional server and optional credentials. The caller must call
 * FillADList before showing the dialog, or the tree stays empty, and reads RootNode after OK. Each
 * node's Name holds its distinguished name and its Text holds the short name. Every new child gets
 * a blank placeholder child so it shows an expander, and BeforeExpand replaces that placeholder
 * with a one-level search.
 */
using System;
using System.Drawing;
using System.DirectoryServices;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Lets the user pick a search root (domain, container or organizational unit) from Active Directory.
	/// </summary>
	public class frmBrowseForADRoot : Form
	{
		private TreeView treeItems = new TreeView();
		private string g_server, g_user, g_password;

		public frmBrowseForADRoot(string Server, string UserName, string Password)
		{
			g_server = Server.Length > 0 ? Server + "/" : "";
			g_user = UserName.Length > 0 ? UserName : null;
			g_password = Password.Length > 0 ? Password : null;
			Text = "Active Directory";
			ClientSize = new Size(360, 400);
			treeItems.SetBounds(10, 10, 340, 345);
			treeItems.BeforeExpand += new TreeViewCancelEventHandler(treeItems_BeforeExpand);
			Button btnOK = new Button(), btnCancel = new Button();
			btnOK.Name = "btnOK"; btnOK.Text = "OK"; btnOK.DialogResult = DialogResult.OK; btnOK.SetBounds(190, 365, 75, 23);
			btnCancel.Name = "btnCancel"; btnCancel.Text = "Cancel"; btnCancel.DialogResult = DialogResult.Cancel; btnCancel.SetBounds(275, 365, 75, 23);
			Controls.AddRange(new Control[] { treeItems, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>The distinguished name of the selected node ("" when none).</summary>
		public string RootNode
		{
			// Nodes are added with their distinguished name as key, so Name returns that name; for
			// example "DC=example,DC=com" for the root node.
			get { return treeItems.SelectedNode == null ? "" : treeItems.SelectedNode.Name; }
		}

		/// <summary>Reads the domain's naming context and its first level; an unreachable directory is reported and leaves the list empty.</summary>
		public void FillADList()
		{
			treeItems.Nodes.Clear();
			try
			{
				using (DirectoryEntry rootDSE = new DirectoryEntry("LDAP://" + g_server + "rootDSE", g_user, g_password))
				{
					// The root node is both keyed and labelled with the naming context.
					string dn = rootDSE.Properties["defaultNamingContext"][0].ToString();
					TreeNode node = treeItems.Nodes.Add(dn, dn);
					AddChildren(node);
					// The root's children are already loaded, so this expansion finds no
					// placeholder and runs no second search.
					node.Expand();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.Message, ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void AddChildren(TreeNode parent)
		{
			// Removes the placeholder before the real children are added.
			parent.Nodes.Clear();
			// OneLevel returns only direct children, and the filter keeps only containers,
			// organizational units and domains, so users and groups never appear.
			DirectorySearcher ds = new DirectorySearcher(new DirectoryEntry("LDAP://" + g_server + parent.Name, g_user, g_password), "(|(objectClass=container)(objectClass=organizationalUnit)(objectClass=domainDNS))", new string[] { "distinguishedName", "name" }, SearchScope.OneLevel);
			// The empty-named placeholder child makes every node expandable; a node with no
			// sub-containers loses its expander after its first expansion.
			foreach (SearchResult sr in ds.FindAll())
				parent.Nodes.Add(sr.Properties["distinguishedName"][0].ToString(), sr.Properties["name"][0].ToString()).Nodes.Add("");
		}

		private void treeItems_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			try
			{
				// Only a node whose single child is the placeholder is searched, so nodes already
				// loaded are not queried again. On error the node still expands, showing the
				// placeholder.
				if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Name == "") AddChildren(e.Node);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
