/*
 * Lists every attachment type with its extension and description, and deletes a type by its id.
 * The taskpad wraps a ucDefTasklist; the list base class fills it through ReadItems and empties it
 * through DeleteItem.
 */
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>The component's own node: the attachment types list.</summary>
	public class ucDefTaskpad : ucItemListTaskpad
	{
		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler) : base(StatusbarEventHandler, new ucDefTasklist(StatusbarEventHandler)) { }
	}

	/// <summary>The PP4_ATTACH_TYPES rows with New, Properties and Delete.</summary>
	public class ucDefTasklist : ucItemListTasklist
	{
		public ucDefTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
			: base(StatusbarEventHandler, "PP4_ATTACHMAPS_TASKPAD_LBLCAPTION", "PP4_ATTACHMAPS_TASKPAD_LBLDESC", "BTN_NEW", "BTN_DELETE", "PP4_ATTACHMAPS_TASKPAD_DELETE_CONFIRM", false,
				"PP4_ATTACHMAPS_TASKPAD_COLEXT", 120, "PP4_ATTACHMAPS_TASKPAD_COLDESC", 400) { }

		protected override void ReadItems(Code4 cb)
		{
			Data4 data = OpenTable(cb, "PP4_ATTACH_TYPES");
			if (data == null)
				return;
			Field4 fID = new Field4(data, "ATT_TYP_ID"), fExt = new Field4(data, "EXT"), fDesc = new Field4(data, "DESC");
			// There is no FOLDER_ID test here, so every row of the table is shown whatever folder
			// is selected, and null is passed as the item's kind.
			for (data.top(); data.eof() == 0; data.skip(1))
				AddItem(fID.getInt(), null, fExt.str().Trim(), fDesc.str().Trim());
			data.close();
		}

		/// <summary>Deletes the type and its signatures.</summary>
		protected override void DeleteItem(Code4 cb, string ID)
		{
			// Both deletes use the same ATT_TYP_ID filter, for id 7 that is ATT_TYP_ID=7. The
			// signature rows in PP4_ATTACH_TYPE_MAPS go first, then the type row.
			DataUtils.DeleteFromTable(cb, "PP4_ATTACH_TYPE_MAPS", "ATT_TYP_ID=" + ID, true);
			DataUtils.DeleteFromTable(cb, "PP4_ATTACH_TYPES", "ATT_TYP_ID=" + ID, true);
		}
	}
}
