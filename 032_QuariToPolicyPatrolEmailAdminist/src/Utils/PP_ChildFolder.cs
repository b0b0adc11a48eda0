/*
 * Holds a folder's name, description and type as read-only values, set once through the
 * constructor and never changed afterwards.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    public class PP_ChildFolder
    {
        private string g_name="";
        private string g_desc="";
        private string g_type="";

        /// <summary>
        /// Values are stored as given, so a null argument replaces the empty-string default and the
        /// property returns null.
        /// </summary>
        public PP_ChildFolder(string Name, string Desc, string Type)
        {
            g_name = Name;
            g_desc = Desc;
            g_type = Type;
        }

        public string Name
        {
            get
            {
                return g_name;
            }
        }
        public string Description
        {
            get
            {
                return g_desc;
            }
        }

        public string Type
        {
            get
            {
                return g_type;
            }
        }
    }
}
