using System;
using System.Windows.Forms;
using Xunit;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
namespace Console.Tests
{
	public class RulesSmokeTmp
	{
		[Fact]
		public void Wizard()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Component component = env.Plugin(env.Connect(), "PP4_Rules.DLL");
				string log = "";
				env.Answer = f =>
				{
					log += f.GetType().Name + ";";
					if (!(f is frmWizard)) { log += string.Join("|", Array.ConvertAll(f.Controls.Find("txtMessage", true), c => c.Text)) + f.Text; return false; }
					Control step = ((Panel)TestEnv.Field(f, "panelUCClient")).Controls[0];
					log += step.GetType().Name + ";";
					if (step.GetType().Name == "ucStep6") { ComboBox c = (ComboBox)TestEnv.Field(step, "comboPrimaryAction"); log += c.Items.Count + ";"; if (c.SelectedIndex < 0) c.SelectedIndex = 0; }
					if (step.GetType().Name == "ucStep8") { ((TextBox)TestEnv.Field(step, "txtRuleName")).Text = "R1"; log += ((Control)TestEnv.Field(step, "txtRuleDesc")).Text.Replace("\n", "/") + ";"; }
					return TestEnv.Click(f, "btnNext");
				};
				component.ParentFolder.NewItemWizard("");
				System.IO.File.WriteAllText("/tmp/h027/log.txt", log);
				Assert.True(DataUtils.RowExistsInTable(component.Computer.Codebase, "PP4_RULES", "NAME='R1'"), log);
				env.Main.Dispose();
			}
		}
	}
}
