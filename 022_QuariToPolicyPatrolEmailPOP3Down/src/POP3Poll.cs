/*
 * Wraps one POP3 mailbox session held in a library object and turns mailbox messages into pickup
 * .eml files. A caller builds it with the server settings and calls Logon. It then calls
 * GetMessageList to find message numbers whose unique IDs are not yet in the caller's table,
 * SaveMessageToPickup for each of them, optionally DeleteMessage, and finally Logoff. Most
 * operations return false and copy the library's LastErrorDescription when they fail. The OnError
 * handler also logs each library error to the log file as it is raised.
 */
using System;
using System.IO;
using System.Collections;
using POP3WIZARDLib;
using ADODB;
using CDO;


namespace QuariTo.PolicyPatrol.Email.POP3Downloader
{
	/// <summary>
	/// Summary description for POP3Poll.
	/// </summary>
	public class POP3Poll
	{
		/// <summary>
		/// The single library session that every method works through; Dispose only drops this
		/// reference.
		/// </summary>
		POP3WIZARDLib.POP3Wizard m_pop3wiz;
		
		string  m_Server     = "";
		/// <summary>
		/// These defaults are all overwritten by the constructor; 110 is the standard POP3 port.
		/// </summary>
		short   m_Port       = 110;
		string  m_User       = "";
		string  m_Password   = "";
        bool    m_SecurePwd  = false;
        bool    m_UseSSL     = false;
        bool    m_Leave      = false;

        public POP3Poll(string Server, short Port, string User, string Password, bool SecurePassword, bool UseSSL, bool LeaveCopyOnServer)
        {
            m_Server     = Server;
            m_Port       = Port;
            m_User       = User;
            m_Password   = Password;
            m_SecurePwd  = SecurePassword;
            m_UseSSL     = UseSSL;
            m_Leave      = LeaveCopyOnServer;

            // Only Server and Port go to the library here; the user name and password are passed
            // later, at Connect time in Logon.
            m_pop3wiz = new POP3Wizard();
            m_pop3wiz.Server = Server;
            m_pop3wiz.Port = Port;
            m_pop3wiz.OnError += new _DPOP3WizardEvents_OnErrorEventHandler(m_pop3wiz_OnError);
        }

        public void Dispose()
		{
			m_pop3wiz = null;
		}

		public bool Logon(out string ErrorMessage)
		{
			ErrorMessage = "";

			// A false return from Connect is turned into the library's last error text, so callers
			// get a reason rather than just false.
			if(! m_pop3wiz.Connect(m_User, m_Password))
			{
				ErrorMessage = m_pop3wiz.LastErrorDescription; 
				return false;
			}

			return true;
		}
	
		public bool Logoff()
		{
			// Passes the library result straight through; unlike the other methods it gives no
			// error text.
			return m_pop3wiz.Disconnect();
		}

		public bool GetMessageList(Hashtable UniqueIDs, out SortedList MessageList, out string ErrorMessage)
		{
			MessageList = new SortedList();
			ErrorMessage = "";

			// messages are numbered from 1 to n inside pop3 library (affects GetListing, RetrieveMessage)
			// remember to use that when using the messageno from UI or sorted list
			// for disply, number should be converted to 0 to n-1 format

			int nMsgNoFrom = 0;
			int nMsgNoTo = 0;
			// The drop listing is fetched first, and MailMessages.TotalMessages is read only after
			// it succeeds.
			if(! m_pop3wiz.GetDropListing(ref nMsgNoFrom, ref nMsgNoTo)) {
				ErrorMessage = m_pop3wiz.LastErrorDescription;
				return false;
			}
			int nEndMsg = m_pop3wiz.MailMessages.TotalMessages;

			for(short i = 0; i < nEndMsg; i++)
			{
				short mNo = Convert.ToInt16(i+1);
				POP3WIZARDLib.IMessage pmsg = m_pop3wiz.MailMessages.get_Message(mNo);

				// Only messages whose unique ID is not already a key in UniqueIDs are returned.
				// For example, three messages with IDs A, B and C and a table holding B give a
				// list {1: A, 3: C}, keyed by the 1-based message number.
				if(! UniqueIDs.ContainsKey(pmsg.UniqueIdentifier))
				    MessageList.Add(mNo,pmsg.UniqueIdentifier);
			}

			return true;
		}

		public bool DownloadAllMessages(out string ErrorMessage)
		{
			ErrorMessage = "";

			// Fetches every message in one library call; SaveMessageToPickup can skip its own
			// download when this has already been done.
			if(!m_pop3wiz.RetrieveAllMessages())
			{
				ErrorMessage = m_pop3wiz.LastErrorDescription;
				return false;
			}

			return true;
		}
	
