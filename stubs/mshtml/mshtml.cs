// Stand-in for the mshtml COM library: an in-memory HTML document (body markup, selection range, command values) for the web browser stand-in.
using System.Collections;

namespace mshtml
{
	public struct tagPOINT { public int x; public int y; }
	public struct tagRECT { public int left; public int top; public int right; public int bottom; }

	public interface IHTMLElement { string innerHTML { get; set; } }
	public interface IHTMLElement2 { void focus(); }
	public interface IHTMLBodyElement { bool noWrap { get; set; } }
	public interface IHTMLTxtRange { void pasteHTML(string html); string text { get; } }
	public interface IHTMLSelectionObject { object createRange(); }

	public interface IHTMLDocument2
	{
		IHTMLElement body { get; }
		IHTMLSelectionObject selection { get; }
		string designMode { get; set; }
		object queryCommandValue(string cmdID);
		bool execCommand(string cmdID, bool showUI, object value);
	}

	public class HTMLBody : IHTMLElement, IHTMLElement2, IHTMLBodyElement, IHTMLSelectionObject, IHTMLTxtRange
	{
		public string innerHTML { get; set; } = "";
		public bool noWrap { get; set; }
		public void focus() {}
		public object createRange() { return this; }
		// No caret here: pasted markup goes to the end of the body, and the selection is empty.
		public void pasteHTML(string html) { innerHTML += html; }
		public string text { get { return ""; } }
	}

	public class HTMLDocumentClass : IHTMLDocument2
	{
		private HTMLBody b = new HTMLBody();
		private Hashtable commands = new Hashtable();
		public IHTMLElement body { get { return b; } }
		public IHTMLSelectionObject selection { get { return b; } }
		public string designMode { get; set; } = "Off";
		public object queryCommandValue(string cmdID) { return commands[cmdID]; }

		public bool execCommand(string cmdID, bool showUI, object value)
		{
			commands[cmdID] = value ?? !(commands[cmdID] is bool && (bool)commands[cmdID]);
			return true;
		}
	}
}
