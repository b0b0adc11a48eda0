/*
 * Polls the mail folder of each agent in PP4_AGENTS and feeds new messages to sender, recipient
 * and Bayesian filters, optionally deleting them. MonitorFolderAgents runs on its own thread until
 * another thread sets StopMonitoring. It then saves the handled ids to PPE_FLDHST.DAT and sets
 * StoppedMonitoring. ProcessedItems holds the handled ids, which the load and save methods read
 * and write as a flat run of 4-byte integers.
 */
using System;
using System.IO;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;

using Microsoft.Win32;
using CDO;

using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	public partial class Monitor
	{		
		/// <summary>
		/// MonitorFolderAgents uses DataPath, cb, ProcessedItems and PollInterval without assigning
		/// them, so they must be set before it runs.
		/// </summary>
		private String DataPath;
		private Code4 cb;
		/// <summary>
		/// Keys are int hash codes of lowercased uids and values are null; two uids with equal hash
		/// codes count as one.
		/// </summary>
		private Hashtable ProcessedItems;
		private TimeSpan PollInterval;
		
		/// <summary>
		/// Forces the monitoring to stop
		/// </summary>
		public bool StopMonitoring;

		/// <summary>
		/// True when monitoring has stopped.
		/// </summary>
		public bool StoppedMonitoring;


		/// <summary>
		/// Runs on the finalizer thread, closing every table on the connection before undoing its
		/// initialisation.
		/// </summary>
		~Monitor()
		{
			if (cb != null)
			{
				cb.closeAll();
				cb.initUndo();
				cb = null;
			}
		}
		
		/// <summary>
		/// This is the main thread for monitoring a mail folder
		/// </summary>
		public void MonitorFolderAgents()
		{
			do
			{
				Data4 table_agents = null;
				try
				{
					// The table is reopened on each pass, so agent changes take effect at the next
					// poll.
					table_agents = new Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_AGENTS"));
					Field4 f_AGENT_ID = new Field4(table_agents, "AGENT_ID");
					Field4 f_NAME = new Field4(table_agents, "NAME");
					Field4 f_PATH = new Field4(table_agents, "PATH");
					Field4 f_ADD_SENDER = new Field4(table_agents, "ADD_SENDER");
					Field4 f_SENDER_ID = new Field4(table_agents, "SENDER_ID");
					Field4 f_ADD_RECIP = new Field4(table_agents, "ADD_RECIP");
					Field4 f_RECIP_ID = new Field4(table_agents, "RECIP_ID");
					Field4 f_BAYESIAN = new Field4(table_agents, "BAYESIAN");
					Field4 f_AUTO_DEL = new Field4(table_agents, "AUTO_DEL");

					table_agents.top();
					while (table_agents.eof() == 0)
					{
						LogUtils.LogToFile("Polling " + f_PATH.str());
						String[] uidList = GetMessageList(f_PATH.str(), "", "", true);

						foreach (String uid in uidList)
						{
							if (!ProcessedItems.ContainsKey(uid.ToLower().GetHashCode()))
							{								
								bool delete = false;
								IMessage msg = ReadMessage(uid, "", "", true);
								if (msg != null)
								{
									LogUtils.LogToFile("Processing " + uid);
									// A flag above zero enables each action; the target filter id
									// comes from the same agent record.
									if (f_ADD_SENDER.getInt() > 0)
									{
										String from = MiscUtils.GetEmailAddress(msg.From);
										if (from.Length > 0)
										{
											LogUtils.LogToFile("Adding From: (" + from + ") to filter id:" + f_SENDER_ID.getInt());
											FilterUtils.AddEmailToFilter(cb, DataPath, from, f_SENDER_ID.getInt());
										}
									}

									if (f_ADD_RECIP.getInt() > 0)
									{
										String to = MiscUtils.GetEmailAddress(msg.To);
										if (to.Length > 0)
										{
											LogUtils.LogToFile("Adding To: (" + to + ") to filter id:" + f_RECIP_ID.getInt());
											FilterUtils.AddEmailToFilter(cb, DataPath, to, f_RECIP_ID.getInt());
										}

										to = MiscUtils.GetEmailAddress(msg.CC);
										if (to.Length > 0)
										{
											LogUtils.LogToFile("Adding Cc: (" + to + ") to filter id:" + f_RECIP_ID.getInt());
											FilterUtils.AddEmailToFilter(cb, DataPath, to, f_RECIP_ID.getInt());
										}
									}

									if (f_BAYESIAN.getInt() > 0)
									{
										LogUtils.LogToFile("Adding to bayesian filter");
										// The last argument is true only when BAYESIAN is exactly
										// 1, so a value of 2 still adds the message but passes
										// false.
										BayesianUtils.AddToBayesian(cb, DataPath, msg, f_BAYESIAN.getInt() == 1);
									}

									if (f_AUTO_DEL.getInt() > 0)
									{
										LogUtils.LogToFile("Deleting message");
										delete = DeleteMessage(uid, "", "", true);
									}
									
									// Releasing the COM wrapper here frees the message without
									// waiting for garbage collection.
									if (Marshal.IsComObject(msg)) Marshal.ReleaseComObject(msg);
									msg = null;
								}
								// A deleted message is not recorded, while one that could not be
								// read is recorded, so it is not read again.
								if (!delete) ProcessedItems.Add(uid.ToLower().GetHashCode(), null);
							}
							// Checking the flag at each loop level ends a pass between messages
							// once a stop is requested.
							if (StopMonitoring) break;
						}
						if (StopMonitoring) break;
						table_agents.skip(1);
					}
					
					table_agents.close();
					table_agents = null;

					if (StopMonitoring) break;

					/* Sleep until it is time to poll again */
					DateTime start = DateTime.Now;
					DateTime check;					
					// Sleeping in half-second steps lets a stop request cut the wait short; a
					// 60-second interval takes about 120 steps.
					do
					{
						Thread.Sleep(500);
						check = start.Add(PollInterval);
					}
					while (check.CompareTo(DateTime.Now) >= 0 && !StopMonitoring);
				}
				catch (Exception ex)
				{
					// After an error the outer loop repeats at once, without the poll delay.
					LogUtils.LogToFile(ex);
					if (table_agents != null) table_agents.close();
				}
			}
			while (!StopMonitoring);

			/* Store the processed IDs */
			SaveProcessedItemsList(MiscUtils.CreatePathFilename(DataPath, "PPE_FLDHST.DAT"), ProcessedItems);
			LogUtils.LogToFile("Saved UID list. (" + ProcessedItems.Count + " items)");

			/* Yay! We managed to shut down straight. */
			StoppedMonitoring = true;			
		}


		/// <summary>
		/// Loads the list of already processed messages.
		/// </summary>
		/// <param name="Filename"></param>
		/// <returns></returns>
		private Hashtable LoadProcessedItemsList(String Filename)
		{
			Hashtable list = new Hashtable();
			try
			{
				if (File.Exists(Filename))
				{
					FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					byte[] buffer = new byte[4];
					// Reads 4 bytes at a time and ignores a trailing partial group, so a 10-byte
					// file yields two ids.
					int ReadCount = fs.Read(buffer, 0, 4);
					while (ReadCount == 4)
					{
						// BitConverter uses the machine's byte order both here and when saving, so
						// ids read back as they were written.
						int hash = System.BitConverter.ToInt32(buffer, 0);
						if (!list.ContainsKey(hash))
						{
							list.Add(hash, null);
						}
						ReadCount = fs.Read(buffer, 0, 4);
					}
					fs.Close();
				}
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile(ex);
			}
			return list;
		}


		/// <summary>
		/// Saves the contents of the processed item list.
		/// </summary>
		/// <param name="Filename"></param>
		/// <param name="list"></param>
		private void SaveProcessedItemsList(String Filename, Hashtable list)
		{
			try
			{
				// FileMode.Create overwrites the earlier file, so the saved set replaces it rather
				// than adding to it.
				FileStream fs = new FileStream(Filename, FileMode.Create, FileAccess.Write, FileShare.None);
				foreach (DictionaryEntry e in list)
				{
					fs.Write(BitConverter.GetBytes((int)e.Key), 0, 4);
				}
				fs.Close();
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile(ex);
			}
		}
	}
}
