using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Views of one message part, kept in a tab's Tag and shown in the details panel. AlwaysShow
	/// marks result tabs that stay when another body part is picked.
	/// </summary>
	public class ucMessageDetailsText : UserControl
	{
		public bool AlwaysShow;
		protected TextBoxBase Box;

		public ucMessageDetailsText(string Text, bool AlwaysShow) : this(new TextBox(), Text, AlwaysShow) { }

		protected ucMessageDetailsText(TextBoxBase Box, string Text, bool AlwaysShow)
		{
			this.Box = Box;
			this.AlwaysShow = AlwaysShow;
			Box.Multiline = true;
			Box.ReadOnly = true;
			Box.Dock = DockStyle.Fill;
			Box.Text = Text;
			Dock = DockStyle.Fill;
			Controls.Add(Box);
		}

		/// <summary>
		/// Prints the text page by page after the print dialog.
		/// </summary>
		public void Print()
		{
			string rest = Box.Text;
			PrintDocument doc = new PrintDocument();
			doc.PrintPage += delegate(object s, PrintPageEventArgs e)
			{
				int chars, lines;
				e.Graphics.MeasureString(rest, Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
				e.Graphics.DrawString(rest, Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
				rest = rest.Substring(chars);
				e.HasMorePages = rest.Length > 0;
			};
			PrintDialog dlg = new PrintDialog();
			dlg.Document = doc;
			if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
				doc.Print();
		}
	}

	public class ucMessageDetailsRTF : ucMessageDetailsText
	{
		public ucMessageDetailsRTF(string Rtf, bool AlwaysShow) : base(new RichTextBox(), "", AlwaysShow)
		{
			((RichTextBox)Box).Rtf = Rtf;
		}
	}

	public class ucMessageDetailsHTML : UserControl
	{
		public bool AlwaysShow;
		private onlyconnect.HtmlEditor editor = new onlyconnect.HtmlEditor();

		/// <summary>
		/// Owner is the control the view belongs to (grid or body-part tree); not used here.
		/// </summary>
		public ucMessageDetailsHTML(string Html, Control Owner, bool AlwaysShow)
		{
			this.AlwaysShow = AlwaysShow;
			editor.Dock = DockStyle.Fill;
			Dock = DockStyle.Fill;
			Controls.Add(editor);
			editor.LoadDocument(Html);
		}

		public void Print()
		{
			editor.print(true);
		}
	}
}
