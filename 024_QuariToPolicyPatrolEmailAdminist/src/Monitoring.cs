/*
 * Serves the console's remote requests as one stateful object; each method reports success as a
 * bool and failure text through ErrorMessage instead of throwing, mostly through TryCall.
 * Registry, file and folder calls act on the local machine. Folder messages are listed once by
 * EnumerateMessages and then walked with GetNextMessage through the path, messages and nextmessage
 * fields. Deliver, Delete and Move rewrite a message's .pp XML and hand it and its .eml on to the
 * pending and pickup folders. Mailbox, public folder, sink and rule calls go to
 * ExchangeStore.Store, keyed by the part of the address before '@'. SMTP virtual server state
 * lives in a small text file per instance, and event and history rows are read newest first
 * through one ADODB connection, which EnumerateItemsAccess must open before the count and
 * next-item calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Win32;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Remote administration object: published by the remote manager (023) and created in-process by the
	/// console for a local computer. Registry, file and folder message work is done on this machine;
	/// Exchange folders, store sinks and mailbox rules go to the Exchange store stand-in (stubs/ExchangeStore),
	/// the history database to the ADODB stand-in; IIS's SMTP virtual servers are a state per instance in the
	/// data folder; a mail-backup restore writes into a mailbox of the store, which is also what tells whether a
	/// mailbox exists.
	/// </summary>
	public class Monitoring : PPE_BaseMonitoringCache
	{
		private const string PPKey = @"Software\QuariTo\Policy Patrol\4.0";
		private string path = "";
		/// <summary>
		/// messages and nextmessage form the cursor shared by EnumerateMessages and GetNextMessage;
		/// path must be set through the Path property before enumerating.
		/// </summary>
		private string[] messages = new string[0];
		private int nextmessage = 0;
		private bool readxml = false;

		/// <summary>
		/// Always returns false, so callers can return it directly or use it as the false branch of
		/// || while setting the error text in the same step.
		/// </summary>
		private static bool NotAvailable(string Service, out string ErrorMessage)
		{
			ErrorMessage = Service + " is not available on this machine";
			return false;
		}

		#region Registry
		public string GetPPString(string ValueName, string DefValue)
		{
			return GetLocalMachineCustomString(PPKey, ValueName, DefValue);
		}

		public bool SetPPString(string ValueName, string Value)
		{
			return SetLocalMachineCustomString(PPKey, ValueName, Value);
		}

		/// <summary>
		/// A missing key, a missing value or a read error all yield DefValue; a present value of
		/// any registry type is returned through ToString.
		/// </summary>
		public string GetLocalMachineCustomString(string Path, string ValueName, string DefValue)
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Path))
				{
					object value = key.GetValue(ValueName);
					if (value != null) return value.ToString();
				}
			}
			catch {}
			return DefValue;
		}

		/// <summary>
		/// CreateSubKey opens the key or creates it together with any missing parents; false only
		/// when opening or writing throws.
		/// </summary>
		public bool SetLocalMachineCustomString(string Path, string ValueName, string Value)
		{
			try
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Path)) key.SetValue(ValueName, Value);
				return true;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region Files and folders
		public bool FolderExists(string Path)
		{
			return Directory.Exists(Path);
		}

		public bool CreateFolder(string Path, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				Directory.CreateDirectory(Path);
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Full names of the files in Path matching Filter.
		/// </summary>
		public bool GetFileList(string Path, string Filter, out string[] Files, out string ErrorMessage)
		{
			// Files stays null on failure, so callers must check the result before using it.
			Files = null;
			ErrorMessage = "";
			try
			{
				Files = Directory.GetFiles(Path, Filter);
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		public bool GetFileStream(string Filename, out MemoryStream Stream, out string ErrorMessage)
		{
			Stream = null;
			ErrorMessage = "";
			try
			{
				// The whole file is read into memory at once, and the RemotingMemoryStream type
				// lets a remote caller's Read receive the bytes.
				Stream = new RemotingMemoryStream(File.ReadAllBytes(Filename));
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		public bool GetMessageStream(string Filename, out MemoryStream Stream, out string ErrorMessage)
		{
			return GetFileStream(Filename, out Stream, out ErrorMessage);
		}
		#endregion

		#region Folder messages (.pp information file beside each .eml)
		public string Path
		{
			get { return path; }
			set { path = value; }
		}

		/// <summary>
		/// Lists the .pp files of Path for GetMessageCount / GetNextMessage.
		/// </summary>
		public bool EnumerateMessages(bool IncludeSubfolders, bool ReadXml, bool SortByName, out string ErrorMessage)
		{
			ErrorMessage = "";
			// The cursor is reset and ReadXml is remembered, so GetNextMessage starts again at the
			// first .pp of the new list.
			nextmessage = 0;
			readxml = ReadXml;
			try
			{
				messages = Directory.GetFiles(path, "*.pp", IncludeSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
				// Without SortByName the order is whatever Directory.GetFiles returns.
				if (SortByName) Array.Sort(messages);
				return true;
			}
			catch (Exception ex)
			{
				// An empty list on failure makes GetMessageCount report 0 and GetNextMessage
				// return false at once, instead of carrying on with the previous list.
				messages = new string[0];
				ErrorMessage = ex.Message;
			}
			return false;
		}

		public bool GetMessageCount(out int Count, out string ErrorMessage)
		{
			Count = messages.Length;
			ErrorMessage = "";
			return true;
		}

		/// <summary>
		/// MessageID is the .pp file, EmailFilename the .eml beside it, Data the .pp XML ("" if unreadable).
		/// </summary>
		public bool GetNextMessage(out string MessageID, out string EmailFilename, out string Data, out string ErrorMessage)
		{
			MessageID = EmailFilename = Data = ErrorMessage = "";
			// Returns false once the list is used up; before any EnumerateMessages call the list
			// is the empty initial array.
			if (nextmessage >= messages.Length) return false;
			MessageID = messages[nextmessage++];
			EmailFilename = MonitoringMiscUtils.ReplaceFileExtension(MessageID, "eml");
			try
			{
				// A read failure leaves Data as "" but still returns true with the file names set,
				// so the caller can still act on the message.
				if (readxml) Data = File.ReadAllText(MessageID);
			}
			catch {}
			return true;
		}

		public bool ChangeIsRead(string Filename, bool IsRead, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				XmlDocument xmlDoc = LoadXml(Filename);
				// XmlConvert writes the lowercase "true" or "false" form.
				xmlDoc.DocumentElement.SetAttribute("isRead", XmlConvert.ToString(IsRead));
				xmlDoc.Save(Filename);
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// The .pp files carry no notification entries that this side knows of, so all four are false.
		/// </summary>
		public bool GetHasNotifications(string Filename, out bool Notification1, out bool Notification2, out bool Notification3, out bool Notification4, out string ErrorMessage)
		{
			Notification1 = Notification2 = Notification3 = Notification4 = false;
			ErrorMessage = "";
			try
			{
				// The file is only parsed, so the result tells the caller whether the .pp is
				// readable XML.
				LoadXml(Filename);
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		public bool DeliverMessage(int FolderID, string FolderName, string Filename, bool ProcessRules, bool SendNotifications, string Comment,
			bool IsFolderAction, string NotificationFrom, bool SenderNotification, int SenderNotificationID, bool SenderManagerNotification, int SenderManagerNotificationID,
			bool RecipientNotification, int RecipientNotificationID, bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID, bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress, out string ErrorMessage)
		{
			// Delivery is a reinjection with no delete and no move target, so it uses the plain
			// "_PPXML_" prefix, and rules run again only when ProcessRules is set.
			return ReinjectMessage(Filename, FolderID, FolderName, false, 0, null, ProcessRules, SendNotifications, Comment, IsFolderAction, out ErrorMessage);
		}

		public bool DeleteMessage(int FolderID, string FolderName, string Filename, bool SendNotifications, string Comment,
			bool IsFolderAction, string NotificationFrom, bool SenderNotification, int SenderNotificationID, bool SenderManagerNotification, int SenderManagerNotificationID,
			bool RecipientNotification, int RecipientNotificationID, bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID, bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress, out string ErrorMessage)
		{
			// Delete forces ProcessRules off and selects the "_PPXML_PPDEL_" prefix.
			return ReinjectMessage(Filename, FolderID, FolderName, true, 0, null, false, SendNotifications, Comment, IsFolderAction, out ErrorMessage);
		}

		public bool MoveMessage(int FolderID, string FolderName, string Filename, int MoveToFolderID, string MoveToFolderName, bool SendNotifications, string Comment,
			bool IsFolderAction, string NotificationFrom, bool SenderNotification, int SenderNotificationID, bool SenderManagerNotification, int SenderManagerNotificationID,
			bool RecipientNotification, int RecipientNotificationID, bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID, bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress, out string ErrorMessage)
		{
			// Any non-null MoveToFolderName marks a move and selects the "_PPXML_PPDEL_" prefix;
			// an empty name still counts as a move.
			return ReinjectMessage(Filename, FolderID, FolderName, false, MoveToFolderID, MoveToFolderName, false, SendNotifications, Comment, IsFolderAction, out ErrorMessage);
		}

		private static XmlDocument LoadXml(string Filename)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With a null resolver the load does not fetch external DTDs or entities named in the
			// .pp file.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(Filename);
			return xmlDoc;
		}

		/// <summary>
		/// Same convention as PPE_MonitoringCacheMessage.Deliver/Delete/Move: the marked .pp goes to
		/// PendingPath, the .eml to the pickup path, both prefixed "_PPXML_" ("_PPXML_PPDEL_" for delete
		/// and move); the originals are then deleted.
		/// </summary>
		private bool ReinjectMessage(string Filename, int FolderID, string FolderName, bool Delete, int MoveToFolderID, string MoveToFolderName,
			bool ProcessRules, bool SendNotifications, string Comment, bool IsFolderAction, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				XmlDocument xmlDoc = LoadXml(Filename);
				XmlElement root = xmlDoc.DocumentElement;
				root.SetAttribute("fromFolder", "true");
				root.SetAttribute("fromFolderId", FolderID.ToString());
				root.SetAttribute("fromFolderName", FolderName);
				// Written on every reinjection and true only for a move; the target folder's id
				// and name are added only in that case.
				root.SetAttribute("moveToFolder", XmlConvert.ToString(MoveToFolderName != null));
				if (MoveToFolderName != null)
				{
					root.SetAttribute("moveToFolderId", MoveToFolderID.ToString());
					root.SetAttribute("moveToFolderName", MoveToFolderName);
				}
				root.SetAttribute("deleteMessage", XmlConvert.ToString(Delete));
				root.SetAttribute("folderAction", XmlConvert.ToString(IsFolderAction));
				root.SetAttribute("processRules", XmlConvert.ToString(ProcessRules));
				root.SetAttribute("sendNotifications", XmlConvert.ToString(SendNotifications));
				root.SetAttribute("comment", Comment);

				// A pickup path stored in the .pp takes precedence. GetAttribute returns "" for a
				// missing attribute, which makes the registry PickupPath the fallback.
				string pickupPath = root.GetAttribute("pickupPath");
				if (pickupPath.Length == 0) pickupPath = MonitoringMiscUtils.GetPPRegValue("PickupPath", "");
				string prefix = (Delete || MoveToFolderName != null) ? "_PPXML_PPDEL_" : "_PPXML_";
				string emlfile = MonitoringMiscUtils.ReplaceFileExtension(Filename, "eml");
				// The .pp is saved and the .eml copied before either original is deleted, so a
				// failure part way leaves the originals in place. File.Copy without overwrite
				// throws if a file of that name is already waiting in pickup.
				xmlDoc.Save(MonitoringMiscUtils.MakeFilename(MonitoringMiscUtils.GetPPRegValue("PendingPath", ""), prefix + MonitoringMiscUtils.GetFilename(Filename)));
				File.Copy(emlfile, MonitoringMiscUtils.MakeFilename(pickupPath, prefix + MonitoringMiscUtils.GetFilename(emlfile)));
				File.Delete(Filename);
				File.Delete(emlfile);
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion

		#region Computer
		public string GetFullyQualifiedComputerName()
		{
			try
			{
				// Resolves the host name through DNS to get the fully qualified name; any lookup
				// failure falls back to the NetBIOS machine name.
				return Dns.GetHostEntry(Dns.GetHostName()).HostName;
			}
			catch
			{
				return Environment.MachineName;
			}
		}

		/// <summary>
		/// The DNS domain of this computer (its fully qualified name without the host part).
		/// </summary>
		public bool GetADODomainName(out string Domain, out string ErrorMessage)
		{
			string name = GetFullyQualifiedComputerName();
			// Takes everything after the first dot, so "srv.sales.local" gives "sales.local"; a
			// name with no dot, or one starting with a dot, gives "".
			Domain = name.IndexOf('.') > 0 ? name.Substring(name.IndexOf('.') + 1) : "";
			ErrorMessage = "";
			// NotAvailable runs only when Domain is empty and returns false, so the result is
			// simply whether a domain was found.
			return Domain.Length > 0 || NotAvailable("A domain name", out ErrorMessage);
		}
		#endregion

		#region Mail backup restore
		/// <summary>
		/// Writes the message into the pickup folder addressed (x-receiver) to EmailAddress only.
		/// </summary>
		public bool RestoreEmailPickupEx(string EmailAddress, byte[] Message, bool StripMessageID, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				string pickupPath = MonitoringMiscUtils.GetPPRegValue("PickupPath", "");
				if (pickupPath.Length == 0) return NotAvailable("A pickup folder (registry PickupPath)", out ErrorMessage);
				// Code page 28591 (ISO-8859-1) maps each byte to one character and back, so the
				// message bytes are written out unchanged apart from the edits below.
				Encoding enc = Encoding.GetEncoding(28591);
				string msg = enc.GetString(Message);
				if (StripMessageID)
				{
					// end lands just past the CRLF that closes the last header line, so the regex
					// sees only the header block. Without a blank line IndexOf gives -1, end
					// becomes 1, and the whole message is treated as headers.
					int end = msg.IndexOf("\r\n\r\n") + 2;
					if (end < 2) end = msg.Length;
					// Removes each Message-ID line, case-insensitively, together with any folded
					// continuation lines that start with a space or tab; e.g. "Message-ID:
					// <a@b>\r\n\t more\r\n" is dropped whole.
					msg = Regex.Replace(msg.Substring(0, end), @"^Message-ID:[^\r\n]*(\r?\n[ \t][^\r\n]*)*\r?\n", "", RegexOptions.IgnoreCase | RegexOptions.Multiline) + msg.Substring(end);
				}
				// The x-receiver line goes in front of the headers. A GUID file name keeps
				// restores from overwriting each other in the pickup folder.
				File.WriteAllText(MonitoringMiscUtils.MakeFilename(pickupPath, Guid.NewGuid().ToString("N") + ".eml"), "x-receiver: " + EmailAddress + "\r\n" + msg, enc);
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Writes the message into the top folder of the address's mailbox in the store.
		/// </summary>
		public bool RestoreEmailISEx(string EmailAddress, byte[] Message, out string ErrorMessage)
		{
			// The mailbox is the part of the address before '@'; an address without '@' is used
			// whole.
			return TryCall(delegate { ExchangeStore.Store.AddMessage(EmailAddress.Split('@')[0], "", Message); }, out ErrorMessage);
		}

		/// <summary>
		/// Writes the message into the folder FolderName (made when missing) of the mailbox (an alias) in the store.
		/// </summary>
		public bool RestoreEmailISADO(string Mailbox, string FolderName, string OverrideDomain, string UserName, string Password, byte[] Message, out bool RequestCredentials, out string ErrorMessage)
		{
			RequestCredentials = false;
			return TryCall(delegate { ExchangeStore.Store.AddMessage(Mailbox, FolderName, Message); }, out ErrorMessage);
		}

		public bool MailboxExistsAD(string EmailAddress)
		{
			bool found = false;
			string error;
			// found starts false and is set only inside the call, so a store error and a missing
			// mailbox both give false.
			return TryCall(delegate { found = ExchangeStore.Store.MailboxExists(EmailAddress.Split('@')[0]); }, out error) && found;
		}

		public bool GetEmailAlias(string EmailAddress, out string Alias)
		{
			// Split keeps the whole string when there is no '@', so "sales" gives "sales" and
			// "@host" gives "", which returns false.
			Alias = EmailAddress.Split('@')[0];
			return Alias.Length > 0;
		}
		#endregion

		#region Exchange public folders and store sinks
		/// <summary>
		/// The subfolders of Root (the top public folders when Root is ""), keyed by their store path.
		/// </summary>
		public bool ReadPublicFolderTree(string Root, out Hashtable Folders, out string ErrorMessage)
		{
			Folders = null;
			string domain;
			if (Root.Length == 0)
			{
				if (!GetADODomainName(out domain, out ErrorMessage)) return false;
				Root = "file://./backofficestorage/" + domain + "/public folders/";
			}
			return ReadFolders(Root, false, out Folders, out ErrorMessage);
		}

		public bool ReadPublicFolderTreeWebDav(string ServerIP, bool UseHttps, bool UseNtlm, string Root, out Hashtable Folders, out string ErrorMessage)
		{
			if (Root.Length == 0) Root = (UseHttps ? "https://" : "http://") + ServerIP + "/public/";
			return ReadFolders(Root, true, out Folders, out ErrorMessage);
		}

		private static bool ReadFolders(string Root, bool Escape, out Hashtable Folders, out string ErrorMessage)
		{
			// The table is created before the try, so a failed read still hands back an empty,
			// non-null table along with false.
			Folders = new Hashtable();
			ErrorMessage = "";
			try
			{
				foreach (string name in ExchangeStore.Store.Folders(Root))
					Folders[Root.TrimEnd('/') + "/" + (Escape ? Uri.EscapeDataString(name) : name) + "/"] = name;
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Without Exchange there is no store to map the path against; it is returned as given.
		/// </summary>
		public string ConvertWebDavPathToADO(string Path)
		{
			return Path;
		}

		public bool AssignPublicFolderRights(string Path, string Account, string UserName, string Password, out string ErrorMessage)
		{
			return NotAvailable("Exchange folder rights", out ErrorMessage);
		}

		public bool RegisterStoreSink(string Guid, string Path, string UserName, string Password, out string ErrorMessage)
		{
			return TryCall(delegate { ExchangeStore.Store.RegisterSink(Guid, Path); }, out ErrorMessage);
		}

		public bool RegisterStoreSinkWebDav(string Guid, string Path, bool UseCurrentCredentials, string UserName, string Domain, string Password, bool UseNtlm, bool UseSsl, bool SyncEvent, out string ErrorMessage)
		{
			return TryCall(delegate { ExchangeStore.Store.RegisterSink(Guid, Path); }, out ErrorMessage);
		}

		/// <summary>
		/// Runs Call and turns any exception into false plus its message; the store, state-file and
		/// ADODB calls all share this error pattern.
		/// </summary>
		private static bool TryCall(Action Call, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				Call();
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion

		#region MAPI junk mail folder (a rule and its folder in the mailbox, named by the address's alias, of the store)
		public bool MapiInstalled()
		{
			return true;
		}

		public bool EnableJunkMailFolder(string Server, string Account, string Password, string EmailAddress, string FolderName, string RuleName, string RuleCondition, out string ErrorMessage)
		{
			return TryCall(delegate { ExchangeStore.Store.AddRule(EmailAddress.Split('@')[0], RuleName, RuleCondition, FolderName); }, out ErrorMessage);
		}

		public bool DeleteJunkMailFolder(string Server, string Account, string Password, string EmailAddress, string RuleName, out string ErrorMessage)
		{
			return DeleteJunkMailFolder(Server, EmailAddress, RuleName, out ErrorMessage);
		}

		public bool DeleteJunkMailFolder(string Server, string EmailAddress, string RuleName, out string ErrorMessage)
		{
			bool found = false;
			// A store error returns false with the store's message. Otherwise found tells whether
			// the rule existed, and a missing rule gives false with its own message.
			if (!TryCall(delegate { found = ExchangeStore.Store.DeleteRule(EmailAddress.Split('@')[0], RuleName); }, out ErrorMessage)) return false;
			if (!found) ErrorMessage = "The mailbox of " + EmailAddress + " has no rule '" + RuleName + "'";
			return found;
		}
		#endregion

		#region IIS SMTP virtual server (a state per instance: the file SMTPVS<n>.txt in the data folder)
		private static string SmtpStateFile(int Instance)
		{
			// E.g. instance 1 with DataPath D:\PP gives D:\PP\SMTPVS1.txt; an empty DataPath
			// leaves a bare file name, resolved against the current directory.
			return System.IO.Path.Combine(MonitoringMiscUtils.GetPPRegValue("DataPath", ""), "SMTPVS" + Instance + ".txt");
		}

		/// <summary>
		/// "running" or "stopped", then the pickup folder the sinks were registered on ("" when they are not).
		/// A virtual server runs, with no sinks, until its state is first changed.
		/// </summary>
		private static string[] SmtpState(int Instance)
		{
			// The file is read whole and split on '\n'. Both writers below join two values with a
			// newline, so state[1] exists once either has run.
			return File.Exists(SmtpStateFile(Instance)) ? File.ReadAllText(SmtpStateFile(Instance)).Split('\n') : new string[] { "running", "" };
		}

		/// <summary>
		/// The licence check of the console's connect: the serials of PP4_LICENSES through the licence validator.
		/// </summary>
		private static bool LicenseIsValid()
		{
			bool valid = false, warn, expiring, critical;
			string type;
			int users;
			CodeBase.Code4 cb = new CodeBase.Code4();
			// With errOff set, a failed open is detected through errorCode on the next check.
			cb.errOff = 1;
			CodeBase.Data4 data = new CodeBase.Data4(cb, MonitoringMiscUtils.GetPPRegValue("DataPath", "") + "\\PP4_LICENSES");
			// A licence table that cannot be opened counts as unlicensed rather than as an error.
			if (cb.errorCode != 0) return false;
			PP4_LicVerLib.PP4_Licenses licenses = new PP4_LicVerLib.PP4_LicensesClass();
			CodeBase.Field4 serial = new CodeBase.Field4(data, "Serial");
			for (data.top(); data.eof() == 0; data.skip(1)) licenses.AddSerial(serial.str());
			data.close();
			new PP4_LicVerLib.ValidatorClass().AnyValidLicense(licenses, out valid, out type, out users, out warn, out expiring, out critical);
			return valid;
		}

		public bool GetPolicyPatrolStatus(int Instance, out bool Licensed, out bool SmtpRunning, out bool ClassificationRunning, out bool EmailManagerRunning, out bool ClusterRunning, out bool ClusterProcessing, out string ErrorMessage)
		{
			Licensed = SmtpRunning = ClassificationRunning = EmailManagerRunning = ClusterRunning = ClusterProcessing = false;
			ErrorMessage = "";
			try
			{
				string[] state = SmtpState(Instance);
				Licensed = LicenseIsValid();
				// A "running" state turns the SMTP, email manager and cluster processing flags on
				// together; a registered sink folder turns the classification and cluster flags
				// on.
				SmtpRunning = EmailManagerRunning = ClusterProcessing = state[0] == "running";
				ClassificationRunning = ClusterRunning = state[1].Length > 0;
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		public bool SetPolicyPatrolStatus(int Instance, bool Enable, out string ErrorMessage)
		{
			// Reads the current state first so the sink folder on line two is kept while line one
			// changes.
			return TryCall(delegate { File.WriteAllText(SmtpStateFile(Instance), (Enable ? "running" : "stopped") + "\n" + SmtpState(Instance)[1]); }, out ErrorMessage);
		}

		public bool RegisterPolicyPatrolSinks(int Instance, string Folder, out string ErrorMessage)
		{
			// Keeps the running/stopped line and replaces the folder; an empty Folder reads back
			// as no sinks registered.
			return TryCall(delegate { File.WriteAllText(SmtpStateFile(Instance), SmtpState(Instance)[0] + "\n" + Folder); }, out ErrorMessage);
		}
		#endregion

		#region Access history and event databases (through the ADODB stand-in, newest first)
		/// <summary>
		/// There is one connection and one open recordset per object, so event and history walks
		/// cannot interleave.
		/// </summary>
		private ADODB.Connection accessConnection;
		private ADODB.Recordset accessItems;

		public bool EnumerateItemsAccess(string ConnectionString, out string ErrorMessage)
		{
			return TryCall(delegate
			{
				// Any earlier connection is closed first, so each call switches this object to the
				// new database.
				if (accessConnection != null) accessConnection.Close();
				accessConnection = new ADODB.Connection();
				accessConnection.Open(ConnectionString, "", "", -1);
			}, out ErrorMessage);
		}

		public bool GetItemCountAccess(string Table, out int Count, out string ErrorMessage)
		{
			int count = 0;
			bool done = TryCall(delegate
			{
				ADODB.Recordset rs = new ADODB.Recordset();
				// Table is inserted directly into the SQL text, so it must be a plain table name
				// such as EVENTS or HISTORY.
				rs.Open("SELECT COUNT(*) AS ITEMCOUNT FROM " + Table, accessConnection, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);
				count = Convert.ToInt32(rs.Fields["ITEMCOUNT"].Value);
				rs.Close();
			}, out ErrorMessage);
			// Count is 0 whenever the query fails, because it is assigned only after TryCall.
			Count = count;
			return done;
		}

		/// <summary>Opens the table's rows at First, else moves on; false at the end.</summary>
		private bool NextAccessItem(bool First, string Table, out string ErrorMessage)
		{
			// A call with First set opens a new forward-only, read-only recordset ordered by ID
			// DESC, so rows come newest first. Later calls only advance it, so the same Table must
			// be used until the end. A call without First before any opening fails inside TryCall.
			if (!TryCall(delegate
			{
				if (First)
				{
					accessItems = new ADODB.Recordset();
					accessItems.Open("SELECT * FROM " + Table + " ORDER BY ID DESC", accessConnection, ADODB.CursorTypeEnum.adOpenForwardOnly, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);
				}
				else accessItems.MoveNext();
			}, out ErrorMessage)) return false;
			// An empty table gives false on the first call itself.
			return !accessItems.EOF;
		}

		private string AccessString(string Field)
		{
			return Convert.ToString(accessItems.Fields[Field].Value);
		}

		private int AccessInt(string Field)
		{
			object value = accessItems.Fields[Field].Value;
			// Null and DBNull both read as 0, so an empty numeric column does not throw.
			return value is DBNull || value == null ? 0 : Convert.ToInt32(value);
		}

		public bool GetNextEventAccess(bool First, out string DateTimeString, out DateTime EventDateTime, out int EventCode, out int EventType,
			out string EventDA1, out string EventDA2, out string EventDA3, out int EventDN1, out int EventDN2, out int EventDN3,
			out int ErrorCode, out string EventErrorMessage, out string ErrorMessage)
		{
			DateTimeString = EventDA1 = EventDA2 = EventDA3 = EventErrorMessage = "";
			// Defaults are set before the read so every out value is defined even when false is
			// returned.
			EventDateTime = DateTime.Now;
			EventCode = EventType = EventDN1 = EventDN2 = EventDN3 = ErrorCode = 0;
			if (!NextAccessItem(First, "EVENTS", out ErrorMessage)) return false;
			DateTimeString = AccessString("DateStr");
			// Unlike the row reads, which go through TryCall, an exception from the date
			// conversion is not caught here.
			EventDateTime = MonitoringMiscUtils.ConvertDateStringToDate(DateTimeString);
			EventCode = AccessInt("EventCode");
			EventType = AccessInt("EventType");
			EventDA1 = AccessString("EventData1");
			EventDA2 = AccessString("EventData2");
			EventDA3 = AccessString("EventData3");
			EventDN1 = AccessInt("EventDataNum1");
			EventDN2 = AccessInt("EventDataNum2");
			EventDN3 = AccessInt("EventDataNum3");
			// The IsError column is returned as the numeric ErrorCode, 0 when null.
			ErrorCode = AccessInt("IsError");
			EventErrorMessage = AccessString("Error");
			return true;
		}

		public bool GetNextHistoryMessageAccess(bool First, out string DateSent, out DateTime SystemDateTime, out string Sender, out string Recipients,
			out string Subject, out int MessageSize, out int InAction, out string InActionData1, out string InActionData2,
			out int OutAction, out string OutActionData1, out string OutActionData2, out string MessageXml, out string ErrorMessage)
		{
			DateSent = Sender = Recipients = Subject = InActionData1 = InActionData2 = OutActionData1 = OutActionData2 = MessageXml = "";
			SystemDateTime = DateTime.Now;
			MessageSize = InAction = OutAction = 0;
			if (!NextAccessItem(First, "HISTORY", out ErrorMessage)) return false;
			DateSent = AccessString("DateSent");
			// SystemDateTime is parsed from DateStr, while DateSent is passed on as raw text.
			SystemDateTime = MonitoringMiscUtils.ConvertDateStringToDate(AccessString("DateStr"));
			Sender = AccessString("Sender");
			Recipients = AccessString("Recipients");
			Subject = AccessString("Subject");
			MessageSize = AccessInt("MsgSize");
			InAction = AccessInt("FromAction");
			InActionData1 = AccessString("FromActData1");
			InActionData2 = AccessString("FromActData2");
			OutAction = AccessInt("ToAction");
			OutActionData1 = AccessString("ToActData1");
			OutActionData2 = AccessString("ToActData2");
			MessageXml = AccessString("MessageXml");
			return true;
		}
		#endregion
	}

	/// <summary>
	/// The stream GetFileStream hands back: over remoting the caller holds a proxy of it, and Mono's Stream.Read
	/// lacks [In, Out] on its buffer, so without this override the bytes read would not come back to the caller.
	/// </summary>
	public class RemotingMemoryStream : MemoryStream
	{
		public RemotingMemoryStream(byte[] Buffer) : base(Buffer) {}

		/// <summary>
		/// Adds nothing but the [In, Out] attributes. Reads still advance Position and return the
		/// number of bytes copied, 0 at the end.
		/// </summary>
		public override int Read([In, Out] byte[] buffer, int offset, int count)
		{
			return base.Read(buffer, offset, count);
		}
	}
}
