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

		/// <summary>Does for one plug-in what PP_Computer.LoadComponents does after its licence test.</summary>
		public PP_Component Plugin(PP_Computer computer, string file)
		{
			Assembly asm = Assembly.LoadFrom(Path.Combine(TestEnv.Bin, file));
			Type type = asm.GetType("QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor");
			BaseComponentDescriptor descriptor = (BaseComponentDescriptor)Activator.CreateInstance(type, computer);
			PP_Component component = new PP_Component(computer, asm, descriptor);
			computer.Components.Add(component);
			int id;
			component.RegisterComponent(false, out id);
			Node node = new Node();
			node.Text = descriptor.Name;
			node.Tag = component;
			computer.ComputerNode.ParentSmartControl.ItemsImageList.Images.Add(descriptor.ComponentIcon);
			node.ImageIndex = computer.ComputerNode.ParentSmartControl.ItemsImageList.Images.Count - 1;
			component.ParentFolder = new PP_Folder(component, id, -1, "PARENT", descriptor.Name, descriptor.Description, node);
			computer.ComputerNode.Items.Add(node);
			return component;
		}
	}
}
