/*
 * Runs as a Windows service that, on start, opens a TCP remoting server channel on a port read
 * through MiscUtils.GetPPRegValue, publishes Monitoring there as a singleton, and runs a Monitor's
 * StartMonitoring loop on its own thread. OnStart fills the channel, thread and monitor fields
 * that OnStop later reads to undo each step. Startup errors are logged, not rethrown.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using System.IO.Ports;
using System.Net.Sockets;
using CodeBase;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Runtime.Remoting;
using System.Collections.Specialized;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Zusammenfassung für PP4_RemoteService.
	/// </summary>
	public class PP4_RemoteService : System.ServiceProcess.ServiceBase
	{
		// Componenents container
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays null if OnStart failed before this step, so OnStop skips unregistering it.
		/// </summary>
		private IChannel channel = null;
		private Thread thread = null;
		private Monitor monitor = null;

		public PP4_RemoteService()
		{
			InitializeComponent();
		}

		private static void Main()
		{
			System.ServiceProcess.ServiceBase[] ServicesToRun;
			ServicesToRun = new System.ServiceProcess.ServiceBase[]{new PP4_RemoteService()};
			System.ServiceProcess.ServiceBase.Run(ServicesToRun);
		}

		private void InitializeComponent()
		{
			this.AutoLog = false;
			this.ServiceName = "PP4_RemoteManager";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}

		// Called when the service is started
		protected override void OnStart(string[] args)
		{
			try
			{
				LogUtils.LogToFile("Policy Patrol 4 Remote Manager service starting");

				ListDictionary props = new ListDictionary();
				// "8010" is the fallback passed in for the LocalMonitorPort setting.
				string port = MiscUtils.GetPPRegValue("LocalMonitorPort","8010");
				props.Add("name","");
				props.Add("port",port);
				// Only authenticated Windows accounts connect, and the traffic is signed and
				// encrypted; the clients in RemotingUtils set the same.
				props.Add("secure",true);
				IServerChannelSinkProvider serverprov = new BinaryServerFormatterSinkProvider();
				channel = new TcpServerChannel(props,serverprov);
				ChannelServices.RegisterChannel(channel);
				// Singleton mode makes one Monitoring instance serve every client call.
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(Monitoring),
					"QuariTo.PolicyPatrol.Email.Administration.Remoting",
					WellKnownObjectMode.Singleton);
				LogUtils.LogToFile("Opened .NET remoting channel (TCP port:" + port + ")");
	
				monitor = new Monitor();
				// The monitor loop gets its own thread so OnStart can return to the service
				// controller.
				thread = new Thread(new ThreadStart(monitor.StartMonitoring));
				thread.Start();
				LogUtils.LogToFile("Folder monitor started");

				LogUtils.LogToFile("Policy Patrol 4 Remote Manager service started successfully");
				LogUtils.LogToEventLog("Policy Patrol 4 Remote Manager service started successfully");
			}
			catch (Exception ex)
			{
				// The exception is swallowed, so a half-finished start leaves the service running,
				// with only some fields set.
				LogUtils.LogToEventLog(System.Diagnostics.EventLogEntryType.Error,"Failed to initalize (Error:" + ex.Message + ")");
				LogUtils.LogToFile("Failed to initalize (Error:" + ex.Message + ")");
			}
		}

		// Called when the service is stopped
		protected override void OnStop()
		{
			LogUtils.LogToFile("Policy Patrol 4 Remote Manager service stopping");
			if (channel != null)
			{
				ChannelServices.UnregisterChannel(channel);
				LogUtils.LogToFile("Closed .NET remoting channel");
			}
			if (thread != null)
			{
				// The monitor is assigned before the thread, so it is never null here;
				// StopMonitoring is called before Abort.
				monitor.StopMonitoring();
				thread.Abort();
				LogUtils.LogToFile("Folder monitor stopped");
			}
			LogUtils.LogToFile("Policy Patrol 4 Remote Manager service stopped successfully");
			LogUtils.LogToEventLog("Policy Patrol 4 Remote Manager service stopped successfully");
        }
	}
}
