/*
 * Shared helpers for the update component. They read named settings from the PP4_SYSPARAMS
 * CodeBase table, and read and write string values under HKLM\Software\QuariTo\Policy Patrol\4.0.
 * They also join paths and parse compact date strings. Failures generally fall back to the
 * caller's default instead of throwing.
 */
using System;
using Microsoft.Win32;
using System.IO;
using ADODB;
using CDO;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Update
{
	public class MiscUtils
	{
		public static int GetSystemParameterInt(Code4 cb, string DataPath, string ParamName, int DefaultValue)
		{
			// The default is turned into a string and parsed back. A non-numeric stored value
			// makes Convert.ToInt32 throw FormatException.
			return Convert.ToInt32(GetSystemParameter(cb, DataPath, ParamName, DefaultValue.ToString()));
		}

		public static string GetSystemParameter(Code4 cb, string DataPath, string ParamName, string DefaultValue)
		{
			string Value = DefaultValue;

			Data4 data = new Data4(cb, DataPath + @"\PP4_SYSPARAMS");

			// If the table cannot be opened, the session error is reset so later calls on cb are
			// unaffected, and the default is returned.
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return Value;
			}

			Field4 fieldName;
			Field4 fieldValue;

			fieldName = new Field4(data, "NAME");
			fieldValue = new Field4(data, "VALUE");

			Relate4set set = new Relate4set(data);
			// Single quotes are stripped so the query literal stays well formed. The loop below
			// rechecks each row against the trimmed, uppercased name, so a name containing a quote
			// never matches.
			set.querySet("UPPER(NAME)='" + ParamName.ToUpper().Replace("'", "") + "'");

			set.top();
			while (set.eof() == 0)
			{
				if (fieldName.str().Trim() == ParamName.ToUpper())
				{
					// If several rows match, the last one wins. The value is returned untrimmed.
					Value = fieldValue.str();
				}

				set.skip(1);
			}

			set.free();
			data.close();

			return Value;
		}

		public static string GetPPRegValue(string ValueName, string Default)
		{
			string ValueData = Default;

			try
			{
				RegistryKey RegistryRoot = Registry.LocalMachine;
				RegistryKey RegistryNode1 = RegistryRoot.OpenSubKey("Software");
				RegistryKey RegistryNode2 = RegistryNode1.OpenSubKey("QuariTo");
				RegistryKey RegistryNode3 = RegistryNode2.OpenSubKey(@"Policy Patrol");
				RegistryKey RegistryNode4 = RegistryNode3.OpenSubKey(@"4.0");
				
				// Any missing key makes OpenSubKey return null, and the next call then throws. A
				// value that is not a string fails the cast. Either exception is caught before
				// ValueData is reassigned, so Default is returned.
				ValueData = (string)RegistryNode4.GetValue(ValueName);

				if (ValueData == null)
				{
					ValueData = Default;
				}

				RegistryNode3.Close();
				RegistryNode2.Close();
				RegistryNode1.Close();
				RegistryRoot.Close();

			}
			catch
			{
			}

			return ValueData;
		}

		public static void SetPPRegValue(string ValueName, string Value)
		{
			try
			{
				RegistryKey RegistryRoot = Registry.LocalMachine;
				RegistryKey RegistryNode1 = RegistryRoot.OpenSubKey("Software");
				RegistryKey RegistryNode2 = RegistryNode1.OpenSubKey("QuariTo");
				RegistryKey RegistryNode3 = RegistryNode2.OpenSubKey(@"Policy Patrol");
				// Only the final key is opened writable. Missing keys or lacking write permission
				// are silently ignored.
				RegistryKey RegistryNode4 = RegistryNode3.OpenSubKey(@"4.0", true);

				RegistryNode4.SetValue(ValueName, Value);

				RegistryNode3.Close();
				RegistryNode2.Close();
				RegistryNode1.Close();
				RegistryRoot.Close();

			}
			catch
			{
			}
		}

		public static string StripTrailingBackspace(string Path)
		{
			// Removes at most one trailing backslash. For example, "c:\logs\" becomes "c:\logs".
			if (Path.EndsWith(@"\"))
			{
				Path = Path.Substring(0, Path.Length - 1);
			}

			return Path;
		}

		public static string CreatePathFilename(string Path, string Filename)
		{
			// For example, "c:\data" and "PP4_MSGEVENTS" give "c:\data\PP4_MSGEVENTS". "c:\data\"
			// gives the same result.
			if (Path.EndsWith(@"\"))
			{
				return Path + Filename;
			}

			return Path + @"\" + Filename;
		}

		public static DateTime StrDateToDate(string strDate)
		{
			// Accepts yyyyMMdd (8 characters), yyyyMMddHHmm (12) and yyyyMMddHHmmss (14). Any
			// other length returns the current time. Non-digit characters throw FormatException,
			// and impossible dates throw ArgumentOutOfRangeException.
			if (strDate.Length == 8)
				return new DateTime(Convert.ToInt32(strDate.Substring(0, 4)), Convert.ToInt32(strDate.Substring(4, 2)), Convert.ToInt32(strDate.Substring(6, 2)));
			else if (strDate.Length == 12)
				return new DateTime(Convert.ToInt32(strDate.Substring(0, 4)), Convert.ToInt32(strDate.Substring(4, 2)), Convert.ToInt32(strDate.Substring(6, 2)),
								Convert.ToInt32(strDate.Substring(8, 2)), Convert.ToInt32(strDate.Substring(10, 2)), 0);
			else if (strDate.Length == 14)
				return new DateTime(Convert.ToInt32(strDate.Substring(0, 4)), Convert.ToInt32(strDate.Substring(4, 2)), Convert.ToInt32(strDate.Substring(6, 2)),
								Convert.ToInt32(strDate.Substring(8, 2)), Convert.ToInt32(strDate.Substring(10, 2)), Convert.ToInt32(strDate.Substring(12, 2)));
			else
				return DateTime.Now;
		}
	}
}
