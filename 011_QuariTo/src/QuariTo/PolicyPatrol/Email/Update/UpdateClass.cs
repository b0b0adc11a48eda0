using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Text;
using System.Diagnostics;
using CodeBase;
using CDO;
using ADODB;

namespace QuariTo.PolicyPatrol.Email.Update
{
	/// <summary>
	/// Performs update checks for the host program: ComponentUpdate downloads an XML manifest,
	/// copies the files it lists into place, may write notification messages to a pickup folder,
	/// and records the outcome as events. The other overrides report fixed values, except
	/// ReloadAfterUpdate, which reports whether the latest ComponentUpdate copied any file.
	/// </summary>
	public class UpdateClass : BaseUpdateClass
	{
		/// <summary>
		/// Event code logged for notices: no new updates, updates applied, or notification written.
		/// </summary>
		private const int EventCodeUpdateNotice = 16;
		/// <summary>
		/// Event code logged for every failure path in ComponentUpdate.
		/// </summary>
		private const int EventCodeUpdateFailed = 17;
		private const int EventTypeEvent = 0;

		/// <summary>
		/// Reset at the start of each ComponentUpdate run and set once any file has been copied
		/// into place; read by ReloadAfterUpdate.
		/// </summary>
		private bool bMustReloadComponents = false;

		public UpdateClass()
		{
		}

		public override int DeleteAfterUpdate(out int nDelete)
		{
			// Always reports 0 for the delete flag.
			nDelete = 0;

			return 0;
		}

		public override int GetEventInfo(out int nType, out int nCode)
		{
			// Always reports zero type and code, whatever the last run did.
			nType = 0;
			nCode = 0;

			return 0;
		}

		public override int ReloadAfterUpdate(out int nReload)
		{
			// Maps the flag to 1 or 0, so the answer reflects only the most recent ComponentUpdate
			// run.
			nReload = this.bMustReloadComponents?1:0;

			return 0;
		}

		public override int GetUpdateInterval(out int nInterval)
		{
			// Always reports -1 as the interval.
			nInterval = -1;

			return 0;
		}

		public override int GetLastUpdated(out int nYear, out int nMonth, out int nDay, out int nHour, out int nMinute)
		{
			// Reports the current local time field by field, not a stored last-update time.
			nYear = DateTime.Now.Year;
			nMonth = DateTime.Now.Month;
			nDay = DateTime.Now.Day;
			nHour = DateTime.Now.Hour;
			nMinute = DateTime.Now.Minute;

			return 0;
		}

		/// <summary>
		/// With nParam1 == 1, cParam1/nParam2/cParam2/cParam3 give the proxy host, port, user and
		/// password. Returns 0 on success or when nothing is new, -1 if copying a file fails, -2 if
		/// downloading one fails, -3 if processing an update entry fails, and -4 if fetching or
		/// reading the manifest fails.
		/// </summary>
		public override int ComponentUpdate(string cParam1, string cParam2, string cParam3, string cParam4, string cParam5,
			int nParam1, int nParam2, int nParam3, int nParam4, int nParam5)
		{
			// Cleared first so a failing or empty run never reports a reload left from an earlier
			// run.
			bMustReloadComponents = false;
			Code4 cb = null;
			string DataPath = "";
			string UpdatePath = "";
			string FromAddress = "";
			string ToAddress = "";
			string CCAddress = "";
			string BCCAddress = "";
			DateTime dtLastNotification = DateTime.Now;
			string HistoryConnection = "";
		
			// The handle is configured before GetSystemParameter and LogToEventsEx use it, and the
			// finally block tears it down with initUndo.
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

			// Stored as yyyyMMddHHmm text; when the value is absent, the default is the current
			// minute, so a first run treats only entries dated later than now as new.
			dtLastNotification = MiscUtils.StrDateToDate(MiscUtils.GetPPRegValue("PPLastNotification", DateTime.Now.ToString("yyyyMMddHHmm")));
			
			DataPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("DataPath", @"c:"));
			string TempPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("TempPath", @"c:"));
			UpdatePath = MiscUtils.GetPPRegValue("PPUpdatePath", @"https://updates.example/files/update/");
			// The slash lets manifest file names be appended directly, as "…/update" + "/" +
			// "pp4_update.xml".
			if (!UpdatePath.EndsWith("/"))
			{
				UpdatePath += "/";
			}
	
