using System.IO;
using Microsoft.Win32;
using Xunit;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Fld = QuariTo.PolicyPatrol.Email.Administration.Agent;

namespace Console.Tests
{
	/// <summary>
	/// The folder agent service (033) goes through the folders of PP4_AGENTS (in the Exchange store stand-in) and
	/// adds each new message's sender to a filter, trains the Bayesian filter and deletes it, as its agent says.
	/// </summary>
	public class FolderAgentTests
	{
		/// <summary>
		/// Creates and closes an empty table with one tag, keyed on the first field. Each field
		/// spec is "NAME Tlen": for "WORD C50" the name is WORD, the type is the character right
		/// after the space ('C'), and the width is the rest parsed as a number (50).
		/// </summary>
		private static void Table(Code4 cb, string name, string tag, params string[] fields)
		{
			Field4info f = new Field4info(ref cb);
			Tag4info t = new Tag4info(cb);
			foreach (string s in fields) f.add(s.Split(' ')[0], s[s.IndexOf(' ') + 1], int.Parse(s.Substring(s.IndexOf(' ') + 2)), 0, 1);
			t.add(tag, fields[0].Split(' ')[0], "", 0, 0);
			Data4 d = new Data4();
			d.create(ref cb, name, ref f, ref t);
			d.close();
		}

		// One agent on a folder holding one message; returns the folder.
		private static string Agent(TestEnv env, int bayesian, int autoDel)
		{
			Code4 cb = new Code4();
			cb.connect("", "", "", "", "");
			DataTables.CreateTableStructure(cb);
			// Both message counters start at 0, so the asserts can show that one pass raised
			// exactly one of them to 1.
			DataUtils.SetSystemParameter(cb, "SYS_BAYESIAN_NOSPAMMESSAGES", "0");
			DataUtils.SetSystemParameter(cb, "SYS_BAYESIAN_NOLEGMESSAGES", "0");
			env.Plugin(env.ConnectBehindGate(), "PP4_Filters.DLL");
			Table(cb, "PP4_BAYESIAN", "TAG_WORD", "WORD C50", "WORD_HASH N11", "LEG_CNT N10", "NON_CNT N10");
			Table(cb, "PP4_AGENTS", "TAG_PK", "AGENT_ID N10", "NAME W200", "PATH C250", "ADD_SENDER N1", "SENDER_ID N10", "ADD_RECIP N1", "RECIP_ID N10",
				"BAYESIAN N1", "AUTO_DEL N1");
			// the agent's folder: public folder "Junk" of the Exchange store stand-in, as 006's wizard stores it
			string folder = Directory.CreateDirectory(Path.Combine(env.DataPath, "exchange", "public", "Junk")).FullName;
			Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("ExchangePath", Path.Combine(env.DataPath, "exchange"));
			Data4 a = new Data4(cb, "PP4_AGENTS");
			a.appendStart();
			a.blank();
			new Field4(a, "AGENT_ID").assignInt(1);
			new Field4(a, "PATH").assign("http://mail/public/Junk/");
			new Field4(a, "ADD_SENDER").assignInt(1);
			new Field4(a, "SENDER_ID").assignInt(7);
			new Field4(a, "BAYESIAN").assignInt(bayesian);
			new Field4(a, "AUTO_DEL").assignInt(autoDel);
			a.append();
			// All tables are closed before the message file is written and before `Pass` opens the
			// database itself.
			cb.closeAll();
			// The sender is written in mixed case, while the first test looks it up in lower case
			// in the filter table.
			File.WriteAllText(Path.Combine(folder, "1.eml"), "From: Spam Sender <Spammer@Example.com>\r\nTo: bob@example.org\r\nSubject: Cheap watches offer\r\n\r\nBuy cheap watches now.\r\n");
			return folder;
		}

		/// <summary>
		/// `StopMonitoring` is already true when `MonitorFolderAgents` starts, so the call is
		/// expected to finish its pass and return. `StoppedMonitoring` confirms that it did.
		/// </summary>
		private static void Pass()
		{
			Fld.Monitor m = new Fld.Monitor();
			m.StopMonitoring = true;
			m.MonitorFolderAgents();
			Assert.True(m.StoppedMonitoring);
		}

		private static string Lookup(string table, string tag, string key, string field)
		{
			Code4 cb = new Code4();
			cb.connect("", "", "", "", "");
			Data4 d = new Data4(cb, table);
			d.select(tag);
			// A `seek` result of 0 means an exact match. Any other result makes `Lookup` return
			// null, so a missing key fails the caller's `Assert.Equal`.
			string v = d.seek(key) == 0 ? new Field4(d, field).str() : null;
			cb.closeAll();
			return v;
		}

		private static string Param(string name)
		{
			Code4 cb = new Code4();
			cb.connect("", "", "", "", "");
			// Trimmed so the stored parameter can be compared with "1".
			return DataUtils.GetSystemParameter(cb, name, "").Trim();
		}

		[Fact]
		public void SpamAgentAddsSenderToFilterTrainsBayesianAndDeletesMessage()
		{
			using (TestEnv env = new TestEnv())
			{
				// A BAYESIAN value of 2 makes the agent learn the message as spam (NON_CNT and the
				// spam counter). An AUTO_DEL value of 1 makes it remove the file. The sender goes
				// to filter 7, taken from SENDER_ID.
				string folder = Agent(env, 2, 1);
				Pass();
				Assert.Equal("7", Lookup("PP4_FILTER_ELEMS", "TAG_DATA2", "spammer@example.com", "FLT_ID"));
				Assert.Equal("1", Lookup("PP4_BAYESIAN", "TAG_WORD", "sub*watches", "NON_CNT"));
				Assert.Equal("1", Param("SYS_BAYESIAN_NOSPAMMESSAGES"));
				Assert.False(File.Exists(Path.Combine(folder, "1.eml")));
			}
		}

		[Fact]
		public void KeptMessageIsNotLearnedAgainAfterRestart()
		{
			using (TestEnv env = new TestEnv())
			{
				// A BAYESIAN value of 1 learns the message as legitimate (LEG_CNT and the
				// legitimate counter), and an AUTO_DEL value of 0 keeps the file. The second
				// `Pass` uses a new `Monitor` but must not count the same message again, so both
				// counts stay 1.
				string folder = Agent(env, 1, 0);
				Pass();
				Pass();
				Assert.True(File.Exists(Path.Combine(folder, "1.eml")));
				Assert.Equal("1", Lookup("PP4_BAYESIAN", "TAG_WORD", "watches", "LEG_CNT"));
				Assert.Equal("1", Param("SYS_BAYESIAN_NOLEGMESSAGES"));
			}
		}
	}
}
