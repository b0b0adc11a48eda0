/*
 * Hosts the update loop as the Windows service PP4_UpdateManager. OnStart builds a
 * ComponentUpdate, which reads settings and loads components, then runs its loop on a new thread.
 * OnStop asks the loop to stop, waits through StopThread, and then aborts the thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Update
{
	public class PP4_Updater : System.ServiceProcess.ServiceBase
	{
		// The main entry point for the process
		static void Main()
		{
			System.ServiceProcess.ServiceBase[] ServicesToRun;
	
			ServicesToRun = new System.ServiceProcess.ServiceBase[] { new PP4_Updater() };

			System.ServiceProcess.ServiceBase.Run(ServicesToRun);
		}

		// Required designer variable.
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays null if OnStart fails before the thread is created, which is why OnStop checks it.
		/// </summary>
		Thread componentthread = null;
		ComponentUpdate componentupdate = null;

		public PP4_Updater()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This ServiceName must match the one the installer registers, or the service control
		/// manager cannot start this class.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoLog = false;
			this.ServiceName = "PP4_UpdateManager";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}				
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Set things in motion so your service can do its work.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			try
			{
				LogUtils.LogToFile("Policy Patrol 4 Update Manager service starting");

				// Component loading happens on the start call itself. If it throws, the catch logs
				// the error, OnStart returns normally and no worker thread runs.
				componentupdate = new ComponentUpdate();
				
				componentthread  = new Thread (new ThreadStart (componentupdate.ComponentUpdateThread));
				componentthread.Start();			
				LogUtils.LogToFile("Component Update monitor started");

				LogUtils.LogToEventLog("Policy Patrol 4 Update Manager service started successfully");
				LogUtils.LogToFile("Policy Patrol 4 Update Manager service started successfully");
			}
			catch (System.Exception ex)
			{
				LogUtils.LogToEventLog(EventLogEntryType.Error, "Failed to initalize (Error:" + ex.Message + ")");
				LogUtils.LogToFile("Failed to initalize (Error:" + ex.Message + ")");
			}
		}
 
		/// <summary>
		/// Stop this service.
		/// </summary>
		protected override void OnStop()
		{	
			LogUtils.LogToFile("Policy Patrol 4 Update Manager service stopping");

			if (componentthread != null)
			{
				componentupdate.StopThread();
				// The abort ends a loop that is still inside a component after StopThread has
				// waited its 27.5 seconds. On a thread that has already finished it has no effect.
				componentthread.Abort();
				LogUtils.LogToFile("Component Update monitor stopped");
			}

			LogUtils.LogToEventLog("Policy Patrol 4 Update Manager service stopped successfully");
			LogUtils.LogToFile("Policy Patrol 4 Update Manager service stopped successfully");
		}
	}
}
