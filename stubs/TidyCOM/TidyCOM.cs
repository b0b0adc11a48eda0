// Stand-in for the TidyCOM HTML Tidy library: no tidy is to be had here, so TidyMemToMem gives the markup back unchanged.
namespace TidyCOM
{
	public interface ITidyOptions { int Wrap { get; set; } }

	public class TidyOptions : ITidyOptions { public int Wrap { get; set; } }

	public interface TidyObject
	{
		ITidyOptions Options { get; }
		string TidyMemToMem(string Source);
	}

	public class TidyObjectClass : TidyObject
	{
		private ITidyOptions options = new TidyOptions();
		public ITidyOptions Options { get { return options; } }
		public string TidyMemToMem(string Source) { return Source; }
	}
}
