/*
 * Checks the SMTP virtual server entries in the Status group of the computer taskpad. Status marks
 * instances 1 and 3 as installed in the product registry key and clears 2 and 4 before connecting,
 * so the group should hold two entries. Read queries a real Monitoring for one instance's six
 * status flags. BehindLicenceGate wraps Monitoring in a RealProxy, so the taskpad can be given a
 * licensed-looking status while every call still runs against the real object.
 */
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ExplorerTaskPane;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace Console.Tests
{
	/// <summary>Filtering status of the SMTP virtual servers (computer taskpad > Status).</summary>
	public class ServerStatusTests
	{
		/// <summary>Virtual servers 1 and 3 installed; the computer's Status group expanded.</summary>
		private static Group Status(TestEnv env)
		{
			RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
			k.SetValue("SMTPVS1Installed", "1");
			k.SetValue("SMTPVS3Installed", "1");
			// DeleteValue with false does not throw when the value is absent, so values left from
			// earlier runs are cleared either way.
			k.DeleteValue("SMTPVS2Installed", false);
			k.DeleteValue("SMTPVS4Installed", false);
			k.Close();
			env.Connect();
			Group status = (Group)TestEnv.Field(env.Pad, "panelGroupStatus");
			Assert.True(status.Visible);
			status.Expanded = true;
			return status;
		}

		private static bool[] Read(int instance)
		{
			bool[] s = new bool[6];
			string err;
			// The six out flags land in s in call order.
			Assert.True(new Monitoring().GetPolicyPatrolStatus(instance, out s[0], out s[1], out s[2], out s[3], out s[4], out s[5], out err));
			return s;
		}

		[Fact]
		public void UnlicensedServerOffersSinkRegistrationOnThePickupFolder()
		{
			using (TestEnv env = new TestEnv())
			{
				Group status = Status(env);
				Assert.Equal(2, status.Items.Count);
				SmartItem vs3 = status.Items[1];
				// no valid licence: the code shows the virtual server as not installed, whatever its state
				Assert.Equal(2, vs3.ImageIndex);
				Assert.Equal(ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_NOTINSTALLED", "3"), vs3.Text);
				env.Answer = f =>
				{
					// frmSelectFolder is matched by type name and its folder is set to the test
					// data path. Any other form is answered yes only if it asks to register the
					// sinks again.
					if (f.GetType().Name == "frmSelectFolder")
					{
						((TextBox)TestEnv.Field(f, "txtFolder")).Text = env.DataPath;
						return TestEnv.Click(f, "btnOK");
					}
					return TestEnv.AllText(f).Contains("register the sinks again?") && TestEnv.Yes(f);
				};
				TestEnv.Call(vs3, "OnClick");
				Assert.True(env.SawDialog("The sinks have been registered."));
				// After the click, instance 3's flags read false and then five trues. Instance 1's
				// third flag stays false, so registration touched only instance 3, and the group
				// still holds two entries.
				Assert.Equal(new[] { false, true, true, true, true, true }, Read(3));
				Assert.False(Read(1)[2]);
				Assert.Equal(2, status.Items.Count);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void StatusReadAgainListsEachServerOnce()
		{
			using (TestEnv env = new TestEnv())
			{
				Group status = Status(env);
				// Running UpdateSecurity again reads the status once more without adding duplicate
				// entries.
				TestEnv.Call(env.Pad, "UpdateSecurity");
				Assert.Equal(2, status.Items.Count);
				env.Main.Dispose();
			}
		}

		/// <summary>
		/// The in-process Monitoring whose status carries the licence answer the test sets: the licence
		/// validator refuses every serial, so the status entry is shown from right behind that check.
		/// </summary>
		private class BehindLicenceGate : RealProxy
		{
			private readonly Monitoring monitoring = new Monitoring();

			public BehindLicenceGate() : base(typeof(Monitoring)) { }

			public override IMessage Invoke(IMessage msg)
			{
				IMethodCallMessage call = (IMethodCallMessage)msg;
				object[] args = call.Args;
				// Each call runs against the real Monitoring with the same argument array, so its
				// out values are written into that array first.
				object result = call.MethodBase.Invoke(monitoring, args);
				// args[0] is the instance, so args[1] is the first out flag, the one Read(3)[0]
				// showed as false in the unlicensed test. It is forced to true only for
				// GetPolicyPatrolStatus.
				if (call.MethodName == "GetPolicyPatrolStatus") args[1] = true;
				// Passing args as the out arguments hands the altered array back to the caller.
				return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
			}
		}

		[Fact]
		public void LicensedServerShowsItsStateAndStopAndStartSwitchIt()
		{
			using (TestEnv env = new TestEnv())
			{
				Group status = Status(env);
				string err;
				// Sinks are registered on instance 1 through the real Monitoring before the
				// proxied status is read.
				Assert.True(new Monitoring().RegisterPolicyPatrolSinks(1, env.DataPath, out err));
				Monitoring licensed = (Monitoring)new BehindLicenceGate().GetTransparentProxy();
				status.Items.Clear();
				// The group is cleared and the entry is rebuilt from the proxy for instance 1.
				TestEnv.Call(env.Pad, "CreatePolicyPatrolStatusEntry", licensed, 1);
				SmartItem vs1 = status.Items[0];
				Assert.Equal(0, vs1.ImageIndex);
				Assert.Equal(ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_RUNNING", "1"), vs1.Text);
				TestEnv.Call(vs1, "OnClick");
				Assert.Equal(ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_STOPPED", "1"), vs1.Text);
				// read again, the status shows the stopped server
				status.Items.Clear();
				TestEnv.Call(env.Pad, "CreatePolicyPatrolStatusEntry", licensed, 1);
				vs1 = status.Items[0];
				// Rebuilt after the stop, the entry shows image 1. Clicking again starts the
				// server, giving image 0 and a second flag of true.
				Assert.Equal(1, vs1.ImageIndex);
				TestEnv.Call(vs1, "OnClick");
				Assert.Equal(0, vs1.ImageIndex);
				Assert.True(Read(1)[1]);
				env.Main.Dispose();
			}
		}
	}
}
