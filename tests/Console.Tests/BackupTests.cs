/*
 * Exercises the mail-backup plug-in's taskpad: its settings controls, the SQL server dialog, and
 * the search, view, restore and delete of archived messages. Pad copies a settings script into the
 * data folder, connects past the licence gate and loads the plug-in. When archive is true, it also
 * stores the server and connection parameters and inserts, through Sql, one compressed archived
 * message (ID 5) with one recipient row, then selects the plug-in node. Find fills the subject
 * box, runs the search and selects the first result, which the view, restore and delete handlers
 * then act on. Dialogs are answered through env.Answer by matching the form's type name.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Xceed.Grid;
using Xceed.SmartUI.Controls.TreeView;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>The mail-backup plug-in (012, PP4_Backup.DLL): settings, SQL server, find, view, restore, delete.</summary>
	public class BackupTests
	{
		/// <summary>
		/// Sql opens its connections with this string, and Pad stores it as the backup connection.
		/// The SQL server dialog is expected to build exactly this string from the values it is
		/// given.
		/// </summary>
		const string Conn = "provider=SQLOLEDB;server=db1;database=PP4Backup;uid=sa;pwd=pw;connect timeout=180";
		/// <summary>
		/// The raw stored message. The view and restore checks look for its subject header and body
		/// line, and restoring to a mailbox is expected to drop its Message-ID header.
		/// </summary>
		const string Mail = "From: ann@x.com\r\nTo: bob@x.com\r\nSubject: Budget\r\nMessage-ID: <1@x>\r\nContent-Type: text/plain\r\n\r\nNumbers attached\r\n";

		/// <summary>Connects, loads the plug-in with the archive database set (one archived message), shows its taskpad.</summary>
		private static ucBaseTaskpad Pad(TestEnv env, out PP_Computer c, bool archive = true)
		{
			// The script is copied into the data folder before connecting, so it is present when
			// the plug-in loads.
			File.Copy(Path.Combine(TestEnv.Bin, "..", "settings", "PP4Backup.sql"), Path.Combine(env.DataPath, "PP4Backup.sql"));
			c = env.ConnectBehindGate();
			PP_Component component = env.Plugin(c, "PP4_Backup.DLL");
			if (archive)
			{
				DataUtils.SetSystemParameter(c.Codebase, "$SYS_BACKUP_SERVER", "db1");
				DataUtils.SetSystemParameter(c.Codebase, "$SYS_BACKUP_CONNECTION", Conn);
				MemoryStream zip = new MemoryStream();
				// DeflateStream writes raw deflate data into the MemoryStream. Disposing it at the
				// end of the using flushes the last block, so ToArray afterwards holds the
				// complete data. Mail.Length is a valid byte count because ASCII encodes one byte
				// per character.
				using (DeflateStream z = new DeflateStream(zip, CompressionMode.Compress)) z.Write(Encoding.ASCII.GetBytes(Mail), 0, Mail.Length);
				// The archived row has ID 5 and a size of 3000. The search test expects the grid
				// row's Tag to be 5 and its SIZE cell to show 2. The compressed bytes fill the
				// single "?" parameter.
				Sql("INSERT INTO PP4_MAILBACKUP VALUES (5, 'u1', '2020-01-02 10:00:00', '2020-01-02 09:00:00', 'ann@x.com', 'Ann <ann@x.com>', 'bob@x.com', '', 'Budget', '', 0, 'Numbers', 3000, ?, 1)", zip.ToArray());
				Sql("INSERT INTO PP4_MAILBACKUP_RECIPIENTS VALUES ('u1', 'bob@x.com')", null);
			}
			((SmartTreeView)TestEnv.Field(env.Main, "tvMain")).SelectedItem = component.ParentFolder.FolderNode;
			Application.DoEvents();
			// The taskpad shown for the selected node is the first control in the main form's
			// client panel.
			return (ucBaseTaskpad)((Panel)TestEnv.Field(env.Main, "panelClient")).Controls[0];
		}

		private static int Sql(string sql, object blob)
		{
			ADODB.Connection conn = new ADODB.Connection();
			conn.Open(Conn, "", "", 0);
			ADODB.Command cmd = new ADODB.Command { ActiveConnection = conn, CommandText = sql };
			// When given, the blob is appended as the one input parameter that the "?" placeholder
			// takes.
			if (blob != null) cmd.Parameters.Append(cmd.CreateParameter("B", ADODB.DataTypeEnum.adBSTR, ADODB.ParameterDirectionEnum.adParamInput, 0, blob));
			object n, missing = Type.Missing;
			ADODB._Recordset rs = cmd.Execute(out n, ref missing, 0);
			// An INSERT or DELETE returns no rows, so the recordset is at EOF and the
			// records-affected value is returned. A query must name its count column N, as in
			// SELECT COUNT(*) AS N.
			int count = rs.EOF ? Convert.ToInt32(n) : Convert.ToInt32(rs.Fields["N"].Value);
			rs.Close(); conn.Close();
			return count;
		}

		private static GridControl Find(ucBaseTaskpad pad, string subject)
		{
			((TextBox)TestEnv.Field(pad, "txtSubject")).Text = subject;
			TestEnv.Call(pad, "btnFind_Click", null, EventArgs.Empty);
			GridControl g = (GridControl)TestEnv.Field(pad, "gridItems");
			// The first match is selected, if there is one, so the view, restore and delete
			// handlers have a target.
			if (g.DataRows.Count > 0) g.SelectedRows.Add(g.DataRows[0]);
			return g;
		}

		[Fact]
		public void SettingsShowAndRetentionIsSavedWhileEnablingWithoutServerIsUndone()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTaskpad pad = Pad(env, out c, false);
				DataUtils.SetSystemParameter(c.Codebase, "SYS_BACKUP_ENABLE", "1");
				// Maintenance unit 1 shows as combo index 1. No maintenance period is stored, so
				// the period box shows 90.
				DataUtils.SetSystemParameter(c.Codebase, "SYS_BACKUP_MAINTUNIT", 1);
				pad.UpdateInformation();
				Assert.True(((CheckBox)TestEnv.Field(pad, "chkEnable")).Checked);
				Assert.Equal(90, ((NumericUpDown)TestEnv.Field(pad, "txtMaintence")).Value);
				Assert.Equal(1, ((ComboBox)TestEnv.Field(pad, "comboMaintenance")).SelectedIndex);
				((CheckBox)TestEnv.Field(pad, "chkMaintenance")).Checked = true;
				((NumericUpDown)TestEnv.Field(pad, "txtMaintence")).Value = 30;
				// Leaving saves the page. With no server set, enabling is undone (ENABLE back to
				// "0") and a warning is shown, while the maintenance switch and the period of 30
				// are still saved.
				pad.Leaving();
				Assert.True(env.SawDialog("No SQL server is set"));
				Assert.Equal("0", DataUtils.GetSystemParameter(c.Codebase, "SYS_BACKUP_ENABLE", ""));
				Assert.Equal("1", DataUtils.GetSystemParameter(c.Codebase, "SYS_BACKUP_MAINTENANCE", ""));
				Assert.Equal(30, DataUtils.GetSystemParameterInt(c.Codebase, "SYS_BACKUP_MAINTPERIOD", 0));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void SqlServerDialogChecksDatabaseAndStoresConnection()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTaskpad pad = Pad(env, out c, false);
				pad.UpdateInformation();
				env.Answer = f =>
				{
					// Only the SQL server dialog is filled. Other forms return false.
					if (f.GetType().Name != "frmSQLServer") return false;
					((ComboBox)TestEnv.Field(f, "comboProvider")).SelectedIndex = 0;
					foreach (string[] v in new[] { new[] { "txtServer", "db1" }, new[] { "txtDB", "PP4Backup" }, new[] { "txtUser", "sa" }, new[] { "txtPassword", "pw" } })
						((TextBox)TestEnv.Field(f, v[0])).Text = v[1];
					return TestEnv.Click(f, "btnOK");
				};
				// After OK, the pad's server box, the stored server, the connection string and the
				// enable flag are all set. A PP4Backup.sqlite file also appears in the data
				// folder.
				TestEnv.Call(pad, "btnServer_Click", null, EventArgs.Empty);
				Assert.Equal("db1", ((TextBox)TestEnv.Field(pad, "txtServer")).Text);
				Assert.Equal("db1", DataUtils.GetSystemParameter(c.Codebase, "$SYS_BACKUP_SERVER", ""));
				Assert.Equal("provider=SQLOLEDB;server=db1;database=PP4Backup;uid=sa;pwd=pw;connect timeout=180", DataUtils.GetSystemParameter(c.Codebase, "$SYS_BACKUP_CONNECTION", ""));
				Assert.Equal("1", DataUtils.GetSystemParameter(c.Codebase, "SYS_BACKUP_ENABLE", ""));
				Assert.True(File.Exists(Path.Combine(env.DataPath, "PP4Backup.sqlite")));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void FindListsMatchingArchivedMessages()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTaskpad pad = Pad(env, out c);
				// "Holiday" finds nothing, while "budg" matches the stored "Budget" subject from
				// part of the word and in a different case.
				Assert.Empty(Find(pad, "Holiday").DataRows);
				GridControl g = Find(pad, "budg");
				Assert.Single(g.DataRows);
				Assert.Equal("Ann <ann@x.com>", g.DataRows[0].Cells["FROM"].Value);
				Assert.Equal(2, g.DataRows[0].Cells["SIZE"].Value);
				Assert.Equal(5L, Convert.ToInt64(g.DataRows[0].Tag));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void ExactSearchUpToADateFindsMessagesOfThatDay()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTaskpad pad = Pad(env, out c);
				DataUtils.SetSystemParameter(c.Codebase, "SYS_BACKUP_USE_EXACT_SEARCH", "1");
				DateTimePicker to = (DateTimePicker)TestEnv.Field(pad, "dateTo");
				to.Checked = true;
				// The upper date is the message's own day at midnight. The message from 10:00 that
				// day is still found with exact search on, so the bound covers the whole day.
				to.Value = new DateTime(2020, 1, 2);
				Assert.Single(Find(pad, "Budget").DataRows);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void ViewShowsTheDecompressedMessage()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTaskpad pad = Pad(env, out c);
				Find(pad, "Budget");
				TestEnv.Call(pad, "btnView_Click", null, EventArgs.Empty);
				Form view = null;
				// The view handler's form is looked up by type name among the open forms, and the
				// last match is kept. It is closed explicitly.
				foreach (Form f in Application.OpenForms) if (f.GetType().Name == "frmArchiveMessage") view = f;
				Assert.Contains("Subject: Budget", TestEnv.AllText(view));
				Assert.Contains("Numbers attached", TestEnv.AllText(view));
				view.Close();
				env.Main.Dispose();
			}
		}

		[Fact]
		public void RestoreToMailboxWritesPickupFile()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTaskpad pad = Pad(env, out c);
				RegistryKey k = Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey);
				// The pickup folder is pointed at the data folder so the restored .eml can be
				// found there. The value is removed right after the restore.
				k.SetValue("PickupPath", env.DataPath);
				CodeBase.Code4 cb = c.Codebase;
				CodeBase.Field4info fi = new CodeBase.Field4info(ref cb);
				// A one-user PP4_USERS table is created, with USER_ID 1 and a lower-case address.
				// The dialog types that address with a capital first letter, and the file's
				// x-receiver header is expected in lower case.
				fi.add("USER_ID", 'N', 10, 0, 1); fi.add("EMAIL", 'C', 100, 0, 1);
				CodeBase.Data4 d = new CodeBase.Data4();
				d.create(ref cb, "PP4_USERS", ref fi);
				d.appendStart(0); d.blank(); new CodeBase.Field4(d, "USER_ID").assignInt(1); new CodeBase.Field4(d, "EMAIL").assign("carl@x.com"); d.append(); d.close();
				Find(pad, "Budget");
				env.Answer = f =>
				{
					if (f.GetType().Name != "frmRestore") return false;
					((RadioButton)TestEnv.Field(f, "radioMailbox")).Checked = true;
					((TextBox)TestEnv.Field(f, "txtMailbox")).Text = "Carl@x.com";
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(pad, "btnRestore_Click", null, EventArgs.Empty);
				k.DeleteValue("PickupPath"); k.Close();
				string[] files = Directory.GetFiles(env.DataPath, "*.eml");
				Assert.Single(files);
				string text = File.ReadAllText(files[0]);
				Assert.StartsWith("x-receiver: carl@x.com\r\n", text);
				Assert.DoesNotContain("Message-ID", text);
				Assert.Contains("Numbers attached", text);
				env.Main.Dispose();
			}
		}

		[Fact]
		public void RestoreIntoMailStoreWritesEmlIntoTheExistingMailbox()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTaskpad pad = Pad(env, out c);
				string mbx = Path.Combine(env.DataPath, "exchange", "mbx");
				// Under the mail store path, only the recipient's mailbox folder exists. The
				// restore is expected to write into a named subfolder of it and to create no
				// folder for the sender.
				Registry.LocalMachine.CreateSubKey(TestEnv.ProductKey).SetValue("ExchangePath", Path.Combine(env.DataPath, "exchange"));
				Directory.CreateDirectory(Path.Combine(mbx, "bob"));
				Find(pad, "Budget");
				env.Answer = f =>
				{
					if (f.GetType().Name != "frmRestore") return false;
					((RadioButton)TestEnv.Field(f, "radioIS")).Checked = true;
					return TestEnv.Click(f, "btnOK");
				};
				TestEnv.Call(pad, "btnRestore_Click", null, EventArgs.Empty);
				string[] files = Directory.GetFiles(mbx, "*.eml", SearchOption.AllDirectories);
				Assert.Single(files);
				Assert.Equal(Path.Combine(mbx, "bob", "Policy Patrol restored emails"), Path.GetDirectoryName(files[0]));
				Assert.Contains("Numbers attached", File.ReadAllText(files[0]));
				Assert.False(Directory.Exists(Path.Combine(mbx, "ann")));
				env.Main.Dispose();
			}
		}

		[Fact]
		public void DeleteAsksThenRemovesArchivedMessage()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer c;
				ucBaseTaskpad pad = Pad(env, out c);
				Find(pad, "Budget");
				// TestEnv.Yes answers the confirmation. The grid is then empty, and the COUNT(*)
				// AS N query returns 0.
				env.Answer = TestEnv.Yes;
				TestEnv.Call(pad, "btnDelete_Click", null, EventArgs.Empty);
				Assert.True(env.SawDialog("Delete the selected messages"));
				Assert.Empty(((GridControl)TestEnv.Field(pad, "gridItems")).DataRows);
				Assert.Equal(0, Sql("SELECT COUNT(*) AS N FROM PP4_MAILBACKUP", null));
				env.Main.Dispose();
			}
		}
	}
}
