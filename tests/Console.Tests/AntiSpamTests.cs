using System;
using System.Windows.Forms;
using Xunit;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The anti-spam plug-in (007) from behind the licence gate: its sub-folders' lists.
	/// </summary>
	public class AntiSpamTests
	{
		/// <summary>Shows the list of the plug-in's default sub-folder of the given type.</summary>
		private static Control List(TestEnv env, PP_Component component, string type)
		{
			CodeBase.Code4 cb = component.Computer.Codebase;
			int id = Convert.ToInt32(DataUtils.GetTableValue(cb, "PP4_FOLDERS", "TYPE='" + type + "'", "FOLDER_ID"));
			Node node = new Node();
			node.Tag = new PP_Folder(component, id, component.ParentFolder.FolderID, type, type, "", node);
			component.ParentFolder.FolderNode.Items.Add(node);
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = node;
			return env.Pad;
		}

		[Fact]
		public void BayesianClearEmptiesWordsAndCounters()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				CodeBase.Code4 cb = component.Computer.Codebase;
				CodeBase.Data4 d = new CodeBase.Data4(cb, "PP4_BAYESIAN");
				d.appendStart(0); d.blank(); new CodeBase.Field4(d, "WORD").assign("viagra"); d.append(); d.close();
				DataUtils.SetSystemParameter(cb, "SYS_BAYESIAN_NOSPAMMESSAGES", 12);
				DataUtils.SetSystemParameter(cb, "SYS_BAYESIAN_ENABLE", 1);
				Control list = List(env, component, "BAYESIAN");
				env.Answer = TestEnv.Yes;
				TestEnv.Call(list, "btnClear_Click", null, null);
				d = new CodeBase.Data4(cb, "PP4_BAYESIAN");
				Assert.Equal(0, d.recCount()); d.close();
				Assert.Equal(0, DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_NOSPAMMESSAGES", -1));
				Assert.Equal(0, DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_ENABLE", -1));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void RecipientWizardRefusesMissingServerThenStoresExchangeLookup()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.ConnectBehindGate(), "PP4_AntiSpam.DLL");
				Control list = List(env, component, "RECIP");
				env.Answer = f =>
				{
					if (!(f is frmWizard)) return false;
					Control step = ((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0];
					if (step.GetType().Name == "ucStep1_RECIP") ((RadioButton[])TestEnv.Field(step, "radioType"))[1].Checked = true;
					if (step.GetType().Name == "ucStep2_RECIP_EX55" && env.SawDialog("Enter the Exchange server")) ((TextBox)TestEnv.Field(step, "txtDC")).Text = "mail1";
					return TestEnv.Click(f, "btnNext");
				};
				TestEnv.Call(list, "btnNew_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "2" }, TestEnv.Rows("PP4_RECIPVER", "TYPE"));
				Assert.Equal(new[] { "mail1" }, TestEnv.Rows("PP4_RECIPVER", "SERVER"));
				env.Main.Dispose();
			}
		}
	}
}
