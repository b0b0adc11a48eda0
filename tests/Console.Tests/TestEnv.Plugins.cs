using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	public partial class TestEnv
	{
		public frmMain Main;

		/// <summary>Starts the console with one local computer and connects it through its taskpad.</summary>
		public PP_Computer Connect()
		{
			RegistryKey k = Registry.CurrentUser.CreateSubKey(ProductKey + @"\Computers\Local");
			k.SetValue("IP", "127.0.0.1"); k.SetValue("Port", 23165); k.SetValue("RemotePort", 8010); k.SetValue("IsLocal", 1); k.SetValue("AutoConnect", 0);
			k.Close();
			Main = new frmMain(false);
			Main.Show();
			SmartTreeView tree = (SmartTreeView)Field(Main, "tvMain");
			Node node = (Node)tree.Items[0].Items[0];
			tree.SelectedItem = node;
			Application.DoEvents();
			Answer = f => f is frmLogin ? Click(f, "btnOK") : f is frmEvalLicense && Click(f, "btnClose");
			Call(((Panel)Field(Main, "panelClient")).Controls[0], "contextMenuConnect_Click", null, null);
			Answer = f => false;
			return (PP_Computer)node.Tag;
		}

		/// <summary>Starts the console and connects the local computer from right behind the licence gate: in
		/// this process the computer is marked licensed (as a valid licence of the given type would), then the
		/// console's own PP_Computer.Connect runs with SkipLicenseCheck and loads every plug-in.</summary>
		public PP_Computer ConnectBehindGate(PP_LicenseTypeEnum type = PP_LicenseTypeEnum.Enterprise)
		{
			RegistryKey k = Registry.CurrentUser.CreateSubKey(ProductKey + @"\Computers\Local");
			k.SetValue("IP", "127.0.0.1"); k.SetValue("Port", 23165); k.SetValue("RemotePort", 8010); k.SetValue("IsLocal", 1); k.SetValue("AutoConnect", 0);
			k.Close();
			Main = new frmMain(false);
			Main.Show();
			SmartTreeView tree = (SmartTreeView)Field(Main, "tvMain");
			Node node = (Node)tree.Items[0].Items[0];
			tree.SelectedItem = node;
			Application.DoEvents();
			PP_Computer computer = (PP_Computer)node.Tag;
			computer.HasValidLicense = true;
			computer.LicenseUserCountEx = 1000;
			computer.LicenseType = type;
			computer.Connect(Environment.UserDomainName + "\\" + Environment.UserName, true, false, true, false, false);
			Call(Pad, "UpdateSecurity");
			Main.UpdateMenuBar(computer.IsConnected);
			return computer;
		}

		/// <summary>The plug-in that the console loaded from this file, with the node the console gave it.</summary>
		public PP_Component Plugin(PP_Computer computer, string file)
		{
			PP_Component component = computer.FindComponent(file);
			if (component == null) throw new Xunit.Sdk.XunitException(file + " was not loaded");
			if (component.ParentFolder == null || component.ParentFolder.FolderNode == null || !InTree(computer.ComputerNode, component.ParentFolder.FolderNode))
				throw new Xunit.Sdk.XunitException(file + " has no node in the tree");
			return component;
		}

		private static bool InTree(Node parent, Node node)
		{
			foreach (Node child in parent.Items)
				if (child == node || InTree(child, node)) return true;
			return false;
		}
	}
}
