/*
 * Drives the Config dialog from the computer taskpad and checks what it saves. A loopback listener
 * on port 25 acts as the mail server. The Answer handler fills the two addresses and one excluded
 * IP range, triggers the test mail, and on a later call presses OK. Afterwards the test reads the
 * stored exclusion rows and opens a new frmConfig to see the values loaded back.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Advanced > Config: notification addresses with a test mail, and IP addresses excluded from processing.</summary>
	public class ConfigTests
	{
		[Fact]
		public void AddressesAndExcludedRangeAreSavedAndTestMailReachesServer()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				Control pad = env.Connect(out c);
				// Port 25 must be free; the listener is started before the dialog opens, and
				// Receive runs on a separate task so the UI thread keeps pumping while the mail is
				// sent.
				TcpListener smtp = new TcpListener(IPAddress.Loopback, 25);
				smtp.Start();
				Task<string> mail = Task.Run(() => Receive(smtp));
				int step = 0;
				env.Answer = f =>
				{
					// Questions TestEnv.Yes handles, and any window that is not frmConfig, get
					// true without further input.
					if (TestEnv.Yes(f) || !(f is frmConfig)) return true;
					// Only the first frmConfig call fills the form; any later call, with step
					// already above 0, presses OK.
					if (step++ > 0) return TestEnv.Click(f, "btnOK");
					((TextBox)TestEnv.Field(f, "txtFrom")).Text = "admin@example.com";
					((TextBox)TestEnv.Field(f, "txtTo")).Text = "postmaster@example.com";
					InsertionRow ir = (InsertionRow)TestEnv.Field(f, "insertionRow1");
					ir.Cells["IP_START"].Value = "10.0.0.1";
					ir.Cells["IP_END"].Value = "10.0.0.9";
					// EndEdit commits the insertion row, so the range is in the grid before the
					// test mail and OK.
					ir.EndEdit();
					// the designer hides the Test button's panel, so its handler is called
					f.BeginInvoke((MethodInvoker)delegate { TestEnv.Call(f, "btnTest_Click", null, System.EventArgs.Empty); });
					return true;
				};
				TestEnv.Call(pad, "taskConfig_Click", null, null);
				// mail.Result waits for Receive to return the collected session.
				smtp.Stop();
				Assert.Contains("RCPT TO:<postmaster@example.com>", mail.Result);
				Assert.True(env.SawDialog(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMCONFIG_TESTMESAGE_SUCCESS")));
				Assert.Equal(new[] { "10.0.0.1" }, TestEnv.Rows("PP4_EXCLUDEPROCESS", "START"));
				Assert.Equal(new[] { "10.0.0.9" }, TestEnv.Rows("PP4_EXCLUDEPROCESS", "END"));
				Assert.Equal(new[] { MiscUtils.FormatDBIP("10.0.0.9") }, TestEnv.Rows("PP4_EXCLUDEPROCESS", "END_HELP"));
				Assert.Equal(new[] { "1" }, TestEnv.Rows("PP4_EXCLUDEPROCESS", "IS_RANGE"));
				frmConfig again = new frmConfig(c);
				Assert.Equal("postmaster@example.com", ((TextBox)TestEnv.Field(again, "txtTo")).Text);
				Assert.Equal("10.0.0.1", ((GridControl)TestEnv.Field(again, "gridItems")).DataRows[0].Cells["IP_START"].Value);
			}
		}

		/// <summary>A mail server that accepts one message and returns the session's lines.</summary>
		private static string Receive(TcpListener smtp)
		{
			// Serves one connection only; nothing is accepted after it.
			using (TcpClient client = smtp.AcceptTcpClient())
			{
				StreamReader r = new StreamReader(client.GetStream());
				StreamWriter w = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
				string line, all = "";
				bool data = false;
				w.WriteLine("220 test");
				// Commands are read until QUIT or the end of the stream; every line, message body
				// included, is added to all.
				while ((line = r.ReadLine()) != null && !line.StartsWith("QUIT"))
				{
					all += line + "\n";
					// Inside DATA, body lines are only collected until the lone "." that ends the
					// message, which is answered 250; outside it, DATA gets 354 and any other
					// command 250.
					if (data) { if (line == ".") { data = false; w.WriteLine("250 ok"); } }
					else if (line.StartsWith("DATA")) { data = true; w.WriteLine("354 go"); }
					else w.WriteLine("250 ok");
				}
				w.WriteLine("221 bye");
				return all;
			}
		}
	}
}
