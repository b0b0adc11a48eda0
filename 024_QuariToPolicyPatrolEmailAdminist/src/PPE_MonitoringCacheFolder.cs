/*
 * Keeps an in-memory list of the messages in one folder on disk, where a message is a pair of
 * files: an .eml and a .pp file with the same name. Setting Path creates the directory if needed,
 * replaces the FileSystemWatcher and rebuilds the list through RefreshFolderItems. After that,
 * watcher events add or remove single entries. Two timers run callbacks through nested delegate
 * classes: one rebuilds the list, and the other applies the folder's action to messages older than
 * the action span. The refreshenabled flag is shared by all of these. RefreshFolderItems and the
 * action check clear it while they work, and readers of Messages wait until it is set again.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.IO;

using QuariTo.PolicyPatrol.Diagnostics.Remoting;


namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{	
	public partial class PPE_MonitoringCacheFolder : MarshalByRefObject
	{
		private int						id;
		private string					name;
		private string					path;
		private string					description;
		private PPE_MonitoringCacheFolderAction		fldaction;
		private PPE_MonitoringCacheFolders			parentlist;
		private PPE_MonitoringCacheFolders			children;
		private PPE_MonitoringCacheMessages			messagelist;
		private FileSystemWatcher		watcher;

		#region Refresh timer
		private PPE_MonitoringCacheFolderRefreshDelegate	timerrefreshdelegate;
		private Timer						timerrefresh;
		/// <summary>
		/// The seconds value goes in whole and its minute count is also added on top. For example,
		/// 30 gives 30 seconds, while 90 gives 1 minute plus 90 seconds, which is 150 seconds.
		/// </summary>
		private TimeSpan					refreshinterval = new TimeSpan(0, (DebugProperties.MonitoringCacheAutoRefreshSeconds / 60), DebugProperties.MonitoringCacheAutoRefreshSeconds);
		private DateTime					lastrefreshed = DateTime.Now;
		/// <summary>
		/// Starts false, so the Messages getter blocks until the first RefreshFolderItems or
		/// ResumeAutoRefresh.
		/// </summary>
		private bool					refreshenabled = false;
		#endregion

		#region Folder Action Timer
		private PPE_MonitoringCacheFolderActionDelegate		fldactiondelegate;
		private Timer						timerfldaction;
		private TimeSpan					fldactioncheckinterval = new TimeSpan(0, (DebugProperties.MonitoringCacheAutoRefreshSeconds / 60), DebugProperties.MonitoringCacheAutoRefreshSeconds);
		private DateTime					fldactionlastchecked = DateTime.Now;
		#endregion

		#region Properties
		public PPE_MonitoringCacheFolders								ParentFolderList						{ get { return parentlist; } }
		public PPE_MonitoringCacheFolders								Children								{ get { return children; } }
		public string									Name									{ get { return name; } set { name = value; } }
		public string									Description								{ get { return description; } set { description = value; } }
		public int									ID										{ get { return id; } set { id = value; } }
		public string									Path									
		{ 
			get { return path;  } 
			// Expects watcher to be assigned already, because the old watcher's events are
			// switched off before it is replaced. The new watcher stays quiet until
			// RefreshFolderItems has rebuilt the list and enables it.
			set 
			{ 
				path = value;
				if (!Directory.Exists(path)) Directory.CreateDirectory(MonitoringMiscUtils.StripTrailingBackspace(path));
				watcher.EnableRaisingEvents = false;
				watcher = new FileSystemWatcher(path, "*.eml");
				watcher.EnableRaisingEvents = false;
				watcher.IncludeSubdirectories = false;
				watcher.NotifyFilter = NotifyFilters.FileName;
				watcher.Created += new FileSystemEventHandler(watcher_Created);
				watcher.Deleted += new FileSystemEventHandler(watcher_Deleted);
				watcher.Changed += new FileSystemEventHandler(watcher_Changed);				
				RefreshFolderItems();
			} 
		}
		public bool									HasFolderAction							{ get { return (this.fldaction != null); } }
		public PPE_MonitoringCacheFolderAction							FolderAction							
		{ 
			get { return fldaction; } 
			set { fldaction = value;  }
		}
		public PPE_MonitoringCacheMessages								Messages
		{ 
			get 
			{ 
				while (!refreshenabled) System.Threading.Thread.Sleep(100);
				return messagelist; 
			} 
		}		
		public bool									FolderActionMonitoringEnabled			{ get { return (!(timerfldaction == null)); } }
		public void DisableFolderActionMonitoring()
		{
			if (timerfldaction != null) 
			{
				timerfldaction.Dispose();
				timerfldaction = null;
			}
		}
		public DateTime									LastFolderActionCheck					{ get { return fldactionlastchecked; } }
		#endregion

		/// <summary>
		/// Reads messagelist directly without waiting on the flag. An anonymous user receives every
		/// message; any other user receives only messages whose MessageUsers contain their address.
		/// Each message is added sorted by newest processed date first.
		/// </summary>
		public void								GetUserMessages(PPE_MonitoringCacheUser User)
		{
			foreach (PPE_MonitoringCacheMessage msg in messagelist)
			{
				if (msg.MessageUsers.Contains(User.EmailAddress) || User.Type == PPE_MonitoringCacheUserTypeEnum.Anonymous)
					User.Messages.Add(msg, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
			}
		}

		private class PPE_MonitoringCacheFolderRefreshDelegate 
		{
			/// <summary>
			/// A timer callback that receives the folder as its state. It rebuilds only when auto
			/// refresh is on and the last rebuild is over one minute old, whatever refreshinterval
			/// is. For example, a rebuild at 10:00:00 is skipped by a tick at 10:00:40 and repeated
			/// by a tick at 10:01:05.
			/// </summary>
			public void AutoRefreshMessageList(object stateInfo) 
			{
				PPE_MonitoringCacheFolder fld = (PPE_MonitoringCacheFolder)stateInfo;
				if (fld.AutoRefreshEnabled) 
				{					
					if (fld.LastRefreshed.Add(new TimeSpan(0, 1, 0)).CompareTo(DateTime.Now) < 0) fld.RefreshFolderItems();						
				}
			}
		}

		private class PPE_MonitoringCacheFolderActionDelegate 
		{
			/// <summary>
			/// Suspends auto refresh for the whole pass, so Messages readers and the refresh
			/// callback hold off while messages are delivered, deleted or moved.
			/// </summary>
			public void CheckFolderActions(object stateInfo) 
			{
				PPE_MonitoringCacheFolder fld = (PPE_MonitoringCacheFolder)stateInfo;
				if (fld.HasFolderAction && fld.AutoRefreshEnabled) 
				{
					//
					// suspend
					//
					fld.SuspendAutoRefresh();

					foreach (PPE_MonitoringCacheMessage msg in fld.messagelist) 
					{
						if (!msg.DeliveredOrDeleted) 
						{
							// Messages are handled only once LastFolderActionCheck is more than 10
							// seconds in the past.
							if (fld.LastFolderActionCheck.Add(new TimeSpan(0, 0, 10)).CompareTo(DateTime.Now) < 0) 
							{
								// An automatic delivery takes priority over the folder's
								// configured action.
								if (msg.AutoDeliverCheck()) 
								{
									msg.Deliver("", true);
								}
								else 
								{
									if (fld.FolderActionMonitoringEnabled) 
									{
										// The action applies once the message's LastModified plus
										// ActionSpan has passed. For example, a message modified
										// at 09:00 with a two-hour span is acted on by the first
										// check after 11:00.
										if (msg.LastModified.Add(fld.FolderAction.ActionSpan).CompareTo(DateTime.Now) < 0) 
										{	
											switch (fld.FolderAction.Action) 
											{
												case PPE_MonitoringCacheFolderActionEnum.Deliver : msg.Deliver("", true); break;
												case PPE_MonitoringCacheFolderActionEnum.Delete : msg.Delete("", true); break;
												case PPE_MonitoringCacheFolderActionEnum.Move : msg.Move("", fld.FolderAction.MoveToFolderID, true); break;
											}								
										}
									}
								}
							}							
						}
					}

					//
					// resume
					//
					fld.ResumeAutoRefresh();
				}
			}
		}

		private void watcher_Created(object sender, FileSystemEventArgs e) 
		{
			// A new .eml file is added only if its matching .pp file already exists. A message
			// whose .pp file appears later is picked up by the next full rebuild.
			string ppfile = MonitoringMiscUtils.ReplaceFileExtension(e.FullPath, "pp");
			if (File.Exists(e.FullPath) && File.Exists(ppfile))
				messagelist.Add(e.FullPath, ppfile);
		}
		
		private void watcher_Deleted(object sender, FileSystemEventArgs e) 
		{
			messagelist.Remove(e.FullPath);
		}
		
		private void watcher_Changed(object sender, FileSystemEventArgs e) 
		{			
		}		

		/// <summary>
		/// Rebuilds the list from disk. The watcher and timer are stopped first so that no event or
		/// tick changes the list while it is cleared and refilled. Any .eml file without a matching
		/// .pp file is skipped.
		/// </summary>
		public void								RefreshFolderItems() 
		{
			//
			// suspend auto refresh
			//
			SuspendAutoRefresh();

			//
			// suspend watcher
			//
			watcher.EnableRaisingEvents = false;
			timerrefresh.Change (Timeout.Infinite, Timeout.Infinite);

			//
			// clear cache
			//
			messagelist.Clear();

			//
			// get new list
			//
			string[] files = Directory.GetFiles(this.path, "*.eml");
			string file;
			foreach (string msgfile in files) 
			{
				file = MonitoringMiscUtils.ReplaceFileExtension(msgfile, "pp");
				if (File.Exists(file)) messagelist.Add(msgfile, file);
			}
			
			//
			// update last refreshed time
			//
			lastrefreshed = DateTime.Now;

			//
			// resume watching
			//
			watcher.EnableRaisingEvents = true;
			// The due time of zero fires a tick at once. That tick does not rebuild again, because
			// lastrefreshed was just set and the one-minute test fails.
			timerrefresh.Change (new TimeSpan(0), refreshinterval);

			//
			// resume auto refresh
			//
			ResumeAutoRefresh();
		}				

		public void								SuspendAutoRefresh()			{ refreshenabled = false; }
		public void								ResumeAutoRefresh()				{ refreshenabled = true; }
		public bool								AutoRefreshEnabled				{ get { return refreshenabled; } }
		public DateTime								LastRefreshed					{ get { return lastrefreshed; } }
	}	
}
