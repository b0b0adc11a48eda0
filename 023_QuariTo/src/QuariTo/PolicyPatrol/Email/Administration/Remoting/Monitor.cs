/*
 * Runs a polling loop that reads the PP4_MONITOR_FOLDERS table through the shared CodeBase session
 * cb, builds a FolderMonitor for each row and checks it, then does daily and hourly maintenance
 * and daily report generation before sleeping 15 seconds. StartMonitoring blocks until
 * bStopMonitoring is set. StopMonitoring sets that flag and waits for StartMonitoring to set
 * bStoppedMonitoring on exit. The constructor must run first, because it reads the history and
 * data paths from the registry and configures cb. ReadMonitoringFolderList builds a parent/child
 * folder cache through its own separate Code4 session.
 */
using System;
using System.Collections;
using System.Threading;
using System.IO;
using CodeBase;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Summary description for Monitor.
	/// </summary>
	public partial class Monitor
	{
		/// <summary>
		/// StartMonitoring returns at once if this folder does not exist.
		/// </summary>
		private string historypath = "";
        private string datapath = "";
		private int maxhistoryentries = 0;
		/// <summary>
		/// Set by StopMonitoring; the monitoring loop tests it after each folder and at the end of
		/// each pass.
		/// </summary>
		private bool bStopMonitoring = false;
		/// <summary>
		/// Set in StartMonitoring's finally block so that StopMonitoring can stop waiting.
		/// </summary>
		private bool bStoppedMonitoring = false;
        private TimeSpan BackupMaintenanceSpan;
		/// <summary>
		/// One CodeBase session shared by every table opened in StartMonitoring; the finalizer
		/// closes it.
		/// </summary>
		private Code4 cb = null;
		/// <summary>
		/// Compared by DayOfYear, so reports are considered at most once per calendar day.
		/// </summary>
		private DateTime lastreport_generated = DateTime.Now;
		/// <summary>
		/// Compared by Day for daily maintenance and by Hour for greylist maintenance.
		/// </summary>
		private DateTime lasthisotyr_cleanup = DateTime.Now;

		private string ReportConnectionString = "";
		private string BackupConnectionString = "";
		private bool BackupMaintenance = false;
		/// <summary>
		/// Passed to LogUtils.CleanSpamTables as the number of days of spam sender and receiver
		/// data to keep.
		/// </summary>
		private int KeepSpamTableDays = 1;

		private string GreylistConnectionString = "";
		private bool GreylistMaintenance = false;

		public Monitor() 
		{
			// If the registry value is missing, the path falls back to "c:".
			historypath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("HistoryPath","c:"));
            datapath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("DataPath","c:"));
			// Convert.ToInt32 throws if the stored registry value is not numeric.
			maxhistoryentries = Convert.ToInt32(MiscUtils.GetPPRegValue("MaxHistoryEntries","5000"));
			cb = new Code4();
			cb.autoOpen = 1;
			cb.optimize = 0;
			cb.compatibility = 30;
			cb.errOff = 1;
			cb.accessMode = 0;
			cb.readOnly = 0;
			cb.readLock = 0;
			cb.lockAttempts = 20;
			cb.lockDelay = 100;
			cb.lockEnforce = 1;
			// The value is stored as yyyyMMdd when reports run. Defaulting to today means no
			// reports are generated on the first day the service runs.
			lastreport_generated = MiscUtils.ConvertDateStringToDate(MiscUtils.GetPPRegValue("LastGeneratedReport",DateTime.Now.ToString("yyyyMMdd")));
			// Going back one day and one hour makes both Day and Hour differ from now. For
			// example, a start at day 5, 10:00 gives day 4, 09:00, so the first pass runs daily
			// and hourly maintenance.
			lasthisotyr_cleanup = DateTime.Now.Subtract(new TimeSpan(1,1,0,0,0));
			GetParameters();
        }


        /// <summary>
        /// Closes every table opened through cb and then releases the session.
        /// </summary>
        ~Monitor()
		{
			if (cb != null)
			{
				cb.closeAll();
				cb.initUndo();
			}
		}

		// Called to initiate halting of the folder watcher thread and associated functions
		public void StopMonitoring()
		{
			bStopMonitoring = true;
			// Waits at most 10 × 2 s = 20 s and returns early once the loop reports that it
			// stopped. It returns even if the loop is still running.
			for (int i=0;!bStoppedMonitoring && i<10;i++)
			{
				System.Threading.Thread.Sleep(new TimeSpan(0,0,2));
			}
		}

		// Starts the monitoring functionality - Checks the specified folders for email and then sleeps - Exits when the StopMonitoring method is called
		public void StartMonitoring()
		{
			// This return comes before the try block, so bStoppedMonitoring stays false, and a
			// later StopMonitoring call waits the full 20 s.
			if (!Directory.Exists(historypath))
			{
				return;
			}
			try
			{
				FolderMonitor fm = null;
				Data4 rcdata = new Data4(cb,datapath + "\\PP4_MONITOR_FOLDERS");
				Field4 fdMONITOR_ID = new Field4(rcdata,"MONITOR_ID");
				Field4 fdNAME = new Field4(rcdata,"NAME");
				Field4 fdPATH = new Field4(rcdata,"PATH");
				Field4 fdAUTOCLEAN = new Field4(rcdata,"AUTOCLEAN");
				Field4 fdAUTOSPAN = new Field4(rcdata,"AUTO_SPAN");
				Field4 fdACTION = new Field4(rcdata,"ACTION");
				Field4 fdMOVETO_ID = new Field4(rcdata,"MOVETO_ID");
				Field4 fdNOT_FROM = new Field4(rcdata,"NOT_FROM");
				Field4 fdNOT_SND = new Field4(rcdata,"NOT_SND");
				Field4 fdSND_ID = new Field4(rcdata,"SND_ID");
				Field4 fdNOT_SNM = new Field4(rcdata,"NOT_SNM");
				Field4 fdSNM_ID = new Field4(rcdata,"SNM_ID");
				Field4 fdNOT_ADM = new Field4(rcdata,"NOT_ADM");
				Field4 fdADM_ID = new Field4(rcdata,"ADM_ID");
				Field4 fdNOT_OTH = new Field4(rcdata,"NOT_OTH");
				Field4 fdOTH_ID = new Field4(rcdata,"OTH_ID");
				Field4 fdOTH_EMAIL = new Field4(rcdata,"OTH_EMAIL");
				Field4 fdNOT_RCP = new Field4(rcdata,"NOT_RCP");
				Field4 fdRCP_ID = new Field4(rcdata,"RCP_ID");
				Field4 fdNOT_RCM = new Field4(rcdata,"NOT_RCM");
				Field4 fdRCM_ID = new Field4(rcdata,"RCM_ID");
				// Cache from MOVETO_ID to folder name. It lives for the whole StartMonitoring
				// call, so each ID is looked up in PP4_FOLDERS only once.
				Hashtable ht = new Hashtable();
	            do
				{
					// Each pass rewinds to the first monitor row and visits every row.
					rcdata.top();
					while (rcdata.eof() == 0)
					{
						int timespanminutes = 0;
						string movetopath = "";
						if (fdAUTOCLEAN.getInt() == 1)
						{
							// AUTO_SPAN holds a unit digit followed by a count, and values shorter
							// than 2 characters leave the span at 0. For example, "210" is 10
							// days: 10 × 60 × 24 = 14400 minutes. An unlisted unit digit keeps the
							// count as minutes.
							if (fdAUTOSPAN.str().Length > 1)
							{
								// A non-numeric count throws, which ends the whole monitoring loop
								// through the outer catch.
								timespanminutes = Convert.ToInt32(fdAUTOSPAN.str().Substring(1));
								switch (fdAUTOSPAN.str().Substring(0,1))
								{
									case "1":
										timespanminutes = timespanminutes * 60;
										break;
									case "2":
										timespanminutes = timespanminutes * 60 * 24;
										break;
									case "3":
										timespanminutes = timespanminutes * 60 * 24 * 7;
										break;
									case "4":
										timespanminutes = timespanminutes * 60 * 24 * 30;
										break;
								}
							}
							// The move-target folder name is resolved only when ACTION is 0;
							// otherwise movetopath stays empty.
							if (fdACTION.getInt() == 0)
							{
								if (!ht.ContainsKey(fdMOVETO_ID.getInt()))
								{
									movetopath = MiscUtils.GetTableValue(cb,datapath,"PP4_FOLDERS","FOLDER_ID=" + fdMOVETO_ID.getInt(),"NAME");
									ht.Add(fdMOVETO_ID.getInt(),movetopath);
								}
								else
								{
									movetopath = ht[fdMOVETO_ID.getInt()].ToString();
								}
							}
						}
						// A new FolderMonitor is built per row on every pass, so edits to the
						// table take effect on the next pass.
						fm = new FolderMonitor(fdMONITOR_ID.getInt(),fdNAME.str(),fdPATH.str(),fdACTION.getInt(),
							                   (fdAUTOCLEAN.getInt() == 1),timespanminutes,
							                   fdMOVETO_ID.getInt(),movetopath,fdNOT_FROM.str(),
								               (fdNOT_SND.getInt() == 1),fdSND_ID.getInt(),
											   (fdNOT_SNM.getInt() == 1),fdSNM_ID.getInt(),
							                   (fdNOT_RCP.getInt() == 1),fdRCP_ID.getInt(),
											   (fdNOT_RCM.getInt() == 1),fdRCM_ID.getInt(),
											   (fdNOT_ADM.getInt() == 1),fdADM_ID.getInt(),
											   (fdNOT_OTH.getInt() == 1),fdOTH_ID.getInt(),
											   fdOTH_EMAIL.str());
						fm.CheckFolder();
						fm = null;
						if (bStopMonitoring)
						{
							// Break leaves only the row loop. The maintenance, report and
							// 15-second sleep steps below still run before the do-while condition
							// ends the loop.
							break;
						}
						rcdata.skip(1);
					}

					// Check to see if cleanup needs to be done
					if (DateTime.Now.Day != lasthisotyr_cleanup.Day)
					{
						LogUtils.LogToFile("Cleaning old log files...");
						LogUtils.ClearOldLogs();
						LogUtils.LogToFile("Cleaning old log files complete");
					}

					// Check to see if we need to create new records in the report tables
					if ((DateTime.Now.Day != lasthisotyr_cleanup.Day) && ReportConnectionString.Length > 0)
					{
						GetParameters();
						LogUtils.LogToFile("Creating report records...");
						LogUtils.EnsureReportLog10DaysLength(ReportConnectionString);
						LogUtils.LogToFile("Report records created");

						LogUtils.LogToFile("Cleaning spam senders and receivers...");
						LogUtils.CleanSpamTables(ReportConnectionString,KeepSpamTableDays);
						LogUtils.LogToFile("Cleaning complete");
					}
						// Check to see if we need to run backup maintenance
					if ((DateTime.Now.Day != lasthisotyr_cleanup.Day) && BackupConnectionString.Length > 0 && BackupMaintenance)
					{
						GetParameters();
						CleanBackupThread cbt = new CleanBackupThread(BackupConnectionString,BackupMaintenanceSpan);
                        Thread cbth = new Thread(new ThreadStart(cbt.Cleanup));
						cbth.Start();
						LogUtils.LogToFile("Started backup cleanup thread...");
					}
						// Check to see if we need to run greylist maintenance
					if (DateTime.Now.Hour != lasthisotyr_cleanup.Hour && GreylistConnectionString.Length > 0 && GreylistMaintenance)
					{
						GetParameters();
                        LogUtils.LogToFile("Cleaning greylist...");
						LogUtils.CleanGreylistTable(GreylistConnectionString);
						LogUtils.LogToFile("Cleaning greylist complete");
					}
						// Update the cleanup reference
					if (DateTime.Now.Hour != lasthisotyr_cleanup.Hour)
					{
						lasthisotyr_cleanup = DateTime.Now;
					}

					// Check to see if any reports need to be generated
					if ((DateTime.Now.DayOfYear != lastreport_generated.DayOfYear) && ReportConnectionString.Length > 0)
					{
						string lictype = MiscUtils.GetLicenseType(cb,datapath);
						// Only PPS and PPE licences generate reports.
						if (lictype.Equals("PPS") || lictype.Equals("PPE"))
						{
							Data4 repdata = new Data4(cb,datapath + "\\PP4_REPORTS");
							Field4 fdRepName = new Field4(repdata,"NAME");
							Field4 fdRepInt = new Field4(repdata,"AG_IVAL"); // 0 = Daily 1 = Weekly 2 = Monthly
							Field4 fdRepToAddr = new Field4(repdata,"AG_TO");
							Field4 fdRepPath = new Field4(repdata,"FILENAME");
							Field4 fdRepLictype = new Field4(repdata,"LICTYPE");
							Field4 fdRepAutoGen = new Field4(repdata,"AUTOGEN");

							repdata.top();
							while (repdata.eof() == 0)
							{
								if (fdRepAutoGen.getInt() == 1)
								{
									// AG_IVAL 0 runs every day, 1 runs only on Mondays and 2 runs
									// only on the 1st of the month.
									if (fdRepInt.getInt() == 0 || 
										(fdRepInt.getInt() == 1 && DateTime.Now.DayOfWeek == DayOfWeek.Monday) ||
										(fdRepInt.getInt() == 2 && DateTime.Now.Day == 1))
									{
										// PPS generates only reports whose LICTYPE is 1, while PPE
										// generates all of them.
										if ((lictype.Equals("PPS") && fdRepLictype.getInt() == 1) || lictype.Equals("PPE"))
										{
											DateTime startDT = DateTime.Now.Subtract(new TimeSpan(1,0,0,0));
											DateTime endDT = DateTime.Now;
											switch (fdRepInt.getInt())
											{
												case 0: // Day
													// A daily report uses yesterday, at the current time
													// of day, as both start and end.
													endDT = startDT;
													break;
												case 1: // Week
													startDT = endDT.Subtract(new TimeSpan(7,0,0,0));
													break;
												case 2: // Month
													startDT = endDT;
													// Steps back one day at a time until day 1 is
													// reached. Run on March 1 at 02:00, the first step
													// lands on the last day of February and the loop
													// stops at Feb 1, 02:00, with the end at March 1.
													do
													{
														startDT = startDT.Subtract(new TimeSpan(1,0,0,0));
													}
													while (startDT.Day != 1);
													break;
											}
											string error_message = "";
											if (CRGenerate.GenerateReport(fdRepName.str(),
												MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ReportPath","c:\\"),fdRepPath.str()),
												ReportConnectionString,
												startDT,endDT,out error_message))
											{
												// On success the out value is emailed as the report,
												// so it carries the generated file's path, and the
												// file is deleted afterwards.
												EmailUtils.EmailReport(error_message,
													MiscUtils.GetSystemParameter(cb,datapath,"SYS_EMAIL_FROM",""),
													fdRepToAddr.str(), "","", "Policy Patrol Report:" + fdRepName.str(),
													"This report was generated: " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString());
												try
												{
													File.Delete(error_message);
												}
												catch (Exception ex)
												{
													// A failed delete is only logged, and the remaining
													// reports still run.
													LogUtils.LogToFile("!!!ERROR!!! Failed to delete file '" + 
														error_message + 
														"'. Error:" + ex.Message);
												}
											}
										}
									}
								}
								repdata.skip(1);
							}
							repdata.close();
						}
						lastreport_generated = DateTime.Now;
						// Persisting the date means a restart on the same day does not send the
						// reports again.
						MiscUtils.SetPPRegValue("LastGeneratedReport",lastreport_generated.ToString("yyyyMMdd"));
					}

					// Sleep and then check again
					Thread.Sleep(new TimeSpan(0,0,15));
					// CodeBase errors are read from cb.errorCode after each pass. The code resets
					// it, reopens the table and rebinds every Field4, because the old fields
					// belong to the closed Data4.
					if (cb.errorCode != 0)
					{
						LogUtils.LogToFile("!!!ERROR!!! Codebase error code:" + cb.errorCode.ToString());
						cb.errorCode = 0;
						rcdata.close();
						rcdata = new Data4(cb,datapath + "\\PP4_MONITOR_FOLDERS");
						fdMONITOR_ID = new Field4(rcdata,"MONITOR_ID");
						fdNAME = new Field4(rcdata,"NAME");
						fdPATH = new Field4(rcdata,"PATH");
						fdAUTOCLEAN = new Field4(rcdata,"AUTOCLEAN");
						fdAUTOSPAN = new Field4(rcdata,"AUTO_SPAN");
						fdACTION = new Field4(rcdata,"ACTION");
						fdMOVETO_ID = new Field4(rcdata,"MOVETO_ID");
						fdNOT_FROM = new Field4(rcdata,"NOT_FROM");
						fdNOT_SND = new Field4(rcdata,"NOT_SND");
						fdSND_ID = new Field4(rcdata,"SND_ID");
						fdNOT_SNM = new Field4(rcdata,"NOT_SNM");
						fdSNM_ID = new Field4(rcdata,"SNM_ID");
						fdNOT_ADM = new Field4(rcdata,"NOT_ADM");
						fdADM_ID = new Field4(rcdata,"ADM_ID");
						fdNOT_OTH = new Field4(rcdata,"NOT_OTH");
						fdOTH_ID = new Field4(rcdata,"OTH_ID");
						fdOTH_EMAIL = new Field4(rcdata,"OTH_EMAIL");
						fdNOT_RCP = new Field4(rcdata,"NOT_RCP");
						fdRCP_ID = new Field4(rcdata,"RCP_ID");
						fdNOT_RCM = new Field4(rcdata,"NOT_RCM");
						fdRCM_ID = new Field4(rcdata,"RCM_ID");
						LogUtils.LogToFile("Reopended codebase table PP4_MONITOR_FOLDERS");
					}
				}
				while (!bStopMonitoring);
				// Reached only when the loop exits normally; an exception skips this close.
				rcdata.close();
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				// Any other exception is logged and ends monitoring, because the loop is inside
				// this try.
				LogUtils.LogToFile("!!!ERROR!!! Unhandled exception occured:" + ex.Message);
			}
			finally
			{
				// Runs on every exit from the try block, including the exception paths, so
				// StopMonitoring can stop waiting.
				bStoppedMonitoring = true;
			}
        }

		/// <summary>
		/// Uses its own Code4 session rather than cb and opens both tables from the DataPath
		/// registry value.
		/// </summary>
		private PPE_MonitoringCacheFolders ReadMonitoringFolderList()
		{
			PPE_MonitoringCacheFolders oCache = null;
			CodeBase.Code4 CoDE = null;
			CodeBase.Data4 d4FOLDERS = null;
			CodeBase.Data4 d4MONITOR_FOLDERS = null;
			try
			{
				oCache = new PPE_MonitoringCacheFolders();
				CoDE = new Code4();
				CoDE.autoOpen = 1;
				CoDE.optimize = 0;
				CoDE.compatibility = 30;
				CoDE.errOff = 1;
				CoDE.accessMode = 0;
				CoDE.readOnly = 0;
				CoDE.readLock = 0;
				CoDE.lockAttempts = 20;
				CoDE.lockDelay = 100;
				CoDE.lockEnforce = 1;
				d4FOLDERS = new Data4(CoDE,MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath",""),"PP4_FOLDERS.dbf"));
				d4MONITOR_FOLDERS = new Data4(CoDE,MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath",""),"PP4_MONITOR_FOLDERS.dbf"));
				Field4 f4FOLDERS_FOLDER_ID = new Field4(d4FOLDERS,"FOLDER_ID");
				Field4 f4FOLDERS_PARENT_ID = new Field4(d4FOLDERS,"PARENT_ID");
				Relate4set r4FOLDERS_PARENT_ID_LOOKUP = new Relate4set(d4FOLDERS);
				Field4 f4MONITOR_MONITOR_ID = new Field4(d4MONITOR_FOLDERS,"MONITOR_ID");
				Field4 f4MONITOR_NAME = new Field4(d4MONITOR_FOLDERS,"NAME");
				Field4 f4MONITOR_DESC = new Field4(d4MONITOR_FOLDERS,"DESC");
				Field4 f4MONITOR_PATH = new Field4(d4MONITOR_FOLDERS,"PATH");

				d4MONITOR_FOLDERS.top();
				while (d4MONITOR_FOLDERS.eof() == 0)
				{
					// Finds the PP4_FOLDERS row whose FOLDER_ID equals this monitor's MONITOR_ID.
					// Monitors with no matching row are left out of the cache.
					r4FOLDERS_PARENT_ID_LOOKUP.querySet("FOLDER_ID=" + f4MONITOR_MONITOR_ID.getInt().ToString());
					r4FOLDERS_PARENT_ID_LOOKUP.top();
					if (r4FOLDERS_PARENT_ID_LOOKUP.eof() == 0)
					{
						// If the cache returns a folder for the matched PARENT_ID, the monitor
						// becomes its child; otherwise it is added at the top level.
						PPE_MonitoringCacheFolder oMonitorCacheFolder = oCache.GetByID(f4FOLDERS_PARENT_ID.getInt(),true);
						if (oMonitorCacheFolder != null)
						{
							oMonitorCacheFolder.Children.Add(f4MONITOR_MONITOR_ID.getInt(),f4MONITOR_NAME.str(),f4MONITOR_DESC.str(),f4MONITOR_PATH.str(),null);
						}
						else
						{
							oCache.Add(f4MONITOR_MONITOR_ID.getInt(),f4MONITOR_NAME.str(),f4MONITOR_DESC.str(),f4MONITOR_PATH.str(),null);
						}
					}
					d4MONITOR_FOLDERS.skip(1);
				}
				r4FOLDERS_PARENT_ID_LOOKUP.free();
				d4MONITOR_FOLDERS.close();
				d4FOLDERS.close();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// These closes ensure the tables are closed when an exception interrupts the
				// reading loop.
				if (d4FOLDERS != null) d4FOLDERS.close();
				if (d4MONITOR_FOLDERS != null) d4MONITOR_FOLDERS.close();
			}
			return oCache;
		}
	}
}
