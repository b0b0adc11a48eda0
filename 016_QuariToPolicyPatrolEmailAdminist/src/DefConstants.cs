/*
 * Named integer values for the message event records and a small icon enum, with no logic. Callers
 * compare stored numbers against these constants. Event codes and event types are separate number
 * series, and the icon values are positions in an image list.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Event codes and types of PP4_MSGEVENTS / EVENTS; ICON values are imagelistItems indexes.
	/// </summary>
	public class DefConstants
	{
		public const int EVENT_CODE_KASPERSKYOPERATION = 1;
		public const int EVENT_CODE_KASPERSKYERROR = 2;
		public const int EVENT_CODE_KASPERSKYUPDATE = 3;
		public const int EVENT_CODE_AGENT = 4;
		public const int EVENT_CODE_IPRANGE = 5;
		public const int EVENT_CODE_DNSBLACKLIST = 6;
		public const int EVENT_CODE_BLACKLIST = 7;
		public const int EVENT_CODE_VERIFICATION = 8;
		public const int EVENT_CODE_SNDRCHLLNG = 9;
		public const int EVENT_CODE_SPAMREPORT = 10;
		public const int EVENT_CODE_GENERALERROR = 11;
		public const int EVENT_CODE_LICENSE = 12;
		public const int EVENT_CODE_SENDERVERIFICATIONCALLOUT = 13;
		/// <summary>
		/// No constant here takes the values 14 or 15; the code after 13 is 16.
		/// </summary>
		public const int EVENT_CODE_AP_UPDATE = 16;
		public const int EVENT_CODE_DCC_UPDATE = 17;

		/// <summary>
		/// Type numbers restart at 1, so the same integer can be both a code and a type. A record
		/// needs both columns to tell events apart.
		/// </summary>
		public const int EVENT_TYPE_KASPERSKYINIT = 1;
		public const int EVENT_TYPE_KASPERSKYVIRUSFOUND = 2;
		public const int EVENT_TYPE_KASPERSKYSUSPICIOUSFOUND = 3;
		public const int EVENT_TYPE_KASPERSKYINITFAIL = 4;
		public const int EVENT_TYPE_KASPERSKYERROFFIRE = 5;
		public const int EVENT_TYPE_KASPERSKYEIKAR = 6;
		public const int EVENT_TYPE_KASPERSKYEIKAV = 7;
		public const int EVENT_TYPE_KASPERSKYEIKACE = 8;
		public const int EVENT_TYPE_KASPERSKYSCANFAIL = 9;
		public const int EVENT_TYPE_EMAILBLACKLIST = 10;
		public const int EVENT_TYPE_IPBLACKLIST = 11;
		public const int EVENT_TYPE_RCPTVERIFICATION = 12;
		public const int EVENT_TYPE_HARVESTVERIFICATION = 13;
		public const int EVENT_TYPE_SNDRVERIFICATIONDNSLOOKUP = 14;
		public const int EVENT_TYPE_SNDRVERIFICATIONSPFLOOKUP = 15;
		public const int EVENT_TYPE_SNDRVERIFICATIONSENDEREMPTY = 16;

		/// <summary>
		/// Only four image positions are named here, with a gap between 0 and 18. The enum's
		/// default value is UNKNOWN (0).
		/// </summary>
		public enum ICON
		{
			UNKNOWN = 0,
			KASPERSKYUPDATE = 18,
			KASPERSKYUPDATEOK = 19,
			SENDERCALLOUTREJECT = 20
		}
	}
}
