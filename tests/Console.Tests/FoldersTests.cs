using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The monitored folders plug-in (018) from behind the licence gate.
	/// </summary>
	public class FoldersTests
	{
		private static void Select(TestEnv env, Node node)
		{
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = node;
		}

		[Fact]
		public void FolderListsMessagesFromItsPath()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Folders.DLL");
				string dir = Path.Combine(Path.GetTempPath(), "pp018_" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(dir);
				File.WriteAllText(Path.Combine(dir, "m1.pp"), "<MESSAGE messageId=\"a1\" hasAttachments=\"false\" isRead=\"false\" date=\"20240102030405\" subject=\"Hello\" sizeKB=\"2\"><SENDER email=\"s@x.com\"/><RECIPIENT email=\"r@y.com\"/></MESSAGE>");
				File.WriteAllText(Path.Combine(dir, "m1.eml"), "Subject: Hello\r\n\r\nHi\r\n");
				int id = component.ParentFolder.CreateSubFolderEx("Quarantine", "");
				CodeBase.Data4 d = new CodeBase.Data4(component.Computer.Codebase, "PP4_MONITOR_FOLDERS");
				d.appendStart(0); d.blank();
				new CodeBase.Field4(d, "MONITOR_ID").assignInt(id); new CodeBase.Field4(d, "FOLDER_ID").assignInt(id); new CodeBase.Field4(d, "PATH").assign(dir);
				d.append(); d.close();
				Select(env, (Node)component.ParentFolder.FolderNode.Items[0]);
				GridControl grid = (GridControl)TestEnv.Field(env.Pad, "gridItems");
				Assert.Equal(1, grid.DataRows.Count);
				Assert.Equal("s@x.com", grid.DataRows[0].Cells["SENDER"].Value);
				Assert.Equal("Hello", grid.DataRows[0].Cells["SUBJECT"].Value);
				env.Main.Dispose();
			}
		}
	}
}
