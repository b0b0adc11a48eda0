/*
 * Holds one folder's configured action: what to do (deliver, delete or move), how long a message
 * waits before it is acted on, the target folder for a move, and a set of notification settings.
 * All values are set once in the constructor and exposed through read-only properties, so changing
 * an action means creating a new instance.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{	
	/// <summary>
	/// Summary description for MonitoringCacheFolderAction.
	/// </summary>
	public class PPE_MonitoringCacheFolderAction : MarshalByRefObject
	{
		/// <summary>
		/// This default applies only to the field's initializer, because the sole constructor
		/// always overwrites it.
		/// </summary>
		private PPE_MonitoringCacheFolderActionEnum			action = PPE_MonitoringCacheFolderActionEnum.Move;
		/// <summary>
		/// The folder action check adds this span to a message's LastModified time. A zero span
		/// makes every undelivered message due at the next check.
		/// </summary>
		private TimeSpan						actionspan;
		/// <summary>
		/// Used by the folder action check only when the action is Move. For Deliver and Delete it
		/// is carried but ignored.
		/// </summary>
		private int							moveToFolderID					= 0;

		/// <summary>
		/// The sender address used for notifications. It defaults to empty and is replaced by
		/// whatever the caller passes.
		/// </summary>
		private string							notificationFrom				= "";
		/// <summary>
		/// Each notification target below is a pair: a bool that switches it on and an int ID
		/// stored alongside it. The pair covers the sender, the sender's manager, the recipient,
		/// the recipient's manager, the administrator and one other address.
		/// </summary>
		private bool							senderNotification				= false;
		private int							senderNotificationID			= 0;
		private bool							senderManagerNotification		= false;
		private int							senderManagerNotificationID		= 0;
		private bool							recipientNotification			= false;
		private int							recipientNotificationID			= 0;
		private bool							recipientManagerNotification	= false;
		private int							recipientManagerNotificationID	= 0;
		private bool							administratorNotification		= false;
		private int							administratorNotificationID		= 0;
		private bool							otherNotification				= false;
		private int							otherNotificationID				= 0;
		/// <summary>
		/// The address for the "other" notification target, which goes with otherNotification and
		/// otherNotificationID.
		/// </summary>
		private string							otherNotificationAddress		= "";		

		/// <summary>
		/// Copies every argument as given, with no checks. A null NotificationFrom or
		/// OtherNotificationAddress is stored as null rather than as the empty default.
		/// </summary>
		public PPE_MonitoringCacheFolderAction(PPE_MonitoringCacheFolderActionEnum Action,
										   System.TimeSpan ActionSpan, int MoveToFolderID,
										   string NotificationFrom,
										   bool SenderNotification, int SenderNotificationID,
										   bool SenderManagerNotification, int SenderManagerNotificationID,
										   bool RecipientNotification, int RecipientNotificationID,
										   bool RecipientManagerNotification, int RecipientManagerNotificationID,
										   bool AdministratorNotification, int AdministratorNotificationID,
										   bool OtherNotification, int OtherNotificationID,
										   string OtherNotificationAddress)
		{
			this.action									= Action;
			this.actionspan								= ActionSpan;
			this.moveToFolderID							= MoveToFolderID;

			this.notificationFrom						= NotificationFrom;
			this.senderNotification						= SenderNotification;
			this.senderNotificationID					= SenderNotificationID;
			this.senderManagerNotification				= SenderManagerNotification;
			this.senderManagerNotificationID			= SenderManagerNotificationID;
			this.recipientNotification					= RecipientNotification;
			this.recipientNotificationID				= RecipientNotificationID;
			this.recipientManagerNotification			= RecipientManagerNotification;
			this.recipientManagerNotificationID			= RecipientManagerNotificationID;
			this.administratorNotification				= AdministratorNotification;
			this.administratorNotificationID			= AdministratorNotificationID;
			this.otherNotification						= OtherNotification;
			this.otherNotificationID					= OtherNotificationID;
			this.otherNotificationAddress				= OtherNotificationAddress;
		}

		/// <summary>
		/// None of these properties has a setter.
		/// </summary>
		public PPE_MonitoringCacheFolderActionEnum			Action							{ get { return action; } }
		public System.TimeSpan					ActionSpan						{ get { return actionspan; } }
		public int							MoveToFolderID					{ get { return moveToFolderID; } }
		public string							NotificationFrom				{ get { return notificationFrom; } }
		public bool							SenderNotification				{ get { return senderNotification; } }
		public int							SenderNotificationID			{ get { return senderNotificationID; } }
		public bool							SenderManagerNotification		{ get { return senderManagerNotification; } }
		public int							SenderManagerNotificationID		{ get { return senderManagerNotificationID; } }
		public bool							RecipientNotification			{ get { return recipientNotification; } }
		public int							RecipientNotificationID			{ get { return recipientNotificationID; } }
		public bool							RecipientManagerNotification	{ get { return recipientManagerNotification; } }
		public int							RecipientManagerNotificationID	{ get { return recipientManagerNotificationID; } }
		public bool							AdministratorNotification		{ get { return administratorNotification; } }
		public int							AdministratorNotificationID		{ get { return administratorNotificationID; } }
		public bool							OtherNotification				{ get { return otherNotification; } }
		public int							OtherNotificationID				{ get { return otherNotificationID; } }
		public string							OtherNotificationAddress		{ get { return otherNotificationAddress; } }
	}
}
