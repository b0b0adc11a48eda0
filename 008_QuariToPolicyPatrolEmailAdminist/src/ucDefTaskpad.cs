/*
 * Lists the archives stored for the selected folder in three columns (name, type, description) and
 * deletes them by id. ucDefTaskpad wraps a ucDefTasklist built with the same status-bar handler;
 * the list base class calls ReadItems to fill the rows and DeleteItem for each id the user
 * removes.
 */
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>The component's own node: the archive list.</summary>
	public class ucDefTaskpad : ucItemListTaskpad
	{
		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler) : base(StatusbarEventHandler, new ucDefTasklist(StatusbarEventHandler)) { }
	}

	/// <summary>The PP4_ARCHIVES rows of the folder with New, Properties and Delete.</summary>
	public class ucDefTasklist : ucItemListTasklist
	{
		public ucDefTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
			: base(StatusbarEventHandler, "PP4_ARCHIVE_TASKPAD_LBLCAPTION", "PP4_ARCHIVE_TASKPAD_LBLDESC", "PP4_ARCHIVE_TASKPAD_BTNNEW", "PP4_ARCHIVE_TASKPAD_BTNDELETE", "PP4_ARCHIVE_TASKPAD_DELETE_CONFIRM", false,
				"FRM_SELECTARCHIVE_COLNAME", 160, "FRM_SELECTARCHIVE_COLTYPE", 80, "FRM_SELECTARCHIVE_COLDESC", 300) { }

		/// <summary>Type 1 is an SQL Server archive (its pages: "SQL"), 2 and 3 are CSV and XML files.</summary>
		protected override void ReadItems(Code4 cb)
		{
			Data4 data = OpenTable(cb, "PP4_ARCHIVES");
			if (data == null)
				return;
			Field4 fID = new Field4(data, "ARCHIVE_ID"), fName = new Field4(data, "NAME"), fDesc = new Field4(data, "DESC"), fType = new Field4(data, "TYPE"), fFolder = new Field4(data, "FOLDER_ID");
			// Rows of other folders are skipped. The second AddItem argument is "SQL" for type 1
			// and "CSVXML" for every other type, and the type label follows a matching split, so
			// any type other than 1 or 2 is labelled XML. For example, TYPE 2 gives the key
			// "CSVXML" with the CSV label.
			for (data.top(); data.eof() == 0; data.skip(1))
				if (fFolder.getInt() == Folder.FolderID)
					AddItem(fID.getInt(), fType.getInt() == 1 ? "SQL" : "CSVXML", fName.str().Trim(),
						ResourceUtils.GetString(fType.getInt() == 1 ? "PP4_ARCHIVE_TASKPAD_TYPE_SQL" : fType.getInt() == 2 ? "PP4_ARCHIVE_TASKPAD_TYPE_CSV" : "PP4_ARCHIVE_TASKPAD_TYPE_XML"), fDesc.str().Trim());
			data.close();
		}

		protected override void DeleteItem(Code4 cb, string ID)
		{
			DataUtils.DeleteFromTable(cb, "PP4_ARCHIVES", "ARCHIVE_ID=" + ID, true);
		}
	}
}
