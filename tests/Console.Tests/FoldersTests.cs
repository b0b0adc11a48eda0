/*
 * Tests the monitored-folders plug-in by pointing a quarantine folder at a temp directory that
 * holds one message. Each message is a pair of files: the .pp XML supplies the list row, and the
 * .eml supplies the preview header. The tests select the folder, then read the list grid, the
 * delete guard, the header layout and the report tabs. `Folder` does the shared setup, and each
 * test disposes the main form at the end.
 */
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
		/// <summary>
		/// Changing the tree's selection is what makes the plug-in show the node's contents in the
		/// pad.
		/// </summary>
		private static void Select(TestEnv env, Node node)
		{
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = node;
		}

		/// <summary>A quarantine folder whose path holds one message (m1.pp with this XML, m1.eml), shown in its list.</summary>
		private static GridControl Folder(TestEnv env, string xml)
		{
			PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Folders.DLL");
			// A new GUID in "N" form (32 hex digits) gives each test its own directory.
			string dir = Path.Combine(Path.GetTempPath(), "pp018_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "m1.pp"), xml);
			// The header values here differ from the .pp XML: the list shows the XML sender, while
			// the preview shows this file's From, To and Cc.
			File.WriteAllText(Path.Combine(dir, "m1.eml"), "From: Ann <ann@x.com>\r\nTo: bob@y.com\r\nCc: cy@z.com\r\nSubject: Hello\r\n\r\nHi\r\n");
			// The new sub-folder's id is used as both MONITOR_ID and FOLDER_ID, which ties the
			// record to that folder.
			int id = component.ParentFolder.CreateSubFolderEx("Quarantine", "");
			CodeBase.Data4 d = new CodeBase.Data4(component.Computer.Codebase, "PP4_MONITOR_FOLDERS");
			d.appendStart(0); d.blank();
			new CodeBase.Field4(d, "MONITOR_ID").assignInt(id); new CodeBase.Field4(d, "FOLDER_ID").assignInt(id); new CodeBase.Field4(d, "PATH").assign(dir);
			d.append(); d.close();
			// The quarantine folder is the first child of the plug-in's node; selecting it fills
			// the pad's grid.
			Select(env, (Node)component.ParentFolder.FolderNode.Items[0]);
			return (GridControl)TestEnv.Field(env.Pad, "gridItems");
		}

		[Fact]
		public void FolderListsMessagesFromItsPath()
		{
			using (TestEnv env = new TestEnv())
			{
				GridControl grid = Folder(env, "<MESSAGE messageId=\"a1\" hasAttachments=\"false\" isRead=\"false\" date=\"20240102030405\" subject=\"Hello\" sizeKB=\"2\"><SENDER email=\"s@x.com\"/><RECIPIENT email=\"r@y.com\"/></MESSAGE>");
				Assert.Equal(1, grid.DataRows.Count);
				Assert.Equal("s@x.com", grid.DataRows[0].Cells["SENDER"].Value);
				Assert.Equal("Hello", grid.DataRows[0].Cells["SUBJECT"].Value);
				env.Main.Dispose();
			}
		}

		/// <summary>A folder whose only message cannot be read lists nothing, and still is not deleted.</summary>
		[Fact]
		public void FolderWithAnUnreadableMessageIsNotDeleted()
		{
			using (TestEnv env = new TestEnv())
			{
				// "<MESSAGE" is not well-formed XML, so no row is listed, yet the message files
				// are still present.
				GridControl grid = Folder(env, "<MESSAGE");
				Assert.Equal(0, grid.DataRows.Count);
				// Every confirmation is answered Yes, so the refusal asserted next comes from the
				// plug-in itself and not from a No answer.
				env.Answer = TestEnv.Yes;
				TestEnv.Call(env.Pad, "contextMenuDeleteFolder_Click", null, null);
				Assert.True(env.SawDialog("The folder is not empty."));
				// The monitor record is still in place.
				Assert.Equal(1, TestEnv.Rows("PP4_MONITOR_FOLDERS", "MONITOR_ID").Count);
				env.Main.Dispose();
			}
		}

		/// <summary>The preview header lays out From and Sent, To and Cc, then Subject, a row each, all inside the bar.</summary>
		[Fact]
		public void MessageHeaderShowsEachFieldOnItsRow()
		{
			using (TestEnv env = new TestEnv())
			{
				GridControl grid = Folder(env, "<MESSAGE messageId=\"a1\" hasAttachments=\"false\" isRead=\"false\" date=\"20240102030405\" subject=\"Hello\" sizeKB=\"2\"><SENDER email=\"s@x.com\"/><RECIPIENT email=\"r@y.com\"/></MESSAGE>");
				grid.SelectedRows.Add(grid.DataRows[0]);
				TestEnv.Call(env.Pad, "gridItems_SelectedRowsChanged", null, EventArgs.Empty);
				Control bar = (Control)TestEnv.Field(env.Pad, "toolBarMessage");
				string[] names = "lblFromTitle lblFrom lblDateSentTitle lblDateSent lblToTitle lblTo lblCcTitle lblCc lblSubjectTitle lblSubject".Split(' ');
				// Ten labels in four-per-row groups: 0–3 are From/Sent, 4–7 are To/Cc, and 8–9 are
				// Subject.
				System.Drawing.Rectangle[] r = Array.ConvertAll(names, n => ((Xceed.SmartUI.SmartItem)TestEnv.Field(env.Pad, n)).Bounds);
				for (int i = 0; i < r.Length; i++)
				{
					Assert.True(r[i].Height > 0 && bar.ClientRectangle.Contains(r[i]), names[i] + " " + r[i]);
					// `i / 4 * 4` is the first label of i's row; for example, i = 6 maps to 4, so
					// lblCcTitle must share lblToTitle's Y.
					Assert.Equal(r[i / 4 * 4].Y, r[i].Y);
					// Within a row, each label starts at or after the previous label's right edge;
					// the first label of each row is exempt.
					Assert.True(i % 4 == 0 || r[i].X >= r[i - 1].Right, names[i]);
				}
				// The rows are stacked: the To row starts below the From row, and the Subject row
				// starts below the To row.
				Assert.True(r[4].Y >= r[0].Bottom && r[8].Y >= r[4].Bottom);
				// Each item is "label=text", and the expected texts come from the .eml headers
				// written by `Folder`.
				foreach (string shown in "lblFrom=ann@x.com lblTo=bob@y.com lblCc=cy@z.com lblSubject=Hello".Split(' '))
					Assert.Contains(shown.Split('=')[1], ((Xceed.SmartUI.SmartItem)TestEnv.Field(env.Pad, shown.Split('=')[0])).Text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void MessageShowsItsAntiSpamRulesAndAntiVirusReportsWithTheShippedStylesheets()
		{
			using (TestEnv env = new TestEnv())
			{
				// The shipped XSLT files are found through `XsltPath`, relative to the test
				// binaries.
				Microsoft.Win32.Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("XsltPath", Path.Combine(TestEnv.Bin, "..", "settings", "xslt"));
				GridControl grid = Folder(env, "<MESSAGE messageId=\"a1\" rulesProcessed=\"1\" hasAttachments=\"false\" isRead=\"false\" date=\"20240102030405\" subject=\"Hello\" sizeKB=\"2\"><SENDER email=\"s@x.com\"/><RECIPIENT email=\"r@y.com\"><RULES checked=\"1\" priActId=\"2\"><RULE name=\"No exe\"/></RULES></RECIPIENT>"
					+ "<ANTISPAM checked=\"1\" score=\"9\"><DNSBL list=\"bl.example\"/></ANTISPAM><ANTIVIRUS checked=\"1\"><VIRUS name=\"EICAR\"/></ANTIVIRUS></MESSAGE>");
				grid.SelectedRows.Add(grid.DataRows[0]);
				TestEnv.Call(env.Pad, "gridItems_SelectedRowsChanged", null, EventArgs.Empty);
				Xceed.SmartUI.Controls.TabStrip.SmartTabStrip tabs = (Xceed.SmartUI.Controls.TabStrip.SmartTabStrip)TestEnv.Field(env.Pad, "tsDetails");
				// Three tabs are expected; the XML carries anti-spam, per-recipient rules and
				// anti-virus sections.
				Assert.Equal(3, tabs.Items.Count);
				string[] shown = { "score</td><td>9", "bl.example", "r@y.com", "No exe", "VIRUS", "EICAR" };
				for (int i = 0; i < shown.Length; i++)
					Assert.Contains(shown[i], TestEnv.AllText((Control)tabs.Items[i / 2].Tag));
				env.Main.Dispose();
			}
		}
	}
}
