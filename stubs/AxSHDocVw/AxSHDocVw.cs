// Stand-in for the AxSHDocVw ActiveX web browser: a plain WinForms control holding an mshtml stand-in document; it shows the body's text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_CommandStateChangeEvent
	{
		public int command;
		public bool enable;
		public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable) { this.command = command; this.enable = enable; }
	}

	public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);

	public class AxWebBrowser : Control, ISupportInitialize
	{
		private mshtml.HTMLDocumentClass document = new mshtml.HTMLDocumentClass();

		public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
		public event EventHandler DownloadComplete;

		public ContainerControl ContainingControl { get; set; }
		public AxHost.State OcxState { get; set; }
		public object Document { get { return document; } }
		/// <summary>
		/// This stub always reports complete, while the real control reports loading states during
		/// navigation.
		/// </summary>
		public SHDocVw.tagREADYSTATE ReadyState { get { return SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE; } }

		public void BeginInit() {}
		public void EndInit() {}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			document = new mshtml.HTMLDocumentClass();
			// This stub reads any URL except about:blank as a local file and raises
			// DownloadComplete before returning, while the real browser loads pages
			// asynchronously.
			if (URL != "about:blank") document.body.innerHTML = System.IO.File.ReadAllText(URL);
			Invalidate();
			if (DownloadComplete != null) DownloadComplete(this, EventArgs.Empty);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			string text = Regex.Replace(Regex.Replace(document.body.innerHTML ?? "", "<br[^>]*>|</p>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "");
			TextRenderer.DrawText(e.Graphics, System.Net.WebUtility.HtmlDecode(text), Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
		}
	}
}
