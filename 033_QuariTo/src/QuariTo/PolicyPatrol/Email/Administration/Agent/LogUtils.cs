/*
 * Writes diagnostic text to a daily log file and messages to the Application event log. Any
 * failure is swallowed, so logging never throws to the caller. File logging reads its registry
 * settings through MiscUtils on every call.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	public class LogUtils
	{
		/// <summary>
		/// Logs the exception
		/// </summary>
		/// <param name="ex"></param>
		public static void LogToFile(Exception ex)
		{
			LogToFile("ERROR:" + ex.Message + " (" + ex.StackTrace + ")");
		}


		public static void LogToFile(String message)
		{
			// Only an explicit "0" turns logging off; a missing value falls back to "1".
			if (MiscUtils.GetPPRegValue("EnableDebugLogging", "1").Equals("0")) return;
			
			String LogPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("LogPath", "c:"));
			// With the default "c:", the file is c:\PP4_AGENT followed by the yyyyMMdd date and
			// ".log", giving one file per day.
			String LogFile = LogPath + "\\PP4_AGENT" + DateTime.Now.ToString("yyyyMMdd") + ".log";

			try
			{
				if (!Directory.Exists(LogPath)) Directory.CreateDirectory(LogPath);

				// Append mode with ReadWrite sharing lets other readers or writers keep the file
				// open while this entry is added.
				FileStream fs = new FileStream(LogFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter writer = new StreamWriter(fs);
				writer.WriteLine(DateTime.Now.ToLongTimeString() + ": " + message);
				writer.Close();
				fs.Close();
			}
			catch
			{
				// If things go wrong, don't do anything here. Log message lost.
			}
		}


		public static void LogToEventLog(String Message)
		{
			LogToEventLog(EventLogEntryType.Information, Message);
		}


		public static void LogToEventLog(EventLogEntryType eventType, String Message)
		{
			try
			{
				// The source is registered under the Application log on first use.
				if (!EventLog.SourceExists("Policy Patrol Email Agent Manager")) EventLog.CreateEventSource("Policy Patrol Email Agent Manager", "Application");
				EventLog.WriteEntry("Policy Patrol Email Agent Manager", Message, eventType);
			}
			catch
			{
			}
		}
	}
}
