namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Tag of a recipient row: the XML file that describes that recipient's message.
	/// </summary>
	public class RecipientXmlDocument
	{
		public string xmlFilename;

		public RecipientXmlDocument(string XmlFilename)
		{
			xmlFilename = XmlFilename;
		}
	}
}
