using Microsoft.Win32;
using Xunit;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ExplorerTaskPane;

namespace Console.Tests
{
	/// <summary>Filtering status of the SMTP virtual servers (computer taskpad > Status).</summary>
	public class ServerStatusTests
	{
		[Fact]
		public void StatusListsInstalledVirtualServersAndTellsWhyItCannotReadThem()
		{
			using (TestEnv env = new TestEnv())
			{
				RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
				k.SetValue("SMTPVS1Installed", "1");
				k.SetValue("SMTPVS3Installed", "1");
				k.DeleteValue("SMTPVS2Installed", false);
				k.DeleteValue("SMTPVS4Installed", false);
				k.Close();
				env.Connect();
				Group status = (Group)TestEnv.Field(env.Pad, "panelGroupStatus");
				Assert.True(status.Visible);
				status.Expanded = true;
				Assert.Equal(2, status.Items.Count);
				SmartItem vs3 = status.Items[1];
				Assert.Equal(3, vs3.ImageIndex);
				Assert.Equal(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_ERR_FAILEDTOREAD", "3"), vs3.Text);
				TestEnv.Call(vs3, "OnClick");
				Assert.True(env.SawDialog("The IIS SMTP virtual server is not available on this machine"));
				status.Expanded = false;
				Assert.Empty(status.Items);
				env.Main.Dispose();
			}
		}
	}
}
