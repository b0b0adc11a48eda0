using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	public partial class TestEnv
	{
		/// <summary>Starts the console with the local computer, connects to it as the current user (taking the offered evaluation serial) and returns its taskpad.</summary>
		public Control Connect(out PP_Computer computer)
		{
			computer = Connect();
			return ((Panel)Field(Main, "panelClient")).Controls[0];
		}

		/// <summary>Closes a message box with Yes.</summary>
		public static bool Yes(Form f)
		{
			if (f.GetType().Name != "MessageBoxForm") return false;
			f.DialogResult = DialogResult.Yes;
			f.Close();
			return true;
		}

		/// <summary>A field of every row of a table, read through a new session as after a restart.</summary>
		public static List<string> Rows(string table, string field)
		{
			List<string> l = new List<string>();
			CodeBase.Data4 d = new CodeBase.Data4(new CodeBase.Code4(), table);
			CodeBase.Field4 f = new CodeBase.Field4(d, field);
			for (d.top(); d.eof() == 0; d.skip(1)) l.Add(f.str().Trim());
			d.close();
			return l;
		}
	}
}
