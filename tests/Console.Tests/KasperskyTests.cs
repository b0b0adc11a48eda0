/*
 * Drives the engine plug-in's update settings and its action property pages through the console
 * after passing the licence gate. It checks what each change writes to the registry and to the
 * codebase tables. Both tests start from Pad, which connects, loads the plug-in, selects its
 * folder node so the console builds the taskpad, and returns that taskpad. Each test disposes the
 * main form before the environment itself is disposed.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using CodeBase;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Kaspersky engine settings (020, PP4_Kaspersky.DLL) from behind the licence gate.</summary>
	public class KasperskyTests
	{
		private static ucBaseTaskpad Pad(TestEnv env, out PP_Component component)
		{
			component = env.Plugin(env.ConnectBehindGate(), "PP4_Kaspersky.DLL");
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			// DoEvents lets the tree-selection change build the taskpad inside panelClient before
			// Controls[0] is read.
			Application.DoEvents();
			return (ucBaseTaskpad)((Panel)TestEnv.Field(env.Main, "panelClient")).Controls[0];
		}

		private static string Klav(string name)
		{
			// OpenSubKey returns null when the subkey is absent, so the chained GetValue then
			// throws and the test fails. Values are compared as strings.
			return (string)Registry.LocalMachine.OpenSubKey(TestEnv.ProductKey + @"\AV\Klav").GetValue(name);
		}

		[Fact]
		public void UpdateIntervalIsSavedInMinutesAndCanBeDisabled()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component;
				ucBaseTaskpad pad = Pad(env, out component);
				Code4 cb = component.Computer.Codebase;
				// The unit combo starts at index 1. With the interval set to 2, the stored value
				// is 2880, which is 2 × 1440 minutes. Switching to index 0 gives 120, which is 2 ×
				// 60. So index 1 counts days and index 0 counts hours.
				Assert.Equal(1, ((ComboBox)TestEnv.Field(pad, "comboUnit")).SelectedIndex);
				((NumericUpDown)TestEnv.Field(pad, "txtInterval")).Value = 2;
				Assert.Equal("2880", Klav("UpdateInterval"));
				((ComboBox)TestEnv.Field(pad, "comboUnit")).SelectedIndex = 0;
				Assert.Equal("120", Klav("UpdateInterval"));
				Assert.Equal("0", DataUtils.GetSystemParameter(cb, "SYS_KASPERSKY_UPDATE_UNIT", ""));
				((CheckBox)TestEnv.Field(pad, "chkEnableUpdates")).Checked = false;
				Assert.Equal("1", Klav("UpdateDisable"));
				Assert.Equal(0, DataUtils.GetSystemParameterInt(cb, "SYS_KASPERSKY_UPDATE_ENABLE", 1));
				// Turning updates off also sets the ReloadUpdComponents flag to 1.
				Assert.Equal("1", RegUtils.GetPPString("ReloadUpdComponents"));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void InfectedActionIsSavedFromThePropertyPages()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component;
				ucBaseTaskpad pad = Pad(env, out component);
				Code4 cb = component.Computer.Codebase;
				// Builds PP4_ASACTIONS by hand, all fields 100 wide. Names containing _D, _N or
				// _V, plus LM_USER, become character fields, and the rest become numeric. For
				// example, HEAD_NAME and SCL_VALUE are character fields, while ACT_ID and ACT_HEAD
				// are numeric.
				Field4info f = new Field4info(ref cb);
				foreach (string n in "ACT_ID PRI_ACTION PRI_DATA ACT_HEAD HEAD_NAME HEAD_VALUE ACT_SCL SCL_VALUE LM_DATE LM_USER".Split(' '))
					f.add(n, n.Contains("_D") || n.Contains("_N") || n.Contains("_V") || n == "LM_USER" ? 'C' : 'N', 100, 0, 1);
				Tag4info t = new Tag4info(cb);
				t.add("TAG_PK", "ACT_ID", "", 20, 0);
				new Data4().create(ref cb, "PP4_ASACTIONS", ref f, ref t);
				component.ComponentDescriptor.CreateTableStructure(cb);
				// The handler fills the first property page with the REDIRECT action and an
				// address, then clicks OK. The asserts show that row 1000101 receives these
				// values, while row 1000102 keeps action 0.
				env.Answer = d =>
				{
					if (!(d is frmProperties)) return false;
					Control page = ((TabControl)TestEnv.Field(d, "tcMain")).TabPages[0].Controls[0];
					((ComboBox)TestEnv.Field(page, "comboAction")).SelectedIndex = (int)PriAction.REDIRECT;
					((TextBox)TestEnv.Field(page, "txtData")).Text = "virus@example.com";
					return TestEnv.Click(d, "btnOK");
				};
				TestEnv.Call(pad, "btnActions_Click", null, null);
				Assert.Equal("2", DataUtils.GetTableValue(cb, "PP4_ASACTIONS", "ACT_ID=1000101", "PRI_ACTION"));
				Assert.Equal("virus@example.com", DataUtils.GetTableValue(cb, "PP4_ASACTIONS", "ACT_ID=1000101", "PRI_DATA"));
				Assert.Equal("0", DataUtils.GetTableValue(cb, "PP4_ASACTIONS", "ACT_ID=1000102", "PRI_ACTION"));
				env.Main.Dispose();
			}
		}
	}
}
