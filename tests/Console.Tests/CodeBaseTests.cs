/*
 * Checks the console's data helpers against a running database server. Each test opens a session
 * with Connect, creates the tables with DataTables.CreateTableStructure, and writes through
 * DataUtils or PP_Component. It then opens a new session and reads the rows back. The tests check
 * three rules: system parameter names ignore case, key counters keep one running value per name,
 * and registering the same GUID again reuses its row. Every test runs inside a TestEnv that the
 * using block disposes at the end.
 */
using System;
using CodeBase;
using Xunit;
using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace Console.Tests
{
	/// <summary>
	/// The console's tables through its own helpers: system parameters, keys, lookups and component
	/// registration, read back by a second session as another process would.
	/// </summary>
	public class CodeBaseTests
	{
		/// <summary>
		/// Every call returns a separate Code4 on the loopback server at port 23165, so a later
		/// Connect sees only what earlier sessions have written to the server.
		/// </summary>
		private static Code4 Connect()
		{
			Code4 cb = new Code4();
			// Both error settings are made before connect, so they hold for the connection and for
			// every table opened through this Code4.
			cb.errOff = 1;
			// The registration test depends on this setting when an append repeats a key held by a
			// unique tag: that row is refused and the one already stored stays.
			cb.errDefaultUnique = 20;
			cb.connect("127.0.0.1", "23165", "DBUSER", "x", "");
			return cb;
		}

		/// <summary>
		/// Its only override is the GUID, so two PP_Component objects built on descriptors with the
		/// same Guid describe one component.
		/// </summary>
		private class Descriptor : BaseComponentDescriptor
		{
			private Guid g_guid;
			public Descriptor(Guid guid) { g_guid = guid; }
			public override Guid GUID { get { return g_guid; } }
		}

		[Fact]
		public void SystemParametersAreAddedChangedDeletedAndPacked()
		{
			using (TestEnv env = new TestEnv())
			{
				Code4 cb = Connect();
				// The tables do not exist yet, and the getter is expected to return the given
				// default rather than fail.
				Assert.Equal("none", DataUtils.GetSystemParameter(cb, "SYS_SHOW", "none"));
				Assert.True(DataTables.CreateTableStructure(cb));
				// Names that differ only in case share one row: the later SYS_SHOW write replaces
				// the Sys_Show value, so OTHER and SYS_SHOW make two rows, not three.
				DataUtils.SetSystemParameter(cb, "Sys_Show", "1");
				DataUtils.SetSystemParameter(cb, "OTHER", "abc");
				DataUtils.SetSystemParameter(cb, "SYS_SHOW", "7");
				Assert.Equal(7, DataUtils.GetSystemParameterInt(cb, "sys_show", 0));
				// OTHER holds "abc", which is not a number, so the integer getter falls back to
				// the default 5.
				Assert.Equal(5, DataUtils.GetSystemParameterInt(cb, "other", 5));
				Assert.Equal(2, new Data4(cb, "PP4_SYSPARAMS").recCount());

				// Deletion also ignores the case of the name.
				DataUtils.DelSystemParameter(cb, "sys_SHOW");
				// CodeBase's recCount counts records still in the file, including those only
				// marked deleted, so a count of 1 in the new session means the deleted row was
				// packed away.
				Code4 other = Connect();
				Assert.Equal(1, new Data4(other, "PP4_SYSPARAMS").recCount());
				Assert.Equal("-", DataUtils.GetSystemParameter(other, "SYS_SHOW", "-"));
				Assert.Equal("abc", DataUtils.GetSystemParameter(other, "Other", ""));
			}
		}

		[Fact]
		public void KeysIncreasePerNameAcrossSessions()
		{
			using (TestEnv env = new TestEnv())
			{
				Code4 cb = Connect();
				// PP4_KEYS is not created yet, and the check is expected to answer false rather
				// than throw.
				Assert.False(DataUtils.RowExistsInTable(cb, "PP4_KEYS", "KEY_VALUE>0"));
				DataTables.CreateTableStructure(cb);
				// Key names ignore case, so folder_id and FOLDER_ID draw on one counter, while
				// CMP_ID starts its own at 1.
				Assert.Equal(1, DataUtils.GetNextPKFromKeyTable(cb, "folder_id"));
				Assert.Equal(2, DataUtils.GetNextPKFromKeyTable(cb, "FOLDER_ID"));
				Assert.Equal(1, DataUtils.GetNextPKFromKeyTable(cb, "CMP_ID"));
				// A fresh session continues the same counter, so the count is kept in the table,
				// not in a Code4: 3 from the new session, then 4 from the first.
				Assert.Equal(3, DataUtils.GetNextPKFromKeyTable(Connect(), "FOLDER_ID"));
				Assert.Equal(4, DataUtils.GetNextPKFromKeyTable(cb, "FOLDER_ID"));
				// The filter is a CodeBase dBASE expression, hence .AND. and single-quoted text.
				Assert.True(DataUtils.RowExistsInTable(Connect(), "PP4_KEYS", "KEY_NAME='FOLDER_ID' .AND. KEY_VALUE>=4"));
				Assert.Equal("1", DataUtils.GetTableValue(Connect(), "PP4_KEYS", "KEY_NAME='CMP_ID'", "KEY_VALUE"));
			}
		}

		[Fact]
		public void RegisteredComponentIsFoundAgainAndATakenKeyIsRefused()
		{
			using (TestEnv env = new TestEnv())
			{
				PP_Computer computer = new PP_Computer(null, "Local", "", "127.0.0.1", 23165, 8010, true, false);
				computer.Codebase = Connect();
				DataTables.CreateTableStructure(computer.Codebase);
				Guid a = Guid.NewGuid(), b = Guid.NewGuid();
				int folder;
				PP_Component first = new PP_Component(computer, null, new Descriptor(a));
				// Registration succeeds for a new GUID and again for one already stored; the
				// second call finds the existing row and takes over its ComponentID.
				Assert.True(first.RegisterComponent(false, out folder));
				PP_Component again = new PP_Component(computer, null, new Descriptor(a));
				Assert.True(again.RegisterComponent(false, out folder));
				Assert.Equal(first.ComponentID, again.ComponentID);

				// the keys restored from an older copy hand out CMP_ID 1 again: the unique tag keeps the first row
				new Data4(Connect(), "PP4_KEYS").zap();
				// After the counters are emptied, registering b draws CMP_ID 1 again; the return
				// value is not checked, only the table's content afterwards.
				new PP_Component(computer, null, new Descriptor(b)).RegisterComponent(false, out folder);
				Code4 other = Connect();
				// Read through a new session: still one row, and CMP_ID 1 still carries a's GUID.
				Assert.Equal(1, new Data4(other, "PP4_COMPONENTS").recCount());
				Assert.Equal(a.ToString(), DataUtils.GetTableValue(other, "PP4_COMPONENTS", "CMP_ID=1", "GUID"));
			}
		}
	}
}
