using System;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TreeView;

using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Builds the console tree from the computers stored for this user and swaps the taskpad or
	/// tasklist of the selected node into the client panel.
	/// </summary>
	public class NodeUtils
	{
		private const string ComputersKey = @"Software\QuariTo\Policy Patrol\4.0\Computers";

		public static Node CreateRootNode()
		{
			Node root = new Node();
			root.Text = ResourceUtils.GetString("FRM_MAINFORM_ROOTNODE");
			root.ImageIndex = 0;
			root.Tag = null;
			return root;
		}

		/// <summary>
		/// Adds a node with its PP_Computer for each key under Computers.
		/// </summary>
		public static void CreateComputerNodes(Node Root)
		{
			RegistryKey rkC = Registry.CurrentUser.OpenSubKey(ComputersKey);
			if (rkC == null) return;
			foreach (string name in rkC.GetSubKeyNames())
			{
				RegistryKey rkPC = rkC.OpenSubKey(name);
				Node node = new Node();
				node.Text = name;
				node.ImageIndex = 1;
				node.Tag = new PP_Computer(node, name, rkPC.GetValue("Desc", "").ToString(), rkPC.GetValue("IP", "127.0.0.1").ToString(),
					Convert.ToInt32(rkPC.GetValue("Port", 23165)), Convert.ToInt32(rkPC.GetValue("RemotePort", 8010)),
					Convert.ToInt32(rkPC.GetValue("IsLocal", 0)) == 1, Convert.ToInt32(rkPC.GetValue("AutoConnect", 0)) == 1);
				rkPC.Close();
				Root.Items.Add(node);
			}
			rkC.Close();
			Root.Expanded = true;
		}

		/// <summary>
		/// Connects every computer marked for auto-connect as the Windows user running the console, named
		/// as the logon dialog names it.
		/// </summary>
		public static void AutoConnect(Node Root, bool bInitConfig)
		{
			WindowsIdentity id = WindowsIdentity.GetCurrent();
			bool isAdmin = new WindowsPrincipal(id).IsInRole(WindowsBuiltInRole.Administrator);
			foreach (Node node in Root.Items)
			{
				PP_Computer computer = node.Tag as PP_Computer;
				if (computer != null && computer.AutoConnect)
					computer.Connect(Environment.UserDomainName + "\\" + Environment.UserName, isAdmin, false, false, true, bInitConfig);
			}
		}

		/// <summary>
		/// Replaces the view in the client panel. A folder view the user may not see is replaced by
		/// the no-rights pad.
		/// </summary>
		public static void SwitchTaskView(Panel Client, SmartTreeView Tree, SmartToolBar ToolBar, PopupMenuItem ContextMenu, SmartMenuBar MenuBar, Control View, PP_Folder Folder)
		{
			PP_FolderRights rights = Folder != null ? Folder.GetFolderRights() : null;
			if (rights != null && rights.View == false)
				View = new ucForbidden();
			Client.SuspendLayout();
			Control[] olds = new Control[Client.Controls.Count];
			Client.Controls.CopyTo(olds, 0);
			Client.Controls.Clear();
			foreach (Control old in olds)
			{
				if (old is ucBaseTaskpad) ((ucBaseTaskpad)old).Leaving();
				else if (old is ucBaseTasklist) ((ucBaseTasklist)old).Leaving();
				// the console's own pads are made anew for each selection; a component's pad is its own
				if (old is ucMainTaskpad || old is ucComputerTaskpad || old is ucForbidden) old.Dispose();
			}
			ToolBar.Items.Clear();
			if (View != null)
			{
				View.Dock = DockStyle.Fill;
				Client.Controls.Add(View);
				if (View is ucBaseTaskpad)
				{
					ucBaseTaskpad pad = (ucBaseTaskpad)View;
					if (Folder != null) { pad.Folder = Folder; pad.Rights = rights; }
					pad.UpdateSecurity();
					pad.UpdateInformation();
					pad.UpdateToolbar(ToolBar);
					pad.UpdateContextMenu(ContextMenu);
				}
				else if (View is ucBaseTasklist)
				{
					ucBaseTasklist list = (ucBaseTasklist)View;
					list.Folder = Folder;
					list.Rights = rights;
					list.UpdateSecurity();
					list.UpdateInformation();
					list.UpdateToolbar(ToolBar);
					list.UpdateContextMenu(ContextMenu);
				}
			}
			Client.ResumeLayout();
		}

		public static void PoppingContextMenu(Control View)
		{
			if (View is ucBaseTaskpad) ((ucBaseTaskpad)View).PoppingContextMenu();
			else if (View is ucBaseTasklist) ((ucBaseTasklist)View).PoppingContextMenu();
		}
	}
}
