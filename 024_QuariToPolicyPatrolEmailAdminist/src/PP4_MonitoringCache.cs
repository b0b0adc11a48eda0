/*
 * Enumerations for monitoring-cache settings: folder actions, auto-deliver expressions, sort
 * direction and field, and user roles.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public enum PPE_MonitoringCacheFolderActionEnum
	{
		Move,
		Delete,
		Deliver,
		/// <summary>
		/// None is -1, so a default-initialized value is Move (0), not None.
		/// </summary>
		None = -1
	}

	public enum PPE_MonitoringCacheAutoDeliverExpressionEnum
	{
		After,
		Between,
		/// <summary>
		/// Likewise, the default value here is After, not None.
		/// </summary>
		None = -1
	}

	public enum PPE_MonitoringCacheSortDirectionEnum
	{
		Ascending, 
		Descending
	}

	public enum PPE_MonitoringCacheSortTypeEnum
	{
		DateProcessed,
		Sender,
		Recipient,
		Subject,
		Unspecified
	}

	public enum PPE_MonitoringCacheUserTypeEnum
	{
		Sender,
		Recipient,
		BothSenderAndRecipient,
		Anonymous,
		Unspecified
	}
}
