using System;
using System.IO;
using System.Xml;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Auto-clean of one monitored folder: each held message (.eml with its .pp) older than the span
	/// is handed back to the mail server marked moved (action 0), deleted (1) or delivered (2), the
	/// way the console's folder actions do. The notification settings are kept but not sent: the
	/// notification templates are not part of this source.
	/// </summary>
	public class FolderMonitor
	{
		private int id, action, spanminutes, movetoid;
		private string name, path, movetoname;
		private bool autoclean;

		public FolderMonitor(int MonitorID, string Name, string Path, int Action, bool AutoClean, int SpanMinutes,
			int MoveToID, string MoveToName, string NotifyFrom,
			bool NotifySender, int SenderID, bool NotifySenderManager, int SenderManagerID,
			bool NotifyRecipient, int RecipientID, bool NotifyRecipientManager, int RecipientManagerID,
			bool NotifyAdmin, int AdminID, bool NotifyOther, int OtherID, string OtherEmail)
		{
			id = MonitorID;
			name = Name;
			path = Path;
			action = Action;
			autoclean = AutoClean;
			spanminutes = SpanMinutes;
			movetoid = MoveToID;
			movetoname = MoveToName;
		}

		public void CheckFolder()
		{
			if (!autoclean || !Directory.Exists(path)) return;
			foreach (string eml in Directory.GetFiles(path, "*.eml"))
			{
				string pp = Path.ChangeExtension(eml, "pp");
				if (!File.Exists(pp) || File.GetCreationTime(eml).AddMinutes(spanminutes) > DateTime.Now) continue;
				try
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(pp);
					XmlElement e = doc.DocumentElement;
					e.SetAttribute("fromFolder", "true");
					e.SetAttribute("fromFolderId", id.ToString());
					e.SetAttribute("fromFolderName", name);
					e.SetAttribute("moveToFolder", action == 0 ? "true" : "false");
					if (action == 0)
					{
						e.SetAttribute("moveToFolderId", movetoid.ToString());
						e.SetAttribute("moveToFolderName", movetoname);
					}
					e.SetAttribute("deleteMessage", action == 1 ? "true" : "false");
					e.SetAttribute("folderAction", "true");
					string pickup = e.GetAttribute("pickupPath");
					if (pickup.Length == 0) pickup = MiscUtils.GetPPRegValue("PickupPath", "");
					string prefix = action == 2 ? "_PPXML_" : "_PPXML_PPDEL_";
					doc.Save(MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("PendingPath", ""), prefix + Path.GetFileName(pp)));
					File.Copy(eml, MiscUtils.CreatePathFilename(pickup, prefix + Path.GetFileName(eml)));
					File.Delete(pp);
					File.Delete(eml);
				}
				catch (Exception ex)
				{
					LogUtils.LogToFile("!!!ERROR!!! Folder '" + name + "': failed to process '" + eml + "'. Error:" + ex.Message);
				}
			}
		}
	}
}
