// Stand-in for the onlyconnect HTML editor control: a plain WinForms control that keeps the loaded markup in Text and shows its text.
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace onlyconnect
{
	public enum EncodingType { Unicode }

	public class ReadyStateChangedEventArgs : EventArgs
	{
		public string ReadyState;
		public ReadyStateChangedEventArgs(string ReadyState) { this.ReadyState = ReadyState; }
	}

	public delegate void ReadyStateChangedHandler(object sender, ReadyStateChangedEventArgs e);

	public class HtmlEditor : Control
	{
		public event ReadyStateChangedHandler ReadyStateChanged;
		public EncodingType DocumentEncoding { get; set; }
		public bool IsActivationEnabled { get; set; }
		public bool IsAnsiStreamAlwaysUsed { get; set; }
		public bool IsContextMenuEnabled { get; set; }
		public bool IsDesignMode { get; set; }
		public bool isActiveContentEnabled { get; set; }

		public void LoadDocument(string html)
		{
			Text = html;
			Invalidate();
			if (ReadyStateChanged != null) ReadyStateChanged(this, new ReadyStateChangedEventArgs("complete"));
		}

		// No printer here: printing is a plain no-op.
		public void print(bool prompt) {}

		protected override void OnPaint(PaintEventArgs e)
		{
			string text = Regex.Replace(Regex.Replace(Text, "<(style|script)[^>]*>.*?</\\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline), "<br[^>]*>|</(p|tr|div|h\\d)>", "\n", RegexOptions.IgnoreCase);
			TextRenderer.DrawText(e.Graphics, System.Net.WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")), Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
		}
	}
}
