using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public partial class Monitor
	{
		// Reads the maintenance settings the console writes to PP4_SYSPARAMS; no greylist setting exists, so greylist upkeep stays off.
		private void GetParameters()
		{
			ReportConnectionString = MiscUtils.GetSystemParameter(cb,datapath,"SYS_REPORTING_ENABLE","0").Equals("1") ? MiscUtils.GetSystemParameter(cb,datapath,"$SYS_REPORT_CONNECTION","") : "";
			BackupConnectionString = MiscUtils.GetSystemParameter(cb,datapath,"SYS_BACKUP_ENABLE","0").Equals("1") ? MiscUtils.GetSystemParameter(cb,datapath,"$SYS_BACKUP_CONNECTION","") : "";
			BackupMaintenance = MiscUtils.GetSystemParameter(cb,datapath,"SYS_BACKUP_MAINTENANCE","0").Equals("1");
			int period = Convert.ToInt32(MiscUtils.GetSystemParameter(cb,datapath,"SYS_BACKUP_MAINTPERIOD","0"));
			// SYS_BACKUP_MAINTUNIT: 0 days, 1 months, 2 years
			int[] days = {1, 30, 365};
			BackupMaintenanceSpan = new TimeSpan(period * days[Convert.ToInt32(MiscUtils.GetSystemParameter(cb,datapath,"SYS_BACKUP_MAINTUNIT","0")) % 3],0,0,0);
		}
	}
}
