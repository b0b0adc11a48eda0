/*
 * Lists the auto-replies of the selected folder with their name, enabled state and description,
 * and deletes them by REPLY_ID. The taskpad wraps a ucDefTasklist; the list base class calls
 * ReadItems to fill it and DeleteItem for each id removed.
 */
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>The component's own node: the auto-reply list.</summary>
	public class ucDefTaskpad : ucItemListTaskpad
	{
		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler) : base(StatusbarEventHandler, new ucDefTasklist(StatusbarEventHandler)) { }
	}

	/// <summary>The PP4_AUTOREPLY rows of the folder with New, Properties and Delete.</summary>
	public class ucDefTasklist : ucItemListTasklist
	{
		public ucDefTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
			: base(StatusbarEventHandler, "PP4_AUTOREPLY_TASKPAD_LBLCAPTION", "PP4_AUTOREPLY_TASKPAD_LBLDESC", "BTN_NEW", "BTN_DELETE", "PP4_AUTOREPLY_TASKPAD_DELETE_CONFIRM", false,
				"PP4_AUTOREPLY_TASKPAD_COLNAME", 160, "PP4_AUTOREPLY_TASKPAD_COLENABLED", 60, "PP4_AUTOREPLY_TASKPAD_COLDESC", 300) { }

		protected override void ReadItems(Code4 cb)
		{
			Data4 data = OpenTable(cb, "PP4_AUTOREPLY");
			if (data == null)
				return;
			Field4 fID = new Field4(data, "REPLY_ID"), fName = new Field4(data, "NAME"), fEnable = new Field4(data, "ENABLE"), fDesc = new Field4(data, "DESC"), fFolder = new Field4(data, "FOLDER_ID");
			// Only rows whose FOLDER_ID equals the folder's id are added. The enabled column reads
			// Yes only when ENABLE is exactly 1, so 0 or any other value, such as 2, shows No.
			for (data.top(); data.eof() == 0; data.skip(1))
				if (fFolder.getInt() == Folder.FolderID)
					AddItem(fID.getInt(), null, fName.str().Trim(), ResourceUtils.GetString(fEnable.getInt() == 1 ? "ALLFORMS_STANDARDTEXTS_YES" : "ALLFORMS_STANDARDTEXTS_NO"), fDesc.str().Trim());
			data.close();
		}

		protected override void DeleteItem(Code4 cb, string ID)
		{
			// The id arrives as text and is joined into the filter unchanged, so id 12 gives
			// REPLY_ID=12.
			DataUtils.DeleteFromTable(cb, "PP4_AUTOREPLY", "REPLY_ID=" + ID, true);
		}
	}
}
