/*
 * Runs the console's main window against registry settings that each test writes. Start stores one
 * local computer under the product key, builds frmMain and pumps messages once so the tree and
 * taskpad exist. The tests then reach private fields such as tvMain and panelClient by name and
 * call menu handlers directly. Dialogs opened by those handlers are answered through env.Answer,
 * which fills fields and clicks buttons. The tests check the tree nodes, the registry entries, the
 * table files written on connect and the connection state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The console's own jobs: start, add a server, connect and disconnect.
	/// </summary>
	public class ConsoleTests
	{
		/// <summary>
		/// autoConnect is stored as the AutoConnect value; the start test with 1 expects frmMain to
		/// connect the computer while it starts.
		/// </summary>
		private static frmMain Start(TestEnv env, int autoConnect = 0)
		{
			RegistryKey k = Registry.CurrentUser.CreateSubKey(TestEnv.ProductKey + @"\Computers\Local");
			k.SetValue("Desc", ""); k.SetValue("IP", "127.0.0.1"); k.SetValue("Port", 23165);
			k.SetValue("RemotePort", 8010); k.SetValue("IsLocal", 1); k.SetValue("AutoConnect", autoConnect);
			k.Close();
			frmMain main = new frmMain(false);
			main.Show();
			// DoEvents lets queued startup work run before the tests look at the tree or taskpad.
			Application.DoEvents();
			return main;
		}

		private static SmartTreeView Tree(frmMain main) { return (SmartTreeView)TestEnv.Field(main, "tvMain"); }

		/// <summary>
		/// The taskpad for the selected node is the first control inside panelClient.
		/// </summary>
		private static Control Pad(frmMain main) { return ((Panel)TestEnv.Field(main, "panelClient")).Controls[0]; }

		private static bool Click(Form f, string button) { return TestEnv.Click(f, button); }

		[Fact]
		public void StartShowsRootAndConfiguredComputerWithMainTaskpad()
		{
			using (TestEnv env = new TestEnv())
			{
				frmMain main = Start(env);
				SmartTreeView tree = Tree(main);
				// One root node, whose first child is the configured computer with its PP_Computer
				// in Tag; the text is compared in lower case.
				Assert.Single(tree.Items);
				Assert.Equal("local", tree.Items[0].Items[0].Text.ToLower());
				Assert.True(((PP_Computer)tree.Items[0].Items[0].Tag).IsLocal);
				Assert.IsType<ucMainTaskpad>(Pad(main));
				main.Dispose();
			}
		}

		[Fact]
		public void AddServerPutsComputerInTreeAndRegistry()
		{
			using (TestEnv env = new TestEnv())
			{
				frmMain main = Start(env);
				env.Answer = f =>
				{
					// Other forms get false and are left alone; only frmAddComputer is filled.
					if (!(f is frmAddComputer)) return false;
					((TextBox)TestEnv.Field(f, "txtComputer")).Text = "Mail2";
					((TextBox)TestEnv.Field(f, "txtIP")).Text = "127.0.0.2";
					return Click(f, "btnOK");
				};
				TestEnv.Call(Pad(main), "menuAddComputer_Click", null, EventArgs.Empty);
				RegistryKey k = Registry.CurrentUser.OpenSubKey(TestEnv.ProductKey + @"\Computers\Mail2");
				Assert.NotNull(k);
				Assert.Equal("127.0.0.2", k.GetValue("IP"));
				Assert.Equal(0, Convert.ToInt32(k.GetValue("IsLocal")));
				// The new computer becomes the root's second child, after Local.
				Assert.Equal("Mail2", Tree(main).Items[0].Items[1].Text);

				// a second server of the same name is refused, and the dialog stays open
				env.Answer = f =>
				{
					if (!(f is frmAddComputer)) return false;
					TextBox name = (TextBox)TestEnv.Field(f, "txtComputer");
					// OK is refused and the dialog stays open, so the handler is called again;
					// with the name already set it returns false instead of pressing OK a second
					// time.
					if (name.Text == "mail2") return false;
					name.Text = "mail2";
					((TextBox)TestEnv.Field(f, "txtIP")).Text = "127.0.0.3";
					return Click(f, "btnOK");
				};
				TestEnv.Call(Pad(main), "menuAddComputer_Click", null, EventArgs.Empty);
				// Still two computers: mail2 matched Mail2 without regard to case.
				Assert.Equal(2, Tree(main).Items[0].Items.Count);
				main.Dispose();
			}
		}

		[Fact]
		public void ConnectCreatesTablesFindsNoValidLicenceAndDisconnectClears()
		{
			using (TestEnv env = new TestEnv())
			{
				frmMain main = Start(env);
				SmartTreeView tree = Tree(main);
				Node node = (Node)tree.Items[0].Items[0];
				// Selecting the computer node swaps the taskpad, and DoEvents lets that happen
				// before Pad is read.
				tree.SelectedItem = node;
				Application.DoEvents();
				Assert.IsType<ucComputerTaskpad>(Pad(main));
				PP_Computer computer = (PP_Computer)node.Tag;
				env.Answer = f =>
				{
					// The login dialog is accepted as it is filled in, and the evaluation licence
					// dialog is closed.
					if (f is frmLogin) return Click(f, "btnOK");
					if (f is frmEvalLicense) return Click(f, "btnClose");
					return false;
				};
				TestEnv.Call(Pad(main), "contextMenuConnect_Click", null, null);

				Assert.True(computer.IsConnected);
				// The node's ImageIndex is 2 while connected and 1 after the disconnect below.
				Assert.Equal(2, node.ImageIndex);
				// Connecting creates the tables as .tbl files in env.DataPath.
				Assert.True(File.Exists(Path.Combine(env.DataPath, "PP4_KEYS.tbl")));
				Assert.True(File.Exists(Path.Combine(env.DataPath, "PP4_ADMIN_USERS.tbl")));
				Assert.True(env.SawDialog("frmEvalLicense"));
				Assert.True(env.SawDialog(Resources_("PP_COMPUTERPAD_TASKPAD_LOGON_NOVALIDLICENSEFOUND")));
				Assert.False(computer.HasValidLicense);
				Assert.True(computer.User.IsAdmin);

				// Every dialog of the disconnect is answered Yes and closed.
				env.Answer = f => { ((Form)f).DialogResult = DialogResult.Yes; f.Close(); return true; };
				TestEnv.Call(Pad(main), "contextMenuDisonnect_Click", null, null);
				Assert.False(computer.IsConnected);
				Assert.Equal(1, node.ImageIndex);
				main.Dispose();
			}
		}

		[Fact]
		public void AutoConnectComputerIsConnectedAtStartAsTheWindowsUser()
		{
			using (TestEnv env = new TestEnv())
			{
				// The handler is set before Start because the connect happens during frmMain's
				// startup.
				env.Answer = f => f is frmEvalLicense && Click(f, "btnClose");
				frmMain main = Start(env, 1);
				PP_Computer computer = (PP_Computer)Tree(main).Items[0].Items[0].Tag;
				Assert.True(computer.IsConnected);
				// No login dialog is answered, and the user is the Windows account in the form
				// domain\name.
				Assert.Equal(Environment.UserDomainName + "\\" + Environment.UserName, computer.User.Username);
				main.Dispose();
			}
		}

		private static string Resources_(string key)
		{
			return QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString(key);
		}
	}
}
