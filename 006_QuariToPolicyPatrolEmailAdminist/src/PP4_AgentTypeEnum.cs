namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// The WebDAV agent types that ucStep1 stores in PP4_AGENTS.TYPE (3 public folder, 4 mailbox).
	/// </summary>
	public enum PP4_AgentTypeEnum
	{
		FileSystemMonitor = 3,
		MailboxMonitor = 4,
	}
}
