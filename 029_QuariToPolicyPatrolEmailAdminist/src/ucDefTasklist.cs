using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The templates of one folder (under its FOLDER_ID, where ucStep3 stores them) with New, Properties,
	/// Delete and New folder; the root also lists the challenge/response template, which the descriptor
	/// stores under FOLDER_ID 0. New is disabled at the root, as 032's frmSelectTemplate has it, since no
	/// picker offers the root's templates.
	/// </summary>
	public class ucDefTasklist : ucItemListTasklist
	{
		/// <summary>PP4_TEMPLATES.TYPE 1, 2 and 3 as GetItemPropertyPages names them.</summary>
		private static readonly string[] Types = { "EMAIL", "TAG", "DISCLAIMER" };
		private static readonly string[] TypeNames = { "PP4_TEMPLATES_TASKLIST_TYPE_NOTIFICATION", "PP4_TEMPLATES_TASKLIST_TYPE_TAG", "PP4_TEMPLATES_TASKLIST_TYPE_DISCLAIMER" };

		public ucDefTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
			: base(StatusbarEventHandler, null, null, "BTN_NEW", "BTN_DELETE", "PP4_TEMPLATES_TASKLIST_DELETE_CONFIRM", true,
				"FRM_SELECTTEMPLATE_COLNAME", 160, "FRM_SELECTTEMPLATE_COLTYPE", 80, "FRM_SELECTTEMPLATE_COLDESC", 300) { }

		protected override void ReadItems(Code4 cb)
		{
			Data4 data = OpenTable(cb, "PP4_TEMPLATES");
			if (data == null)
				return;
			Field4 fID = new Field4(data, "TMPL_ID"), fName = new Field4(data, "NAME"), fDesc = new Field4(data, "DESC"), fType = new Field4(data, "TYPE"), fFolder = new Field4(data, "FOLDER_ID");
			for (data.top(); data.eof() == 0; data.skip(1))
				if ((fFolder.getInt() == Folder.FolderID || (Folder.ParentID == -1 && fFolder.getInt() == 0)) && fType.getInt() >= 1 && fType.getInt() <= 3)
					AddItem(fID.getInt(), Types[fType.getInt() - 1], fName.str().Trim(), ResourceUtils.GetString(TypeNames[fType.getInt() - 1]), fDesc.str().Trim());
			data.close();
		}

		public override void UpdateSecurity()
		{
			base.UpdateSecurity();
			btnNew.Enabled = Rights.Create && Folder.ParentID != -1;
		}

		protected override void DeleteItem(Code4 cb, string ID)
		{
			DataUtils.DeleteFromTable(cb, "PP4_TEMPLATES", "TMPL_ID=" + ID, true);
		}
	}
}
