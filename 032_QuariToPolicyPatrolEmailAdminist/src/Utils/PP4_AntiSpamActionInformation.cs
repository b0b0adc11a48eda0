namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Holds the anti-spam action, notification and archive settings for one RetVal. The larger
	/// constructor sets both the action and notification groups, and the smaller sets the action
	/// group only. Neither constructor assigns the archive fields, so those stay false or 0 until a
	/// caller sets them directly. Both constructors apply the same two defaults to the reject
	/// settings.
	/// </summary>
	public class PP4_AntiSpamActionInformation
	{
		public string RetVal;
		//Action
		public int PriAction;
		/// <summary>
		/// Both constructors replace 0 with 550 and keep any other value unchanged, so 0 becomes
		/// 550 and 554 stays 554.
		/// </summary>
		public int RejectCode;
		/// <summary>
		/// An empty message passed to either constructor is replaced by the localized default
		/// reject text.
		/// </summary>
		public string RejectMessage;
		public string RedirectAddress;
		public int MoveToFolderID;
		public string MoveToFolderName;
		public bool SendChallengeResponseRequest;
		public bool MoveToSpamFolder;
		public bool AddHeader;
		public string HeaderName;
		public string HeaderValue;
		public bool AddTag;
		public int AddTagID;
		public string AddTagName;
		public bool SetSCL;
		public int SCLValue;
		public bool AddToBlacklist;
		public bool AddToBlacklistIP;
		//Notification
		public string NotFrom;
		public bool NotSender;
		public int NotSenderID;
		public string NotSenderName;
		public bool NotSenderManager;
		public int NotSenderManagerID;
		public string NotSenderManagerName;
		public bool NotAdmin;
		public int NotAdminID;
		public string NotAdminName;
		public bool NotOther;
		public int NotOtherID;
		public string NotOtherName;
		public string NotOtherAddress;
		public bool NotRecipient;
		public int NotRecipientID;
		public string NotRecipientName;
		public bool NotRecipientManager;
		public int NotRecipientManagerID;
		public string NotRecipientManagerName;
		//Archive
		public bool EnableArchive;
		public int ArchiveID;
		public bool ArchiveAll;

		/// <summary>
		/// Copies every action and notification argument into its field unchanged, except for the
		/// RejectCode and RejectMessage defaults.
		/// </summary>
		public PP4_AntiSpamActionInformation(string RetVal,
			//Action
			int PriAction,
			int RejectCode,
			string RejectMessage,
			string RedirectAddress,
			int MoveToFolderID,
			string MoveToFolderName,
			bool SendChallengeResponseRequest,
			bool MoveToSpamFolder,
			bool AddHeader,
			string HeaderName,
			string HeaderValue,
			bool AddTag,
			int AddTagID,
			string AddTagName,
			bool SetSCL,
			int SCLValue,
			bool AddToBlacklist,
			bool AddToBlacklistIP,
			//Notification
			string NotFrom,
			bool NotSender,
			int NotSenderID,
			string NotSenderName,
			bool NotSenderManager,
			int NotSenderManagerID,
			string NotSenderManagerName,
			bool NotAdmin,
			int NotAdminID,
			string NotAdminName,
			bool NotOther,
			int NotOtherID,
			string NotOtherName,
			string NotOtherAddress,
			bool NotRecipient,
			int NotRecipientID,
			string NotRecipientName,
			bool NotRecipientManager,
			int NotRecipientManagerID,
			string NotRecipientManagerName
			)
		{
			this.RetVal = RetVal;
			//Action
			this.PriAction = PriAction;
			this.RejectCode = RejectCode;
			// A zero code means none was given, so the SMTP rejection code 550 is used.
			if (this.RejectCode == 0)
				this.RejectCode = 550;
			this.RejectMessage = RejectMessage;
			if (this.RejectMessage.Length == 0)
				this.RejectMessage = Resources.ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_TXTDEFAULTREJECTMESSAGE");
			this.RedirectAddress = RedirectAddress;
			this.MoveToFolderID = MoveToFolderID;
			this.MoveToFolderName = MoveToFolderName;
			this.SendChallengeResponseRequest = SendChallengeResponseRequest;
			this.MoveToSpamFolder = MoveToSpamFolder;
			this.AddHeader = AddHeader;
			this.HeaderName = HeaderName;
			this.HeaderValue = HeaderValue;
			this.AddTag = AddTag;
			this.AddTagID = AddTagID;
			this.AddTagName = AddTagName;
			this.SetSCL = SetSCL;
			this.SCLValue = SCLValue;
			this.AddToBlacklist = AddToBlacklist;
			this.AddToBlacklistIP = AddToBlacklistIP;
			//Notification
			this.NotFrom = NotFrom;
			this.NotSender = NotSender;
			this.NotSenderID = NotSenderID;
			this.NotSenderName = NotSenderName;
			this.NotSenderManager = NotSenderManager;
			this.NotSenderManagerID = NotSenderManagerID;
			this.NotSenderManagerName = NotSenderManagerName;
			this.NotAdmin = NotAdmin;
			this.NotAdminID = NotAdminID;
			this.NotAdminName = NotAdminName;
			this.NotOther = NotOther;
			this.NotOtherID = NotOtherID;
			this.NotOtherName = NotOtherName;
			this.NotOtherAddress = NotOtherAddress;
			this.NotRecipient = NotRecipient;
			this.NotRecipientID = NotRecipientID;
			this.NotRecipientName = NotRecipientName;
			this.NotRecipientManager = NotRecipientManager;
			this.NotRecipientManagerID = NotRecipientManagerID;
			this.NotRecipientManagerName = NotRecipientManagerName;

		}
		/// <summary>
		/// Notification fields are left at their defaults here: null strings, false flags and 0
		/// IDs.
		/// </summary>
		public PP4_AntiSpamActionInformation(string RetVal,
			//Action
			int PriAction,
			int RejectCode,
			string RejectMessage,
			string RedirectAddress,
			int MoveToFolderID,
			string MoveToFolderName,
			bool SendChallengeResponseRequest,
			bool MoveToSpamFolder,
			bool AddHeader,
			string HeaderName,
			string HeaderValue,
			bool AddTag,
			int AddTagID,
			string AddTagName,
			bool SetSCL,
			int SCLValue,
			bool AddToBlacklist,
			bool AddToBlacklistIP
			)
		{
			this.RetVal = RetVal;
			//Action
			this.PriAction = PriAction;
			this.RejectCode = RejectCode;
			if (this.RejectCode == 0)
				this.RejectCode = 550;
			this.RejectMessage = RejectMessage;
			if (this.RejectMessage.Length == 0)
				this.RejectMessage = Resources.ResourceUtils.GetString("PP4_ANTISPAM_FRMDNSBLRETURNVALUE_TXTDEFAULTREJECTMESSAGE");
			this.RedirectAddress = RedirectAddress;
			this.MoveToFolderID = MoveToFolderID;
			this.MoveToFolderName = MoveToFolderName;
			this.SendChallengeResponseRequest = SendChallengeResponseRequest;
			this.MoveToSpamFolder = MoveToSpamFolder;
			this.AddHeader = AddHeader;
			this.HeaderName = HeaderName;
			this.HeaderValue = HeaderValue;
			this.AddTag = AddTag;
			this.AddTagID = AddTagID;
			this.AddTagName = AddTagName;
			this.SetSCL = SetSCL;
			this.SCLValue = SCLValue;
			this.AddToBlacklist = AddToBlacklist;
			this.AddToBlacklistIP = AddToBlacklistIP;

		}
	}
}
