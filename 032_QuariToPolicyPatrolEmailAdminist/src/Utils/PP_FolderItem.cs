/*
 * Pairs a PP_Folder with a string ID. Both values are fixed at construction and exposed read-only.
 */
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class PP_FolderItem
	{
		#region Private variables
		private PP_Folder folder = null;
		private string id = "";
		#endregion

		#region Public variables
		public PP_FolderItem(PP_Folder Folder, string ID)
		{
			folder = Folder;
			id = ID;
		}
		#endregion

		#region Public properties
		public PP_Folder Folder { get { return folder; } }
		public string ID { get { return id; } }
		#endregion
	}
}
