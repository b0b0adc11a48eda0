/*
 * Looks up localized strings, loading every KEY=Text line of the embedded Strings.restext into a
 * static table on the first call. A missing key comes back as the key itself, and arguments, when
 * given, are formatted into the text.
 */
using System;
using System.Collections;
using System.IO;

namespace QuariTo.PolicyPatrol.UI.Resources
{
	/// <summary>
	/// Localized strings of the UI library, read from the embedded Strings.restext (KEY=Text).
	/// </summary>
	public class ResourceUtils
	{
		private static Hashtable strings;

		public static string GetString(string key, params object[] args)
		{
			if (strings == null)
			{
				Hashtable table = new Hashtable();
				using (StreamReader sr = new StreamReader(typeof(ResourceUtils).Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.UI.Strings.restext")))
				{
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						int i = line.IndexOf('=');
						// Lines starting with "#" and lines without a non-empty key before "=" are
						// skipped, and a repeated key keeps its last value.
						if (i > 0 && !line.StartsWith("#"))
							table[line.Substring(0, i).Trim()] = line.Substring(i + 1).Replace("\\n", "\n");
					}
				}
				strings = table;
			}
			string s = strings[key] as string;
			if (s == null)
				return key;
			// Without arguments string.Format is skipped, so braces in the text stay as written.
			return args.Length > 0 ? string.Format(s, args) : s;
		}
	}
}
