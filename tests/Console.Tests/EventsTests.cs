/*
 * Exercises the event log taskpad on a computer connected past the licence check. Table creates
 * extra tables with CodeBase, and Event writes records into PP4_MSGEVENTS. Pad loads the plug-ins,
 * seeds three events, stores ShowLastEvents and selects the component's folder so the taskpad
 * builds its grid. The tests then read the grid, add an event and call the refresh timer's
 * handler, log through the update manager's LogUtils, and call the blacklist menu handlers to
 * check the rows they store.
 */
using System;
using System.Windows.Forms;
using Xunit;
using CodeBase;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>The event log viewer (016, PP4_Events.DLL) from behind the licence gate.</summary>
	public class EventsTests
	{
		/// <summary>
		/// fields is a comma list of "NAME Tn" pairs, where the first letter of the second word is
		/// the CodeBase field type and the rest its length: "START C15" gives a character field of
		/// 15 with no decimals; one tag is built on expr.
		/// </summary>
		private static void Table(Code4 cb, string name, string fields, string tag, string expr)
		{
			Field4info f = new Field4info(ref cb);
			foreach (string s in fields.Split(','))
				f.add(s.Split(' ')[0], s.Split(' ')[1][0], int.Parse(s.Split(' ')[1].Substring(1)), 0, 1);
			Tag4info t = new Tag4info(cb);
			t.add(tag, expr, "", 0, 0);
			Data4 d = new Data4();
			d.create(ref cb, name, ref f, ref t);
			d.close();
		}

		/// <summary>Writes an event into the ring as the server does: record 1's SORT_ID is the next slot (2..6).
		/// Codes: 10 spam report, 11 error, 13 sender callout.</summary>
		private static void Event(Code4 cb, int code, string da1, string da2, int sec)
		{
			Data4 d = new Data4(cb, "PP4_MSGEVENTS");
			// Pads the table to six records with SORT_ID 2. On an empty table the first event
			// therefore lands in record 2 and the pointer becomes 3.
			for (int i = d.recCount(); i < 6; i++) { d.appendStart(0); d.blank(); new Field4(d, "SORT_ID").assignInt(2); d.append(); }
			d.go(1);
			int slot = new Field4(d, "SORT_ID").getInt();
			// The pointer wraps after the last record: with six records, a pointer of 6 writes
			// record 6 and is reset to 2.
			new Field4(d, "SORT_ID").assignInt(slot >= d.recCount() ? 2 : slot + 1);
			d.go(slot);
			// The last digit of DATE is sec, so sec must be a single digit; the separate DATE
			// fields hold the same moment.
			new Field4(d, "DATE").assign("2024010112000" + sec);
			foreach (string n in "DATEYEAR=2024 DATEMONTH=1 DATEDAY=1 DATEHOUR=12 DATEMIN=0".Split(' '))
				new Field4(d, n.Split('=')[0]).assignInt(int.Parse(n.Split('=')[1]));
			new Field4(d, "DATESEC").assignInt(sec); new Field4(d, "EVENTCODE").assignInt(code);
			new Field4(d, "EVENTDA1").assign(da1); new Field4(d, "EVENTDA2").assign(da2);
			d.close();
		}

		private static Control Pad(TestEnv env, string showlast)
		{
			PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Events.DLL");
			Code4 cb = component.Computer.Codebase;
			env.Plugin(component.Computer, "PP4_Filters.DLL");
			// PP4_IP_RANGES is made here because the blacklist IP handler writes to it.
			Table(cb, "PP4_IP_RANGES", "IPACT_ID N10,START C15,START_HELP C12,END C15,END_HELP C12,IS_RANGE N1", "TAG_IPACT", "IPACT_ID");
			Event(cb, 10, "", "", 1);
			Event(cb, 13, "Spam@Example.com", "8.8.4.4", 2);
			Event(cb, 11, "disk full", "", 3);
			// The setting is stored before the folder node is selected, since the grid is filled
			// when the taskpad opens.
			RegUtils.SetPPCurrentUserString("ShowLastEvents", showlast);
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			Application.DoEvents();
			return env.Pad;
		}

		private static GridControl Grid(Control pad) { return (GridControl)TestEnv.Field(pad, "gridEvents"); }

		[Fact]
		public void ShowsTheLastEventsNewestFirstAndNewOnesOnTimer()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, "2");
				GridControl g = Grid(pad);
				// With ShowLastEvents 2, only the two newest of the three seeded events appear,
				// newest (sec 3) first.
				Assert.Equal(2, g.DataRows.Count);
				Assert.Equal("Error: disk full", g.DataRows[0].Cells["TEXT"].Value);
				Assert.Equal("Sender callout rejected Spam@Example.com from 8.8.4.4.", g.DataRows[1].Cells["TEXT"].Value);
				Assert.Equal(new DateTime(2024, 1, 1, 12, 0, 3), g.DataRows[0].Cells["DATE"].Value);
				// Code 99 has no known text, so it is expected as "Unknown event" with both data
				// fields; after the tick the grid still holds only two rows, the new one among
				// them.
				Event(((ucBaseTaskpad)pad).Folder.Component.Computer.Codebase, 99, "x", "y", 4);
				TestEnv.Call(pad, "refreshTimer_Tick", null, EventArgs.Empty);
				Assert.Equal(2, g.DataRows.Count);
				Assert.Contains(g.DataRows, r => "Unknown event: x y".Equals(r.Cells["TEXT"].Value));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void TimerKeepsAllRowsUnderTheShowLastCount()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, "100");
				Event(((ucBaseTaskpad)pad).Folder.Component.Computer.Codebase, 99, "x", "y", 4);
				TestEnv.Call(pad, "refreshTimer_Tick", null, EventArgs.Empty);
				// With a limit of 100, the three seeded rows stay and the new one is added: 4.
				Assert.Equal(4, Grid(pad).DataRows.Count);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void OpensOnANewDataFolderWithAnEventOfTheUpdateManager()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_Events.DLL");
				// the update manager's (030) LogUtils; 011 has a class of the same name
				typeof(QuariTo.PolicyPatrol.Email.Update.ComponentUpdate).Assembly.GetType("QuariTo.PolicyPatrol.Email.Update.LogUtils").GetMethod("LogToEventsEx")
					.Invoke(null, new object[] { new Code4(), env.DataPath, "", 11, 0, "update failed", "", "", 0, 0, 0, 1, "" });
				((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
				Application.DoEvents();
				GridControl g = Grid(env.Pad);
				// No events were seeded here, so the single row is the one LogToEventsEx wrote.
				Assert.Equal(1, g.DataRows.Count);
				Assert.Equal("Error: update failed", g.DataRows[0].Cells["TEXT"].Value);
				Assert.False(env.SawDialog("CodeBase error"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void BlacklistsSenderOnceAndRefusesInternalIP()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env, "100");
				GridControl g = Grid(pad);
				Code4 cb = ((ucBaseTaskpad)pad).Folder.Component.Computer.Codebase;
				g.SelectedRows.Add(g.DataRows[1]);
				TestEnv.Call(pad, "contextMenuBlacklistEmail_Click", null, null);
				// The address is stored lower-cased in DATA2, under the filter id this test
				// expects.
				Assert.Equal("1000001", DataUtils.GetTableValue(cb, "PP4_FILTER_ELEMS", "DATA2='spam@example.com'", "FLT_ID"));
				TestEnv.Call(pad, "contextMenuBlacklistEmail_Click", null, null);
				// A second add of the same address is refused, and the message keeps the address
				// as logged.
				Assert.True(env.SawDialog("Spam@Example.com is already in the list."));
				TestEnv.Call(pad, "contextMenuBlacklistIP_Click", null, null);
				Assert.Equal("008008004004", DataUtils.GetTableValue(cb, "PP4_IP_RANGES", "IPACT_ID=1000003", "START_HELP"));
				g.DataRows[1].Cells["IP"].Value = "192.168.1.5";
				TestEnv.Call(pad, "contextMenuBlacklistIP_Click", null, null);
				Assert.True(env.SawDialog("192.168.1.5 is an internal address."));
				env.Main.Dispose();
			}
		}
	}
}
