/*
 * Shared helpers for the downloader: settings under PPKey in HKLM, event log entries, recipient
 * parsing from headers, and path building. The registry read, event log write and file save catch
 * every error and give back the default, nothing or false.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace QuariTo.PolicyPatrol.Email.POP3Downloader
{
	public class MiscUtils
	{
		public const string PPKey = @"Software\QuariTo\Policy Patrol\4.0";

		public static void LogToEventLog(string Message)
		{
			WriteEventLog(Message, EventLogEntryType.Information);
		}

		public static void LogErrorToEventLog(string Message)
		{
			WriteEventLog(Message, EventLogEntryType.Error);
		}

		static void WriteEventLog(string Message, EventLogEntryType Type)
		{
			try
			{
				EventLog.WriteEntry("Policy Patrol 4 POP3 downloader", Message, Type);
			}
			catch
			{
			}
		}

		// To: and Cc: of the header block (folded lines joined).
		public static void ExtractRecipientFromHeaders(string Headers, out string Recipients)
		{
			Recipients = "";
			// With no blank line, the whole text is treated as headers.
			int end = Headers.IndexOf("\r\n\r\n");
			string h = (end < 0 ? Headers : Headers.Substring(0, end)).Replace("\r\n ", " ").Replace("\r\n\t", " ");
			// In multiline mode $ matches before \n, so each captured value still ends in \r,
			// which Trim removes. "To: a@x\r\nCc: b@y" gives "a@x,b@y".
			foreach(Match m in Regex.Matches(h, @"^(To|Cc):(.*)$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
				Recipients += (Recipients.Length > 0 ? "," : "") + m.Groups[2].Value.Trim();
		}

		// "Name <a@x>, b@y" -> "a@x,b@y"
		public static string GetEmailAddress(string Addresses)
		{
			string r = "";
			// An address is any run around an @ that has no spaces, angle brackets, commas,
			// semicolons or quotes, so display names drop out.
			foreach(Match m in Regex.Matches(Addresses, @"[^\s<>,;""']+@[^\s<>,;""']+"))
				r += (r.Length > 0 ? "," : "") + m.Value;
			return r;
		}

		public static string CreatePathFilename(string PathName, string Filename)
		{
			// Backslashes are turned into the platform's separator before the parts are joined.
			return Path.Combine(PathName.Replace('\\', Path.DirectorySeparatorChar), Filename);
		}

		public static string GetFilename(string PathFilename)
		{
			return Path.GetFileName(PathFilename);
		}

		public static string GetPPRegValue(string ValueName, string Default)
		{
			try
			{
				// If the key is missing, OpenSubKey returns null, the next call throws, and the
				// catch returns Default.
				RegistryKey key = Registry.LocalMachine.OpenSubKey(PPKey);
				string r = Convert.ToString(key.GetValue(ValueName, Default));
				key.Close();
				return r;
			}
			catch
			{
				return Default;
			}
		}

		public static bool SaveFile(string Filename, string Content)
		{
			try
			{
				File.WriteAllText(Filename, Content);
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
