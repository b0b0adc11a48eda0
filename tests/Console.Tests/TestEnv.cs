/*
 * Gives each test its own temporary data folder and points the CodeBase and ADODB data variables
 * and four product registry values at it. Saved computers and layout are cleared so the console
 * starts bare. A WinForms timer, which ticks on the UI thread while a modal loop pumps messages,
 * hands the topmost visible modal form to Answer and records its text in Seen. A form Answer
 * declines is closed. Dispose stops the timer, restores the registry values and deletes the
 * folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// Prepares what a start needs (data folder, registry values) and answers the modal dialogs
	/// that a job opens, the way a user would.
	/// </summary>
	public partial class TestEnv : IDisposable
	{
		public const string ProductKey = @"Software\QuariTo\Policy Patrol\4.0";
		/// <summary>The build's output folder, where the console, its plug-ins and the tests are.</summary>
		public static readonly string Bin = Path.GetDirectoryName(typeof(TestEnv).Assembly.Location);
		public readonly string DataPath;
		public readonly System.Collections.Generic.List<string> Seen = new System.Collections.Generic.List<string>();
		/// <summary>Answers a dialog; returns false to leave it open for now.</summary>
		public Func<Form, bool> Answer = f => false;
		private Timer g_timer = new Timer();
		private Form g_last;
		private System.Collections.Generic.Dictionary<string, object> g_saved = new System.Collections.Generic.Dictionary<string, object>
			{ { "ComponentPath", null }, { "DataPath", null }, { "LogPath", null }, { "TempPath", null } };
		private DateTime g_lastTime;

		public TestEnv()
		{
			DataPath = Path.Combine(Path.GetTempPath(), "pptest-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(DataPath);
			Environment.SetEnvironmentVariable("CODEBASE_DATA", DataPath);
			Environment.SetEnvironmentVariable("ADODB_DATA", DataPath);
			RegistryKey k = Registry.LocalMachine.CreateSubKey(ProductKey);
			// The keys are copied to a list first because the loop assigns into the dictionary. A
			// value that was absent is saved as null, which Dispose turns back into a deletion.
			foreach (string name in new System.Collections.Generic.List<string>(g_saved.Keys))
			{
				g_saved[name] = k.GetValue(name);
				// ComponentPath points at the build output so plug-ins load from there. The other
				// three values share DataPath.
				k.SetValue(name, name == "ComponentPath" ? TestEnv.Bin : DataPath);
			}
			k.Close();
			Registry.CurrentUser.DeleteSubKeyTree(ProductKey + @"\Computers", false);
			Registry.LocalMachine.DeleteSubKeyTree(ProductKey + @"\Layout", false);
			g_timer.Interval = 100;
			g_timer.Tick += delegate
			{
				Form top = null;
				foreach (Form f in Application.OpenForms)
					if (f.Modal && f.Visible) top = f;
				// The same form is offered again only after a second, so a form still open after
				// its answer, such as one with a pending click, gets another turn.
				if (top == null || (top == g_last && (DateTime.Now - g_lastTime).TotalSeconds < 1)) return;
				g_last = top;
				g_lastTime = DateTime.Now;
				Seen.Add(top.GetType().Name + ":" + AllText(top));
				if (!Answer(top))
				{
					// A message box gets OK, any other form Cancel.
					top.DialogResult = top.GetType().Name == "MessageBoxForm" ? DialogResult.OK : DialogResult.Cancel;
					top.Close();
				}
			};
			g_timer.Start();
		}

		public bool SawDialog(string textPart)
		{
			return Seen.Exists(s => s.IndexOf(textPart, StringComparison.OrdinalIgnoreCase) >= 0);
		}

		public static string AllText(Control c)
		{
			string s = c.Text;
			FieldInfo message = c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			// Message boxes keep their text in this private field, not in a child control.
			if (message != null) s += "|" + message.GetValue(c);
			foreach (Control child in c.Controls) s += "|" + AllText(child);
			return s;
		}

		/// <summary>Clicks a button of a dialog once the timer's tick has returned.</summary>
		public static bool Click(Form f, string button)
		{
			Button b = (Button)Field(f, button);
			// BeginInvoke defers the click until the tick returns, so a dialog the click opens
			// does not run inside the tick handler.
			f.BeginInvoke((MethodInvoker)delegate { b.PerformClick(); });
			return true;
		}

		public static object Field(object o, string name)
		{
			// A missing name fails with a NullReferenceException. Private fields declared on a
			// base class are not found.
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(o, args);
		}

		public void Dispose()
		{
			g_timer.Stop();
			// the registry values a start of the console uses are put back as they were
			RegistryKey k = Registry.LocalMachine.CreateSubKey(ProductKey);
			foreach (System.Collections.Generic.KeyValuePair<string, object> saved in g_saved)
				if (saved.Value == null) k.DeleteValue(saved.Key, false); else k.SetValue(saved.Key, saved.Value);
			k.Close();
			Registry.LocalMachine.DeleteSubKeyTree(ProductKey + @"\Layout", false);
			// A folder that cannot be deleted is left behind rather than failing the test.
			try { Directory.Delete(DataPath, true); } catch { }
		}
	}
}
