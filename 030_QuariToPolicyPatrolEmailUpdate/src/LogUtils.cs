/*
 * Writes diagnostic and event records for the update service. LogToFile appends timestamped lines
 * to a daily text file. LogToEventsEx stores a structured event either in a CodeBase table used as
 * a fixed ring of records or, through ADO, in an EVENTS table. LogToEventLog writes to the Windows
 * Application log. The file and Windows log writers swallow their own failures.
 */
using System;
using System.Diagnostics;
using System.IO;
using CodeBase;
using ADODB;

namespace QuariTo.PolicyPatrol.Email.Update
{
	public class LogUtils
	{
		/// <summary>
		/// Logging is on unless the registry value EnableDebugLogging is exactly "0". There is one
		/// file per day, named PP4_UPD plus the current date in yyyyMMdd form, in LogPath.
		/// </summary>
		public static void LogToFile(string message)
		{
			//check enabled
			if (MiscUtils.GetPPRegValue("EnableDebugLogging", "1").Equals("0")) {return;}

			string logpath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("LogPath", "c:"));
			string filepath = logpath + @"\PP4_UPD" + DateTime.Now.ToString("yyyyMMdd") + ".log";

			try
			{
				//create directory if it doesn't exist
				if (!Directory.Exists(logpath))
				{
					Directory.CreateDirectory(logpath);
				}

				// Append creates the file if it is missing. ReadWrite sharing lets other handles
				// keep the file open while this line is written.
				FileStream fs = new FileStream(filepath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
			
				StreamWriter sw = new StreamWriter(fs); 
				//write the message to the file
				sw.WriteLine(DateTime.Now.ToLongTimeString() + ": " + message); 
				//Flush the buffer to the file
				sw.Close();
				fs.Close();
			}
			catch 
			{
			}
		}