			FromAddress = MiscUtils.GetSystemParameter(cb, DataPath, "SYS_EMAIL_FROM", "");
			ToAddress = MiscUtils.GetSystemParameter(cb, DataPath, "SYS_EMAIL_TO", "");
			CCAddress = MiscUtils.GetSystemParameter(cb, DataPath, "SYS_EMAIL_CC", "");
			BCCAddress = MiscUtils.GetSystemParameter(cb, DataPath, "SYS_EMAIL_BCC", "");
			// The fallback connection opens PP4_History.mdb in the HistoryPath registry folder
			// through the JET OLE DB provider.
			HistoryConnection = MiscUtils.GetSystemParameter(cb, DataPath, "SYS_HISTORY_CONNECTION", @"Provider=Microsoft.JET.OLEDB.4.0;Data Source=" + 
				MiscUtils.CreatePathFilename(MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("HistoryPath", "")), "PP4_History.mdb"));

			WebClient wc = new WebClient();

			//Use custom proxy settings if Enabled
			if (nParam1==1) 
			{
				LogUtils.LogToFile("Using custom proxy settings...");
				LogUtils.LogToFile("Proxy address '" + cParam1 + "'");
				LogUtils.LogToFile("Proxy port '" + nParam2.ToString() + "'");
				LogUtils.LogToFile("Proxy username '" + cParam2 + "'");
				LogUtils.LogToFile("Proxy password '******'");
				// Builds the proxy as "address:port". An empty user name falls back to default
				// credentials, and cParam3 is then ignored. Setting GlobalProxySelection.Select
				// changes the process-wide default proxy, and the change outlasts this call.
				WebProxy proxy = new WebProxy(cParam1 + ":" + nParam2.ToString(), false);
				if (cParam2.Length>0) proxy.Credentials = new NetworkCredential(cParam2, cParam3);
				else proxy.Credentials = CredentialCache.DefaultCredentials;
				GlobalProxySelection.Select = proxy;
			}
				//use Explorer proxy settings
			else
			{
				// Without a custom proxy, both the client and the current default proxy use the
				// process's default credentials.
				wc.Credentials = System.Net.CredentialCache.DefaultCredentials;
				System.Net.GlobalProxySelection.Select.Credentials = System.Net.CredentialCache.DefaultCredentials;
			}

			string updatedata = UpdatePath + "pp4_update.xml";

			try
			{
				LogUtils.LogToFile("Downloading update file '" + updatedata + "'...");

				Byte[] pageData = wc.DownloadData(updatedata);

				XmlDocument updateData = new XmlDocument();
				// A null resolver stops the document from fetching external DTDs or entities while
				// loading.
				updateData.XmlResolver = null;
				updateData.LoadXml(Encoding.Default.GetString(pageData));

				LogUtils.LogToFile("Downloaded update file");

				bool bFoundUpdate = false;
				bool bUpdateSentWithEmails = false;

				// The root's lastUpdated value becomes the stamp saved at the end. If the
				// attribute is missing, the exception lands in the outer catch and returns -4.
				DateTime dtLastUpdated = MiscUtils.StrDateToDate(((XmlNode)updateData.DocumentElement.Attributes["lastUpdated"]).Value);

				// Each root child is one update entry. It applies only when its date is strictly
				// later than the stored stamp, so an entry with an equal date is skipped.
				foreach (XmlNode update in updateData.DocumentElement)
				{
					// Any exception in an entry, including a missing attribute, returns -3 at
					// once. Entries already applied stay applied, but the stamp is not saved, so
					// they are processed again on the next run.
					try
					{
						DateTime dtNewDate = MiscUtils.StrDateToDate(((XmlNode)update.Attributes["date"]).Value);
						if (dtNewDate.CompareTo(dtLastNotification) > 0)
						{
							bFoundUpdate = true;

							LogUtils.LogToFile("Found update (" + dtLastNotification.ToString() + ")...");

							foreach (XmlNode updatefile in update.SelectNodes("FILES/FILE"))
							{
								string fromFile = UpdatePath + ((XmlNode)updatefile.Attributes["srcfilename"]).Value;
								string toFile = "";
								string toFileStartApp = "";

								if (((XmlNode)updatefile.Attributes["hascustompath"]).Value.ToLower().Equals("true"))
								{

									// [INSTALLDIR] is replaced by the ProgramPath registry value,
									// and the folder is created if missing.
									string custompath = ((XmlNode)updatefile.Attributes["custompath"]).Value.Replace("[INSTALLDIR]", MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("ProgramPath", "")));

									if (!Directory.Exists(custompath))
									{
										Directory.CreateDirectory(custompath);
									}

									toFile = MiscUtils.CreatePathFilename(custompath, ((XmlNode)updatefile.Attributes["destfilename"]).Value);
								}
								else
								{
									// The type selects a registry-configured folder; cr_bin and
									// cr_image are subfolders of CRPath. An unlisted type leaves
									// toFile empty, so the later copy throws and the method
									// returns -1.
									switch (((XmlNode)updatefile.Attributes["type"]).Value.ToLower())
									{
										case "updater":
											toFile = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ComponentUpdatePath", ""), ((XmlNode)updatefile.Attributes["destfilename"]).Value);
											break;

										case "admin":
											toFile = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ComponentPath", ""), ((XmlNode)updatefile.Attributes["destfilename"]).Value);
											break;

										case "ascomponent":
											toFile = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ASComponentPath", ""), ((XmlNode)updatefile.Attributes["destfilename"]).Value);
											// After copying, ascomponent files also run
											// PP4_ASInstaller.exe from the UpdatePath registry
											// folder, with the target path in quotes.
											toFileStartApp = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("UpdatePath", ""), @"PP4_ASInstaller.exe");
											break;

										case "processor":
											toFile = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("ProcessorPath", ""), ((XmlNode)updatefile.Attributes["destfilename"]).Value);
											break;

										case "xslt":
											toFile = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("XsltPath", ""), ((XmlNode)updatefile.Attributes["destfilename"]).Value);
											break;

										case "cr_web":
											toFile = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("CRPath", ""), ((XmlNode)updatefile.Attributes["destfilename"]).Value);
											break;

										case "cr_bin":
											toFile = MiscUtils.CreatePathFilename(MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("CRPath", "")) + @"\bin", ((XmlNode)updatefile.Attributes["destfilename"]).Value);
											break;

										case "cr_image":
											toFile = MiscUtils.CreatePathFilename(MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("CRPath", "")) + @"\images", ((XmlNode)updatefile.Attributes["destfilename"]).Value);
											break;
									}
								}

								// Copies when the target is missing, or when it exists and
								// overwrite is "true" in any case. Otherwise the file is skipped
								// without logging.
								if (!File.Exists(toFile) || (File.Exists(toFile) && ((XmlNode)updatefile.Attributes["overwrite"]).Value.ToLower().Equals("true")))
								{
									// The download goes first to a unique name (GUID without
									// hyphens plus .tmp) in the TempPath folder, so the target is
									// touched only after a complete download.
									string tempFile = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("TempPath", ""), Guid.NewGuid().ToString().Replace("-", "") + ".tmp");
									try
									{
										LogUtils.LogToFile("Downloading component file '" + fromFile + "'...");

										wc.DownloadFile(fromFile, tempFile);

										LogUtils.LogToFile("Download complete...");

										try
										{
											File.Copy(tempFile, toFile, true);
											File.Delete(tempFile);

											if (toFileStartApp.Length > 0)
											{
												try
												{
													// Waits for the installer to exit before handling
													// the next file. A failure to start it is only
													// logged, and the file still counts as applied.
													Process p = Process.Start(toFileStartApp, "\"" + toFile + "\"");
														p.WaitForExit();
												}
												catch (Exception e)
												{
													LogUtils.LogToFile("Failed to run application '" + toFileStartApp + "'. Error:" + e.Message);
												}
											}

											// Set even if the installer failed, since the file
											// itself was copied.
											bMustReloadComponents = true;
										}
										catch (Exception e)
										{
											LogUtils.LogToEventsEx(cb, DataPath, HistoryConnection, EventCodeUpdateFailed, EventTypeEvent, "Failed to check for Policy Patrol updates", 
												e.Message, "", 0, 0, 0, 0, "");

											LogUtils.LogToFile("!!!ERROR!!! Failed to apply new file... Error:" + e.Message);
											return -1;
										}

										LogUtils.LogToFile("Component file applied '" + toFile + "'...");
									}
									catch (Exception e)
									{
										LogUtils.LogToEventsEx(cb, DataPath, HistoryConnection, EventCodeUpdateFailed, EventTypeEvent, "Failed to check for Policy Patrol updates", 
											e.Message, "", 0, 0, 0, 0, "");

										LogUtils.LogToFile("Failed to download component file '" + fromFile + "' to '" + tempFile + "'. Error:" + e.Message);
										return -2;
									}
								}
							}

							// The message is only saved as an .eml file in the PickupPath folder;
							// nothing here sends it over SMTP.
							if (((XmlNode)update.Attributes["sendEmail"]).Value.ToLower().Equals("true"))
							{
								bUpdateSentWithEmails = true;

								string subject = ((XmlNode)update.Attributes["subject"]).Value;

								IMessage msg = new Message();

								msg.AutoGenerateTextBody = false;
								// Adds a custom mail header with value "notification". Update
								// commits the new field, and Resync reloads the field values.
								msg.Fields.Append("urn:schemas:mailheader:x-policypatrol", DataTypeEnum.adBSTR, -1, FieldAttributeEnum.adFldUnspecified, "notification");
								msg.Fields.Update();
								msg.Fields.Resync(ResyncEnum.adResyncAllValues);

								msg.From = FromAddress;
								msg.To = ToAddress;
								msg.CC = CCAddress;
								msg.BCC = BCCAddress;
								msg.Subject = subject;

								// Both bodies are optional; a missing node leaves that body unset.
								XmlNode plainbody = update.SelectSingleNode("PLAINBODY");
								if (plainbody != null)
								{
									msg.TextBody = plainbody.InnerText;
								}

								XmlNode htmlnode = update.SelectSingleNode("HTMLBODY");
								if (htmlnode != null)
								{
									msg.HTMLBody = htmlnode.InnerText;
								}
						
								string CDOPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("PickupPath", ""));
							
								// The "__PP2__" prefix plus a GUID gives each notification a
								// distinct file name.
								string toCdoFileName = MiscUtils.CreatePathFilename(CDOPath, "__PP2__" + Guid.NewGuid().ToString().Replace("-", "") + ".eml");
								msg.GetStream().SaveToFile(toCdoFileName, SaveOptionsEnum.adSaveCreateOverWrite);
								LogUtils.LogToFile("Update notification (" + toCdoFileName + ") sent (" + subject + ")");
								LogUtils.LogToEventsEx(cb, DataPath, HistoryConnection, EventCodeUpdateNotice, EventTypeEvent, "Policy Patrol update notification has been sent", 
									"", "", 0, 0, 0, 0, "");
							}
						}
					}
					catch (Exception e)
					{
						LogUtils.LogToEventsEx(cb, DataPath, HistoryConnection, EventCodeUpdateFailed, EventTypeEvent, "Failed to check for Policy Patrol updates", 
							e.Message, "", 0, 0, 0, 0, "");

						LogUtils.LogToFile("Failed to parse update file. Error:" + e.Message);
						return -3;
					}
				}

				// Writes one summary event per run. When emails were written, each one already
				// logged its own notice, so the "applied" notice is skipped.
				if (!bFoundUpdate)
				{
					LogUtils.LogToEventsEx(cb, DataPath, HistoryConnection, EventCodeUpdateNotice, EventTypeEvent, 
						"No new Policy Patrol updates", "", "", 0, 0, 0, 0, "");
				}
				else
				{
					if (!bUpdateSentWithEmails)
					{
						LogUtils.LogToEventsEx(cb, DataPath, HistoryConnection, EventCodeUpdateNotice, EventTypeEvent, "Policy Patrol update(s) have been applied", 
							"", "", 0, 0, 0, 0, "");
					}

					// The stamp is saved only when some entry was new. It takes the manifest's
					// lastUpdated value, not the newest entry date.
					MiscUtils.SetPPRegValue("PPLastNotification", dtLastUpdated.ToString("yyyyMMddHHmm"));
				}
			}
			catch (Exception e)
			{
				// Reached when the manifest download, decoding or parsing fails, or when its root
				// lacks lastUpdated.
				LogUtils.LogToEventsEx(cb, DataPath, HistoryConnection, EventCodeUpdateFailed, EventTypeEvent, "Failed to check for Policy Patrol updates", 
					e.Message, "", 0, 0, 0, 0, "");

				LogUtils.LogToFile("Failed to download update file (" + updatedata + "). Error:" + e.Message);
				return -4;
			}
			finally
			{
					// destroy any cb variables and close data files
				cb.initUndo();
				cb = null;
			}

			return 0;
		}

		public override int RunApplicationAfterUpdate(out string Filename)
		{
			// Always reports an empty file name, so no program is named to run after the update.
			Filename = "";

			return 0;
		}

		public override int PostUpdate()
		{
			// Does nothing after an update and always returns 0.
			return 0;
		}
	}
}
