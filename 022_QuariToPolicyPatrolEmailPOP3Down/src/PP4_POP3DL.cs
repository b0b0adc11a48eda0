/*
 * Hosts the downloader as a Windows service that runs a DownloadMonitor on its own thread and logs
 * each step to both the event log and the log file. OnStart hands StartMonitoring to a new thread
 * so the service control manager gets control back at once. OnStop calls StopMonitoring before
 * aborting that thread, and OnCustomCommand forwards a control code to the monitor as a forced
 * poll.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.Threading;

namespace QuariTo.PolicyPatrol.Email.POP3Downloader
{
	/// <summary>
	/// Summary description for PP4_POP3DL.
	/// </summary>
	public class PP4_POP3DL : System.ServiceProcess.ServiceBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Unregistered in OnStop only when it is not null.
        /// </summary>
        System.Runtime.Remoting.Channels.IChannel channel = null;
        /// <summary>
        /// Both thread and monitor are set in OnStart; OnStop checks thread before using monitor,
        /// and OnCustomCommand checks monitor.
        /// </summary>
        Thread thread = null;
		DownloadMonitor monitor = null;

		public PP4_POP3DL()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}

		// The main entry point for the process
		static void Main()
		{
			System.ServiceProcess.ServiceBase[] ServicesToRun;
		
			// The process hosts just this one service instance.
			ServicesToRun = new System.ServiceProcess.ServiceBase[] { new PP4_POP3DL() };

			System.ServiceProcess.ServiceBase.Run(ServicesToRun);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// PP4_POP3DL
			// 
			this.AutoLog = false;
			this.ServiceName = "PP4_POP3DL";

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void OnStart(string[] args)
		{
			try
			{
				MiscUtils.LogToEventLog("Policy Patrol 4 POP3 downloader service starting");
				LogUtils.LogToFile("Policy Patrol 4 POP3 downloader service starting");

				monitor = new DownloadMonitor();
				// Monitoring runs on a separate thread because OnStart must return for the service
				// to be reported as started.
				thread = new Thread(new ThreadStart(monitor.StartMonitoring));
				thread.Start();

				MiscUtils.LogToEventLog("POP3 monitor started");
				LogUtils.LogToFile("POP3 monitor started");

				MiscUtils.LogToEventLog("Policy Patrol 4 POP3 downloader service started successfully");
				LogUtils.LogToFile("Policy Patrol 4 POP3 downloader service started successfully");
			}
			catch(Exception ex)
			{
				// Start errors are only logged; OnStart still returns normally, so the service
				// runs even if the monitor thread never started.
				MiscUtils.LogErrorToEventLog("Failed to initalize (Error:" + ex.Message +")");
				LogUtils.LogToFile("Failed to initalize (Error:" + ex.Message +")");
			}
		}

		protected override void OnStop()
		{
			MiscUtils.LogToEventLog("Policy Patrol 4 POP3 downloader service stopping");
			LogUtils.LogToFile("Policy Patrol 4 POP3 downloader service stopping");

			// The remoting channel is unregistered before the monitor is stopped.
			if(channel != null)
			{
				System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(channel);
				MiscUtils.LogToEventLog("Closed .NET remoting channel");
				LogUtils.LogToFile("Closed .NET remoting channel");
			}

			if(thread != null)
			{
				// StopMonitoring is called first, then Abort ends the thread if the monitor loop
				// has not exited on its own.
				monitor.StopMonitoring();
				thread.Abort();
				MiscUtils.LogToEventLog("POP3 monitor stopped");
				LogUtils.LogToFile("POP3 monitor stopped");
			}

			MiscUtils.LogToEventLog("Policy Patrol 4 POP3 downloader service stopped successfully");
			LogUtils.LogToFile("Policy Patrol 4 POP3 downloader service stopped successfully");
        }

		protected override void OnCustomCommand(int command)
		{
			// Service control codes sent to a service this way are in the 128 to 255 range; the
			// code itself is passed on untouched.
			LogUtils.LogToFile("Forcing poll (Custom command received (" + command.ToString() + "))");
				
			// A command that arrives before OnStart created the monitor is logged and otherwise
			// ignored.
			if(monitor != null)
				monitor.ForcePoll(command);
		}
    }
}
