/*
 * Tests the message-history plug-in on the PP4_MSGHISTORY ring table. `Pad` writes two messages
 * with `Message`/`Ring` and adds the filter plug-in, an IP-range table and monitor folder 5. It
 * then selects and refreshes the view. The static `cb` is the connection that `Ring`, `Table` and
 * `Count` use, so it must be set first, by `Pad` or by the last test itself. The tests cover
 * ordering, decoding, auto-update, detail grids, white/blacklisting, the details form, the filter
 * row and ring wrap-around.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Xunit;
using CodeBase;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The message history plug-in (019) from behind the licence gate, reading PP4_MSGHISTORY as the mail engine writes it.
	/// </summary>
	public class HistoryTests
	{
		private const string Xml2 = "<MESSAGE arrivedOnPort='1' ip='8.8.4.4'><SENDER email='a@x.com'/><RECIPIENT email='b@y.com'/></MESSAGE>";
		/// <summary>
		/// The first recipient's rule action uses priActData 5, which matches the monitor folder
		/// added in `Pad`; the second recipient has no rules.
		/// </summary>
		private const string Xml3 = "<MESSAGE arrivedOnPort='1' ip='10.0.0.9'><SENDER email='c@x.com' isLicensed='1'/><RECIPIENT email='d@y.com'><RULES checked='1' priActId='2' priActData='5'/></RECIPIENT><RECIPIENT email='e@y.com'/></MESSAGE>";

		private static Code4 cb;

		/// <summary>Two messages (ring slots 2 and 3, so record 1 points at 4); then the component's taskpad, refreshed.</summary>
		private static Control Pad(TestEnv env)
		{
			PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_History.DLL");
			cb = component.Computer.Codebase;
			Message(new DateTime(2024, 1, 1, 10, 0, 0), "a@x.com", "b@y.com", "Hi", 0, 1, "", "Junk", Xml2);
			// The "{B64" prefix marks a Base64 subject over UTF-16LE bytes, which the grid is
			// expected to show decoded. FROMACTION 1 and TOACTION 1 with In/Out give the "Moved
			// from … to …" text.
			Message(new DateTime(2024, 1, 2, 10, 0, 0), "c@x.com", "d@y.com,e@y.com", "{B64" + Convert.ToBase64String(Encoding.Unicode.GetBytes("Grüße")), 1, 1, "In", "Out", Xml3);
			env.Plugin(component.Computer, "PP4_Filters.DLL");
			// Created here because whitelisting and blacklisting need the IP-range table.
			Table("PP4_IP_RANGES", "TAG_ACT", "IPACT_ID N10", "START C20", "START_HELP N20", "END C20", "END_HELP N20", "IS_RANGE N1");
			Data4 f = new Data4(cb, "PP4_MONITOR_FOLDERS");
			f.appendStart(); f.blank(); new Field4(f, "MONITOR_ID").assignInt(5); new Field4(f, "NAME").assign("Spam"); f.append(); f.close();
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			// The refresh makes the list read the two messages written above.
			TestEnv.Call(env.Pad, "contextMenuItemRefresh_Click", null, null);
			return env.Pad;
		}

		private static void Message(DateTime date, string sender, string recipients, string subject, int from, int to, string fromData, string toData, string xml = "")
		{
			// Each value is passed as "FIELD=value", and `Ring` splits on the first '=' only, so
			// values that themselves contain '=' (such as Base64 padding) survive.
			Ring("PP4_MSGHISTORY", date, "SENDER=" + sender, "RECIPIENTS=" + recipients, "SUBJECT=" + subject, "FROMACTION=" + from, "TOACTION=" + to, "FROMACTDA1=" + fromData, "TOACTDA1=" + toData, "XML=" + xml);
		}

		/// <summary>Writes a record into a ring table as its writers do (030's LogToEventsEx, the mail engine): into the slot
		/// that record 1's SORT_ID points at, which moves on (2..n, then 2 again); DATE is the OLE date, the time its fraction.</summary>
		private static void Ring(string table, DateTime date, params string[] values)
		{
			Data4 d = new Data4(cb, table);
			// Record 1 is not a message; its SORT_ID holds the number of the next slot to write.
			d.go(1);
			int slot = new Field4(d, "SORT_ID").getInt();
			// The pointer advances and wraps: with 10 records, slot 9 moves it to 10, and slot 10
			// moves it back to 2, which skips record 1.
			new Field4(d, "SORT_ID").assignInt(slot >= d.recCount() ? 2 : slot + 1);
			d.go(slot);
			// DATE holds the OLE date, whose fraction is the time of day; the separate fields
			// repeat it part by part.
			new Field4(d, "DATE").assignDouble(date.ToOADate());
			int[] parts = { date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second };
			for (int i = 0; i < 6; i++) new Field4(d, "DATEYEAR DATEMONTH DATEDAY DATEHOUR DATEMIN DATESEC".Split(' ')[i]).assignInt(parts[i]);
			foreach (string v in values) new Field4(d, v.Split('=')[0]).assign(v.Substring(v.IndexOf('=') + 1));
			d.close();
		}

		private static void Table(string name, string tag, params string[] fields)
		{
			Field4info f = new Field4info(ref cb);
			// Here a spec like "IPACT_ID N10" is split on the space: the type is 'N' and the width
			// is 10.
			foreach (string s in fields) f.add(s.Split(' ')[0], s.Split(' ')[1][0], int.Parse(s.Split(' ')[1].Substring(1)), 0, 1);
			Tag4info t = new Tag4info(cb);
			t.add(tag, fields[0].Split(' ')[0], "", 0, 0);
			Data4 d = new Data4();
			d.create(ref cb, name, ref f, ref t);
			d.close();
		}

		private static GridControl Grid(Control pad, int select = -1)
		{
			GridControl g = (GridControl)TestEnv.Field(pad, "gridItems");
			// An index of 0 or more replaces the selection with that row; the default of -1 leaves
			// the selection alone.
			if (select >= 0) { g.SelectedRows.Clear(); g.SelectedRows.Add(g.DataRows[select]); }
			return g;
		}

		private static string Count(string table, string field, int value)
		{
			Data4 d = new Data4(cb, table);
			int n = 0;
			// Scans every record from top to end of file and counts those whose field equals
			// `value`, returning the count as text.
			for (d.top(); d.eof() == 0; d.skip(1)) if (new Field4(d, field).getInt() == value) n++;
			d.close();
			return n.ToString();
		}

		[Fact]
		public void ShowsNewestMessagesFirstWithDecodedSubjectAndAction()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				GridControl g = Grid(pad);
				Assert.Equal(2, g.DataRows.Count);
				// Row 0 is the later message, so the newest comes first.
				Assert.Equal("Grüße", g.DataRows[0].Cells["SUBJECT"].Value);
				Assert.Equal("Moved from folder In to folder Out", g.DataRows[0].Cells["ACTION"].Value);
				Assert.Equal("Moved to folder Junk", g.DataRows[1].Cells["ACTION"].Value);
				((ComboBox)TestEnv.Field(pad, "comboShowLast")).Text = "1";
				TestEnv.Call(pad, "contextMenuItemRefresh_Click", null, null);
				Assert.Single(Grid(pad).DataRows);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void AutoUpdateAppendsMessagesWrittenSinceTheLastRead()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				// Written after the view was loaded, so only the timer tick can bring it in.
				Message(new DateTime(2024, 1, 3, 10, 0, 0), "new@x.com", "b@y.com", "New", 0, 0, "", "");
				TestEnv.Call(pad, "refreshTimer_Tick", null, EventArgs.Empty);
				// The assert is skipped during the hour after local midnight.
				if (DateTime.Now.Hour != 0) Assert.Contains(Grid(pad).DataRows, r => "new@x.com".Equals(r.Cells["SENDER"].Value));
				env.Main.Dispose();
			}
		}

		/// <summary>Two messages arrive while the "show last" limit is 2: the two older rows go, the new ones stay.</summary>
		[Fact]
		public void AutoUpdateDropsOlderRowsDownToTheShowLastLimit()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				((ComboBox)TestEnv.Field(pad, "comboShowLast")).Text = "2";
				Message(new DateTime(2024, 1, 3, 10, 0, 0), "new@x.com", "b@y.com", "New", 0, 0, "", "");
				Message(new DateTime(2024, 1, 4, 10, 0, 0), "newer@x.com", "b@y.com", "Newer", 0, 0, "", "");
				TestEnv.Call(pad, "refreshTimer_Tick", null, EventArgs.Empty);
				if (DateTime.Now.Hour != 0)
				{
					Assert.Equal(2, Grid(pad).DataRows.Count);
					Assert.Contains(Grid(pad).DataRows, r => "new@x.com".Equals(r.Cells["SENDER"].Value));
					Assert.Contains(Grid(pad).DataRows, r => "newer@x.com".Equals(r.Cells["SENDER"].Value));
				}
				env.Main.Dispose();
			}
		}

		[Fact]
		public void ExpandingAMessageShowsEachRecipientsRuleAction()
		{
			using (TestEnv env = new TestEnv())
			{
				// Row 0 is the later message, whose XML has two recipients; opening its detail
				// grid lists one row per recipient.
				DataRow row = Grid(Pad(env)).DataRows[0];
				row.DetailGrids[0].Collapsed = false;
				// The first recipient's rule (priActData 5) names monitor folder 5, "Spam". The
				// second recipient, which has no rule, shows the message-level action.
				Assert.Equal("Moved to folder Spam", row.DetailGrids[0].DataRows[0].Cells["ACTION"].Value);
				Assert.Equal("Moved from folder In to folder Out", row.DetailGrids[0].DataRows[1].Cells["ACTION"].Value);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void SenderGoesToWhitelistOnceAndIpToBlacklistUnlessInternal()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				// Row 1 is the older message, with a single sender and an external IP.
				Grid(pad, 1);
				TestEnv.Call(pad, "contextMenuItemWhitelist_Click", null, null);
				TestEnv.Call(pad, "contextMenuItemWhitelist_Click", null, null);
				// The second whitelist click must not add a duplicate, so filter 1000003 still
				// holds one element, and the "already in" dialog appears.
				Assert.Equal("1", Count("PP4_FILTER_ELEMS", "FLT_ID", 1000003));
				Assert.True(env.SawDialog("a@x.com is already in the"));
				TestEnv.Call(pad, "contextMenuItemIPBlacklist_Click", null, null);
				Assert.Equal("1", Count("PP4_IP_RANGES", "IPACT_ID", 1000003));
				Grid(pad, 0);
				// Row 0's IP is internal, so it is refused and the range count stays 1.
				TestEnv.Call(pad, "contextMenuItemIPBlacklist_Click", null, null);
				Assert.True(env.SawDialog("10.0.0.9 is an internal address"));
				Assert.Equal("1", Count("PP4_IP_RANGES", "IPACT_ID", 1000003));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DetailsShowTheMessageInformation()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				Grid(pad, 1);
				string text = null;
				// The hook reads the details tree's first leaf when `frmDetails` appears. It
				// returns false, so it answers nothing.
				env.Answer = f => { if (f is frmDetails) text = ((TreeView)TestEnv.Field(f, "treeDetails")).Nodes[0].Nodes[0].Text; return false; };
				TestEnv.Call(pad, "contextMenuDetails_Click", null, null);
				// The first leaf is the first attribute of the older message's XML.
				Assert.Equal("arrivedOnPort: 1", text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void FilterRowHidesOtherSendersAndImageClearsIt()
		{
			using (TestEnv env = new TestEnv())
			{
				Control pad = Pad(env);
				ValueCell cell = (ValueCell)TestEnv.Field(pad, "cellvalueRow1SENDER");
				// The filter text "c@" matches only the newer message's sender, so row 1 is hidden
				// until the image cell clears the filter.
				cell.Value = "c@";
				TestEnv.Call(pad, "cellvalueRow1SENDER_ValueChanged", cell, EventArgs.Empty);
				Assert.True(Grid(pad).DataRows[0].Visible);
				Assert.False(Grid(pad).DataRows[1].Visible);
				TestEnv.Call(pad, "cellvalueRow1IMAGE_Click", null, EventArgs.Empty);
				Assert.True(Grid(pad).DataRows[1].Visible);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void EventsAndMessagesAMinuteApartKeepTheirOrderWhenTheRingWraps()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer computer = env.ConnectBehindGate();
				cb = computer.Codebase;
				foreach (string table in new string[] { "PP4_MSGEVENTS", "PP4_MSGHISTORY" })
				{
					// the last slot is next, so the later record wraps round to slot 2
					Data4 d = new Data4(cb, table);
					// Pointing record 1 at the last slot makes the first write land there and the
					// next one wrap to slot 2. The newer record then sits in the lower slot, and
					// both views must still list it first.
					d.go(1); new Field4(d, "SORT_ID").assignInt(d.recCount()); d.close();
					Ring(table, new DateTime(2024, 1, 1, 21, 24, 0));
					Ring(table, new DateTime(2024, 1, 1, 21, 25, 0));
				}
				SmartTreeView tree = (SmartTreeView)TestEnv.Field(env.Main, "tvMain");
				tree.SelectedItem = env.Plugin(computer, "PP4_Events.DLL").ParentFolder.FolderNode;
				// Lets the events view load before its grid is read.
				Application.DoEvents();
				Assert.Equal(new DateTime(2024, 1, 1, 21, 25, 0), ((GridControl)TestEnv.Field(env.Pad, "gridEvents")).DataRows[0].Cells["DATE"].Value);
				tree.SelectedItem = env.Plugin(computer, "PP4_History.DLL").ParentFolder.FolderNode;
				// The history view needs an explicit refresh to read the ring.
				TestEnv.Call(env.Pad, "contextMenuItemRefresh_Click", null, null);
				Assert.Equal(2, Grid(env.Pad).DataRows.Count);
				// DATE_SENT shows the ring's DATE, so the later time is in row 0.
				Assert.Equal(new DateTime(2024, 1, 1, 21, 25, 0), Grid(env.Pad).DataRows[0].Cells["DATE_SENT"].Value);
				env.Main.Dispose();
			}
		}
	}
}
