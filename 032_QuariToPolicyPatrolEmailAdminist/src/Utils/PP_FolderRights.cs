/*
 * Holds five read-only permission flags (View, Create, Edit, Delete, Owner), fixed when the object
 * is constructed. PP_Folder.GetFolderRights builds one on each call, so a change stored later
 * means asking for a new instance.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    public class PP_FolderRights
    {

        private bool g_canview = false;
        private bool g_cancreate = false;
        private bool g_canedit = false;
        private bool g_candelete = false;
        private bool g_isowner = false;

        /// <summary>
        /// The parameter order View, Create, Edit, Delete, IsOwner matches the order in which
        /// GetFolderRights reads characters 10 to 14 of the rights string.
        /// </summary>
        public PP_FolderRights(bool View, bool Create, bool Edit, bool Delete, bool IsOwner)
        {
            g_canview = View;
            g_cancreate = Create;
            g_canedit = Edit;
            g_candelete = Delete;
            g_isowner = IsOwner;
        }


        public bool View
        {
            get
            {
                return g_canview;
            }
        }

        public bool Create
        {
            get
            {
                return g_cancreate;
            }
        }

        public bool Edit
        {
            get
            {
                return g_canedit;
            }
        }

        public bool Delete
        {
            get
            {
                return g_candelete;
            }
        }

        public bool Owner
        {
            get
            {
                return g_isowner;
            }
        }
    }
}
