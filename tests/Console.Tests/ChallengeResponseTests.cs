/*
 * Checks the challenge/response web page and the DataUtils calls behind it. Held writes a message
 * as an .eml and .pp pair into a held folder, records that folder as monitored folder 7 in a fresh
 * database, and points the pending and pickup registry paths into the data folder; it runs before
 * anything else. Host starts the site's web host under mono on a free loopback port, and FirstPage
 * polls it until it answers. Post sends back the page's view state and event validation with the
 * given fields, and one cookie jar keeps the session and its captcha across requests. A started
 * host is killed in a finally block; two tests call the CR DataUtils directly and start none.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Xunit;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using CR = QuariTo.PolicyPatrol.Email.Web.ChallengeResponse;

namespace Console.Tests
{
	/// <summary>
	/// The challenge/response page (003): served from its site folder, it shows a held message and the
	/// captcha; the right answer releases the message into the pending and pickup folders.
	/// </summary>
	public class ChallengeResponseTests
	{
		/// <summary>
		/// The site folder is resolved relative to the build output and made absolute for the
		/// host's root argument.
		/// </summary>
		private static string Site = Path.GetFullPath(Path.Combine(TestEnv.Bin, "../003_PolicyPatrol4CR/web"));

		// Message m1 held in monitored folder 7, as the console's folder table names it.
		private static string Held(TestEnv env)
		{
			string held = Directory.CreateDirectory(Path.Combine(env.DataPath, "held")).FullName;
			File.WriteAllText(Path.Combine(held, "m1.eml"), "Subject: Hi there\r\n\r\nBody");
			// The .pp file describes the message: its subject, its date (read later as 2024-01-02
			// 03:04:05), one sender and two recipients.
			File.WriteAllText(Path.Combine(held, "m1.pp"), "<MESSAGE subject=\"Hi there\" date=\"20240102030405\"><SENDER email=\"a@example.com\"/>"
				+ "<RECIPIENT email=\"b@example.com\"/><RECIPIENT email=\"c@example.com\"/></MESSAGE>");
			Code4 cb = new Code4();
			cb.connect("", "", "", "", "");
			// The table structure is created first so the monitored-folder row can be appended to
			// it.
			DataTables.CreateTableStructure(cb);
			Data4 d = new Data4(cb, "PP4_MONITOR_FOLDERS");
			d.appendStart(0); d.blank();
			new Field4(d, "MONITOR_ID").assignInt(7);
			new Field4(d, "PATH").assign(held + "\0");
			d.append();
			cb.closeAll();
			RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
			k.SetValue("PendingPath", Directory.CreateDirectory(Path.Combine(env.DataPath, "pending")).FullName);
			k.SetValue("PickupPath", Directory.CreateDirectory(Path.Combine(env.DataPath, "pickup")).FullName);
			k.Close();
			return held;
		}

		private static HttpWebResponse Send(CookieContainer jar, string url, string form = null)
		{
			HttpWebRequest r = (HttpWebRequest)WebRequest.Create(url);
			r.CookieContainer = jar;
			// Redirects are not followed, so the Location header of a not-found redirect can be
			// read.
			r.AllowAutoRedirect = false;
			if (form != null)
			{
				r.Method = "POST";
				r.ContentType = "application/x-www-form-urlencoded";
				using (StreamWriter w = new StreamWriter(r.GetRequestStream())) w.Write(form);
			}
			return (HttpWebResponse)r.GetResponse();
		}

		private static string Text(HttpWebResponse r)
		{
			using (StreamReader s = new StreamReader(r.GetResponseStream())) return s.ReadToEnd();
		}

		private static string Hidden(string page, string name)
		{
			// The hidden field is matched by its exact name, id and value attribute order. Its
			// value is HTML-decoded and then URL-escaped for the form body.
			return Uri.EscapeDataString(WebUtility.HtmlDecode(Regex.Match(page, "name=\"" + name + "\" id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value));
		}

		// The site served on a free port of 127.0.0.1.
		private static Process Host(out string url)
		{
			// Binding port 0 lets the system pick a free port. The listener is stopped so the web
			// host can bind that port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
			free.Stop();
			return Process.Start(new ProcessStartInfo("mono", "\"" + Site + "/bin/WebHost.exe\" --root \"" + Site + "\" --address 127.0.0.1 --port " + url.Split(':')[2].TrimEnd('/')) { UseShellExecute = false });
		}

		// The page for message m1 of folder 7, once the host answers.
		private static string FirstPage(CookieContainer jar, string url)
		{
			string page = null;
			// The request is retried every 500 ms while the host starts. On the failure with i at
			// 60, the 61st attempt, the WebException is rethrown.
			for (int i = 0; page == null; i++)
				try { page = Text(Send(jar, url + "WebForm1.aspx?folder=7&id=m1")); }
				catch (WebException) { if (i == 60) throw; System.Threading.Thread.Sleep(500); }
			return page;
		}

		private static string Post(CookieContainer jar, string url, string page, string fields)
		{
			return Text(Send(jar, url + "WebForm1.aspx?folder=7&id=m1", "__VIEWSTATE=" + Hidden(page, "__VIEWSTATE")
				+ "&__EVENTVALIDATION=" + Hidden(page, "__EVENTVALIDATION") + "&" + fields));
		}

		[Fact]
		public void PageShowsHeldMessageAndCaptchaAndRefusesWrongAnswer()
		{
			using (TestEnv env = new TestEnv())
			{
				string held = Held(env);
				string url;
				Process host = Host(out url);
				try
				{
					CookieContainer jar = new CookieContainer();
					string page = FirstPage(jar, url);
					Assert.Contains("<td>a@example.com</td>", page);
					Assert.Contains("b@example.com<br>c@example.com", page);
					Assert.Contains("<td>Hi there</td>", page);
					Assert.Contains("JpegImage.aspx", page);

					HttpWebResponse image = Send(jar, url + "JpegImage.aspx");
					Assert.Equal("image/jpeg", image.ContentType);
					// The captcha is a JPEG that decodes to an image 200 pixels wide.
					using (System.Drawing.Image i = System.Drawing.Image.FromStream(image.GetResponseStream())) Assert.Equal(200, i.Width);

					// The answer 999999 is refused: the error label appears and the held .pp stays
					// in place.
					string answer = Post(jar, url, page, "txtCaptcha=999999&btnContinue=Continue");
					Assert.Contains("id=\"lblIncorrectCaptcha\"", answer);
					Assert.True(File.Exists(Path.Combine(held, "m1.pp")));

					// An unknown message ID is redirected to NotFound.htm.
					Assert.EndsWith("NotFound.htm", Send(jar, url + "WebForm1.aspx?folder=7&id=m2").Headers["Location"]);
					// The refusal is written to a PP4_CR*.log file in the data folder.
					Assert.Contains("Incorrect captcha", File.ReadAllText(Directory.GetFiles(env.DataPath, "PP4_CR*.log")[0]));
				}
				finally { host.Kill(); }
			}
		}

		[Fact]
		public void SubjectIsShownAsTextAndAnAnswerAfterShowingThePictureAgainIsChecked()
		{
			using (TestEnv env = new TestEnv())
			{
				string held = Held(env);
				// The subject in the .pp is replaced with entity-escaped text. The page must show
				// those entities still escaped, so the subject appears as text rather than markup.
				File.WriteAllText(Path.Combine(held, "m1.pp"), File.ReadAllText(Path.Combine(held, "m1.pp")).Replace("Hi there", "Fish &amp; chips &lt;today&gt;"));
				string url;
				Process host = Host(out url);
				try
				{
					CookieContainer jar = new CookieContainer();
					string page = FirstPage(jar, url);
					Assert.Contains("<td>Fish &amp; chips &lt;today&gt;</td>", page);

					// Posting linkReload as the event target shows a new picture without the error
					// label. A wrong answer after that is still checked and refused.
					page = Post(jar, url, page, "__EVENTTARGET=linkReload&__EVENTARGUMENT=&txtCaptcha=");
					Assert.DoesNotContain("id=\"lblIncorrectCaptcha\"", page);
					Assert.Contains("id=\"lblIncorrectCaptcha\"", Post(jar, url, page, "txtCaptcha=999999&btnContinue=Continue"));
				}
				finally { host.Kill(); }
			}
		}

		[Fact]
		public void RightAnswerReleasesMessageIntoPendingAndPickupFolders()
		{
			using (TestEnv env = new TestEnv())
			{
				string held = Held(env);
				Assert.True(CR.DataUtils.GetMessageDetails(7, "m1", out string eml, out string xml, out string sender, out string rcpts, out string subject, out DateTime sent, out string err));
				Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), sent);
				// Releasing records the client IP. The .pp goes to the pending folder and the
				// unchanged .eml to pickup, both with a _PPXML_ prefix, and the held folder is
				// left empty.
				Assert.True(CR.DataUtils.ReleaseMessage(eml, xml, "10.0.0.9", out err));
				string pp = File.ReadAllText(Path.Combine(env.DataPath, "pending", "_PPXML_m1.pp"));
				Assert.Contains("challengeResponse=\"true\" challengeResponseIP=\"10.0.0.9\"", pp);
				Assert.Equal("Subject: Hi there\r\n\r\nBody", File.ReadAllText(Path.Combine(env.DataPath, "pickup", "_PPXML_m1.eml")));
				Assert.Empty(Directory.GetFiles(held));
			}
		}

		[Fact]
		public void MessageOutsideTheMonitoredFolderIsNotFound()
		{
			using (TestEnv env = new TestEnv())
			{
				string held = Held(env);
				File.Copy(Path.Combine(held, "m1.eml"), Path.Combine(env.DataPath, "m1.eml"));
				File.Copy(Path.Combine(held, "m1.pp"), Path.Combine(env.DataPath, "m1.pp"));
				// "..\\m1" is refused as an invalid ID even though copies exist one folder up.
				// Folder 8 has no row, so it is not found either.
				Assert.False(CR.DataUtils.GetMessageDetails(7, "..\\m1", out string eml, out string xml, out string sender, out string rcpts, out string subject, out DateTime sent, out string err));
				Assert.Equal("Invalid message ID", err);
				Assert.False(CR.DataUtils.GetMessageDetails(8, "m1", out eml, out xml, out sender, out rcpts, out subject, out sent, out err));
			}
		}
	}
}
