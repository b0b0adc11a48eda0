using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace QuariTo.PolicyPatrol.Email.Administration.Resources
{
	/// <summary>
	/// The console's texts by key, read from the string tables (one KEY=Text file per part)
	/// embedded in this assembly. Arguments fill the {0}, {1}.. places.
	/// </summary>
	public class ResourceUtils
	{
		private static Hashtable g_strings = null;

		public static string GetString(string Key, params object[] Args)
		{
			if (g_strings == null)
				g_strings = LoadStrings();
			string text = g_strings[Key] as string;
			if (text == null)
				return Key;
			return Args == null || Args.Length == 0 ? text : string.Format(text, Args);
		}

		private static Hashtable LoadStrings()
		{
			Hashtable strings = new Hashtable();
			Assembly asm = typeof(ResourceUtils).Assembly;
			foreach (string name in asm.GetManifestResourceNames())
			{
				if (!name.EndsWith(".restext")) continue;
				using (StreamReader reader = new StreamReader(asm.GetManifestResourceStream(name)))
				{
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						int eq = line.IndexOf('=');
						if (eq > 0 && !line.StartsWith(";"))
							strings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
					}
				}
			}
			return strings;
		}
	}
}
