/*
 * Makes sure each core table exists. CreateTableStructure calls CreateTable once per table in a
 * fixed order. CreateTable opens the table and builds it from its field specs only when the open
 * sets the session's error code.
 */
using System;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Creates the console's core tables on a server whose data folder holds none yet.
	/// </summary>
	public class DataTables
	{
		public static bool CreateTableStructure(Code4 cb)
		{
			// The && chain stops at the first table that fails, so the tables after it are neither
			// opened nor created and the result is false.
			return CreateTable(cb, "PP4_KEYS", "TAG_PK", "KEY_NAME C30", "KEY_VALUE N10")
				&& CreateTable(cb, "PP4_COMPONENTS", "TAG_PK", "CMP_ID N10", "GUID C40", "NAME W200", "DESC W400")
				&& CreateTable(cb, "PP4_FOLDERS", "TAG_PK", "FOLDER_ID N10", "PARENT_ID N10", "CMP_ID N10", "TYPE C30", "NAME W200", "DESC W400",
					"C_DATE C15", "C_USER W100", "LM_DATE C15", "LM_USER W100")
				&& CreateTable(cb, "PP4_ADMIN_USERS", "TAG_PK", "AD_USR_ID N10", "DESCRIPTOR C250")
				&& CreateTable(cb, "PP4_ADMIN_USER_RIGHTS", "TAG_PK", "AD_RGHT_ID N10", "AD_USR_ID N10", "FOLDER_ID N10", "RIGHTS C100")
				&& CreateTable(cb, "PP4_LICENSES", null, "SERIAL C50")
				&& CreateTable(cb, "PP4_SYSPARAMS", null, "NAME C100", "VALUE C250")
				&& CreateTable(cb, "PP4_MONITOR_FOLDERS", "TAG_PK", "MONITOR_ID N10", "FOLDER_ID N10", "NAME W200", "DESC W400", "PATH C250",
					"AUTOCLEAN N1", "AUTO_SPAN N10", "ACTION N1", "MOVETO_ID N10", "NOT_FROM C100", "OTH_EMAIL C200",
					"NOT_ADM N1", "ADM_ID N10", "NOT_OTH N1", "OTH_ID N10", "NOT_RCM N1", "RCM_ID N10", "NOT_RCP N1", "RCP_ID N10",
					"NOT_SND N1", "SND_ID N10", "NOT_SNM N1", "SNM_ID N10", "DEL_CONF N1", "DEL_MSG W400", "MOVE_CONF N1",
					"MOVE_MSG W400", "DELIV_CONF N1", "DELIV_MSG W400")
				&& CreateTable(cb, "PP4_EXCLUDEPROCESS", null, "START C15", "START_HELP N20", "END C15", "END_HELP N20", "IS_RANGE N1");
		}

		/// <summary>
		/// Builds one table unless it opens already. Each field is "NAME TypeLength"; the first
		/// field gets the unique tag PkTag when one is named.
		/// </summary>
		public static bool CreateTable(Code4 cb, string Name, string PkTag, params string[] Fields)
		{
			Data4 d = new Data4();
			d.open(ref cb, Name);
			// A failed open is taken to mean the table is missing; clearing the code keeps that
			// stale error from carrying into the create call and later calls on the shared
			// session.
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				Field4info f = new Field4info(ref cb);
				Tag4info t = new Tag4info(cb);
				foreach (string field in Fields)
				{
					string[] parts = field.Split(' ');
					// Each spec splits at its space: "CMP_ID N10" gives name CMP_ID, type 'N' and
					// length 10. A spec without a space or with a non-numeric length throws here.
					f.add(parts[0], parts[1][0], Convert.ToInt32(parts[1].Substring(1)), 0, 1);
				}
				// Tables passed with a null PkTag, such as PP4_LICENSES, are created with an empty
				// tag list.
				if (PkTag != null)
					t.add(PkTag, Fields[0].Split(' ')[0], "", 20, 0);
				d.create(ref cb, Name, ref f, ref t);
				// A table still invalid after create returns false, which ends the caller's chain.
				if (d.isValid() == 0) return false;
			}
			// Both a table that opened at once and a newly created one are closed, so nothing is
			// left open on success.
			d.close();
			return true;
		}
	}
}
