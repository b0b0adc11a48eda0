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

	/// <summary>Primary action of a DNSBL/SURBL return value: PRI_ACTION 1 to 4, as the wizard steps read and write it (0 is none).</summary>
	public enum DNSBLPriAction { Reject = 1, Redirect = 2, Move = 3, Identify = 4 }

	/// <summary>The list a return value belongs to (frmDNSBLReturnValue.Mode).</summary>
	public enum BlacklistResponse { DNSBL, SURBL }

	/// <summary>PRI_ACTION of an IP rule as ucStep4_IPRNG writes it: the PrimaryAction values 1 to 4.</summary>
	public enum enumActionTypes { atDropDelete = 1, atRedirect = 2, atStore = 3, atRelease = 4 }
}
