/*
 * Wraps a managed POP3 client behind the COM-style POP3 wizard interfaces, so callers keep using
 * the wizard's members and events. POP3WizardClass sends each command through one Pop3Client and
 * reports every outcome through Done, which raises CommandCompleted and, on failure, OnError.
 * Messages are cached in a 1-based list that Msg grows on demand. GetDropListing sizes that list
 * from STAT and fills the unique ids, so it should run before RetrieveAllMessages or
 * RetrieveAllMessageHeaders, which only walk entries already in the list. The sink helper and
 * event provider pass connection-point events on to delegates and unadvise them when the provider
 * is finalized.
 */
namespace POP3WIZARDLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using POP3WizardClient;

    public partial interface _DPOP3Wizard
    {
        [DispId(1)] string Server { get; set; }
        [DispId(2)] short Port { get; set; }
        [DispId(3)] string LastErrorDescription { get; }
        [DispId(4)] MailMessages MailMessages { get; }
    }

    /// <summary>
    /// Members take the values 0 to 9 in the order listed; Done casts them to int for OnError's
    /// lCommand.
    /// </summary>
    public enum POP3COMMANDTYPES { POP3_CONNECT, POP3_DISCONNECT, POP3_NOOP, POP3_STAT, POP3_LIST, POP3_RETR, POP3_TOP, POP3_DELE, POP3_RSET, POP3_UIDL }

    [ComEventInterface(typeof(_DPOP3WizardEvents), typeof(_DPOP3WizardEvents_EventProvider))]
    [ComVisible(false)]
    public interface _DPOP3WizardEvents_Event
    {
        event _DPOP3WizardEvents_MessageStatusEventHandler MessageStatus;
        event _DPOP3WizardEvents_OnErrorEventHandler OnError;
        event _DPOP3WizardEvents_CommandCompletedEventHandler CommandCompleted;
        event _DPOP3WizardEvents_ConnectedEventHandler Connected;
        event _DPOP3WizardEvents_DisconnectedEventHandler Disconnected;
    }

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DPOP3WizardEvents_SinkHelper : _DPOP3WizardEvents
    {
        /// <summary>
        /// Cookie from the connection point's Advise; Cleanup passes it to Unadvise to detach this
        /// helper.
        /// </summary>
        public int m_dwCookie;
        public _DPOP3WizardEvents_MessageStatusEventHandler m_MessageStatusDelegate;
        public _DPOP3WizardEvents_OnErrorEventHandler m_OnErrorDelegate;
        public _DPOP3WizardEvents_CommandCompletedEventHandler m_CommandCompletedDelegate;
        public _DPOP3WizardEvents_ConnectedEventHandler m_ConnectedDelegate;
        public _DPOP3WizardEvents_DisconnectedEventHandler m_DisconnectedDelegate;

        /// <summary>
        /// Each handler calls its delegate only when one is set, so an event with no subscriber is
        /// dropped.
        /// </summary>
        public void MessageStatus(short iMessageNumber, int lBytesReceived) { if (m_MessageStatusDelegate != null) m_MessageStatusDelegate(iMessageNumber, lBytesReceived); }
        public void OnError(int lCommand, int lErrorCode, string sErrorDescription) { if (m_OnErrorDelegate != null) m_OnErrorDelegate(lCommand, lErrorCode, sErrorDescription); }
        public void CommandCompleted(POP3COMMANDTYPES lCommand, bool bSuccessful) { if (m_CommandCompletedDelegate != null) m_CommandCompletedDelegate(lCommand, bSuccessful); }
        public void Connected() { if (m_ConnectedDelegate != null) m_ConnectedDelegate(); }
        public void Disconnected() { if (m_DisconnectedDelegate != null) m_DisconnectedDelegate(); }
    }

    internal sealed partial class _DPOP3WizardEvents_EventProvider
    {
        /// <summary>
        /// Each explicit event passes add and remove on to the matching add_ or remove_ method of
        /// this provider.
        /// </summary>
        event _DPOP3WizardEvents_MessageStatusEventHandler _DPOP3WizardEvents_Event.MessageStatus { add { add_MessageStatus(value); } remove { remove_MessageStatus(value); } }
        event _DPOP3WizardEvents_OnErrorEventHandler _DPOP3WizardEvents_Event.OnError { add { add_OnError(value); } remove { remove_OnError(value); } }
        event _DPOP3WizardEvents_CommandCompletedEventHandler _DPOP3WizardEvents_Event.CommandCompleted { add { add_CommandCompleted(value); } remove { remove_CommandCompleted(value); } }
        event _DPOP3WizardEvents_ConnectedEventHandler _DPOP3WizardEvents_Event.Connected { add { add_Connected(value); } remove { remove_Connected(value); } }
        event _DPOP3WizardEvents_DisconnectedEventHandler _DPOP3WizardEvents_Event.Disconnected { add { add_Disconnected(value); } remove { remove_Disconnected(value); } }

        ~_DPOP3WizardEvents_EventProvider() { Cleanup(); }

        // Unadvises every sink helper and releases the connection point.
        private void Cleanup()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) return;
                foreach (_DPOP3WizardEvents_SinkHelper helper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            catch { }
            finally { System.Threading.Monitor.Exit(this); }
        }
    }

    /// <summary>
    /// Because of ComImport with CoClass, `new POP3Wizard()` in C# creates a POP3WizardClass.
    /// </summary>
    [ComImport, Guid("3612A592-05B9-445A-B96D-07EBC24BFA80"), CoClass(typeof(POP3WizardClass))]
    public interface POP3Wizard : _DPOP3Wizard, _DPOP3WizardEvents_Event { }

    public interface IMessage
    {
        string UniqueIdentifier { get; }
        string Header { get; }
        string FullMessage { get; }
        bool WriteMessageToFile(int lOptions, string sFilename);
    }

    public interface MailMessages
    {
        int TotalMessages { get; }
        IMessage get_Message(short iMessageNumber);
    }

    // No COM here: the coclass is managed and hands every call on to the POP3 client stand-in (stubs/POP3WizardClient).
    public class POP3WizardClass : POP3Wizard, MailMessages
    {
        private class Message : IMessage
        {
            public string UniqueIdentifier { get; set; } = "";
            public string Header { get; set; } = "";
            public string FullMessage { get; set; } = "";
            /// <summary>
            /// lOptions is not read; the whole cached text is written with Pop3Client.Latin1 and
            /// true is returned, while any exception from File.WriteAllText reaches the caller.
            /// </summary>
            public bool WriteMessageToFile(int lOptions, string sFilename) { System.IO.File.WriteAllText(sFilename, FullMessage, Pop3Client.Latin1); return true; }
        }

        /// <summary>
        /// One client per instance, so every command and its LastError belong to the same session.
        /// </summary>
        private Pop3Client client = new Pop3Client();
        /// <summary>
        /// Holds Message objects; message number n is kept at index n - 1.
        /// </summary>
        private ArrayList messages = new ArrayList();

        public event _DPOP3WizardEvents_MessageStatusEventHandler MessageStatus;
        public event _DPOP3WizardEvents_OnErrorEventHandler OnError;
        public event _DPOP3WizardEvents_CommandCompletedEventHandler CommandCompleted;
        public event _DPOP3WizardEvents_ConnectedEventHandler Connected;
        public event _DPOP3WizardEvents_DisconnectedEventHandler Disconnected;

        public string Server { get; set; } = "127.0.0.1";
        public short Port { get; set; } = 110;
        public string LastErrorDescription { get { return client.LastError; } }
        /// <summary>
        /// Returns the wizard itself, so the collection and the commands share the same messages
        /// list.
        /// </summary>
        public MailMessages MailMessages { get { return this; } }
        public int TotalMessages { get { return messages.Count; } }
        public IMessage get_Message(short iMessageNumber) { return Msg(iMessageNumber); }

        /// <summary>
        /// Pads the list with empty messages until it holds n entries, then returns entry n. For
        /// example, n = 3 on an empty list adds three entries and returns the last. n must be 1 or
        /// more, or the index is negative.
        /// </summary>
        private Message Msg(int n)
        {
            while (messages.Count < n) messages.Add(new Message());
            return (Message)messages[n - 1];
        }

        /// <summary>
        /// Returns ok unchanged so that callers can test and forward it in a single expression.
        /// </summary>
        private bool Done(POP3COMMANDTYPES command, bool ok)
        {
            if (CommandCompleted != null) CommandCompleted(command, ok);
            // The error code is always -1; the text comes from the client's last error.
            if (!ok && OnError != null) OnError((int)command, -1, client.LastError);
            return ok;
        }

        /// <summary>
        /// Sends a single-line command, ignores the reply text and reports only success.
        /// </summary>
        private bool Simple(POP3COMMANDTYPES command, string line) { string r; return Done(command, client.Command(line, out r)); }

        public bool UnlockPOP3Wizard(string sUnlockCode) { return true; }
        public bool IsUnlocked() { return true; }

        public bool Connect(string sUser, string sPassword)
        {
            // The cache is cleared before connecting, so it is empty even when the connection
            // fails.
            messages.Clear();
            bool ok = Done(POP3COMMANDTYPES.POP3_CONNECT, client.Connect(Server, Port, sUser, sPassword));
            if (ok && Connected != null) Connected();
            return ok;
        }

        public bool Disconnect()
        {
            bool ok = Done(POP3COMMANDTYPES.POP3_DISCONNECT, client.Quit());
            // Disconnected is raised whether or not QUIT succeeded.
            if (Disconnected != null) Disconnected();
            return ok;
        }

        public bool SendNOOP() { return Simple(POP3COMMANDTYPES.POP3_NOOP, "NOOP"); }

        // Also reads the unique ids, so MailMessages holds every message of the drop afterwards.
        public bool GetDropListing(ref int lNumberOfMessages, ref int lSizeOfMaildrop)
        {
            // STAT writes both counts straight into the caller's variables; on failure no cache
            // change is made.
            if (!Done(POP3COMMANDTYPES.POP3_STAT, client.Stat(out lNumberOfMessages, out lSizeOfMaildrop))) return false;
            messages.Clear();
            // Creates one empty entry per message, so a drop of 4 gives entries 1 to 4 for the
            // retrieve loops.
            if (lNumberOfMessages > 0) Msg(lNumberOfMessages);
            // The call's result is that of UIDL, so a failed id listing makes it return false
            // after STAT succeeded.
            return GetAllUniqueIDS();
        }

        public bool UnmarkAllDeletedMessages() { return Simple(POP3COMMANDTYPES.POP3_RSET, "RSET"); }
        public bool MarkMessageForDeletion(int lMessageNumber) { return Simple(POP3COMMANDTYPES.POP3_DELE, "DELE " + lMessageNumber); }
        /// <summary>
        /// Only success is reported; the listing text is discarded, as with the single LIST below.
        /// </summary>
        public bool GetAllScanListings() { string t; return Done(POP3COMMANDTYPES.POP3_LIST, client.Multiline("LIST", out t)); }
        public bool GetScanListing(short IMessage) { return Simple(POP3COMMANDTYPES.POP3_LIST, "LIST " + IMessage); }

        public bool RetrieveMessage(short iMessageNumber)
        {
            string t;
            if (!Done(POP3COMMANDTYPES.POP3_RETR, client.Multiline("RETR " + iMessageNumber, out t))) return false;
            Message m = Msg(iMessageNumber);
            m.FullMessage = t;
            // The header keeps the CRLF that ends its last line. For "A: 1\r\n\r\nbody", end is 4
            // and the header is "A: 1\r\n". With no blank line, the whole text counts as header.
            int end = t.IndexOf("\r\n\r\n");
            m.Header = end < 0 ? t : t.Substring(0, end + 2);
            // The reported size is the length of the message text.
            if (MessageStatus != null) MessageStatus(iMessageNumber, t.Length);
            return true;
        }

        public bool RetrieveAllMessages()
        {
            // Walks only the entries already cached and stops at the first failure; messages
            // fetched before that keep their text.
            for (short i = 1; i <= messages.Count; i++) if (!RetrieveMessage(i)) return false;
            return true;
        }

        public bool RetrieveMessageHeader(short IMessage)
        {
            string t;
            // TOP with 0 body lines returns the header only; the whole reply text is stored as the
            // header.
            if (!Done(POP3COMMANDTYPES.POP3_TOP, client.Multiline("TOP " + IMessage + " 0", out t))) return false;
            Msg(IMessage).Header = t;
            return true;
        }

        public bool RetrieveAllMessageHeaders()
        {
            for (short i = 1; i <= messages.Count; i++) if (!RetrieveMessageHeader(i)) return false;
            return true;
        }

        public bool GetUniqueID(short IMessage)
        {
            string r;
            if (!Done(POP3COMMANDTYPES.POP3_UIDL, client.Command("UIDL " + IMessage, out r))) return false;
            // Takes the third space-separated field of the reply line as the id.
            Msg(IMessage).UniqueIdentifier = r.Split(' ')[2];
            return true;
        }

        // UIDL lines: "number uid".
        public bool GetAllUniqueIDS()
        {
            string t;
            if (!Done(POP3COMMANDTYPES.POP3_UIDL, client.Multiline("UIDL", out t))) return false;
            // Each line gives the message number and its id. A number beyond the cache grows it
            // through Msg, and a non-numeric first field makes int.Parse throw.
            foreach (string line in t.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] p = line.Split(' ');
                Msg(int.Parse(p[0])).UniqueIdentifier = p[1];
            }
            return true;
        }

        /// <summary>
        /// Both members are empty.
        /// </summary>
        public void DoEvents() { }
        public void AboutBox() { }
    }
}
