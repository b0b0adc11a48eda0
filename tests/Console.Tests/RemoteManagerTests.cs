/*
 * Starts and stops the remote manager service in-process and talks to it over remoting on a port
 * read from the product's registry key. It also checks the folder monitor's auto-clean and the
 * cache folder's action check. Each test writes the registry values the code reads before creating
 * the service or monitor. The message-stream test hosts the service in a second application domain
 * and reaches it through the static StartService and StopService callbacks.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Microsoft.Win32;
using Xunit;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

namespace Console.Tests
{
	/// <summary>The remote manager service (023): remote administration host and folder auto-clean.</summary>
	public class RemoteManagerTests
	{
		[Fact]
		public void StartPublishesMonitoringOnTheRegistryPortAndStopClosesIt()
		{
			using (TestEnv env = new TestEnv())
			{
				RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
				k.SetValue("LocalMonitorPort", "18023");
				k.SetValue("HistoryPath", env.DataPath);
				k.Close();
				PP4_RemoteService service = new PP4_RemoteService();
				// OnStart and OnStop are protected members of ServiceBase, so they are called by
				// reflection. OnStart gets an empty argument array.
				TestEnv.Call(service, "OnStart", new object[] { new string[0] });
				Monitoring m; IChannel ch; string err;
				Assert.True(RemotingUtils.GetRemoteMonitorObject("127.0.0.1", 18023, out m, out ch, out err));
				// The monitor is a transparent proxy, so calls travel over the channel to the
				// published object.
				Assert.True(RemotingServices.IsTransparentProxy(m));
				Assert.Equal("18023", m.GetPPString("LocalMonitorPort", ""));
				m.VerifyConnection();
				TestEnv.Call(service, "OnStop");
				// After OnStop the published object is gone, so a call through the old proxy
				// throws.
				Assert.ThrowsAny<System.Exception>(() => m.GetPPString("LocalMonitorPort", ""));
				RemotingUtils.CloseMonitoringObject(ch, out err);
			}
		}

		/// <summary>
		/// DoCallBack runs the static StartService and StopService inside the remote domain. The
		/// field they set belongs to that domain's copy of the class.
		/// </summary>
		private static PP4_RemoteService service;
		private static void StartService() { service = new PP4_RemoteService(); TestEnv.Call(service, "OnStart", new object[] { new string[0] }); }
		private static void StopService() { TestEnv.Call(service, "OnStop"); }

		[Fact]
		public void MessageStreamReadsTheMessageThroughTheProxy()
		{
			using (TestEnv env = new TestEnv())
			{
				// Binding to port 0 asks for a free port. The port is read, released, and written
				// as LocalMonitorPort for the service to listen on.
				TcpListener free = new TcpListener(IPAddress.Loopback, 0);
				free.Start();
				int port = ((IPEndPoint)free.LocalEndpoint).Port;
				free.Stop();
				RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
				k.SetValue("LocalMonitorPort", port.ToString());
				k.Close();
				string eml = Path.Combine(env.DataPath, "a.eml");
				File.WriteAllText(eml, "Subject: hi\r\n\r\nbody");
				// the remote manager runs in an application domain of its own, as it would in its own process
				AppDomain remote = AppDomain.CreateDomain("remote", null, new AppDomainSetup { ApplicationBase = TestEnv.Bin, ConfigurationFile = typeof(TestEnv).Assembly.Location + ".config" });
				remote.DoCallBack(StartService);
				Monitoring m; IChannel ch; MemoryStream stream; string err;
				Assert.True(RemotingUtils.GetRemoteMonitorObject("127.0.0.1", port, out m, out ch, out err));
				Assert.True(m.GetMessageStream(eml, out stream, out err));
				// The MemoryStream itself comes back as a proxy, so Read fetches the bytes from
				// the service's domain.
				Assert.True(RemotingServices.IsTransparentProxy(stream));
				byte[] buffer = new byte[100];
				int n = stream.Read(buffer, 0, buffer.Length);
				// The 19-byte file fits the 100-byte buffer, so one Read is expected to return all
				// of it.
				Assert.Equal("Subject: hi\r\n\r\nbody", Encoding.ASCII.GetString(buffer, 0, n));
				remote.DoCallBack(StopService);
				RemotingUtils.CloseMonitoringObject(ch, out err);
			}
		}

		[Fact]
		public void AutoCleanHandsExpiredMessagesBackAndKeepsNewOnes()
		{
			using (TestEnv env = new TestEnv())
			{
				string held = Directory.CreateDirectory(Path.Combine(env.DataPath, "held")).FullName;
				RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
				k.SetValue("PickupPath", env.DataPath);
				k.SetValue("PendingPath", env.DataPath);
				k.Close();
				File.WriteAllText(Path.Combine(held, "a.eml"), "x-sender: a@example.com\r\n\r\nhi");
				File.WriteAllText(Path.Combine(held, "a.pp"), "<MESSAGE subject=\"hi\"/>");
				// Both monitors are identical except that the first passes 60 and the second
				// passes 0 in the sixth argument. With 60 the message stays. With 0 both files
				// leave the folder for the data path, which serves as both pickup and pending
				// path. They are renamed with _PPXML_PPDEL_, and the XML is marked for deletion
				// from folder 5.
				new FolderMonitor(5, "Spam", held, 1, true, 60, 0, "", "", false, 0, false, 0, false, 0, false, 0, false, 0, false, 0, "").CheckFolder();
				Assert.True(File.Exists(Path.Combine(held, "a.eml")));
				new FolderMonitor(5, "Spam", held, 1, true, 0, 0, "", "", false, 0, false, 0, false, 0, false, 0, false, 0, false, 0, "").CheckFolder();
				Assert.Empty(Directory.GetFiles(held));
				Assert.True(File.Exists(Path.Combine(env.DataPath, "_PPXML_PPDEL_a.eml")));
				string xml = File.ReadAllText(Path.Combine(env.DataPath, "_PPXML_PPDEL_a.pp"));
				Assert.Contains("deleteMessage=\"true\"", xml);
				Assert.Contains("fromFolderId=\"5\"", xml);
			}
		}

		[Fact]
		public void FolderActionCheckOfAFolderWithAnActionReturnsAndResumesRefresh()
		{
			using (TestEnv env = new TestEnv())
			{
				PPE_MonitoringCacheFolder fld = new PPE_MonitoringCacheFolder(null, 5, "Spam", "", Path.Combine(env.DataPath, "held"),
					new PPE_MonitoringCacheFolderAction(PPE_MonitoringCacheFolderActionEnum.Delete, TimeSpan.FromDays(1), 0, "", false, 0, false, 0, false, 0, false, 0, false, 0, false, 0, ""));
				((System.Threading.Timer)TestEnv.Field(fld, "timerrefresh")).Dispose();
				// Monitoring is switched off first, so the assert on AutoRefreshEnabled shows the
				// check switched it back on.
				fld.DisableFolderActionMonitoring();
				object check = TestEnv.Field(fld, "fldactiondelegate");
				// The check runs on a background thread with a 5-second Join. A check that never
				// returns then fails the test instead of hanging the run.
				System.Threading.Thread t = new System.Threading.Thread(() => TestEnv.Call(check, "CheckFolderActions", fld)) { IsBackground = true };
				t.Start();
				Assert.True(t.Join(5000));
				Assert.True(fld.AutoRefreshEnabled);
			}
		}
	}
}