		/// <summary>
		/// SYS_HISTORY_USE_ADO chooses the backend. Only the ADO branch catches errors and returns
		/// false. Exceptions in the table branch go to the caller, which in the update loop is its
		/// own catch.
		/// </summary>
		public static bool LogToEventsEx(Code4 cb, string DataPath, string ConnectionString, int EventCode, int EventType, string EventData1, string EventData2, string EventData3, int EventDataNum1, int EventDataNum2, int EventDataNum3, int IsError, string ErrorMessage)
		{		
			if (MiscUtils.GetSystemParameterInt(cb, DataPath, "SYS_HISTORY_USE_ADO", 0) == 0)
			{
				Data4 d = new Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_MSGEVENTS"));

				Field4 SORT_ID = new Field4(d, "SORT_ID");
				Field4 DATE = new Field4(d, "DATE");
				Field4 DATEYEAR = new Field4(d, "DATEYEAR");
				Field4 DATEMONTH = new Field4(d, "DATEMONTH");
				Field4 DATEDAY = new Field4(d, "DATEDAY");
				Field4 DATEHOUR = new Field4(d, "DATEHOUR");
				Field4 DATEMIN = new Field4(d, "DATEMIN");
				Field4 DATESEC = new Field4(d, "DATESEC");
				Field4 EVENTCODE = new Field4(d, "EVENTCODE");
				Field4 EVENTTYPE = new Field4(d, "EVENTTYPE");
				Field4 EVENTDA1 = new Field4(d, "EVENTDA1");
				Field4 EVENTDA2 = new Field4(d, "EVENTDA2");
				Field4 EVENTDA3 = new Field4(d, "EVENTDA3");
				Field4 EVENTDN1 = new Field4(d, "EVENTDN1");
				Field4 EVENTDN2 = new Field4(d, "EVENTDN2");
				Field4 EVENTDN3 = new Field4(d, "EVENTDN3");
				Field4 ISERROR = new Field4(d, "ISERROR");
				Field4 ERROR = new Field4(d, "ERROR");
	
				// Record 1 is a header whose SORT_ID holds the number of the record to overwrite
				// next. Records 2 to recCount form a ring, and no record is ever appended.
				d.lockAll();
				d.go(1);
				int nextid = SORT_ID.getInt();
				int promptid = 0;
				// Example: with 100 records, a pointer of 100 wraps to 2 and record 100 is
				// overwritten. A pointer of 40 becomes 41 and record 40 is overwritten.
				if (nextid >= d.recCount())
				{
					promptid = 2;
				}
				else
				{
					promptid = nextid + 1;
				}

				// The new pointer is assigned while still on record 1, before moving to the record
				// that receives the event.
				SORT_ID.assignInt(promptid);
		
				d.go(nextid); //assign the previous value to the new record
						
				DateTime currdate = DateTime.Now;
				// The DATE field holds the time as an OLE Automation double: a whole number of
				// days with the time of day as the fraction.
				double newdate = currdate.ToOADate();	

				DATE.assignDouble(newdate);
				DATEYEAR.assignInt(currdate.Year);
				DATEMONTH.assignInt(currdate.Month);
				DATEDAY.assignInt(currdate.Day);
				DATEHOUR.assignInt(currdate.Hour);
				DATEMIN.assignInt(currdate.Minute);
				DATESEC.assignInt(currdate.Second);
				EVENTCODE.assignInt(EventCode);
				EVENTTYPE.assignInt(EventType);
				EVENTDA1.assign(EventData1 + "\0");
				EVENTDA2.assign(EventData2 + "\0");
				EVENTDA3.assign(EventData3 + "\0");
				EVENTDN1.assignInt(EventDataNum1);
				EVENTDN2.assignInt(EventDataNum2);
				EVENTDN3.assignInt(EventDataNum3);
				ISERROR.assignInt(IsError);
				ERROR.assign(ErrorMessage + "\0");				
	
				d.unlock();

				d.close();
			}
			else
			{
				Connection oADOConnection=null;
				Recordset oADORecordset = null;
				try
				{
					// Open a connection
					oADOConnection = new Connection();
					oADOConnection.Open(ConnectionString, "", "",0);

					oADORecordset = new Recordset();
					oADORecordset.Open("EVENTS", oADOConnection, 
						CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, 0x0200);        
				
					//add a new row
					oADORecordset.AddNew(System.Type.Missing, System.Type.Missing);

					DateTime currdate = DateTime.Now;

					// Fourteen characters in yyyyMMddHHmmss form, the longest layout that
					// StrDateToDate parses.
					oADORecordset.Fields["DateStr"].Value = currdate.ToString("yyyyMMddHHmmss");
					oADORecordset.Fields["DateYear"].Value = currdate.Year;
					oADORecordset.Fields["DateMonth"].Value = currdate.Month;
					oADORecordset.Fields["DateDay"].Value = currdate.Day;
					oADORecordset.Fields["DateHour"].Value = currdate.Hour;
					oADORecordset.Fields["DateMin"].Value = currdate.Minute;
					oADORecordset.Fields["DateSec"].Value = currdate.Second;

					oADORecordset.Fields["EventCode"].Value = EventCode;
					oADORecordset.Fields["EventType"].Value = EventType;
					oADORecordset.Fields["EventData1"].Value = EventData1;
					oADORecordset.Fields["EventData2"].Value = EventData2;
					oADORecordset.Fields["EventData3"].Value = EventData3;
					oADORecordset.Fields["EventDataNum1"].Value = EventDataNum1;
					oADORecordset.Fields["EventDataNum2"].Value = EventDataNum2;
					oADORecordset.Fields["EventDataNum3"].Value = EventDataNum3;
					oADORecordset.Fields["IsError"].Value = IsError;
					oADORecordset.Fields["Error"].Value = ErrorMessage;
		
					//update the db
					oADORecordset.Update(System.Type.Missing,System.Type.Missing); 
				}
				catch (System.Exception ex)
				{
					LogUtils.LogToFile("!!!ERROR!!! Failed to log event. Error:" + ex.Message);					
					return false;
				}
				finally
				{
					// Runs on success and on failure. An AddNew left pending by an error is
					// cancelled before the recordset and connection are closed.
					if (oADORecordset != null && oADORecordset.State != (int)ObjectStateEnum.adStateClosed) {if (oADORecordset.EditMode != EditModeEnum.adEditNone) {oADORecordset.CancelUpdate();} oADORecordset.Close();}
					oADORecordset = null;
					if (oADOConnection != null && oADOConnection.State != (int)ObjectStateEnum.adStateClosed) {oADOConnection.Close();}
					oADOConnection = null;
				}									
			}

			return true;
		}

		public static void LogToEventLog(string Message)
		{
			LogToEventLog(EventLogEntryType.Information, Message);
		}

		/// <summary>
		/// The source is registered under the Application log on first use. Any failure, such as
		/// lacking rights to create the source, is ignored.
		/// </summary>
		public static void LogToEventLog(EventLogEntryType eventType, string Message)
		{		
			try
			{
				//register the source if it doesn't exist.
				if (!EventLog.SourceExists("Policy Patrol 4 Update Manager"))
				{
					EventLog.CreateEventSource("Policy Patrol 4 Update Manager", "Application");
				}
				EventLog.WriteEntry("Policy Patrol 4 Update Manager", Message, eventType);
			}
			catch
			{
			}
		}
	}
}
