/*
 * Writes diagnostic lines to a daily text file and records events either in a CodeBase table or
 * through an ADO connection. LogToFile is gated by a registry switch read through MiscUtils.
 * LogToEventsEx picks its storage from the SYS_HISTORY_USE_ADO system parameter. When the ADO path
 * fails, it falls back to LogToFile and returns false.
 */
using System;
using System.IO;
using CodeBase;
using ADODB;

namespace QuariTo.PolicyPatrol.Email.Update
{
	public class LogUtils
	{
		public static void LogToFile(string message)
		{
			// Logging stays on unless the registry value is exactly "0". A missing value is
			// treated as "1".
			if (MiscUtils.GetPPRegValue("EnableDebugLogging", "1").Equals("0"))
			{
				return;
			}

			string cLogPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("LogPath", @"c:"));
			// For example, a LogPath of "c:\logs\" is trimmed to "c:\logs", giving
			// "c:\logs\PP4_UPDCMP" plus the current yyyyMMdd date and ".log". A new file therefore
			// starts each day.
			string cLogPathName = cLogPath + @"\PP4_UPDCMP" + DateTime.Now.ToString("yyyyMMdd") + ".log";
			FileStream objStream;

			// Any failure, such as a bad path or denied access, is swallowed so logging never
			// throws into the caller.
			try
			{
				// Append creates the file if it is absent. FileShare.ReadWrite lets other writers
				// keep the same file open at the same time.
				objStream = new FileStream(cLogPathName, System.IO.FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				StreamWriter sw = new StreamWriter(objStream);
				sw.WriteLine(DateTime.Now.ToLongTimeString() + ": " + message);
				sw.Close();
				objStream.Close();
			}
			catch
			{
			}

		}

