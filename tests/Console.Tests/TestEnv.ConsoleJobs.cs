using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	public partial class TestEnv
	{
		/// <summary>The taskpad frmMain shows (after Connect: the computer's).</summary>
		public Control Pad { get { return ((Panel)Field(Main, "panelClient")).Controls[0]; } }

		/// <summary>Exits the console (File > Exit, answered Yes) and starts it again connected.</summary>
		public PP_Computer Restart()
		{
			Answer = Yes;
			Main.Close();
			return Connect();
		}

		/// <summary>Types a file name into an open/save dialog and presses its Open/Save button.</summary>
		public static bool ChooseFile(Form f, string filename)
		{
			BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
			object dlg = f.GetType().GetField("owner", all).GetValue(f);
			((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", all).GetValue(dlg)).Text = filename;
			Button b = (Button)typeof(FileDialog).GetField("openSaveButton", all).GetValue(dlg);
			f.BeginInvoke((MethodInvoker)delegate { b.PerformClick(); });
			return true;
		}
	}
}
