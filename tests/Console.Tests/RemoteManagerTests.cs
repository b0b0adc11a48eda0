using System.IO;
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
				TestEnv.Call(service, "OnStart", new object[] { new string[0] });
				Monitoring m; IChannel ch; string err;
				Assert.True(RemotingUtils.GetRemoteMonitorObject("127.0.0.1", 18023, out m, out ch, out err));
				Assert.True(RemotingServices.IsTransparentProxy(m));
				Assert.Equal("18023", m.GetPPString("LocalMonitorPort", ""));
				m.VerifyConnection();
				TestEnv.Call(service, "OnStop");
				Assert.ThrowsAny<System.Exception>(() => m.GetPPString("LocalMonitorPort", ""));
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
	}
}
