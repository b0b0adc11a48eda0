/*
 * Shows the schedules list for the component's own node: the taskpad wraps a tasklist that fills
 * itself from PP4_SCHEDULES and deletes rows by SCH_ID, while ucItemListTasklist supplies the
 * buttons, the confirmation and the refresh.
 */
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>The component's own node: the schedules list.</summary>
	public class ucDefTaskpad : ucItemListTaskpad
	{
		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler) : base(StatusbarEventHandler, new ucDefTasklist(StatusbarEventHandler)) { }
	}

	/// <summary>The PP4_SCHEDULES rows with New, Properties and Delete.</summary>
	public class ucDefTasklist : ucItemListTasklist
	{
		/// <summary>
		/// The two column pairs (name 160, description 400) match the two texts AddItem gets per
		/// row; false leaves out the New folder button.
		/// </summary>
		public ucDefTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
			: base(StatusbarEventHandler, "PP4_SCHEDULES_TASKPAD_LBLCAPTION", "PP4_SCHEDULES_TASKPAD_LBLDESC", "BTN_NEW", "BTN_DELETE", "PP4_SCHEDULES_TASKPAD_DELETE_CONFIRM", false,
				"PP4_SCHEDULES_TASKPAD_COLNAME", 160, "PP4_SCHEDULES_TASKPAD_COLDESC", 400) { }

		protected override void ReadItems(Code4 cb)
		{
			Data4 data = OpenTable(cb, "PP4_SCHEDULES");
			// OpenTable has already shown the database error.
			if (data == null)
				return;
			Field4 fID = new Field4(data, "SCH_ID"), fName = new Field4(data, "NAME"), fDesc = new Field4(data, "DESC");
			// PagesType is null, so Properties asks GetItemPropertyPages for "".
			for (data.top(); data.eof() == 0; data.skip(1))
				AddItem(fID.getInt(), null, fName.str().Trim(), fDesc.str().Trim());
			data.close();
		}

		protected override void DeleteItem(Code4 cb, string ID)
		{
			// Pack true removes the matching row from the file at once.
			DataUtils.DeleteFromTable(cb, "PP4_SCHEDULES", "SCH_ID=" + ID, true);
		}
	}
}
