/*
 * Appends timestamped, typed lines to a per-day admin log file whose folder comes from the
 * registry, when debug logging is enabled. The one-argument overload tags the message as
 * information and forwards to the typed overload, which builds the path, creates the folder if
 * needed and writes one line; failures while writing are swallowed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    public class LogUtils
    {
        /// <summary>
        /// log simple message to file
        /// </summary>
        /// <param name="message">message string</param>
        public static void LogToFile(string message)
        {
            LogToFile(PP_LogTypeEnum.Information, message);
        }

        /// <summary>
        /// log message to file
        /// </summary>
        /// <param name="LogType">message type</param>
        /// <param name="message">message string</param>
        public static void LogToFile(PP_LogTypeEnum LogType, string message)
        {
            // Logging is off only when EnableDebugLogging reads exactly "0"; any other value logs.
            // These registry reads run outside the try, so their failures are not caught here.
            if (RegUtils.GetPPString("EnableDebugLogging").Equals("0"))
                return;

            string logfilepath = MiscUtils.StripBackslash(RegUtils.GetPPString("LogPath"));
            // One file per calendar day: PP4_ADMIN, then the current date as yyyyMMdd, then .log.
            string logfilename = MiscUtils.CreatePathFilename(logfilepath, "PP4_ADMIN" + DateTime.Now.ToString("yyyyMMdd") + ".log");

            try
            {
                if (!Directory.Exists(logfilepath))
                    Directory.CreateDirectory(logfilepath);

                // Appending with ReadWrite sharing lets other readers and writers keep the file
                // open while a line is added.
                FileStream logfile = new FileStream(logfilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                StreamWriter sw = new StreamWriter(logfile);

                StringBuilder sb = new StringBuilder();
                // Line layout: long time string, a bracketed type tag, then the message; an
                // unlisted type gets no tag.
                sb.Append(DateTime.Now.ToLongTimeString() + " ");

                switch (LogType)
                {
                    case PP_LogTypeEnum.Information: sb.Append("[INFORMATION] "); break;
                    case PP_LogTypeEnum.Warning: sb.Append("[WARNING] "); break;
                    case PP_LogTypeEnum.Error: sb.Append("[ERROR] "); break;
                    case PP_LogTypeEnum.Exception: sb.Append("[ERROR/EXCEPTION] "); break;
                    default: break;
                }

                sb.Append(message);
                sw.WriteLine(sb.ToString());

                sw.Close();
                logfile.Close();
            }
            catch { }
        }
    }
}
