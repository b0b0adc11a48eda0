/*
 * Hosts the monitor as the Windows service PPE_FldAgent. OnStart runs Monitor.MonitorFolderAgents
 * on a new thread. OnStop asks that thread to end through StopMonitoring and waits for
 * StoppedMonitoring.
 */
using System.Threading;
using System.ServiceProcess;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	/// <summary>
	/// This is the runner class for Policy Patrol Email Agent Manager service
	/// </summary>
	public class PPE_FldAgent : System.ServiceProcess.ServiceBase
	{
		private System.ComponentModel.Container components = null;

		private Monitor monitor = null;
		private Thread thread = null;

		public PPE_FldAgent()
		{
			InitializeComponent();
		}

		static void Main()
		{
			System.ServiceProcess.ServiceBase[] ServicesToRun;
			ServicesToRun = new System.ServiceProcess.ServiceBase[] 
				{ new PPE_FldAgent() };
			System.ServiceProcess.ServiceBase.Run(ServicesToRun);
		}


		/// <summary>
		/// AutoLog is off, so the start and stop entries come only from OnStart and OnStop. The
		/// name must match the ServiceName set in ProjectInstaller.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoLog = false;
			this.ServiceName = "PPE_FldAgent";
		}


		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}


		/// <summary>
		/// Kick start the monitoring thread
		/// </summary>
		/// <param name="args"></param>
		protected override void OnStart(string[] args)
		{
			LogUtils.LogToFile("Policy Patrol Email Agent Manager service starting");

			monitor = new Monitor();
			// The thread reference is kept but never joined; shutdown relies only on the two
			// monitor flags.
			thread = new Thread(new ThreadStart(monitor.MonitorFolderAgents));
			thread.Start();

			LogUtils.LogToFile("Policy Patrol Email Agent Manager service started");
			LogUtils.LogToEventLog("Policy Patrol Email Agent Manager service started");
		}


		/// <summary>
		/// Attempt to cleanly close the thread before shutting down
		/// </summary>
		protected override void OnStop()
		{
			LogUtils.LogToFile("Policy Patrol Email Agent Manager service stopping");

			if (monitor != null)
			{
				monitor.StopMonitoring = true;
				int attempts = 0;
				// Waits at most 100 times 100 ms, about ten seconds. The stop then completes
				// whether or not the monitor has finished saving its ids.
				while (!monitor.StoppedMonitoring && attempts++ < 100)
				{
					Thread.Sleep(100);
				}
			}
			monitor = null;

			LogUtils.LogToFile("Policy Patrol Email Agent Manager service stopped");
			LogUtils.LogToEventLog("Policy Patrol Email Agent Manager service stopped");
		}
	}
}