		public static bool LogToEventsEx(Code4 cb, string DataPath, string ConnectionString, int EventCode, int EventType, string EventData1, string EventData2, string EventData3,
												int EventDataNum1, int EventDataNum2, int EventDataNum3, int IsError, string ErrorMessage)
		{
			// A value of 0 uses the CodeBase table. That is also what happens when the parameter
			// or the parameter table is missing. Any other number uses ADO.
			if (MiscUtils.GetSystemParameterInt(cb, DataPath, "SYS_HISTORY_USE_ADO", 0) == 0)
			{
				Data4 data = new Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_MSGEVENTS"));
				Field4 idField = new Field4(data, "SORT_ID");
				Field4 _dateField = new Field4(data, "DATE");
				Field4 _dateYearField = new Field4(data, "DATEYEAR");
				Field4 _dateMonthField = new Field4(data, "DATEMONTH");
				Field4 _dateDayField = new Field4(data, "DATEDAY");
				Field4 _dateHourField = new Field4(data, "DATEHOUR");
				Field4 _dateMinField = new Field4(data, "DATEMIN");
				Field4 _dateSecField = new Field4(data, "DATESEC");
				Field4 _eventCodeField = new Field4(data, "EVENTCODE");
				Field4 _eventTypeField = new Field4(data, "EVENTTYPE");
				Field4 _eventData1Field = new Field4(data, "EVENTDA1");
				Field4 _eventData2Field = new Field4(data, "EVENTDA2");
				Field4 _eventData3Field = new Field4(data, "EVENTDA3");
				Field4 _eventDataNum1Field = new Field4(data, "EVENTDN1");
				Field4 _eventDataNum2Field = new Field4(data, "EVENTDN2");
				Field4 _eventDataNum3Field = new Field4(data, "EVENTDN3");
				Field4 _isError = new Field4(data, "ISERROR");
				Field4 _error = new Field4(data, "ERROR");

				// add the message
				data.lockAll();
				// Record 1 serves as a header. Its SORT_ID names the slot to write. That value is
				// advanced in record 1, and then the data file moves to that slot, so records 2
				// through recCount form a ring. For example, with 100 records and SORT_ID 50,
				// record 1 gets 51 and record 50 is overwritten. With SORT_ID 100 the counter
				// wraps to 2 and record 100 is overwritten.
				data.go(1);
				int nIDInt = idField.getInt();
				int nNextID = 0;
				if (nIDInt >= data.recCount())
					nNextID = 2;
				else
					nNextID = nIDInt + 1;
				idField.assignInt(nNextID);
				data.go(nIDInt);

				// The date is stored both as an OLE Automation double and as separate integer
				// parts.
				DateTime dtNow = DateTime.Now;
				double doubleDate = dtNow.ToOADate();

				_dateField.assignDouble(doubleDate);
				_dateYearField.assignInt(dtNow.Year);
				_dateMonthField.assignInt(dtNow.Month);
				_dateDayField.assignInt(dtNow.Day);
				_dateHourField.assignInt(dtNow.Hour);
				_dateMinField.assignInt(dtNow.Minute);
				_dateSecField.assignInt(dtNow.Second);
				_eventCodeField.assignInt(EventCode);
				_eventTypeField.assignInt(EventType);
				_eventData1Field.assign(EventData1 + "\0");
				_eventData2Field.assign(EventData2 + "\0");
				_eventData3Field.assign(EventData3 + "\0");
				_eventDataNum1Field.assignInt(EventDataNum1);
				_eventDataNum2Field.assignInt(EventDataNum2);
				_eventDataNum3Field.assignInt(EventDataNum3);
				_isError.assignInt(IsError);
				_error.assign(ErrorMessage + "\0");

				// The lock taken by lockAll is held from reading the counter until here, so
				// concurrent writers do not pick the same slot.
				data.unlock();
				data.close();
			}
			else
			{
				_Connection conn = null;
				_Recordset recset = null;

				try
				{
					conn = new Connection();
					conn.Open(ConnectionString, "", "", 0);
					recset = new Recordset();
					// Opens the EVENTS table directly, because the command type is adCmdTable,
					// with a keyset cursor and optimistic locking so a row can be added.
					recset.Open("EVENTS", conn, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, (int)CommandTypeEnum.adCmdTable);

					// Type.Missing stands in for the optional COM arguments of AddNew and Update.
					object nullobj = System.Type.Missing;

					recset.AddNew(nullobj, nullobj);

					DateTime dtNow = DateTime.Now;
					// On this path the date is text in yyyyMMddHHmmss form rather than an OLE
					// date. That 14-character form is one MiscUtils.StrDateToDate can parse.
					string strDate = dtNow.ToString("yyyyMMddHHmmss");
		
					recset.Fields["DateStr"].Value = strDate;
					recset.Fields["DateYear"].Value = dtNow.Year;
					recset.Fields["DateMonth"].Value = dtNow.Month;
					recset.Fields["DateDay"].Value = dtNow.Day;
					recset.Fields["DateHour"].Value = dtNow.Hour;
					recset.Fields["DateMin"].Value = dtNow.Minute;
					recset.Fields["DateSec"].Value = dtNow.Second;

					recset.Fields["EventCode"].Value = EventCode;
					recset.Fields["EventType"].Value = EventType;

					recset.Fields["EventData1"].Value = EventData1;
					recset.Fields["EventData2"].Value = EventData2;
					recset.Fields["EventData3"].Value = EventData3;

					recset.Fields["EventDataNum1"].Value = EventDataNum1;
					recset.Fields["EventDataNum2"].Value = EventDataNum2;
					recset.Fields["EventDataNum3"].Value = EventDataNum3;

					recset.Fields["IsError"].Value = IsError;
					recset.Fields["Error"].Value = ErrorMessage;

					recset.Update(nullobj, nullobj);
				}
				catch (Exception e)
				{
					// Any ADO error is written to the text log and reported as false. The finally
					// block still runs.
					LogToFile("!!!ERROR!!! Failed to log event. Error:" + e.Message);
					return false;
				}
				finally
				{
					try
					{
						// Cleanup has its own try block so a failure closing the recordset does
						// not stop the connection from closing. A pending AddNew that never
						// reached Update is cancelled first.
						if (recset != null && (recset.State & (int)ObjectStateEnum.adStateOpen) != 0)
						{
							if (recset.EditMode != EditModeEnum.adEditNone)
								recset.CancelUpdate();
							recset.Close();
						}
					}
					catch
					{
					}
					recset = null;
					if (conn != null && (conn.State & (int)ObjectStateEnum.adStateOpen) != 0)
						conn.Close();
					conn = null;
				}
			}

			// The CodeBase path always reaches this point, so it reports true without checking
			// CodeBase errors.
			return true;
		}

	}
}
