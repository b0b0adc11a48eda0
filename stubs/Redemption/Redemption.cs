// Stand-in for the Redemption COM library (SafeMailItem): Import reads the message file, SaveAs writes its content to the new file unchanged (no MAPI here).
namespace Redemption
{
	public interface ISafeMailItem
	{
		object Item { set; }
		void Import(string Path, int Type);
		void SaveAs(string Path, object Type);
	}

	public class SafeMailItemClass : ISafeMailItem
	{
		private byte[] content = new byte[0];
		public object Item { set {} }
		public void Import(string Path, int Type) { content = System.IO.File.ReadAllBytes(Path); }
		public void SaveAs(string Path, object Type) { System.IO.File.WriteAllBytes(Path, content); }
	}
}
