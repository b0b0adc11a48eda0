/*
 * Appends time-stamped lines to a daily log file in the LogPath folder, creating that folder if
 * needed. Every error is caught, so logging never throws to its caller.
 */
using System;
using System.IO;

namespace QuariTo.PolicyPatrol.Email.POP3Downloader
{
	public class LogUtils
	{
		// <LogPath>\PP4_POP3<yyyyMMdd>.log
		public static void LogToFile(string Message)
		{
			try
			{
				string logpath = MiscUtils.GetPPRegValue("LogPath", "c:\\");
				Directory.CreateDirectory(logpath);
				File.AppendAllText(MiscUtils.CreatePathFilename(logpath, "PP4_POP3" + DateTime.Now.ToString("yyyyMMdd") + ".log"), DateTime.Now.ToLongTimeString() + ": " + Message + "\r\n");
			}
			catch
			{
			}
		}
	}
}
