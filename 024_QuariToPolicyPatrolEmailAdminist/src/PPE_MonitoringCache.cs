/*
 * Builds an in-memory view of mail messages, each held as a pair of files: an email content file
 * and an XML information file. Remote clients can inspect these messages and act on them.
 * PPE_MonitoringCacheMessages keys each message by its lower-cased email filename. Creating a
 * PPE_MonitoringCacheMessage reads the XML and the email headers at once, filling in its sender,
 * its recipients and a per-message user list. Each user found in the headers also records the
 * message in its own sorted list, newest first. Deliver, Delete and Move write the XML out with
 * action attributes, copy the email, delete both originals and flag the message as removed.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using QuariTo;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	#region Email Monitoring Message

	/// <summary>
	/// One cached message. Deriving from MarshalByRefObject means remoting clients get a proxy, so
	/// property reads and actions run against the files on the host.
	/// </summary>
	public class PPE_MonitoringCacheMessage : MarshalByRefObject
	{
		/// <summary>
		/// The owning collection. Deliver, Delete and Move read its ParentFolder for the folder ID
		/// and name they record.
		/// </summary>
		private PPE_MonitoringCacheMessages parentmessagelist = null;
		/// <summary>
		/// Every user read for this message, senders and recipients alike, deduplicated by
		/// lower-cased address.
		/// </summary>
		private PPE_MonitoringCacheUsers messageuserlist = null;
		/// <summary>
		/// Stays null if neither the headers nor the XML supply a sender. Sorting by Sender
		/// dereferences it.
		/// </summary>
		private PPE_MonitoringCacheUser messageusersender = null;
		private PPE_MonitoringCacheUsers messageuserrecipients = null;

		private String emlfilename = "";
		/// <summary>
		/// Path of the XML information file. The XML-backed properties and every status action read
		/// and rewrite this file.
		/// </summary>
		private String ppfilename = "";

		/// <summary>
		/// Set to true only after Deliver, Delete or Move has removed both original files.
		/// </summary>
		private bool removed = false;
		private String messageid = "";
		private bool hasattachments = false;
		/// <summary>
		/// Both dates default to the construction time. They keep that value only if the XML file
		/// is absent.
		/// </summary>
		private DateTime datesent = DateTime.Now;
		private DateTime dateprocessed = DateTime.Now;
		private String subject = "";
		private int sizekb = 0;
		private bool sentchallengeresponse = false;
		private bool isread = false;

		#region Constructor

		/// <summary>
		/// All parsing happens here, so a missing XML attribute or an unreadable file makes
		/// construction throw. Filenames arrive lower-cased when created through
		/// PPE_MonitoringCacheMessages.Add.
		/// </summary>
		public PPE_MonitoringCacheMessage(PPE_MonitoringCacheMessages ParentMessageList, String EmailFilename, String PPFilename)
		{
			this.parentmessagelist = ParentMessageList;

			this.emlfilename = EmailFilename;
			this.ppfilename = PPFilename;

			this.messageuserlist = new PPE_MonitoringCacheUsers();
			this.messageuserrecipients = new PPE_MonitoringCacheUsers();
			// Must run after both user collections exist, because header parsing adds into them.
			ReadMessageInformation();
		}

		#endregion

		#region Xml and Email File Path Member changes.



		public String EmailContentFilename
		{
			get	{ return this.emlfilename; }
		}

		public String XmlInformationFilename
		{
			get	{ return this.ppfilename; }
		}

		#endregion

		#region Message Information

		public bool HasAttachments
		{
			get	{ return this.hasattachments; }
		}

		public DateTime DateSent
		{
			get	{ return this.datesent; }
		}

		public DateTime DateProcessed
		{
			get { return this.dateprocessed; }
		}

		public String Subject
		{
			get	{ return this.subject; }
		}

		public int SizeKB
		{
			get	{ return this.sizekb; }
		}

		public bool ChallengeResponseSent
		{
			get	{ return this.sentchallengeresponse; }
		}

		public bool DeliveredOrDeleted
		{
			get	{ return this.removed; }
		}

		#endregion

		#region GetSortIdentifier() - Used by PPE_MonitoringCache

		/// <summary>
		/// Builds a SortedList key. The chosen field comes first, followed by a fresh GUID, so two
		/// messages with equal fields still get distinct keys and SortedList.Add never sees a
		/// duplicate.
		/// </summary>
		public String GetSortIdentifier(PPE_MonitoringCacheSortTypeEnum SortType, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			String result = "";

			switch (SortType)
			{
				case PPE_MonitoringCacheSortTypeEnum.DateProcessed:
					// Descending order subtracts the ticks from Int64.MaxValue, so a later date
					// gives a smaller number. For example, ticks 200 and 100 become MaxValue-200
					// and MaxValue-100, and the newer message sorts first. When the digit strings
					// are the same length, string order matches numeric order.
					if (SortDirection == PPE_MonitoringCacheSortDirectionEnum.Ascending)
						result = this.DateProcessed.Ticks.ToString();
					else
						result = (Int64.MaxValue - this.DateProcessed.Ticks).ToString();
					break;

				// Throws if no sender was found, because messageusersender is then null.
				case PPE_MonitoringCacheSortTypeEnum.Sender:
					result = this.messageusersender.EmailAddress;
					break;

				// Uses the recipient at index 0 of the SortedList, which is the first address
				// alphabetically, not the first one in the header.
				case PPE_MonitoringCacheSortTypeEnum.Recipient:
					if (this.messageuserrecipients.Count > 0)
						result = this.messageuserrecipients.GetAt(0).EmailAddress;
					break;

				case PPE_MonitoringCacheSortTypeEnum.Subject:
					if (this.messageuserrecipients.Count > 0)
						result = this.subject;
					break;
			}

			// The random suffix also means the same message gets a different key on every call, so
			// a key cannot be rebuilt later for lookup.
			return result + System.Guid.NewGuid().ToString();
		}

		#endregion

		#region Object Properities

		public PPE_MonitoringCacheMessages ParentList
		{
			get { return this.parentmessagelist; }
		}

		public PPE_MonitoringCacheUsers MessageUsers
		{
			get { return this.messageuserlist; }
		}

		public PPE_MonitoringCacheUser MessageSender
		{
			get { return this.messageusersender; }
		}

		public PPE_MonitoringCacheUsers MessageRecipients
		{
			get { return this.messageuserrecipients; }
		}

		/// <summary>
		/// Falls back to a new GUID when no Message-ID header was found, so in that case each read
		/// returns a different value.
		/// </summary>
		public String MessageID
		{
			get
			{
				if (this.messageid.Length > 0)
					return this.messageid;
				else
					return System.Guid.NewGuid().ToString();
			}
		}

		/// <summary>
		/// Each read loads the XML file from disk, and each write replaces the file's whole
		/// content.
		/// </summary>
		public string XmlContent
		{
			get	{ return LoadXmlDocument().OuterXml; }
			set	{ SaveXmlDocument(value); }
		}

		/// <summary>
		/// Returns a new MemoryStream holding a copy of the email file, rewound to position 0.
		/// Copying goes in 50000-byte chunks until the file position reaches its length.
		/// </summary>
		public MemoryStream EmailContent
		{
			get
			{
				MemoryStream result = new MemoryStream();
				FileStream fs = null;
				try
				{
					fs = new FileStream(this.emlfilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

					byte[] data = new byte[50000];
					do
					{
						// Reads at most one buffer's worth. For example, a 120000-byte file is
						// copied as 50000, 50000 and 20000.
						long byteLength = (((fs.Length - fs.Position) > data.Length) ? data.Length : (fs.Length - fs.Position));
						fs.Read(data, 0, (int)byteLength);
						result.Write(data, 0, (int)byteLength);
					}
					while (((fs.Position < fs.Length)));

					result.Position = 0;
				}
				catch(Exception ioe)
				{
					throw ioe;
				}
				finally
				{
					if (fs != null)
						fs.Close();
				}
				return result;
			}
			// Overwrites the email file with the whole stream, starting from position 0.
			// FileMode.Truncate needs the file to exist already. The caller's stream is left
			// rewound afterwards.
			set
			{
				MemoryStream ms = null;
				FileStream fs = null;
				try
				{
					ms = value;

					ms.Position = 0;

					fs = new FileStream(this.emlfilename, FileMode.Truncate, FileAccess.Write, FileShare.Read);
					byte[] data = new byte[50000];
					do
					{
						long byteLength = (((ms.Length - ms.Position) > data.Length) ? data.Length : (ms.Length - ms.Position));
						ms.Read(data, 0, (int)byteLength);
						fs.Write(data, 0, (int)byteLength);
					}
					while (((ms.Position < ms.Length)));

					ms.Position = 0;
				}
				catch(Exception ioe)
				{
					throw ioe;
				}
				finally
				{
					if (fs != null)
						fs.Close();
				}
			}
		}

		#endregion

		#region Message Status Methods

		/// <summary>
		/// The getter returns the value cached at construction. The setter also writes the change
		/// to the XML file.
		/// </summary>
		public bool IsRead
		{
			get
			{	return isread; }
			set
			{
				XmlDocument xmlDoc = LoadXmlDocument();
				// Indexing Attributes returns null if isRead is absent, and this line then throws
				// before the cached value changes.
				xmlDoc.DocumentElement.Attributes["isRead"].Value = (value ? "true" : "false");
				this.isread = value;
				SaveXmlDocument(xmlDoc.OuterXml);
				xmlDoc = null;
			}
		}

		/// <summary>
		/// Hands the message back for delivery. The XML gets the action flags, is saved to the
		/// pending path, and the email is copied to the pickup path, both with a _PPXML_ prefix.
		/// Only after both succeed are the originals deleted. Any failure is rethrown, so true
		/// means every step completed.
		/// </summary>
		public bool Deliver(String ClientIPAddress, bool IsFolderAction)
		{
			try
			{
				XmlDocument xmlDoc = LoadXmlDocument();

				// The web-manager attributes are set only when a client IP is supplied. An empty
				// string leaves them out.
				if (ClientIPAddress.Length > 0)
				{
					xmlDoc.DocumentElement.SetAttribute("webManager", "true");
					xmlDoc.DocumentElement.SetAttribute("webManagerIP", ClientIPAddress);
				}

				xmlDoc.DocumentElement.SetAttribute("fromFolder", "true");
				xmlDoc.DocumentElement.SetAttribute("fromFolderId", this.parentmessagelist.ParentFolder.ID.ToString());
				xmlDoc.DocumentElement.SetAttribute("fromFolderName", this.parentmessagelist.ParentFolder.Name);

				xmlDoc.DocumentElement.SetAttribute("moveToFolder", "false");
				xmlDoc.DocumentElement.SetAttribute("deleteMessage", "false");

				xmlDoc.DocumentElement.SetAttribute("folderAction", (IsFolderAction ? "true" : "false"));

				// A pickupPath stored in the message's own XML wins. Otherwise the value comes
				// from GetPPRegValue.
				String pickupPath = xmlDoc.DocumentElement.GetAttribute("pickupPath");
				if (pickupPath.Length == 0)
					pickupPath = MonitoringMiscUtils.GetPPRegValue("PickupPath", "");


				String newppfilename = MonitoringMiscUtils.MakeFilename(MonitoringMiscUtils.GetPPRegValue("PendingPath", ""), "_PPXML_" + MonitoringMiscUtils.GetFilename(this.ppfilename));
				String newemlfilename = MonitoringMiscUtils.MakeFilename(pickupPath, "_PPXML_" + MonitoringMiscUtils.GetFilename(this.emlfilename));
				// The new files are written before the originals are deleted. If Save or Copy
				// throws, both original files are still in place.
				xmlDoc.Save(newppfilename);
				File.Copy(this.emlfilename, newemlfilename);

				File.Delete(this.ppfilename);
				File.Delete(this.emlfilename);

				this.removed = true;

				xmlDoc = null;

				return true;
			}
			catch (Exception ioe)
			{
				throw ioe;
			}
		}

		/// <summary>
		/// Same sequence as Deliver, but sets deleteMessage to true and uses the _PPXML_PPDEL_
		/// filename prefix.
		/// </summary>
		public bool Delete(String ClientIPAddress, bool IsFolderAction)
		{
			try
			{
				XmlDocument xmlDoc = LoadXmlDocument();

				if (ClientIPAddress.Length > 0)
				{
					xmlDoc.DocumentElement.SetAttribute("webManager", "true");
					xmlDoc.DocumentElement.SetAttribute("webManagerIP", ClientIPAddress);
				}

				xmlDoc.DocumentElement.SetAttribute("fromFolder", "true");
				xmlDoc.DocumentElement.SetAttribute("fromFolderId", this.parentmessagelist.ParentFolder.ID.ToString());
				xmlDoc.DocumentElement.SetAttribute("fromFolderName", this.parentmessagelist.ParentFolder.Name);

				xmlDoc.DocumentElement.SetAttribute("moveToFolder", "false");
				xmlDoc.DocumentElement.SetAttribute("deleteMessage", "true");

				xmlDoc.DocumentElement.SetAttribute("folderAction", (IsFolderAction ? "true" : "false"));

				String pickupPath = xmlDoc.DocumentElement.GetAttribute("pickupPath");
				if (pickupPath.Length == 0)
					pickupPath = MonitoringMiscUtils.GetPPRegValue("PickupPath", "");

				String newppfilename = MonitoringMiscUtils.MakeFilename(MonitoringMiscUtils.GetPPRegValue("PendingPath", ""), "_PPXML_PPDEL_" + MonitoringMiscUtils.GetFilename(this.ppfilename));
				String newemlfilename = MonitoringMiscUtils.MakeFilename(pickupPath, "_PPXML_PPDEL_" + MonitoringMiscUtils.GetFilename(this.emlfilename));
				xmlDoc.Save(newppfilename);
				File.Copy(this.emlfilename, newemlfilename);

				File.Delete(this.ppfilename);
				File.Delete(this.emlfilename);

				this.removed = true;

				xmlDoc = null;

				return true;
			}
			catch (Exception ioe)
			{
				throw ioe;
			}
		}

		/// <summary>
		/// Same sequence as Deliver, but also records the target folder's ID and name, looked up
		/// from the parent folder by NewFolderID.
		/// </summary>
		public bool Move(String ClientIPAddress, int NewFolderID, bool IsFolderAction)
		{
			try
			{
				XmlDocument xmlDoc = LoadXmlDocument();

				if (ClientIPAddress.Length > 0)
				{
					xmlDoc.DocumentElement.SetAttribute("webManager", "true");
					xmlDoc.DocumentElement.SetAttribute("webManagerIP", ClientIPAddress);
				}

				xmlDoc.DocumentElement.SetAttribute("fromFolder", "true");
				xmlDoc.DocumentElement.SetAttribute("fromFolderId", this.parentmessagelist.ParentFolder.ID.ToString());
				xmlDoc.DocumentElement.SetAttribute("fromFolderName", this.parentmessagelist.ParentFolder.Name);

				xmlDoc.DocumentElement.SetAttribute("moveToFolder", "true");
				xmlDoc.DocumentElement.SetAttribute("moveToFolderId", NewFolderID.ToString());
				// Records the target folder's name as returned by FindFolderName for NewFolderID.
				xmlDoc.DocumentElement.SetAttribute("moveToFolderName", MonitoringMiscUtils.FindFolderName(this.ParentList.ParentFolder, NewFolderID));

				xmlDoc.DocumentElement.SetAttribute("deleteMessage", "false");

				xmlDoc.DocumentElement.SetAttribute("folderAction", (IsFolderAction ? "true" : "false"));

				String pickupPath = xmlDoc.DocumentElement.GetAttribute("pickupPath");
				if (pickupPath.Length == 0)
					pickupPath = MonitoringMiscUtils.GetPPRegValue("PickupPath", "");

				String newppfilename = MonitoringMiscUtils.MakeFilename(MonitoringMiscUtils.GetPPRegValue("PendingPath", ""), "_PPXML_PPDEL_" + MonitoringMiscUtils.GetFilename(this.ppfilename));
				String newemlfilename = MonitoringMiscUtils.MakeFilename(pickupPath, "_PPXML_PPDEL_" + MonitoringMiscUtils.GetFilename(this.emlfilename));
				xmlDoc.Save(newppfilename);
				File.Copy(this.emlfilename, newemlfilename);

				File.Delete(this.ppfilename);
				File.Delete(this.emlfilename);

				this.removed = true;

				xmlDoc = null;

				return true;
			}
			catch (Exception ioe)
			{
				throw ioe;
			}
		}

		#endregion

		#region AutoDelivery Check & Methods

		/// <summary>
		/// Performs a check to determine whether this message is marked for auto delivery or not.
		/// </summary>
		public bool AutoDeliverCheck()
		{
			// The search ignores case, since file names added through
			// PPE_MonitoringCacheMessages.Add are lower-cased.
			if (this.ppfilename.ToUpper().IndexOf("_AD") != -1)
			{
				// LastIndexOf is done on the upper-cased name and then applied to the original.
				// The offset stays valid because upper-casing ASCII keeps the length. The index
				// lands on the character just after the last _AD marker.
				int indexOf = this.ppfilename.ToUpper().LastIndexOf("_AD") + 3;

				// Get the filter type from the PP Filename Information, then get the time from it and compare it to whats current.
				int autoDeliverType = Convert.ToInt32(this.ppfilename.Substring(indexOf, 1));

				// Single Release
				if (autoDeliverType == 0)
				{
					// Single release: the four digits after the type digit give hour and minute
					// for today. For example, the tail _ad01230 gives 12:30, and the check returns
					// true once the current time is past it.
					DateTime singleRelease = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(this.ppfilename.Substring(indexOf + 1, 2)), Convert.ToInt32(this.ppfilename.Substring(indexOf + 3, 2)), 0);
					if (singleRelease.CompareTo(DateTime.Now) < 0)
					{
						return true;
					}
				}
					// Daily Release
				else
				{
					// Daily release: two HHMM pairs follow the type digit, giving a window start
					// and end for today.
					DateTime fromDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(this.ppfilename.Substring(indexOf + 1, 2)), Convert.ToInt32(this.ppfilename.Substring(indexOf + 3, 2)), 0);
					DateTime toDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(this.ppfilename.Substring(indexOf + 5, 2)), Convert.ToInt32(this.ppfilename.Substring(indexOf + 7, 2)), 0);

					// A start later than the end means the window crosses midnight. For example,
					// _ad122000600 gives 22:00 to 06:00, which returns true after 22:00 or before
					// 06:00.
					if (fromDateTime.CompareTo(toDateTime) > 0)
					{
						if (fromDateTime.CompareTo(DateTime.Now) < 0 || toDateTime.CompareTo(DateTime.Now) > 0)
						{
							return true;
						}
					}
					else
					{
						// A normal same-day window. For example, 09:00 to 17:00 returns true only
						// strictly between those times.
						if (fromDateTime.CompareTo(DateTime.Now) < 0 && toDateTime.CompareTo(DateTime.Now) > 0)
						{
							return true;
						}
					}

				} // end of Daily Release
			}
			// Also returned when the name has no marker or the current time is outside the window.
			// A malformed digit after the marker throws from Convert or the DateTime constructor
			// instead.
			return false;
		}

		#endregion

		#region Misc Methods - LastModified

		/// <summary>
		/// Reads the file system creation time of the email content file.
		/// </summary>
		public DateTime LastModified
		{
			get
			{
				return File.GetCreationTime(this.emlfilename);
			}
		}

		#endregion

		#region Private Methods - ReadMessageInformation()

		/// <summary>
		/// Fills every cached field. It parses the email headers for sender, recipients and
		/// Message-ID, then takes the remaining fields from the XML, using the XML users only when
		/// the headers gave none.
		/// </summary>
		private void ReadMessageInformation()
		{
			// DateProcessed is set first because the header loop below keys each user's message
			// list on it.
			if (File.Exists(this.ppfilename))
				this.dateprocessed = MonitoringMiscUtils.ConvertDateStringToDate(LoadXmlDocument().DocumentElement.Attributes["date"].Value);

			if (File.Exists(this.emlfilename))
			{
				try
				{
					FileStream fs = new FileStream(this.emlfilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					StreamReader sr = new StreamReader(fs);

					// Lines are compared in lower case, so header names match whatever their
					// capitalisation. Addresses are also stored in lower case.
					String str = sr.ReadLine();
					if (str != null)
					{
						str = str.ToLower();
						do
						{
							// A blank line ends the header block, so body text is never parsed.
							if (str.Length == 0)
							{
								break;
							}

							if (str.StartsWith("x-sender") || str.StartsWith("x-receiver"))
							{
								// Takes the text after the first colon and splits it on commas.
								// Only pieces containing @ become users, and each piece is trimmed
								// and lower-cased by PPE_MonitoringCacheUsers.Add.
								String emailAddresses = str.Substring(str.IndexOf(":") + 1);

								String[] emails = emailAddresses.Split(",".ToCharArray());
								foreach (string email in emails)
								{
									if (email.IndexOf("@") != -1)
									{
										PPE_MonitoringCacheUserTypeEnum userType = ((str.StartsWith("x-sender")) ? PPE_MonitoringCacheUserTypeEnum.Sender : PPE_MonitoringCacheUserTypeEnum.Recipient);
										// Add returns the existing user when the address repeats,
										// so a message sent to itself gives one user whose type
										// becomes BothSenderAndRecipient.
										PPE_MonitoringCacheUser userItem = this.messageuserlist.Add(email, userType);

										switch (userType)
										{
											case PPE_MonitoringCacheUserTypeEnum.Sender:
												this.messageusersender = userItem;
												break;

											case PPE_MonitoringCacheUserTypeEnum.Recipient:
												this.messageuserrecipients.Add(userItem);
												break;
										}
										// Each user keeps its own list of messages keyed newest
										// first; the key is built from this message's
										// DateProcessed, read from the XML file above.
										userItem.Messages.Add(this, PPE_MonitoringCacheSortTypeEnum.DateProcessed, PPE_MonitoringCacheSortDirectionEnum.Descending);
									}
								}
							}
							else
							{
								if (str.StartsWith("message-id"))
								{
									// Parsing stops at the first Message-ID header, so X-Sender or
									// X-Receiver lines that come after it are not read.
									this.messageid = str.Substring(str.IndexOf(":") + 1).Trim();
									break;
								}
								else
								{
									if (this.messageid.Length > 0)
									{
										break;
									}
								}
							}

							// Read the next line & convert it to lower
							str = sr.ReadLine();
							if (str != null)
								str = str.ToLower();
						}
						while (str != null);
					}
					sr.Close();
					fs.Close();
				}
				catch(Exception ioe)
				{
					throw ioe;
				}
			}


			if (File.Exists(this.ppfilename))
			{
				try
				{
					// Handle the XML File
					XmlDocument XmlDocument = LoadXmlDocument();

					// Fallback when the headers gave no sender. A SENDER element must exist, or
					// SelectSingleNode returns null and this step throws. Users created here are
					// not keyed into their own Messages lists.
					if (this.messageusersender == null)
					{
						PPE_MonitoringCacheUser result = new PPE_MonitoringCacheUser(MonitoringMiscUtils.XmlGetAttributeString(XmlDocument.DocumentElement.SelectSingleNode("SENDER").Attributes, "email"), PPE_MonitoringCacheUserTypeEnum.Sender);
						this.messageusersender = result;
						this.messageuserlist.Add(result);
					}

					// Recipients are taken from RECIPIENT elements only if the headers gave none.
					// Zero matching nodes leave the list empty.
					if (this.messageuserrecipients.Count == 0)
					{
						foreach (XmlNode recipientNode in XmlDocument.DocumentElement.SelectNodes("RECIPIENT"))
						{
							PPE_MonitoringCacheUser userItem = new PPE_MonitoringCacheUser(MonitoringMiscUtils.XmlGetAttributeString(recipientNode.Attributes, "email"), PPE_MonitoringCacheUserTypeEnum.Recipient);
							this.messageuserrecipients.Add(userItem);
							this.messageuserlist.Add(userItem);
						}
					}

					// hasAttachments, dateSent, date, sizeKB and isRead are read directly, so each
					// must be present in the XML or construction throws.
					this.hasattachments = MonitoringMiscUtils.XmlBool(XmlDocument.DocumentElement.Attributes.GetNamedItem("hasAttachments").Value);
					this.datesent = MonitoringMiscUtils.ConvertDateStringToDate(XmlDocument.DocumentElement.Attributes["dateSent"].Value);
					this.dateprocessed = MonitoringMiscUtils.ConvertDateStringToDate(XmlDocument.DocumentElement.Attributes["date"].Value);
					// A decoded subjectBase64 attribute is preferred. An empty result falls back
					// to the plain subject attribute.
					this.subject = MonitoringMiscUtils.XmlGetAttributeBase64StringValue(XmlDocument.DocumentElement.Attributes, "subjectBase64", "");
					
					if (this.subject.Length == 0)
						this.subject = XmlDocument.DocumentElement.Attributes["subject"].Value;

					this.sizekb = Convert.ToInt32(XmlDocument.DocumentElement.Attributes["sizeKB"].Value);
					this.sentchallengeresponse = MonitoringMiscUtils.XmlGetAttributeBoolValue(XmlDocument.DocumentElement.Attributes, "sentChallengeResponse");
					this.isread = MonitoringMiscUtils.XmlBool(XmlDocument.DocumentElement.Attributes["isRead"].Value);
					XmlDocument = null;
				}
				catch (Exception ioe)
				{
					throw ioe;
				}
			}
		}

		#endregion

		#region Private Methods - Xml Loading & Saving

		/// <summary>
		/// Opens the XML file with FileShare.ReadWrite so other processes may keep it open for
		/// writing while it is read.
		/// </summary>
		private XmlDocument LoadXmlDocument()
		{
			try
			{
				XmlDocument result = new XmlDocument();

				FileStream fs = new FileStream(this.ppfilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				StreamReader sr = new StreamReader(fs);
				result.LoadXml(sr.ReadToEnd());
				sr.Close();
				fs.Close();

				return result;
			}
			catch (Exception ioe)
			{
				throw ioe;
			}

		}

		/// <summary>
		/// FileMode.Create replaces any existing content, so the file holds exactly XmlSource
		/// afterwards.
		/// </summary>
		private void SaveXmlDocument(String XmlSource)
		{
			FileStream fs = null;
			StreamWriter sw = null;
			try
			{
				fs = new FileStream(this.ppfilename, FileMode.Create, FileAccess.Write, FileShare.Read);
				sw = new StreamWriter(fs);
				sw.Write(XmlSource);
			}
			catch (Exception ioe)
			{
				throw ioe;
			}
			finally
			{
				if (sw != null)
					sw.Close();
				if (fs != null)
					fs.Close();
			}
		}

		#endregion
	}

	#endregion

	#region Email Monitoring Messages

	/// <summary>
	/// A folder's messages, held in a SortedList keyed by lower-cased email filename. Enumeration
	/// and GetAt therefore follow alphabetical filename order.
	/// </summary>
	public class PPE_MonitoringCacheMessages : MarshalByRefObject, IEnumerable
	{
		private SortedList list = null;
		private PPE_MonitoringCacheFolder parentfolder = null;

		#region Constructors

		public PPE_MonitoringCacheMessages(PPE_MonitoringCacheFolder ParentFolder)
		{
			this.list = new SortedList();
			this.parentfolder = ParentFolder;
		}

		#endregion

		#region GetAt()

		public PPE_MonitoringCacheMessage GetAt(int index)
		{
			// The index refers to the sorted position. Indexes outside 0..Count-1 throw from
			// SortedList.
			return (PPE_MonitoringCacheMessage)this.list.GetByIndex(index);
		}

		#endregion

		#region Count Property

		public int Count
		{
			get { return this.list.Count; }
		}

		#endregion

		#region Add() and Remove()

		/// <summary>
		/// Idempotent for the same email filename in any letter case: a repeat returns the cached
		/// message without re-reading the files. The PP filename passed on a repeat is ignored.
		/// </summary>
		public PPE_MonitoringCacheMessage Add(String EmlFilename, String PPFilename)
		{
			EmlFilename = EmlFilename.ToLower();
			PPFilename = PPFilename.ToLower();

			if (!this.list.ContainsKey(EmlFilename))
			{
				PPE_MonitoringCacheMessage result = new PPE_MonitoringCacheMessage(this, EmlFilename, PPFilename);
				this.list.Add(EmlFilename, result);
				return result;
			}
			else
			{
				return (PPE_MonitoringCacheMessage)(this.list[EmlFilename]);
			}
		}

		/// <summary>
		/// Only removes the entry from this list. The files are untouched, and an unknown name is a
		/// no-op.
		/// </summary>
		public void Remove(String EmlFilename)
		{
			EmlFilename = EmlFilename.ToLower();

			if (this.list.ContainsKey(EmlFilename))
			{
				this.list.Remove(EmlFilename);
			}
		}

		#endregion

		#region Clear()

		public void Clear()
		{
			this.list.Clear();
		}

		#endregion

		#region ParentFolder Property

		public PPE_MonitoringCacheFolder ParentFolder
		{
			get	{ return this.parentfolder; }
		}

		#endregion

		#region Helper Class & GetEnumerator

		public IEnumerator GetEnumerator()
		{
			return new PPE_MonitoringCacheMessagesEnumerator(this);
		}

		/// <summary>
		/// Walks the list by index through GetAt. Adding or removing messages during enumeration
		/// shifts which message each index returns.
		/// </summary>
		private class PPE_MonitoringCacheMessagesEnumerator : MarshalByRefObject, IEnumerator
		{
			private PPE_MonitoringCacheMessages Items;
			private int currentLocation;

			public PPE_MonitoringCacheMessagesEnumerator(PPE_MonitoringCacheMessages Items)
			{
				this.Items = Items;
				this.currentLocation = -1;
			}

			public void Reset()
			{
				this.currentLocation = -1;
			}

			public object Current
			{
				get
				{
					// Only the upper bound is checked. Reading Current before the first MoveNext
					// passes -1 to GetAt, which throws.
					if (this.currentLocation >= this.Items.Count)
						throw new System.InvalidOperationException("The enumerator is invalid");

					return this.Items.GetAt(this.currentLocation);
				}

			}

			public bool MoveNext()
			{
				this.currentLocation++;

				if (this.currentLocation < this.Items.Count)
					return true;
				else
					return false;
			}
		}

		#endregion
	}

	#endregion

	#region Email Monitoring User


	/// <summary>
	/// One address seen in message headers or XML, with its role and the messages it appears in.
	/// </summary>
	public class PPE_MonitoringCacheUser : MarshalByRefObject
	{
		/// <summary>
		/// Not set by any constructor, so it stays empty unless assigned through DomainName.
		/// </summary>
		private String domainname = "";
		private String email = "";
		private PPE_MonitoringCacheUserMessages messagelist = null;
		private PPE_MonitoringCacheUserTypeEnum type = PPE_MonitoringCacheUserTypeEnum.Unspecified;

		#region Constructors

		/// <summary>
		/// Creates a user with an empty address and the given role.
		/// </summary>
		public PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum Type)
		{
			this.email = "";
			this.type = Type;
			this.messagelist = new PPE_MonitoringCacheUserMessages();
		}

		public PPE_MonitoringCacheUser(String EmailAddress)
		{
			this.email = EmailAddress;
			this.type = PPE_MonitoringCacheUserTypeEnum.Unspecified;
			this.messagelist = new PPE_MonitoringCacheUserMessages();
		}

		public PPE_MonitoringCacheUser(String EmailAddress, PPE_MonitoringCacheUserTypeEnum Type)
		{
			this.email = EmailAddress;
			this.type = Type;
			this.messagelist = new PPE_MonitoringCacheUserMessages();
		}

		#endregion

		#region DomainName Property

		public String DomainName
		{
			get	{ return this.domainname; }
			set	{ this.domainname = value; }
		}

		#endregion

		#region Email Property

		public String EmailAddress
		{
			get	{ return this.email; }
			set	{ this.email = value; }
		}

		#endregion

		#region Type Property

		public PPE_MonitoringCacheUserTypeEnum Type
		{
			get	{ return this.type; }
			set	{ this.type = value; }
		}

		#endregion

		#region Message Property

		public PPE_MonitoringCacheUserMessages Messages
		{
			get	{ return this.messagelist; }
		}

		#endregion
	}

	#endregion

	#region Email Monitoring User Messages

	/// <summary>
	/// A user's messages in a SortedList keyed by GetSortIdentifier strings. The order follows the
	/// sort type and direction used when each message was added.
	/// </summary>
	public class PPE_MonitoringCacheUserMessages : MarshalByRefObject, IEnumerable
	{
		private SortedList list = null;

		#region Constructors

		public PPE_MonitoringCacheUserMessages()
		{
			this.list = new SortedList();
		}

		#endregion

		#region GetAt()

		public PPE_MonitoringCacheMessage GetAt(int index)
		{
			return (PPE_MonitoringCacheMessage)this.list.GetByIndex(index);
		}

		#endregion

		#region Count Property

		public int Count
		{
			get { return this.list.Count; }
		}

		#endregion

		#region Add()

		public PPE_MonitoringCacheMessage Add(PPE_MonitoringCacheMessage NewMessage, PPE_MonitoringCacheSortTypeEnum SortType, PPE_MonitoringCacheSortDirectionEnum SortDirection)
		{
			// The GUID suffix in the key makes duplicate-key exceptions from SortedList.Add
			// practically impossible, even for the same message added twice. Adding the same
			// message twice stores it twice.
			this.list.Add(NewMessage.GetSortIdentifier(SortType, SortDirection), NewMessage);
			return NewMessage;
		}

		#endregion

		#region Helper Class & GetEnumerator

		public IEnumerator GetEnumerator()
		{
			return new PPE_MonitoringCacheUserMessagesEnumerator(this);
		}

		private class PPE_MonitoringCacheUserMessagesEnumerator : MarshalByRefObject, IEnumerator
		{
			private PPE_MonitoringCacheUserMessages Items;
			private int currentLocation;

			public PPE_MonitoringCacheUserMessagesEnumerator(PPE_MonitoringCacheUserMessages Items)
			{
				this.Items = Items;
				this.currentLocation = -1;
			}

			public void Reset()
			{
				this.currentLocation = -1;
			}

			public object Current
			{
				get
				{
					if (this.currentLocation >= this.Items.Count)
						throw new System.InvalidOperationException("The enumerator is invalid");

					return this.Items.GetAt(this.currentLocation);
				}

			}

			public bool MoveNext()
			{
				this.currentLocation++;

				if (this.currentLocation < this.Items.Count)
					return true;
				else
					return false;
			}
		}

		#endregion
	}

	#endregion

	#region Email Monitoring Users


	/// <summary>
	/// Users held in a SortedList keyed by email address, so enumeration and GetAt run in address
	/// order.
	/// </summary>
	public class PPE_MonitoringCacheUsers : MarshalByRefObject, IEnumerable
	{
		private SortedList list = null;

		#region Constructors

		public PPE_MonitoringCacheUsers()
		{
			this.list = new SortedList();
		}

		#endregion

		#region GetAt()

		public PPE_MonitoringCacheUser GetAt(int index)
		{
			return (PPE_MonitoringCacheUser)this.list.GetByIndex(index);
		}

		#endregion

		#region Count Property

		public int Count
		{
			get	{ return this.list.Count; }
		}

		#endregion

		#region Add()

		public PPE_MonitoringCacheUser Add(String EmailAddress, PPE_MonitoringCacheUserTypeEnum Type)
		{
			EmailAddress = EmailAddress.ToLower().Trim();

			if (!this.list.ContainsKey(EmailAddress))
			{
				PPE_MonitoringCacheUser result = new PPE_MonitoringCacheUser(EmailAddress, Type);
				this.list.Add(EmailAddress, result);

				return result;
			}
			else
			{
				// Already added to the list - update it's variables to compensate
				// ie. for the to and from

				PPE_MonitoringCacheUser cacheObject = (PPE_MonitoringCacheUser)(this.list[EmailAddress]);

				// An Unspecified request overwrites the stored role with Unspecified.
				if (Type == PPE_MonitoringCacheUserTypeEnum.Unspecified)
				{
					cacheObject.Type = Type;
				}
				else if ((cacheObject.Type != Type) && (cacheObject.Type != PPE_MonitoringCacheUserTypeEnum.Unspecified))
				{
					// A different known role merges the two. For example, an address first added
					// as Sender and then as Recipient ends up as BothSenderAndRecipient.
					cacheObject.Type = PPE_MonitoringCacheUserTypeEnum.BothSenderAndRecipient;
				}

				return cacheObject;
			}
		}

		/// <summary>
		/// Uses the address exactly as stored on NewUser, with no trimming or lower-casing. On a
		/// duplicate it returns the existing entry and NewUser is not stored.
		/// </summary>
		public PPE_MonitoringCacheUser Add(PPE_MonitoringCacheUser NewUser)
		{
			if (!this.list.ContainsKey(NewUser.EmailAddress))
			{
				this.list.Add(NewUser.EmailAddress, NewUser);
				return NewUser;
			}
			else
			{
				// Already added to the list
				return (PPE_MonitoringCacheUser)(this.list[NewUser.EmailAddress]);
			}
		}

		#endregion

		#region Contains()

		/// <summary>
		/// Lower-cases the address but does not trim it, so an address with surrounding spaces does
		/// not match.
		/// </summary>
		public bool Contains(String EmailAddress)
		{
			return this.list.ContainsKey(EmailAddress.ToLower());
		}

		#endregion

		#region Helper class & GetEnumerator

		public IEnumerator GetEnumerator()
		{
			return new PPE_MonitoringCacheUsersEnumerator(this);
		}

		/// <summary>
		/// Index-based enumerator following the same pattern as the message enumerators, so
		/// changing the list mid-walk changes which user each index returns.
		/// </summary>
		private class PPE_MonitoringCacheUsersEnumerator : MarshalByRefObject, IEnumerator
		{
			private PPE_MonitoringCacheUsers Items;
			private int currentLocation;

			public PPE_MonitoringCacheUsersEnumerator(PPE_MonitoringCacheUsers Items)
			{
				this.Items = Items;
				this.currentLocation = -1;
			}

			public void Reset()
			{
				this.currentLocation = -1;
			}

			public object Current
			{
				get
				{
					if (this.currentLocation >= this.Items.Count)
						throw new System.InvalidOperationException("The enumerator is invalid");

					return this.Items.GetAt(this.currentLocation);
				}

			}

			public bool MoveNext()
			{
				this.currentLocation++;

				if (this.currentLocation < this.Items.Count)
					return true;
				else
					return false;
			}
		}

		#endregion
	}

	#endregion
}
