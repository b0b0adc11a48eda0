namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// This class holds all details about a PolicyPatrol administation user.
	/// </summary>
	public class PP_AdminUser
	{
		/// <summary>
		/// Only IsAdmin can change after construction; the name and ID are fixed by the
		/// constructor.
		/// </summary>
		string g_user = "";
		bool g_isadmin = false;
		int g_userid = 0;

		/// <summary>
		/// Creates a new instances of a PolicyPatrol administration user.
		/// </summary>
		/// <param name="Username">Name of this user.</param>
		/// <param name="IsAdmin">True if this user is a PP administrator.</param>
		/// <param name="UserID">ID of this user.</param>
		public PP_AdminUser(string Username, bool IsAdmin, int UserID)
		{
			// Values are stored as given; a null name is kept and later returned by Username.
			g_user = Username;
			g_isadmin = IsAdmin;
			g_userid = UserID;
		}

		/// <summary>
		/// Gets the username.
		/// </summary>
		public string Username
		{
			get { return g_user; }
		}

		/// <summary>
		/// Gets or sets wheter the user is an administrator or not.
		/// </summary>
		public bool IsAdmin
		{
			get { return g_isadmin; }
			set { g_isadmin = value; }
		}

		/// <summary>
		/// Gets the ID of this user.
		/// </summary>
		public int UserID
		{
			get { return g_userid; }
		}


	}
}
