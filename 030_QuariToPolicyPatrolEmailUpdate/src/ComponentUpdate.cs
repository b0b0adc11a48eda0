/*
 * Loads update-component DLLs from a configured folder and runs them in a repeating loop on a
 * worker thread. The constructor reads registry paths, the history connection string and the
 * optional proxy settings, then builds the component list. ComponentUpdateThread goes through the
 * list about once a minute while a license is found, and may reload the list or start another
 * program when a component asks for it. StopThread and the loop coordinate through two flags:
 * StopThread sets m_bStopRunning, and the loop sets m_bStoppedRunning when it exits.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Collections;
using System.IO;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Update
{
	public class ComponentUpdate
	{		
		private string m_componentupdatepath = "";
		private ArrayList m_components = null;

		/// <summary>
		/// Set by StopThread on the service's stop thread and polled by the loop between components
		/// and during each one-second sleep.
		/// </summary>
		private bool m_bStopRunning = false;

		/// <summary>
		/// Set by the worker only as it leaves ComponentUpdateThread; StopThread polls it to know
		/// it can stop waiting.
		/// </summary>
		private bool m_bStoppedRunning = false;

		/// <summary>
		/// One CodeBase handle shared by every system-parameter read, license check and event write
		/// made from this instance. It is created here and released in the finalizer.
		/// </summary>
		private Code4 m_cb = null;
		private string m_DataPath = "";
		private string m_TempPath = "";

		private string HistoryConnectionString = "";

		private bool m_useproxy = false;
		private string m_proxyhost = "";
		private int m_proxyport = 0;
		private string m_proxyuser = "";
		private string m_proxypassword = "";
		private bool m_proxypassiveftp = false;	
		
		public ComponentUpdate()
		{			
			m_cb = new Code4();
			m_cb.autoOpen = 1;
			m_cb.optimize = 0;
			m_cb.compatibility = 30;
			m_cb.errOff = 1;
			m_cb.accessMode = 0;
			m_cb.readOnly = 0;
			m_cb.readLock = 0;
			m_cb.lockAttempts = 20;
			m_cb.lockDelay = 100;
			m_cb.lockEnforce = 1;

			// The trailing backslash is stripped because later code appends its own "\" before
			// table names.
			m_DataPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("DataPath", "c:"));
			m_TempPath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("TempPath", "c:"));
			m_componentupdatepath = MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("ComponentUpdatePath", ""));

			m_components = new ArrayList();
			
			// The default is only used when the parameter table has no SYS_HISTORY_CONNECTION row.
			// It points at PP4_History.mdb in the registry's HistoryPath.
			HistoryConnectionString = MiscUtils.GetSystemParameter(m_cb, m_DataPath, "SYS_HISTORY_CONNECTION", 
				"Provider=Microsoft.JET.OLEDB.4.0;Data Source=" + MiscUtils.CreatePathFilename(
				MiscUtils.StripTrailingBackspace(MiscUtils.GetPPRegValue("HistoryPath", "")), "PP4_History.mdb"));

			// Proxy fields are read only when UPD_USE_PROXY is 1; otherwise they keep their empty
			// defaults and m_useproxy stays false.
			if (MiscUtils.GetSystemParameterInt(m_cb, m_DataPath, "UPD_USE_PROXY", 0) == 1)
			{
				m_useproxy = true;
				m_proxyhost = MiscUtils.GetSystemParameter(m_cb, m_DataPath, "UPD_PROXY_ADDRESS", ""); 
				m_proxyport = MiscUtils.GetSystemParameterInt(m_cb, m_DataPath, "UPD_PROXY_PORT", 0); 
				m_proxyuser = MiscUtils.GetSystemParameter(m_cb, m_DataPath, "UPD_PROXY_USERNAME", ""); 
				m_proxypassword = MiscUtils.GetSystemParameter(m_cb, m_DataPath, "UPD_PROXY_PASSWORD", ""); 
				m_proxypassiveftp =  (MiscUtils.GetSystemParameterInt(m_cb, m_DataPath, "UPD_PROXY_PASSIVEFTP", 0) == 1); 
			}

			ReloadComponentList();
		}

		/// <summary>
		/// Runs only when the garbage collector finalizes the object, so the tables and handle stay
		/// open for the life of the instance.
		/// </summary>
		~ComponentUpdate()
		{
			if (m_cb != null)
			{
				m_cb.closeAll();
				m_cb.initUndo();		
				m_cb = null;
			}
		}

		/// <summary>
		/// Replaces the list rather than adding to it. When SYS_UPD_ENABLE is not "1" or the folder
		/// is missing, the list is left empty and the loop runs nothing.
		/// </summary>
		public void ReloadComponentList()
		{
			m_components = new ArrayList();

			if (MiscUtils.GetSystemParameter(m_cb, m_DataPath, "SYS_UPD_ENABLE", "1").Equals("1"))
			{
				if (Directory.Exists(m_componentupdatepath))
				{
					string[] componentfileslist;
		
					componentfileslist = Directory.GetFiles(m_componentupdatepath, "PP4_*.dll");

					foreach (string filename in componentfileslist)
					{
						// The whole path is lowercased, so the exclusion matches any casing of the
						// file name.
						if (!filename.ToLower().EndsWith("pp4_updatewrapnet.dll")) //hardcoded, but its the only one that is excluded
						{
							//load the update component
						
							bool bloaded = false;
							UpdateComponentItem c = new UpdateComponentItem( m_cb, m_DataPath, filename, out bloaded);
							if (bloaded)
							{
								LogUtils.LogToFile("Update component '" + filename + "' loaded.");
								m_components.Add(c);
							}
							else
							{
								LogUtils.LogToFile("!!!ERROR!!! Update component '" + filename + "' failed to load.");
							}
						}
					}	
				}
			}
			else
			{
				LogUtils.LogToFile("Automatic updates are disabled.");
			}

			// Cleared on every reload, including when updates are disabled, so an external request
			// to reload is served once.
			MiscUtils.SetPPRegValue("ReloadUpdComponents", "0");
		}

		/// <summary>
		/// The worker body. Each pass checks the license, runs the components in order, handles
		/// restart and reload requests, then waits 60 seconds.
		/// </summary>
		public void ComponentUpdateThread()
		{
			System.Threading.Thread.Sleep(10000); //give system time to start completely
			
			do
			{
				try
				{
					// An empty license type skips all components for this pass, but the 60-second
					// wait still follows.
					if (MiscUtils.GetLicenseType(m_cb, m_DataPath).Length > 0)
					{
						bool bReloadComponents = false;
						bool bRestartPP = false;
						string restartPPexe = "";
						foreach (UpdateComponentItem c in m_components)
						{
							LogUtils.LogToFile("Running update component '" + c.Filename + "'...");

							if (c.ShouldRunUpdate())
							{
								// The out flags are written only by RunUpdate, so a component
								// whose ShouldRunUpdate is false leaves them as they were.
								if (c.RunUpdate(m_useproxy, m_proxyhost, m_proxyport, m_proxyuser, m_proxypassword, m_proxypassiveftp, out bReloadComponents, out bRestartPP, out restartPPexe))
								{
									if (c.EventCode != 0)
									{
										LogUtils.LogToEventsEx(m_cb, m_DataPath, HistoryConnectionString, c.EventCode, c.EventType, "", "", "", 0, 0, 0, 0, "");
									}
								}
								else
								{
									if (c.EventCode != 0)
									{
										// Same event as the success branch, except that IsError is
										// 1.
										LogUtils.LogToEventsEx(m_cb, m_DataPath, HistoryConnectionString, c.EventCode, c.EventType, "", "", "", 0, 0, 0, 1, "");
									}
								}
							}

							// Any reload, restart or stop request ends the pass, so the remaining
							// components wait for the next pass.
							if (bReloadComponents || bRestartPP || m_bStopRunning)
							{
								break;
							}

						}

						// If the program starts, the thread sets its stopped flag and ends without
						// looping again. If Process.Start throws, the error is logged and the loop
						// continues.
						if (bRestartPP)
						{
							LogUtils.LogToFile("Running application '" + restartPPexe + "'...");
							try
							{
								Process.Start(restartPPexe);
								LogUtils.LogToFile("Exiting update thread...");
								m_bStoppedRunning = true;
								return;
							}
							catch (System.Exception ex)
							{
								LogUtils.LogToFile("!!!ERROR!!! Failed to start process. Error:" + ex.Message);
							}
						}

						// The registry flag lets something outside this process ask for a reload.
						// ReloadComponentList then clears it.
						if (bReloadComponents || MiscUtils.GetPPRegValue("ReloadUpdComponents", "0").Equals("1"))
						{
							//reload components
							LogUtils.LogToFile("Reloading components...");
							ReloadComponentList();
						}
					}
					else
					{
						LogUtils.LogToFile("No valid license found...");
					}

					//Now that a component has been run, sleep for 60 seconds
					for (int i = 0; i < 60; i++)
					{
						// Sleeping in one-second steps lets a stop request end the wait within
						// about a second instead of after the full minute.
						System.Threading.Thread.Sleep(new TimeSpan(0,0,1));
						if (m_bStopRunning) 
						{
							break;
						}
					}
				}
				catch (System.Exception ex)
				{
					LogUtils.LogToFile("!!!ERROR!!! Exception occured in component update thread loop. Error:" + ex.Message);
					// After an unexpected error the loop waits the same minute before retrying,
					// still checking for a stop.
					for (int i = 0; i < 60 && !m_bStopRunning; i++)
					{
						System.Threading.Thread.Sleep(new TimeSpan(0,0,1));
					}
				}
			} while (!m_bStopRunning);

			m_bStoppedRunning = true;
		}
		/// <summary>
		/// Waits up to 55 half-second sleeps (27.5 s) for the worker to finish. After that it
		/// stops waiting, and the caller aborts the worker.
		/// </summary>
		public void StopThread()
		{
			try
			{
				// The loop sees this flag only between components or during a sleep, so a
				// component that is running is allowed to finish before the loop exits.
				m_bStopRunning = true;

				//wait for thread to stop
				int stopcount = 0;
				while (!m_bStoppedRunning)
				{
					stopcount = stopcount + 1;
					if (stopcount > 55)
					{
						break;
					}

					Thread.Sleep(500);
				}				
			}			
			catch
			{
			}				
		}
	}
}
