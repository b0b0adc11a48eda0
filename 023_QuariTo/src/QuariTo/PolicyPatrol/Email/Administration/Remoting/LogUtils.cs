using System;
using System.Diagnostics;
using System.IO;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Log file, event log and database upkeep of the remote manager. Failures are swallowed.
	/// </summary>
	public class LogUtils
	{
		private const string Source = "Policy Patrol 4 Remote Manager";

		private static string LogPath
		{
			get { return MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("LogPath", "c:")); }
		}

		// One file per day, PP4_REM<yyyyMMdd>.log; EnableDebugLogging "0" turns it off.
		public static void LogToFile(string Message)
		{
			if (MiscUtils.GetPPRegValue("EnableDebugLogging", "1").Equals("0")) return;
			try
			{
				Directory.CreateDirectory(LogPath);
				File.AppendAllText(LogPath + @"\PP4_REM" + DateTime.Now.ToString("yyyyMMdd") + ".log", DateTime.Now.ToLongTimeString() + ": " + Message + Environment.NewLine);
			}
			catch {}
		}

		public static void LogToEventLog(string Message)
		{
			LogToEventLog(EventLogEntryType.Information, Message);
		}

		public static void LogToEventLog(EventLogEntryType EventType, string Message)
		{
			try
			{
				if (!EventLog.SourceExists(Source)) EventLog.CreateEventSource(Source, "Application");
				EventLog.WriteEntry(Source, Message, EventType);
			}
			catch {}
		}

		// Deletes the services' daily log files (PP4_*.log) older than 30 days.
		public static void ClearOldLogs()
		{
			try
			{
				foreach (string file in Directory.GetFiles(LogPath, "PP4_*.log"))
					if (File.GetLastWriteTime(file) < DateTime.Now.AddDays(-30)) File.Delete(file);
			}
			catch (Exception ex)
			{
				LogToFile("!!!ERROR!!! Failed to clean log files. Error:" + ex.Message);
			}
		}

		// The reporting database's schema is not part of this source, so its upkeep is only logged.
		public static void EnsureReportLog10DaysLength(string ConnectionString)
		{
			LogToFile("Report records not created: reporting database not available");
		}

		public static void CleanSpamTables(string ConnectionString, int KeepDays)
		{
			LogToFile("Spam tables not cleaned: reporting database not available");
		}

		public static void CleanGreylistTable(string ConnectionString)
		{
			LogToFile("Greylist not cleaned: greylist database not available");
		}
	}
}
