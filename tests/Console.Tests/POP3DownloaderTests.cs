/*
 * Each test starts its own fake POP3 server on loopback, writes one POP3 account into the registry
 * under the product key pointing at it, then runs DownloadMonitor.PollAccounts and checks two
 * things: the files left in the pickup folder and the commands the server logged. Pickup replaces
 * any earlier accounts, and each test removes the account key again at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using Xunit;
using QuariTo.PolicyPatrol.Email.POP3Downloader;

namespace Console.Tests
{
	/// <summary>The POP3 downloader service (022) polls its accounts from a POP3 server on 127.0.0.1 into the pickup folder.</summary>
	public class POP3DownloaderTests
	{
		/// <summary>
		/// Two addresses in To give one pickup file per address when recipients are taken from the
		/// headers; Length feeds the sizes in the STAT and LIST replies.
		/// </summary>
		const string Msg = "From: alice@example.com\r\nTo: Bob <bob@example.com>, carol@example.com\r\nSubject: Hello\r\n\r\nHi there\r\n";

		// One mailbox holding Msg (uid "u1"); each session's commands are added to Log.
		class Pop3Server
		{
			public List<string> Log = new List<string>();
			public int Port;
			public Pop3Server()
			{
				TcpListener l;
				// the code keeps ports in a short, so no ephemeral port
				for (Port = 21110; ; Port++)
					try { l = new TcpListener(IPAddress.Loopback, Port); l.Start(); break; } catch (SocketException) { }
				// One background thread accepts and serves clients one after another, so sessions
				// never overlap and the thread does not keep the test run alive.
				new Thread(() => { for (;;) Serve(l.AcceptTcpClient()); }) { IsBackground = true }.Start();
			}
			void Serve(TcpClient c)
			{
				StreamReader r = new StreamReader(c.GetStream());
				StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
				w.WriteLine("+OK ready");
				for (string line; (line = r.ReadLine()) != null;)
				{
					lock (Log) Log.Add(line);
					string cmd = line.Split(' ')[0];
					// A bare "UIDL" gets the multi-line listing, "UIDL 1" the single-line form;
					// anything unmatched (USER, PASS, DELE, QUIT) gets a plain "+OK".
					w.Write(cmd == "STAT" ? "+OK 1 " + Msg.Length + "\r\n" : cmd == "LIST" ? "+OK\r\n1 " + Msg.Length + "\r\n.\r\n"
						: line == "UIDL" ? "+OK\r\n1 u1\r\n.\r\n" : cmd == "UIDL" ? "+OK 1 u1\r\n" : cmd == "RETR" ? "+OK\r\n" + Msg + ".\r\n" : "+OK\r\n");
					if (cmd == "QUIT") break;
				}
				c.Close();
			}
		}

		/// <summary>
		/// Values are name/value pairs added to the "Sales" account, e.g. "FilePrefix", "pop_" sets
		/// FilePrefix to pop_.
		/// </summary>
		static string Pickup(TestEnv env, Pop3Server s, params string[] values)
		{
			string pickup = Directory.CreateDirectory(Path.Combine(env.DataPath, "pickup")).FullName;
			Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("PickupPath", pickup);
			Registry.LocalMachine.DeleteSubKeyTree(TestEnv.ProductKey + @"\POP3Accounts", false);
			RegistryKey a = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey + @"\POP3Accounts\Sales");
			a.SetValue("Server", "127.0.0.1"); a.SetValue("Port", s.Port); a.SetValue("User", "sales"); a.SetValue("Password", "pw");
			for (int i = 0; i < values.Length; i += 2) a.SetValue(values[i], values[i + 1]);
			a.Close();
			return pickup;
		}

		[Fact]
		public void PollSavesOneFilePerHeaderRecipientAndDeletesFromServer()
		{
			using (TestEnv env = new TestEnv())
			{
				Pop3Server s = new Pop3Server();
				string pickup = Pickup(env, s, "FilePrefix", "pop_", "FixCodepage", "1");
				new DownloadMonitor().PollAccounts();
				// Sorting by content puts the file starting with x-receiver:bob before the carol
				// one.
				string[] files = Directory.GetFiles(pickup, "pop_*.eml").Select(File.ReadAllText).OrderBy(t => t).ToArray();
				Assert.Equal(2, files.Length);
				Assert.StartsWith("x-receiver:bob@example.com\r\nReceived: from 127.0.0.1", files[0]);
				Assert.StartsWith("x-receiver:carol@example.com\r\n", files[1]);
				Assert.Contains("Subject: Hello", files[0]);
				Assert.Contains("Hi there", files[1]);
				// Only after the message is saved does DELE follow, and no STAT is sent.
				Assert.Equal(new[] { "USER sales", "PASS pw", "LIST", "UIDL 1", "RETR 1", "DELE 1", "QUIT" }, s.Log);
				// The data path keeps only log files, no leftover temporary copy.
				Assert.Empty(Directory.GetFiles(env.DataPath).Where(f => !f.EndsWith(".log")));
				Registry.LocalMachine.DeleteSubKeyTree(TestEnv.ProductKey + @"\POP3Accounts");
			}
		}

		[Fact]
		public void PollThatCannotWriteThePickupFileLeavesTheMessageOnTheServer()
		{
			using (TestEnv env = new TestEnv())
			{
				Pop3Server s = new Pop3Server();
				string pickup = Pickup(env, s);
				// Writing fails because the pickup path now names a folder that does not exist.
				Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("PickupPath", Path.Combine(pickup, "missing"));
				new DownloadMonitor().PollAccounts();
				Assert.Contains("RETR 1", s.Log);
				Assert.DoesNotContain("DELE 1", s.Log);
				Registry.LocalMachine.DeleteSubKeyTree(TestEnv.ProductKey + @"\POP3Accounts");
			}
		}

		[Fact]
		public void WizardPollLeavingCopySkipsKnownMessageAndUsesDefaultRecipient()
		{
			using (TestEnv env = new TestEnv())
			{
				Pop3Server s = new Pop3Server();
				string pickup = Pickup(env, s, "UseWizard", "1", "LeaveCopy", "1", "ExtractRecipients", "0", "Recipients", "Desk <desk@example.com>");
				DownloadMonitor m = new DownloadMonitor();
				m.PollAccounts();
				// The second poll on the same monitor must skip uid u1, which is why only one RETR
				// is expected.
				m.PollAccounts();
				string file = File.ReadAllText(Directory.GetFiles(pickup).Single());
				// The configured default recipient replaces the header addresses, and the message
				// follows unchanged.
				Assert.StartsWith("x-receiver:desk@example.com\r\n", file);
				Assert.EndsWith(Msg, file);
				Assert.Equal(1, s.Log.Count(l => l.StartsWith("RETR")));
				Assert.DoesNotContain("DELE 1", s.Log);
				Registry.LocalMachine.DeleteSubKeyTree(TestEnv.ProductKey + @"\POP3Accounts");
			}
		}
	}
}
