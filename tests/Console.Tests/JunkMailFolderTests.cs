using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The users' junk-mail folder (031) through MAPI: a folder and its rule in the user's mailbox of the Exchange
	/// store stand-in.
	/// </summary>
	public class JunkMailFolderTests
	{
		[Fact]
		public void EnableMakesTheMailboxFolderAndDeletingTheUserRemovesIt()
		{
			using (TestEnv env = new TestEnv())
			{
				Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("ExchangePath", Path.Combine(env.DataPath, "exchange"));
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Users.DLL");
				CodeBase.Data4 d = new CodeBase.Data4(component.Computer.Codebase, "PP4_USERS");
				d.appendStart(0); d.blank();
				new CodeBase.Field4(d, "USER_ID").assignInt(5); new CodeBase.Field4(d, "NAME").assign("Ann Lee"); new CodeBase.Field4(d, "TYPE").assignInt(0);
				// ACC_NAME "ann" is the mailbox directory name expected in the path below.
				new CodeBase.Field4(d, "EMAIL").assign("Ann@example.com"); new CodeBase.Field4(d, "ACC_NAME").assign("ann"); new CodeBase.Field4(d, "MBX_SERVER").assign("mail");
				d.append(); d.close();
				((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
				Control pad = env.Pad;
				// The refresh lists the new user so row 0 can be selected.
				TestEnv.Call(pad, "contextMenuItemRefresh_Click", null, null);
				GridControl grid = (GridControl)TestEnv.Field(pad, "gridItems");
				grid.SelectedRows.Add(grid.DataRows[0]);
				TestEnv.Call(pad, "contextMenuItemJunkEnable_Click", null, null);
				// The folder is built from the store root, "mbx", the account name and the folder
				// name.
				string junk = Path.Combine(env.DataPath, "exchange", "mbx", "ann", "Junk E-mail");
				Assert.True(Directory.Exists(junk));
				Assert.Equal(new[] { "1" }, TestEnv.Rows("PP4_USERS", "JUNKENABLE"));
				// the list was read anew: the user's row of the new list is selected
				grid.SelectedRows.Clear();
				// The earlier selection referred to rows of the old list, so the user's row is
				// selected again before deleting.
				grid.SelectedRows.Add(grid.DataRows[0]);
				env.Answer = TestEnv.Yes;
				// Answered Yes, deleting must remove the mailbox folder as well as the user
				// record.
				TestEnv.Call(pad, "btnDel_Click", null, EventArgs.Empty);
				Assert.False(Directory.Exists(junk));
				Assert.Empty(TestEnv.Rows("PP4_USERS", "NAME"));
				env.Main.Dispose();
			}
		}
	}
}
