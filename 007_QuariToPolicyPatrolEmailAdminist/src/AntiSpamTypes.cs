namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>PRI_ACTION of an IP rule (PP4_IP_ACTIONS); values as PriAction.</summary>
	public class PrimaryAction
	{
		public const int REJECT = 1, REDIRECT = 2, MOVE = 3, MOVETOJUNK = 4;
	}

	/// <summary>Blacklisting of a spam sender (header address, IP or both).</summary>
	public class AntiSpamBlacklisting
	{
		public const int NONE = 0, HEADER = 1, IP = 2, BOTH = 3;
	}

	/// <summary>Primary action of a DNSBL/SURBL return value.</summary>
	public enum DNSBLPriAction { Identify, Reject, Redirect, Move }

	/// <summary>The list a return value belongs to (frmDNSBLReturnValue.Mode).</summary>
	public enum BlacklistResponse { DNSBL, SURBL }

	public enum enumActionTypes { atDropDelete, atRedirect, atStore, atRelease }
}
