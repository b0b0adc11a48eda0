/*
 * Drives a mailbox session through a POP3DL object from the remoting namespace and turns messages
 * into pickup .eml files. Logon, Logoff, GetMessageCount and GetMessageUIDL forward to POP3DL and
 * pass its error text back through ErrorMessage. SaveMessageToPickup reads the raw message text
 * and can rewrite it through a CDO and ADODB round-trip. It then writes one file per recipient
 * plus an optional copy and can delete the message afterwards. Apart from exceptions thrown by
 * POP3DL itself, failures come back as false plus a message.
 */
using System;
using System.IO;
using ADODB;
using CDO;

namespace QuariTo.PolicyPatrol.Email.POP3Downloader
{
	/// <summary>
	/// Summary description for POP3PollMA.
	/// </summary>
	public class POP3PollMA
	{
        /// <summary>
        /// The only connection object; every public method calls through it, and Dispose just drops
        /// the reference.
        /// </summary>
        QuariTo.PolicyPatrol.Email.Administration.Remoting.POP3DL m_pop3dl = null;
        
        string  m_Server     = "";
		short   m_Port       = 110;
		string  m_User       = "";
		string  m_Password   = "";
        bool    m_SecurePwd  = false;
        bool    m_UseSSL     = false;

        public POP3PollMA(string Server, short Port, string User, string Password, bool SecurePassword, bool UseSSL, bool LeaveCopyOnServer)
        {
            m_Server     = Server;
            m_Port       = Port;
            m_User       = User;
            m_Password   = Password;
            m_SecurePwd  = SecurePassword;
            m_UseSSL     = UseSSL;

            // Server, port, user and password go to POP3DL; the secure-password, SSL and
            // leave-copy flags are not passed on.
            m_pop3dl = new QuariTo.PolicyPatrol.Email.Administration.Remoting.POP3DL(Server,Port,User,Password);
        }

		public void Dispose()
		{
			m_pop3dl = null;
		}

		public bool Logon(out string ErrorMessage)
		{
            ErrorMessage = "";

            if(!m_pop3dl.Logon(out ErrorMessage))
			    return false;

			return true;
		}
	
		public bool Logoff(out string ErrorMessage)
		{
            ErrorMessage = "";
            return m_pop3dl.Logoff(out ErrorMessage);
		}

		public bool GetMessageCount(out int NoMsgs, out string ErrorMessage)
		{
            NoMsgs = 0;
            ErrorMessage = "";

			// MessageCount is read only after ReadMessageList succeeds, so every count comes from
			// a fresh ReadMessageList call.
			if(!m_pop3dl.ReadMessageList(out ErrorMessage))
				return false;

			NoMsgs = m_pop3dl.MessageCount;

			return true;
		}

		public bool GetMessageUIDL(int nMsgIndex, out string UIDL, out string ErrorMessage)
		{
            ErrorMessage = "";
            UIDL = "";

            // UIDL and ErrorMessage are preset so they have values even before POP3DL assigns
            // them.
            return m_pop3dl.GetUidl(nMsgIndex, out UIDL, out ErrorMessage);
		}
	
		public bool SaveMessageToPickup(int nMsgIndex, string PickupPath, string FilePrefix, bool ExtractRecipientsFromHeader, string DefaultRecipients, bool DeleteAfterDownload, bool FixMsgCodePage, bool SaveCopyToFolder, string SaveToFolder, out string ErrorMessage)
		{
            ErrorMessage = "";
            string message = "";

			// The message is deleted from the server only after every pickup file is written.
			if(!m_pop3dl.ReadMessage(nMsgIndex,false,out message, out ErrorMessage))
				return false;

            // An empty body is treated as a failure, so no zero-content pickup file is written and
            // the message is not deleted.
            if(message.Length == 0)
            {
                ErrorMessage = "No message content";
                return false;
            }

            // The rewrite is optional; when it fails, FixMsgCodepage returns the original text, so
            // this step never blocks saving.
            if(FixMsgCodePage)
                message = FixMsgCodepage(message);
			
            string recipients = "";
			if(ExtractRecipientsFromHeader)
				MiscUtils.ExtractRecipientFromHeaders(message, out recipients);

			// Falls back to DefaultRecipients both when extraction is off and when it finds no
			// address.
			if(recipients.Length == 0)
				recipients = DefaultRecipients;

			// Each comma-separated address gets its own pickup file and its own x-receiver header.
			string[] rbits = MiscUtils.GetEmailAddress(recipients).Split(",".ToCharArray());

			foreach(string s in rbits)
			{
				string rcpt = s.Trim();
                string pu_filename = MiscUtils.CreatePathFilename(PickupPath,FilePrefix + System.Guid.NewGuid().ToString() + ".eml");

                // A failed write stops the loop and returns before the delete step, leaving the
                // message on the server.
                if(!SaveMessage(pu_filename,rcpt,message,out ErrorMessage))
                    return false;

				LogUtils.LogToFile("Saved message: " + pu_filename + " (Recipient:" + rcpt + ")");

                if(SaveCopyToFolder)
                {
                    LogUtils.LogToFile("Saving debug copy to folder: " + SaveToFolder);

                    if(!Directory.Exists(SaveToFolder))
                        Directory.CreateDirectory(SaveToFolder);

                    // The copy keeps the pickup file's name in SaveToFolder. Its result is not
                    // checked, so a failed copy does not stop the remaining recipients or the
                    // deletion.
                    SaveMessage(MiscUtils.CreatePathFilename(SaveToFolder,MiscUtils.GetFilename(pu_filename)),rcpt,message,out ErrorMessage);
                }
			}

			if(DeleteAfterDownload)
				return m_pop3dl.DeleteMessage(nMsgIndex, out ErrorMessage);

			return true;
		}

