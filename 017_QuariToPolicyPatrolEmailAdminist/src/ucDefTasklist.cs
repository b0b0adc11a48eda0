/*
 * Fills one folder's filter list from the PP4_FILTERS table and deletes filters on request. The
 * constructor hands the base list its button and confirmation resource keys and three columns with
 * widths. ReadItems adds one row per filter with its type key and localized type name, and
 * DeleteItem removes a filter's entries before the filter row.
 */
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The filters of one folder (the root folder's under FOLDER_ID 0, where ucStep3 stores them) with
	/// New, Properties, Delete and New folder.
	/// </summary>
	public class ucDefTasklist : ucItemListTasklist
	{
		/// <summary>PP4_FILTERS.TYPE 1, 2 and 3 as GetItemPropertyPages names them.</summary>
		private static readonly string[] Types = { "WORD", "ATTACH", "EMAIL" };
		/// <summary>
		/// Parallel to Types, so the same index gives the resource key of the displayed type name.
		/// </summary>
		private static readonly string[] TypeNames = { "PP4_FILTERS_TASKLIST_TYPE_WORD", "PP4_FILTERS_TASKLIST_TYPE_FILE", "PP4_FILTERS_TASKLIST_TYPE_EMAIL" };

		public ucDefTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
			: base(StatusbarEventHandler, null, null, "BTN_NEW", "BTN_DELETE", "PP4_FILTERS_TASKLIST_DELETE_CONFIRM", true,
				"FRM_SELECTFILTER_COLNAME", 160, "FRM_SELECTFILTER_COLTYPE", 80, "FRM_SELECTFILTER_COLDESC", 300) { }

		protected override void ReadItems(Code4 cb)
		{
			// When no table is opened, the list stays empty.
			Data4 data = OpenTable(cb, "PP4_FILTERS");
			if (data == null)
				return;
			Field4 fID = new Field4(data, "FLT_ID"), fName = new Field4(data, "NAME"), fDesc = new Field4(data, "DESC"), fType = new Field4(data, "TYPE"), fFolder = new Field4(data, "FOLDER_ID");
			// A folder whose ParentID is -1 is the root, and its filters are stored under
			// FOLDER_ID 0.
			int folderID = Folder.ParentID == -1 ? 0 : Folder.FolderID;
			// Rows of another folder, or with a TYPE outside 1 to 3, are skipped; TYPE 2 maps to
			// index 1, which gives ATTACH.
			for (data.top(); data.eof() == 0; data.skip(1))
				if (fFolder.getInt() == folderID && fType.getInt() >= 1 && fType.getInt() <= 3)
					AddItem(fID.getInt(), Types[fType.getInt() - 1], fName.str().Trim(), ResourceUtils.GetString(TypeNames[fType.getInt() - 1]), fDesc.str().Trim());
			data.close();
		}

		/// <summary>Deletes the filter and its entries.</summary>
		protected override void DeleteItem(Code4 cb, string ID)
		{
			// The filter's entries are removed first, and the filter row itself is removed second.
			DataUtils.DeleteFromTable(cb, "PP4_FILTER_ELEMS", "FLT_ID=" + ID, true);
			DataUtils.DeleteFromTable(cb, "PP4_FILTERS", "FLT_ID=" + ID, true);
		}
	}
}
