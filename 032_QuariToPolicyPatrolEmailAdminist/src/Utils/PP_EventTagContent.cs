namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Holds a row number, IP and email given at construction, exposed read-only.
	/// </summary>
	public class PP_EventTagContent
	{
		private string IP = "";
		private string Email = "";
		private int Row = 0;

		public PP_EventTagContent(
			int RowNumber,
			string IP,
			string Email
			)
		{
			this.Row = RowNumber;
			this.IP = IP;
			this.Email = Email;
		}

		#region Public properties

		public bool HasIP	{ get { return IP.Length > 0;} }
		public bool HasEmail{ get { return this.Email.Length > 0; } }

		public string IPAddress { get{ return IP;}}
		public string EmailAddress { get{ return this.Email;}}
		public int RowNumber { get{ return this.Row;}}

		#endregion
	}
}