        /// <summary>
        /// Writes the text to a GUID-named temp file and loads it as Windows-1252 text into a CDO
        /// message. It saves the message back into a fresh stream and returns that text. Any
        /// failure, or an empty result, returns the input unchanged.
        /// </summary>
        private string FixMsgCodepage(string MessageContent)
        {
            try
            {
                // create temporary file
                string tmpfile = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("TempPath","c:\\"),System.Guid.NewGuid().ToString());
                
                // If the temp file cannot be written there is nothing for CDO to load, so the
                // original text is returned at once.
                if(!MiscUtils.SaveFile(tmpfile,MessageContent))
                    return MessageContent;

                int retryCount = 0;
                bool bOK = false;

                CDO.Message tmpMsg = new CDO.MessageClass();
                CDO.IDataSource ds = null;
                ADODB._Stream streamMsg = new ADODB.StreamClass();
                streamMsg.Open(System.Type.Missing,ADODB.ConnectModeEnum.adModeUnknown,ADODB.StreamOpenOptionsEnum.adOpenStreamUnspecified,"","");
                streamMsg.Type = ADODB.StreamTypeEnum.adTypeBinary;
                streamMsg.Type = ADODB.StreamTypeEnum.adTypeText;
                streamMsg.Charset = "Windows-1252";  
           
                do
                {
                    try
                    {
                        // LoadFromFile and the CDO calls run inside the retry loop, so a failure
                        // sleeps 100 ms and tries again. There are at most 101 attempts, as with
                        // the post-increment test below.
                        streamMsg.LoadFromFile(tmpfile);
                            
                        tmpMsg.AutoGenerateTextBody = false;
                        ds = tmpMsg.DataSource;
                        // "_Stream" tells IDataSource the object is an ADODB stream; the message
                        // is parsed from the loaded text.
                        ds.OpenObject(streamMsg,"_Stream");
                        string from = tmpMsg.From;
                        
                        streamMsg.Close();
                        // The stream is closed and reopened with the same settings so SaveToObject
                        // writes into an empty stream rather than after the loaded content.
                        streamMsg.Open(System.Type.Missing,ADODB.ConnectModeEnum.adModeUnknown,ADODB.StreamOpenOptionsEnum.adOpenStreamUnspecified,"","");
                        streamMsg.Type = ADODB.StreamTypeEnum.adTypeBinary;
                        streamMsg.Type = ADODB.StreamTypeEnum.adTypeText;
                        streamMsg.Charset = "Windows-1252"; 
                        ds.SaveToObject(streamMsg,"_Stream");

                        // Position is reset to 0 after SaveToObject so ReadText reads the whole
                        // message from the start.
                        streamMsg.Position = 0;
                        string tmpRFC822 = streamMsg.ReadText((int)StreamReadEnum.adReadAll);
                        streamMsg.Close();


                        // The COM objects are released and the temp file is deleted before
                        // returning.
                        if(System.Runtime.InteropServices.Marshal.IsComObject(streamMsg)) System.Runtime.InteropServices.Marshal.ReleaseComObject(streamMsg);
                        streamMsg = null;

                        ds = null;
                        if(System.Runtime.InteropServices.Marshal.IsComObject(tmpMsg)) System.Runtime.InteropServices.Marshal.ReleaseComObject(tmpMsg);
                        tmpMsg = null;
                        File.Delete(tmpfile);
                        
                        bOK = true;

                        if(tmpRFC822.Length == 0)
                            return MessageContent;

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

            // Reached when every attempt failed or an exception escaped setup; the caller still
            // gets usable content.
            return MessageContent;
        }


        /// <summary>
        /// Writes one pickup file: an x-receiver line, a Received header folded with CRLF plus tab
        /// and stamped with a "+0200"-style offset, then the message text. CreateNew makes an
        /// existing file an error, and any exception becomes ErrorMessage with a false return.
        /// </summary>
        bool SaveMessage(string Filename, string XReceiver, string MessageContent, out string ErrorMessage)
		{
			ErrorMessage = "";

            try
            {
                FileStream fs = new FileStream(Filename,FileMode.CreateNew,FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs) { NewLine = "\r\n" };

                sw.WriteLine("x-receiver:" + XReceiver);
                sw.WriteLine("Received: from " + m_Server + " by " + System.Environment.MachineName.ToString() + 
                                " with Policy Patrol POP3 downloader (4.0);\r\n\t" +
                               DateTime.Now.ToString("ddd, d MMM yyyy HH:mm:ss zz00"));
            
                sw.Write(MessageContent);
                sw.Close();
                fs.Close();
            }
            catch(Exception ex)
            {
                ErrorMessage = ex.Message;
                return false;
            }
			
            return true;
		}

	}
}
