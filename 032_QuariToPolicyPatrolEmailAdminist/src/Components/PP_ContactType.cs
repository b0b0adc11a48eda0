namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Kinds of entries in PP4_USERS.TYPE.
	/// </summary>
	public enum PP_ContactType
	{
		USER = 0,
		GROUP = 1,
		CONTACT = 2,
		PUBLICFOLDER = 3,
		PST = 4,
		DOMAIN = 5
	}
}
