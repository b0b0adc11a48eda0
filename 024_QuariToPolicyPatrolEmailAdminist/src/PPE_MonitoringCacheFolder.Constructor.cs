/*
 * Constructs a monitoring cache folder: it stores its identity and action, creates its child and
 * message lists, sets up a refresh timer that stays idle and a folder action timer that runs at
 * once, and assigns Path last.
 */
using System;
using System.IO;
using System.Threading;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public partial class PPE_MonitoringCacheFolder
	{
		/// <summary>
		/// Starts the folder action timer and, through Path, reads the folder and starts the watcher and
		/// the refresh timer.
		/// </summary>
		public PPE_MonitoringCacheFolder(PPE_MonitoringCacheFolders ParentList, int ID, string Name, string Description, string Path, PPE_MonitoringCacheFolderAction FolderAction)
		{
			this.parentlist = ParentList;
			this.id = ID;
			this.name = Name;
			this.description = Description;
			this.fldaction = FolderAction;
			this.children = new PPE_MonitoringCacheFolders(this);
			this.messagelist = new PPE_MonitoringCacheMessages(this);
			this.timerrefreshdelegate = new PPE_MonitoringCacheFolderRefreshDelegate();
			// Infinite due time and period keep the refresh timer idle until something changes it.
			this.timerrefresh = new Timer(new TimerCallback(timerrefreshdelegate.AutoRefreshMessageList), this, Timeout.Infinite, Timeout.Infinite);
			this.fldactiondelegate = new PPE_MonitoringCacheFolderActionDelegate();
			this.timerfldaction = new Timer(new TimerCallback(fldactiondelegate.CheckFolderActions), this, fldactioncheckinterval, fldactioncheckinterval);
			this.watcher = new FileSystemWatcher();
			// This stays last because the setter relies on the watcher and the refresh timer
			// created above.
			this.Path = Path;
		}
	}
}
