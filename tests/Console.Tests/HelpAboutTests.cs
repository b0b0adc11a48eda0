/*
 * Tests Help > About and Help > Contents. About must show a dialog carrying the console assembly's
 * version. Contents first reports the missing .chm under `HelpPath`. Then, once the file exists,
 * the Help button on the update-settings form must lead to a dialog naming the file and its topic.
 * The original `HelpPath` value is put back at the end if one existed.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>Help > About and Help > Contents (the help file named by registry HelpPath).</summary>
	public class HelpAboutTests
	{
		[Fact]
		public void AboutShowsVersionAndHelpOpensTheFileAndTopicFromHelpPath()
		{
			using (TestEnv env = new TestEnv())
			{
				env.Connect();
				TestEnv.Call(env.Main, "menuItemAbout_Click", null, null);
				Assert.True(env.SawDialog("frmAbout:"));
				Assert.True(env.SawDialog(typeof(frmAbout).Assembly.GetName().Version.ToString()));

				RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
				// Saved so that the previous `HelpPath` can be restored after the test.
				object old = k.GetValue("HelpPath");
				k.SetValue("HelpPath", env.DataPath);
				string chm = Path.Combine(env.DataPath, "PP4.chm");
				TestEnv.Call(env.Main, "menuItemContents_Click", null, null);
				// No PP4.chm exists yet, so the not-found text, with this path in parentheses, is
				// expected.
				Assert.True(env.SawDialog(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", "File not found (" + chm + ")")));

				// with the file there, the help viewer (MONO_HELP_VIEWER) is started on file and topic
				File.WriteAllText(chm, "");
				// A viewer command name that is not meant to exist; the assert expects a dialog
				// whose text is the file path with the topic appended.
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "pp-no-viewer");
				int n = 0;
				// Only the first `frmUpdateSettings` gets its Help button clicked. `n` increases
				// only when the form is that type, and `n++ == 0` holds just once.
				env.Answer = f => f is frmUpdateSettings && n++ == 0 && TestEnv.Click(f, "btnHelp");
				TestEnv.Call(env.Pad, "taskUpdates_Click", null, null);
				Assert.True(env.SawDialog(chm + "::/PP4.chm::AutomaticUpdates.htm"));
								if (old != null) k.SetValue("HelpPath", old);
				k.Close();
				env.Main.Dispose();
			}
		}
	}
}
