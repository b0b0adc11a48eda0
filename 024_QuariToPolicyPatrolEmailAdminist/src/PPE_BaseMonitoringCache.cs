/*
 * Defines the remotable monitoring-cache interface: a connection check, the folder list, and
 * message queries by folder, user, sender and recipient. Every member here does nothing or returns
 * a new, empty collection, so a derived class overrides the members it needs to serve real data.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class PPE_BaseMonitoringCache : MarshalByRefObject
	{
		/// <summary>
		/// Does nothing here, so calling it on this base class never fails.
		/// </summary>
		public virtual void VerifyConnection()
		{
		}

		#region Folders
		public virtual PPE_MonitoringCacheFolders ReadMonitoringFolderList()
		{
			return new PPE_MonitoringCacheFolders();
		}
		#endregion

		#region Messages
		public virtual PPE_MonitoringCacheUserMessages GetAllFolderMessages()
		{
			return new PPE_MonitoringCacheUserMessages();
		}

		public virtual PPE_MonitoringCacheUserMessages GetFolderMessages(int FolderID)
		{
			return new PPE_MonitoringCacheUserMessages();
		}

		public virtual PPE_MonitoringCacheUserMessages GetUserMessages(string CurrentUserEmailAddress)
		{
			return new PPE_MonitoringCacheUserMessages();
		}

		public virtual PPE_MonitoringCacheUserMessages GetUserMessages(int FolderID, string CurrentUserEmailAddress)
		{
			return new PPE_MonitoringCacheUserMessages();
		}

		public virtual PPE_MonitoringCacheUserMessages FindMessages(int FolderID, string Sender, string Recipient)
		{
			return new PPE_MonitoringCacheUserMessages();
		}

		public virtual PPE_MonitoringCacheUserMessages FindMessages(int FolderID, string CurrentUserEmailAddress, string Sender, string Recipient)
		{
			return new PPE_MonitoringCacheUserMessages();
		}
		#endregion
	}
}
