/*
 * Tests the event and history views in database mode. `View` copies the history schema and sets
 * `HistoryPath`. It then adds two rows each to EVENTS and HISTORY through ADO, loads the plug-in,
 * switches `SYS_HISTORY_USE_ADO` to 1 and selects the plug-in's node. The rows must exist before
 * the view loads; the tests check that the later DateStr is listed first and how each row's text
 * is built.
 */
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
	/// The event (016) and message history (019) views in their database mode (SYS_HISTORY_USE_ADO=1): they read
	/// the history database through Monitoring's ...Access members, here the ADODB stand-in's PP4_History.
	/// </summary>
	public class HistoryDatabaseTests
	{
		/// <summary>Adds a row to a table of the history database as the server's writers do (ADO AddNew/Update).</summary>
		private static void Row(string table, params object[] fields)
		{
			ADODB.Connection conn = new ADODB.Connection();
			conn.Open("Provider=Microsoft.JET.OLEDB.4.0;Data Source=PP4_History.mdb", "", "", 0);
			ADODB.Recordset rs = new ADODB.Recordset();
			// Option 2 is ADO's adCmdTable, which opens the table by name; a keyset cursor with
			// optimistic locking allows AddNew/Update.
			rs.Open(table, conn, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, 2);
			rs.AddNew(null, null);
			// `fields` alternates name and value, so the loop steps by two; ("EventCode", 11) sets
			// EventCode to 11.
			for (int i = 0; i < fields.Length; i += 2) rs.Fields[(string)fields[i]].Value = fields[i + 1];
			rs.Update(null, null);
			rs.Close();
			conn.Close();
		}

		/// <summary>The plug-in's view, in database mode, after two rows were written to the table.</summary>
		private static GridControl View(TestEnv env, string plugin, string grid)
		{
			// The SQL schema file must sit in the folder that `HistoryPath` names.
			File.Copy(Path.Combine(TestEnv.Bin, "../settings/PP4_History.sql"), Path.Combine(env.DataPath, "PP4_History.sql"));
			Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("HistoryPath", env.DataPath);
			Row("EVENTS", "DateStr", "20240101120001", "EventCode", 11, "EventData1", "disk full", "IsError", 1);
			// This row's DateStr is one second later, so it comes first. Its unknown code 99 is
			// expected to read "Unknown event: x y".
			Row("EVENTS", "DateStr", "20240101120002", "EventCode", 99, "EventData1", "x", "EventData2", "y", "IsError", 0);
			Row("HISTORY", "DateStr", "20240101120001", "DateSent", "20240101115900", "Sender", "ann@example.com", "Recipients", "bob@example.org",
				"Subject", "Report", "MsgSize", 12, "FromAction", 0, "ToAction", 0);
			// ToAction 1 with ToActData1 "Quarantine" is expected to read "Moved to folder
			// Quarantine".
			Row("HISTORY", "DateStr", "20240101120002", "DateSent", "20240101120000", "Sender", "win@lotto.example", "Recipients", "bob@example.org",
				"Subject", "You won", "MsgSize", 3, "FromAction", 0, "ToAction", 1, "ToActData1", "Quarantine");
			PP_Component component = env.Plugin(env.ConnectBehindGate(), plugin);
			// Database mode is set after the plug-in is loaded and before its node is selected,
			// which is when the view reads.
			DataUtils.SetSystemParameter(component.Computer.Codebase, "SYS_HISTORY_USE_ADO", "1");
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			// Lets pending UI work run so the view can fill its grid before the grid is returned.
			Application.DoEvents();
			return (GridControl)TestEnv.Field(env.Pad, grid);
		}

		[Fact]
		public void EventsViewListsTheDatabaseEventsNewestFirst()
		{
			using (TestEnv env = new TestEnv())
			{
				GridControl g = View(env, "PP4_Events.DLL", "gridEvents");
				Assert.Equal(2, g.DataRows.Count);
				Assert.Equal("Unknown event: x y", g.DataRows[0].Cells["TEXT"].Value);
				Assert.Equal("Error: disk full", g.DataRows[1].Cells["TEXT"].Value);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void HistoryViewListsTheDatabaseMessagesNewestFirst()
		{
			using (TestEnv env = new TestEnv())
			{
				GridControl g = View(env, "PP4_History.DLL", "gridItems");
				Assert.Equal(2, g.DataRows.Count);
				Assert.Equal(new object[] { "win@lotto.example", "You won", "Moved to folder Quarantine" },
					new[] { g.DataRows[0].Cells["SENDER"].Value, g.DataRows[0].Cells["SUBJECT"].Value, g.DataRows[0].Cells["ACTION"].Value });
				Assert.Equal("ann@example.com", g.DataRows[1].Cells["SENDER"].Value);
				env.Main.Dispose();
			}
		}
	}
}
