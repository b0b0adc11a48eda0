/*
 * Tests run the update component through the update manager. Component writes system parameters to
 * a fresh CodeBase database, copies the history schema, builds a file-URI update site and a
 * component folder holding the component DLL, writes the product's registry values, then takes the
 * first item a new ComponentUpdate loaded. Events reads the EVENTS table of PP4_History.mdb
 * through ADODB, and the notification mail is read back through an ADODB.Stream into a
 * CDO.Message. PPLastNotification in the registry shows whether a run was recorded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Update;

namespace Console.Tests
{
	/// <summary>
	/// The update manager (030) runs the update component (011) from its component folder; the
	/// component logs events through ADODB and saves its notification mail through CDO.
	/// </summary>
	public class ServiceAdoCdoTests
	{
		/// <summary>
		/// The test binaries folder; the settings folder and the component DLL are found relative
		/// to it.
		/// </summary>
		private static string Bin = TestEnv.Bin;

		// Settings as the console writes them, the history schema, an update site and the component folder.
		private static UpdateComponentItem Component(TestEnv env, string updateXml)
		{
			Code4 cb = new Code4();
			cb.connect("", "", "", "", "");
			DataTables.CreateTableStructure(cb);
			// "1" sends history events through ADO; the from and to addresses are checked in the
			// saved mail.
			DataUtils.SetSystemParameter(cb, "SYS_HISTORY_USE_ADO", "1");
			DataUtils.SetSystemParameter(cb, "SYS_EMAIL_FROM", "pp@example.com");
			DataUtils.SetSystemParameter(cb, "SYS_EMAIL_TO", "admin@example.com");
			// Closed so the component can open the tables itself.
			cb.closeAll();
			File.Copy(Path.Combine(Bin, "../settings/PP4_History.sql"), Path.Combine(env.DataPath, "PP4_History.sql"));
			string site = Directory.CreateDirectory(Path.Combine(env.DataPath, "site")).FullName;
			string upd = Directory.CreateDirectory(Path.Combine(env.DataPath, "upd")).FullName;
			// A null XML leaves the site without pp4_update.xml, which the failure tests rely on.
			if (updateXml != null) File.WriteAllText(Path.Combine(site, "pp4_update.xml"), updateXml);
			File.WriteAllText(Path.Combine(site, "f.xsl"), "<xsl/>");
			File.Copy(Path.Combine(Bin, "PP4_UpdateComponent.dll"), Path.Combine(upd, "PP4_UpdateComponent.dll"));
			RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
			// The site is given as a file URI built from its full path.
			k.SetValue("PPUpdatePath", new Uri(site).AbsoluteUri);
			k.SetValue("ComponentUpdatePath", upd);
			k.SetValue("XsltPath", upd);
			k.SetValue("PickupPath", env.DataPath);
			// Older than the feed's lastUpdated of 203001020304, so an update is due; a failing
			// run must leave it as it is.
			k.SetValue("PPLastNotification", "200001010000");
			// With false, a missing value raises no error.
			k.DeleteValue("PPLastUpdated", false);
			k.Close();
			// m_components is private and read by reflection; its first item is the component
			// found in the upd folder.
			return (UpdateComponentItem)((ArrayList)TestEnv.Field(new ComponentUpdate(), "m_components"))[0];
		}

		private static List<string> Events()
		{
			ADODB.Connection conn = new ADODB.Connection();
			conn.Open("Provider=Microsoft.JET.OLEDB.4.0;Data Source=PP4_History.mdb", "", "", 0);
			ADODB.Recordset rs = new ADODB.Recordset();
			List<string> l = new List<string>();
			// Option 2 is adCmdTable, so "EVENTS" opens as a table; each row becomes
			// "EventCode:EventData1:IsError".
			for (rs.Open("EVENTS", conn, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, 2); !rs.EOF; rs.MoveNext())
				l.Add(rs.Fields["EventCode"].Value + ":" + rs.Fields["EventData1"].Value + ":" + rs.Fields["IsError"].Value);
			conn.Close();
			return l;
		}

		[Fact]
		public void UpdateAppliesFileSavesNotificationMailAndLogsEventThroughAdo()
		{
			using (TestEnv env = new TestEnv())
			{
				UpdateComponentItem c = Component(env, "<UPDATES lastUpdated=\"203001020304\"><UPDATE date=\"20300101\" sendEmail=\"true\" subject=\"New filters\">"
					+ "<FILES><FILE srcfilename=\"f.xsl\" destfilename=\"f.xsl\" type=\"xslt\" hascustompath=\"false\" overwrite=\"true\"/></FILES>"
					+ "<PLAINBODY>Filters updated.</PLAINBODY><HTMLBODY>&lt;b&gt;Filters&lt;/b&gt; updated.</HTMLBODY></UPDATE></UPDATES>");
				Assert.True(c.ShouldRunUpdate());
				// The file is expected to land in upd, which is also the XsltPath.
				Assert.True(c.RunUpdate(false, "", 0, "", "", false, out bool reload, out bool run, out string exe));
				Assert.True(reload);
				Assert.True(File.Exists(Path.Combine(env.DataPath, "upd", "f.xsl")));
				// The run stores the feed's lastUpdated value as the last notification.
				Assert.Equal("203001020304", Registry.LocalMachine.OpenSubKey(TestEnv.ProductKey).GetValue("PPLastNotification"));

				ADODB.Stream s = new ADODB.Stream();
				// Single fails unless exactly one __PP2__*.eml was saved to the pickup folder.
				s.LoadFromFile(Directory.GetFiles(env.DataPath, "__PP2__*.eml").Single());
				CDO.Message m = new CDO.Message();
				m.DataSource.OpenObject(s, "_Stream");
				Assert.Equal("notification", m.Fields["urn:schemas:mailheader:x-policypatrol"].Value);
				Assert.Equal("New filters", m.Subject);
				Assert.Contains("pp@example.com", m.From);
				Assert.Contains("admin@example.com", m.To);
				Assert.Equal("Filters updated.", m.TextBody.Trim());
				// The HTMLBODY entities are expected decoded into markup.
				Assert.Equal("<b>Filters</b> updated.", m.HTMLBody.Trim());

				Assert.Equal(new[] { "16:Policy Patrol update notification has been sent:0" }, Events());
			}
		}

		[Fact]
		public void UnreachableUpdateSiteFailsAndLogsFailureEventThroughAdo()
		{
			using (TestEnv env = new TestEnv())
			{
				UpdateComponentItem c = Component(env, null);
				Assert.False(c.RunUpdate(false, "", 0, "", "", false, out bool reload, out bool run, out string exe));
				Assert.False(reload);
				// Even the failure event is logged with IsError 0.
				Assert.Equal(new[] { "17:Failed to check for Policy Patrol updates:0" }, Events());
				Assert.Equal("200001010000", Registry.LocalMachine.OpenSubKey(TestEnv.ProductKey).GetValue("PPLastNotification"));
			}
		}

		[Fact]
		public void StopOfAWorkerThatDoesNotEndReturnsToTheCaller()
		{
			using (TestEnv env = new TestEnv())
			{
				Component(env, null);
				// no worker runs, so none reports that it stopped
				ComponentUpdate u = new ComponentUpdate();
				bool returned = false;
				// StopThread runs on its own thread so the 60-second Join catches a call that
				// never returns.
				System.Threading.Thread t = new System.Threading.Thread(() => { u.StopThread(); returned = true; });
				t.Start();
				Assert.True(t.Join(60000));
				Assert.True(returned);
			}
		}

		[Fact]
		public void AdoEventRowsOfManagerAndComponentHaveTheirHourAndAMissingDatabaseGivesFalse()
		{
			using (TestEnv env = new TestEnv())
			{
				Component(env, null);
				// the update manager's (030) LogUtils and the component's (011), classes of the same name
				foreach (Type t in new[] { typeof(ComponentUpdate), typeof(UpdateClass) })
				{
					// Both assemblies define a LogUtils of this name, so each is looked up in its
					// own assembly.
					System.Reflection.MethodInfo log = t.Assembly.GetType("QuariTo.PolicyPatrol.Email.Update.LogUtils").GetMethod("LogToEventsEx");
					Assert.Equal(true, log.Invoke(null, new object[] { new Code4(), env.DataPath, "Data Source=PP4_History.mdb", 11, 0, "x", "", "", 0, 0, 0, 0, "" }));
					// A missing database gives false and adds no row.
					Assert.Equal(false, log.Invoke(null, new object[] { new Code4(), env.DataPath, "Data Source=Missing.mdb", 11, 0, "x", "", "", 0, 0, 0, 0, "" }));
				}
				ADODB.Connection conn = new ADODB.Connection();
				conn.Open("Data Source=PP4_History.mdb", "", "", 0);
				ADODB.Recordset rs = new ADODB.Recordset();
				int n = 0;
				for (rs.Open("EVENTS", conn, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, 2); !rs.EOF; rs.MoveNext(), n++)
					Assert.Equal(rs.Fields["DateStr"].Value.ToString().Substring(8, 2), string.Format("{0:00}", rs.Fields["DateHour"].Value));
				conn.Close();
				// One row per assembly's successful call.
				Assert.Equal(2, n);
			}
		}
	}
}
