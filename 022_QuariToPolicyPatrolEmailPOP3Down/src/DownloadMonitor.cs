/*
 * Downloads mail from the POP3 accounts listed in the registry into the pickup folder.
 * StartMonitoring blocks its thread, polling every account and then waiting for the poll interval.
 * StopMonitoring and ForcePoll set the shared event to end the wait early. Each account keeps an
 * in-memory table of unique IDs for messages left on the server, so they are not fetched again
 * while this object lives. UseWizard picks which of two POP3 client classes serves the account.
 */
using System;
using System.Collections;
using System.Threading;
using Microsoft.Win32;

namespace QuariTo.PolicyPatrol.Email.POP3Downloader
{
	/// <summary>
	/// Polls the accounts under HKLM\<PPKey>\POP3Accounts\<name> (Server, Port, User, Password, Recipients,
	/// ExtractRecipients, LeaveCopy, FilePrefix, FixCodepage, SaveCopyTo, UseWizard) every POP3PollInterval
	/// seconds into PickupPath. Messages left on the server are remembered by unique id.
	/// </summary>
	public class DownloadMonitor
	{
		bool m_Stop = false;
		/// <summary>
		/// An auto-reset event releases one wait and then resets, so several signals during one
		/// poll cause only one early poll.
		/// </summary>
		AutoResetEvent m_Wake = new AutoResetEvent(false);
		Hashtable m_UniqueIDs = new Hashtable();

		public void StartMonitoring()
		{
			// m_Stop is checked only between polls, so a stop requested during a poll takes effect
			// once that poll ends.
			while(!m_Stop)
			{
				PollAccounts();
				// The interval is read again on each pass and is in seconds; the default 300 gives
				// a 300000 ms wait.
				m_Wake.WaitOne(Convert.ToInt32(MiscUtils.GetPPRegValue("POP3PollInterval", "300")) * 1000, false);
			}
		}

		public void StopMonitoring()
		{
			m_Stop = true;
			m_Wake.Set();
		}

		public void ForcePoll(int command)
		{
			// Any call ends the current wait, so the next poll starts at once.
			m_Wake.Set();
		}

		public void PollAccounts()
		{
			RegistryKey accounts = Registry.LocalMachine.OpenSubKey(MiscUtils.PPKey + @"\POP3Accounts");
			if(accounts == null)
				return;

			foreach(string name in accounts.GetSubKeyNames())
			{
				RegistryKey a = accounts.OpenSubKey(name);
				try
				{
					// A Hashtable returns null for a missing key, so each account's ID table is
					// created on its first poll.
					if(m_UniqueIDs[name] == null)
						m_UniqueIDs[name] = new Hashtable();
					PollAccount(a, (Hashtable)m_UniqueIDs[name]);
				}
				catch(Exception ex)
				{
					// A failure in one account is logged, and the loop goes on to the next
					// account.
					LogUtils.LogToFile("[ERROR] Failed to poll account " + name + " (" + ex.Message + ")");
				}
				a.Close();
			}
			accounts.Close();
		}

		static string Value(RegistryKey a, string Name, string Default)
		{
			return Convert.ToString(a.GetValue(Name, Default));
		}

		void PollAccount(RegistryKey a, Hashtable UniqueIDs)
		{
			string server = Value(a, "Server", "");
			short port = Convert.ToInt16(Value(a, "Port", "110"));
			string user = Value(a, "User", "");
			string pwd = Value(a, "Password", "");
			string rcpts = Value(a, "Recipients", "");
			bool extract = Value(a, "ExtractRecipients", "1") == "1";
			bool leave = Value(a, "LeaveCopy", "0") == "1";
			string prefix = Value(a, "FilePrefix", "");
			string copyto = Value(a, "SaveCopyTo", "");
			string pickup = MiscUtils.GetPPRegValue("PickupPath", "");
			string err;

			LogUtils.LogToFile("Polling " + user + "@" + server + ":" + port);

			if(Value(a, "UseWizard", "0") == "1")
			{
				POP3Poll p = new POP3Poll(server, port, user, pwd, false, false, leave);
				SortedList list;
				// Messages from the list are saved one at a time and deleted from the server
				// unless LeaveCopy is set. The first failed save or delete stops the rest of the
				// list, and only finished messages are recorded.
				if(p.Logon(out err) && p.GetMessageList(UniqueIDs, out list, out err))
					foreach(DictionaryEntry e in list)
						if(p.SaveMessageToPickup((short)e.Key, pickup, prefix, extract, rcpts, true, out err) && (leave || p.DeleteMessage((short)e.Key, out err)))
							UniqueIDs[e.Value] = true;
						else
							break;
				if(err.Length > 0)
					LogUtils.LogToFile("[ERROR] " + err);
				p.Logoff();
				p.Dispose();
			}
			else
			{
				POP3PollMA p = new POP3PollMA(server, port, user, pwd, false, false, leave);
				int count = 0;
				string uidl;
				// Messages are walked by index, and any whose UIDL is already known is skipped.
				// !leave tells the save call to delete the message from the server. Only kept
				// messages are recorded, since deleted ones are not listed again.
				if(p.Logon(out err) && p.GetMessageCount(out count, out err))
					for(int i = 0; i < count; i++)
					{
						if(!p.GetMessageUIDL(i, out uidl, out err))
							break;
						if(UniqueIDs.ContainsKey(uidl))
							continue;
						if(!p.SaveMessageToPickup(i, pickup, prefix, extract, rcpts, !leave, Value(a, "FixCodepage", "0") == "1", copyto.Length > 0, copyto, out err))
							break;
						if(leave)
							UniqueIDs[uidl] = true;
					}
				if(err.Length > 0)
					LogUtils.LogToFile("[ERROR] " + err);
				// Logoff reuses err, which has already been logged above.
				p.Logoff(out err);
				p.Dispose();
			}
		}
	}
}
