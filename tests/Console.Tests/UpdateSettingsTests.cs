/*
 * Checks the automatic-update settings dialog reached from the computer pad. The first test marks
 * the updater as installed in the LocalMachine product key, saves the settings through
 * frmUpdateSettings, and checks that the ReloadUpdComponents flag is written. It then restarts the
 * console and reads the same values back from the reopened dialog. The second test enters an
 * interval of 100 and expects a validation message, the dialog to reopen, and no SYS_UPD_INTERVAL
 * parameter to be stored.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Automatic update settings (computer taskpad > Automatic updates).</summary>
	public class UpdateSettingsTests
	{
		[Fact]
		public void SettingsAreSavedFlagTheUpdaterAndShowAgainAfterRestart()
		{
			using (TestEnv env = new TestEnv())
			{
				// Any earlier ReloadUpdComponents is removed, with false meaning no error if it is
				// absent, so a "1" read later can only come from this save.
				RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
				k.SetValue("UpdaterInstalled", "1");
				k.DeleteValue("ReloadUpdComponents", false);
				k.Close();
				env.Connect();
				Assert.True(((Xceed.SmartUI.SmartItem)TestEnv.Field(env.Pad, "panelGroupUpdates")).Visible);
				env.Answer = f =>
				{
					if (!(f is frmUpdateSettings)) return false;
					((CheckBox)TestEnv.Field(f, "chkEnable")).Checked = true;
					((NumericUpDown)TestEnv.Field(f, "txtInterval")).Value = 12;
					((ComboBox)TestEnv.Field(f, "comboUnit")).SelectedIndex = 0;
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(env.Pad, "taskUpdates_Click", null, null);
				Assert.Equal("1", RegUtils.GetPPString("ReloadUpdComponents"));

				// Restart answers the exit prompt with Yes, closes the window and connects again.
				// The answer below then only reads the dialog and declines it.
				env.Restart();
				string shown = null;
				env.Answer = f =>
				{
					if (f is frmUpdateSettings)
						shown = ((CheckBox)TestEnv.Field(f, "chkEnable")).Checked + " " + ((NumericUpDown)TestEnv.Field(f, "txtInterval")).Value + " " + ((ComboBox)TestEnv.Field(f, "comboUnit")).SelectedIndex;
					return false;
				};
				TestEnv.Call(env.Pad, "taskUpdates_Click", null, null);
				Assert.Equal("True 12 0", shown);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void IntervalOutsideOneTo99IsRefusedAndNothingSaved()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer computer = env.Connect();
				int shown = 0;
				env.Answer = f =>
				{
					// shown counts how often frmUpdateSettings appears. Only the first appearance
					// is filled with 100 and OK, and any later one is declined.
					if (!(f is frmUpdateSettings) || shown++ > 0) return false;
					((CheckBox)TestEnv.Field(f, "chkEnable")).Checked = true;
					((NumericUpDown)TestEnv.Field(f, "txtInterval")).Value = 100;
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(env.Pad, "taskUpdates_Click", null, null);
				Assert.True(env.SawDialog(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("FRMAUTOUPDATES_VALIDATION_INVALIDINTERVAL")));
				// A count of 2 shows that the dialog was opened again after the refusal.
				Assert.Equal(2, shown);
				// The default "none" comes back only if SYS_UPD_INTERVAL was never stored.
				Assert.Equal("none", DataUtils.GetSystemParameter(computer.Codebase, "SYS_UPD_INTERVAL", "none"));
				env.Main.Dispose();
			}
		}
	}
}
