// Stand-in for the Outlook COM library: a plain application that creates empty mail items (no Outlook here).
namespace Outlook
{
	public enum OlItemType { olMailItem }
	public enum OlSaveAsType { olMSG }

	public interface _MailItem {}
	public class MailItemClass : _MailItem {}

	public interface _Application { object CreateItem(OlItemType ItemType); }

	public class ApplicationClass : _Application
	{
		public object CreateItem(OlItemType ItemType) { return new MailItemClass(); }
	}
}