		public bool SaveMessageToPickup(short nMessageNo, string PickupPath, string FilePrefix, bool ExtractRecipientsFromHeader, string DefaultRecipients, bool DownloadBeforeSave, out string ErrorMessage)
		{
			ErrorMessage = "";

			if(DownloadBeforeSave)
			{
				if(!m_pop3wiz.RetrieveMessage(nMessageNo))
				{
					ErrorMessage = m_pop3wiz.LastErrorDescription;
					return false;
				}
				LogUtils.LogToFile("Downloaded message...");
			}

			// Reads the message by its 1-based number from the library's message collection, which
			// holds content only after it has been retrieved.
			POP3WIZARDLib.IMessage msg = m_pop3wiz.MailMessages.get_Message(nMessageNo);

			string recipients = "";
			if(ExtractRecipientsFromHeader)
				MiscUtils.ExtractRecipientFromHeaders(msg.Header, out recipients);

			// Falls back to DefaultRecipients both when header extraction is off and when it finds
			// nothing.
			if(recipients.Length == 0)
				recipients = DefaultRecipients;

			// The address list is split on commas and each trimmed piece gets its own pickup file,
			// so a message for two recipients is written twice.
			string[] rbits = MiscUtils.GetEmailAddress(recipients).Split(",".ToCharArray());

			foreach(string s in rbits)
			{
				string rcpt = s.Trim();
                string pu_filename = MiscUtils.CreatePathFilename(PickupPath,FilePrefix + System.Guid.NewGuid().ToString() + ".eml");

                // CreateNew throws if the file exists, and any file error here propagates to the
                // caller instead of becoming ErrorMessage; the GUID in the name keeps names
                // distinct.
                FileStream fs = new FileStream(pu_filename,FileMode.CreateNew,FileAccess.Write);
				StreamWriter sw = new StreamWriter(fs) { NewLine = "\r\n" };

				sw.WriteLine("x-receiver:" + rcpt);
				// The Received header is folded onto a second line with CRLF plus tab. "zz" gives
				// the signed hour offset and the literal "00" follows it, so a machine at UTC+2
				// writes "+0200".
				sw.WriteLine("Received: from " + m_Server + " by " + System.Environment.MachineName.ToString() + 
					" with Policy Patrol POP3 downloader (4.0);\r\n\t" +
					DateTime.Now.ToString("ddd, d MMM yyyy HH:mm:ss zz00"));
				sw.Write(FixMsgCodepage(msg));
				sw.Close();
				fs.Close();

				LogUtils.LogToFile("Saved message: " + pu_filename + " (Recipient:" + rcpt + ")");
			}

			msg = null;
			return true;
		}

        /// <summary>
        /// Writes the message to a GUID-named temp file through the library and reads the text back
        /// with StreamReader's default encoding. If anything fails it falls back to
        /// msg.FullMessage.
        /// </summary>
        private string FixMsgCodepage(POP3WIZARDLib.IMessage msg)
        {
            try
            {
                // create temporary file
                string tmpfile = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("TempPath","c:\\"),System.Guid.NewGuid().ToString());
                msg.WriteMessageToFile(0,tmpfile);

                int retryCount = 0;
                bool bOK = false;

                // A failed read sleeps 100 ms and retries. The post-increment test allows at most
                // 101 attempts, about ten seconds of waiting, before the loop ends.
                do
                {
                    try
                    {
                        FileStream fs = new FileStream(tmpfile,FileMode.Open,FileAccess.Read);
                        StreamReader sr = new StreamReader(fs);
                        string tmpRFC822 = sr.ReadToEnd();
                        sr.Close();
                        fs.Close();

                        File.Delete(tmpfile);
                        
                        bOK = true;
                        return tmpRFC822;
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(100);
                        bOK = false;
                    }
                }while( (!bOK) && (retryCount++ < 100) );
            }
            catch
            {
            }

            // Reached only when every attempt failed or the temp file could not be created.
            return msg.FullMessage;
        }

		public bool DeleteMessage(short nMessageNo, out string ErrorMessage)
		{
			ErrorMessage = "";

			LogUtils.LogToFile("Marking message for deletion");

			// Under POP3 a message marked for deletion is removed only when the session ends with
			// QUIT; until then the mark is all that happens.
			if(!m_pop3wiz.MarkMessageForDeletion(nMessageNo))
			{
				ErrorMessage = m_pop3wiz.LastErrorDescription;
				return false;
			}

			LogUtils.LogToFile("Marked message for deletion");

			return true;
		}

		/// <summary>
		/// Raised by the library for each failed command; it only logs the command code, error code
		/// and description and does not alter any return value.
		/// </summary>
		private void m_pop3wiz_OnError(int lCommand, int lErrorCode, string sErrorDescription)
		{
			LogUtils.LogToFile("[ERROR] POP3 wizard error (Command:" + lCommand +
				", ErrorCode:" + lErrorCode + 
				", Description: " + sErrorDescription + ")");
		}
	}
}
