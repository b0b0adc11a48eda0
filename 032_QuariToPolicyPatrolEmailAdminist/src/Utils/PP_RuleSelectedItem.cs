/*
 * Pairs an item ID with a folder ID as an immutable value that is fixed by the constructor and
 * exposed through read-only properties.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    public class PP_RuleSelectedItem
    {
        private int g_itemid=0;
        private int g_folderid = 0;

        public PP_RuleSelectedItem(int ItemID, int FolderID)
        {
            g_itemid = ItemID;
            g_folderid = FolderID;
        }


        public int ItemID 
        {
            get
            {
                return g_itemid;
            }
        }
        public int FolderID
        {
            get
            {
                return g_folderid;
            }
        }
    }
}
