// Stand-in for Microsoft Exchange's information store (a server not to be had here) and the mailbox rules that
// MAPI sets in it: the store is the folder named by the registry value ExchangePath
// (HKLM\Software\QuariTo\Policy Patrol\4.0); public folders are the folders under public/, each mailbox is
// mbx/<alias>/ with its folders beneath, and a message is an .eml file in its folder. A store path names one of
// these folders in WebDAV form (http(s)://<server>/public/.., /exchange/<alias>/.., /exadmin/admin/<domain>/..)
// or ExOLEDB form (file://./backofficestorage/[admin/]<domain>/public folders/.., ../mbx/<alias>/..).
// Event sinks registered on a folder are kept in sinks.txt under the store, a mailbox's rules in its rules.txt.
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace ExchangeStore
{
	public static class Store
	{
		public static string Root
		{
			get
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0"))
				{
					object value = key == null ? null : key.GetValue("ExchangePath");
					if (value == null || value.ToString().Length == 0) throw new Exception("The Exchange store is not set up (registry value ExchangePath)");
					return value.ToString();
				}
			}
		}

		/// <summary>The folder (or message file) of the store that a store path names, null when it names none.</summary>
		public static string LocalPath(string StorePath)
		{
			string path = Uri.UnescapeDataString(StorePath.Trim()).Replace('\\', '/');
			if (path.IndexOf("://") < 0) return null;
			// the first part is the server, or "." of file://./backofficestorage
			string[] parts = path.Substring(path.IndexOf("://") + 3).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 1; i < parts.Length; i++)
			{
				string top = parts[i].ToLowerInvariant();
				if (top == "public" || top == "public folders") top = "public";
				else if (top == "exchange" || top == "mbx") top = "mbx";
				else continue;
				if (top == "mbx" && i + 1 == parts.Length) return null;
				if (top == "mbx") parts[i + 1] = parts[i + 1].ToLowerInvariant();
				return Path.Combine(new string[] { Root, top }.Concat(parts.Skip(i + 1)).ToArray());
			}
			return null;
		}

		private static string ExistingFolder(string StorePath)
		{
			string folder = LocalPath(StorePath);
			if (folder == null || !Directory.Exists(folder)) throw new DirectoryNotFoundException("The Exchange store has no folder " + StorePath);
			return folder;
		}

		/// <summary>The names of the subfolders of a store folder, sorted.</summary>
		public static string[] Folders(string StorePath)
		{
			return Directory.GetDirectories(ExistingFolder(StorePath)).Select(d => Path.GetFileName(d)).OrderBy(n => n).ToArray();
		}

		/// <summary>The message files of a store folder.</summary>
		public static string[] Messages(string StorePath)
		{
			return Directory.GetFiles(ExistingFolder(StorePath), "*.eml");
		}

		public static void RegisterSink(string Guid, string StorePath)
		{
			ExistingFolder(StorePath);
			File.AppendAllText(Path.Combine(Root, "sinks.txt"), Guid + "\t" + StorePath + Environment.NewLine);
		}

		/// <summary>A mailbox's folder; as Exchange makes a mailbox at its first logon, a missing one is made.</summary>
		public static string Mailbox(string Alias)
		{
			return Directory.CreateDirectory(Path.Combine(Root, "mbx", Alias.ToLowerInvariant())).FullName;
		}

		public static bool MailboxExists(string Alias)
		{
			return Directory.Exists(Path.Combine(Root, "mbx", Alias.ToLowerInvariant()));
		}

		/// <summary>Writes a message as an .eml file into a folder (made when missing) of an existing mailbox.</summary>
		public static void AddMessage(string Alias, string FolderName, byte[] Message)
		{
			if (!MailboxExists(Alias)) throw new DirectoryNotFoundException("The Exchange store has no mailbox " + Alias);
			string folder = Directory.CreateDirectory(Path.Combine(Mailbox(Alias), FolderName)).FullName;
			File.WriteAllBytes(Path.Combine(folder, Guid.NewGuid().ToString("N") + ".eml"), Message);
		}

		/// <summary>Makes the folder of a mailbox and records a rule moving what matches Condition into it.</summary>
		public static void AddRule(string Alias, string RuleName, string Condition, string FolderName)
		{
			string mailbox = Mailbox(Alias);
			Directory.CreateDirectory(Path.Combine(mailbox, FolderName));
			File.AppendAllText(Path.Combine(mailbox, "rules.txt"), RuleName + "\t" + Condition + "\t" + FolderName + Environment.NewLine);
		}

		/// <summary>Removes the rules named RuleName of a mailbox and their folders; false when there is none.</summary>
		public static bool DeleteRule(string Alias, string RuleName)
		{
			string mailbox = Mailbox(Alias), rules = Path.Combine(mailbox, "rules.txt");
			string[] lines = File.Exists(rules) ? File.ReadAllLines(rules) : new string[0];
			string[] found = lines.Where(l => l.Split('\t')[0] == RuleName).ToArray();
			foreach (string rule in found)
				if (Directory.Exists(Path.Combine(mailbox, rule.Split('\t')[2]))) Directory.Delete(Path.Combine(mailbox, rule.Split('\t')[2]), true);
			File.WriteAllLines(rules, lines.Except(found).ToArray());
			return found.Length > 0;
		}
	}
}
