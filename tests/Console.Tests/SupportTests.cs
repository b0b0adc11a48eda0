/*
 * Drives the console's Help > Support job through TestEnv. Prepare marks the processor installed,
 * leaves a log in the data folder and connects. Each test then sets env.Answer before invoking the
 * menu handler, so the timer fills frmSupport and any follow-up dialog. One test saves the zip and
 * checks its content, and that the contact name comes back after a restart. The other answers a
 * one-connection SMTP exchange on loopback and checks the mail.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Help > Support: the support information zip, saved to a file or mailed.</summary>
	public class SupportTests
	{
		private static void Prepare(TestEnv env)
		{
			Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("ProcessorInstalled", "1");
			// The save test expects this log inside the zip under the same name.
			File.WriteAllText(Path.Combine(env.DataPath, "PP4_ADMIN20260101.log"), "log line");
			env.Connect();
			Assert.True(((Xceed.SmartUI.SmartItem)TestEnv.Field(env.Main, "menuItemSupport")).Visible);
		}

		private static bool Fill(Form f, string name, bool save)
		{
			((TextBox)TestEnv.Field(f, "txtName")).Text = name;
			((TextBox)TestEnv.Field(f, "txtEmail")).Text = "jane@example.com";
			((RadioButton)TestEnv.Field(f, save ? "radioSave" : "radioEmail")).Checked = true;
			return TestEnv.Click(f, "btnOK");
		}

		[Fact]
		public void SaveWritesZipWithCustomerVersionsConfigAndLogAndKeepsContact()
		{
			using (TestEnv env = new TestEnv())
			{
				Prepare(env);
				string zip = Path.Combine(Directory.CreateDirectory(Path.Combine(env.DataPath, "out")).FullName, "support.zip");
				// the form stays open while it works and may be offered again then; it is filled and clicked once
				bool filled = false;
				// frmSupport is filled only on its first offer and the file dialog gets the target
				// path. Every other form gets false, so the timer closes it.
				env.Answer = f => f is frmSupport ? filled || (filled = Fill(f, "Jane Roe", true)) : f.GetType().Name == "DialogForm" && TestEnv.ChooseFile(f, zip);
				TestEnv.Call(env.Main, "menuItemSupport_Click", null, null);
				// Code page 28591 maps each byte to one character, so names and text inside the
				// zip can be searched as a string.
				string text = File.ReadAllText(zip, Encoding.GetEncoding(28591));
				foreach (string part in new string[] { "customerinfo.xml", "versioninfo.xml", "PP4_ADMIN20260101.log", "PP4_SYSPARAMS", "Name:Jane Roe" })
					Assert.Contains(part, text);

				env.Restart();
				string name = null;
				// Only reads the name. Returning false makes the timer close the form with Cancel,
				// so nothing is produced.
				env.Answer = f => { if (f is frmSupport) name = ((TextBox)TestEnv.Field(f, "txtName")).Text; return false; };
				TestEnv.Call(env.Main, "menuItemSupport_Click", null, null);
				Assert.Equal("Jane Roe", name);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void EmailSendsZipToSupportThroughLocalSmtp()
		{
			using (TestEnv env = new TestEnv())
			{
				Prepare(env);
				TcpListener listener = new TcpListener(IPAddress.Loopback, 25);
				listener.Start();
				StringBuilder mail = new StringBuilder();
				Thread smtp = new Thread(() =>
				{
					using (TcpClient c = listener.AcceptTcpClient())
					{
						StreamReader r = new StreamReader(c.GetStream());
						StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
						w.WriteLine("220 test");
						// Each command is recorded and answered with 250 until QUIT or until the
						// client closes. After DATA, the body lines up to the lone dot are
						// recorded too.
						for (string line = r.ReadLine(); line != null && line != "QUIT"; line = r.ReadLine())
						{
							mail.AppendLine(line);
							if (line == "DATA")
							{
								w.WriteLine("354 go on");
								for (line = r.ReadLine(); line != "."; line = r.ReadLine()) mail.AppendLine(line);
							}
							w.WriteLine("250 ok");
						}
						w.WriteLine("221 bye");
					}
				});
				smtp.Start();
				bool filled = false;
				env.Answer = f => f is frmSupport && (filled || (filled = Fill(f, "Jane Roe", false)));
				TestEnv.Call(env.Main, "menuItemSupport_Click", null, null);
				// Waits at most ten seconds for the exchange before the listener is stopped and
				// the transcript checked.
				smtp.Join(10000);
				listener.Stop();
				Assert.Contains("RCPT TO:<support@product.example>", mail.ToString());
				Assert.Contains("PP4Support.zip", mail.ToString());
				Assert.True(env.SawDialog(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRM_SUPPORT_SENT")));
				env.Main.Dispose();
			}
		}
	}
}
