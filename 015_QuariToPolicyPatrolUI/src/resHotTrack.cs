/*
 * A read-only RichTextBox marks character ranges of its text as links. Each range is styled by
 * selecting it and setting the selection colour and font, after which the caller's own selection
 * is restored. Mouse moves track the hot range and redraw only the old and new hot ranges, and a
 * left mouse-up on a range raises RangeClick. Setting Text drops all ranges, so AddRange must
 * follow the text it refers to.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI
{
	public delegate void RangeClickEventHandler(object sender, RangeClickEventArgs e);

	public class RangeClickEventArgs : EventArgs
	{
		public int Position;
		public string Key;

		public RangeClickEventArgs(int position, string key)
		{
			Position = position;
			Key = key;
		}
	}

	/// <summary>
	/// Read-only rich text with clickable ranges (links). A range is drawn in RangeSelColor when
	/// it holds a value, in RangeNotSelColor when not, and in RangeHighlightColor under the mouse.
	/// A click on a range raises RangeClick with the range's key.
	/// </summary>
	public class resHotTrack : System.Windows.Forms.RichTextBox
	{
		/// <summary>
		/// A range covers the characters from Start up to but not including Start+Length of the
		/// control's text.
		/// </summary>
		private class Range
		{
			public int Start, Length;
			public string Key;
			public bool Selected;
		}

		private ArrayList g_ranges = new ArrayList();
		/// <summary>
		/// This holds the range under the mouse, or null when the mouse is over no range.
		/// </summary>
		private Range g_hot = null;
		private string g_hltext = "";

		public Color RangeSelColor = Color.Blue;
		public Color RangeNotSelColor = Color.Red;
		public Color RangeHighlightColor = SystemColors.WindowText;
		public Font RangeSelFont;
		public Font RangeNotSelFont;
		public Font RangeHighlightFont;
		public bool SelectBackground = false;
		public Color SelectedBackColor = Color.Silver;

		public event RangeClickEventHandler RangeClick;

		public resHotTrack()
		{
			this.ReadOnly = true;
			this.BackColor = SystemColors.Window;
		}

		public resHotTrack(IContainer container) : this()
		{
			container.Add(this);
		}

		/// <summary>
		/// Text of the range under the mouse ("" when none).
		/// </summary>
		public string HLText
		{
			get { return g_hltext; }
			set { g_hltext = value; }
		}

		public override string Text
		{
			get { return base.Text; }
			// New text makes the stored offsets meaningless, so the ranges and the hot range are
			// dropped first.
			set { g_ranges.Clear(); g_hot = null; base.Text = value; }
		}

		/// <summary>
		/// Makes Text[start, start+length) a link for key; selected tells whether it holds a value.
		/// </summary>
		public void AddRange(int start, int length, string key, bool selected)
		{
			Range r = new Range();
			r.Start = start; r.Length = length; r.Key = key; r.Selected = selected;
			g_ranges.Add(r);
			DrawRange(r);
		}

		public void ClearRanges()
		{
			g_ranges.Clear();
			g_hot = null;
			// Reassigning the same text removes the underline and colours of the ranges just
			// forgotten.
			base.Text = base.Text;
		}

		private Range RangeAt(Point p)
		{
			// GetCharIndexFromPosition returns the nearest character, so a point past the end of a
			// line can still land in a range ending there.
			int i = this.GetCharIndexFromPosition(p);
			// When ranges overlap, the first one added wins.
			foreach (Range r in g_ranges)
				if (i >= r.Start && i < r.Start + r.Length)
					return r;
			return null;
		}

		private void DrawRange(Range r)
		{
			bool hot = r == g_hot;
			// The caller's selection is saved because styling needs the range to be selected.
			int ss = this.SelectionStart, sl = this.SelectionLength;
			this.Select(r.Start, r.Length);
			this.SelectionColor = hot ? RangeHighlightColor : (r.Selected ? RangeSelColor : RangeNotSelColor);
			Font f = hot ? RangeHighlightFont : (r.Selected ? RangeSelFont : RangeNotSelFont);
			// A null font falls back to the control font, and every range is underlined whatever
			// its state.
			this.SelectionFont = new Font(f != null ? f : this.Font, FontStyle.Underline);
			if (SelectBackground)
				this.SelectionBackColor = hot ? SelectedBackColor : this.BackColor;
			this.Select(ss, sl);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Range r = RangeAt(new Point(e.X, e.Y));
			// If the mouse stays on the same range, or stays off all ranges, nothing is redrawn.
			if (r == g_hot)
				return;
			Range old = g_hot;
			g_hot = r;
			if (old != null)
				DrawRange(old);
			if (r != null)
				DrawRange(r);
			// With the text "Send to Bob" and a range at 8 of length 3, HLText becomes "Bob".
			g_hltext = r != null ? base.Text.Substring(r.Start, r.Length) : "";
			this.Cursor = r != null ? Cursors.Hand : Cursors.Default;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			Range old = g_hot;
			g_hot = null;
			g_hltext = "";
			if (old != null)
				DrawRange(old);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Range r = RangeAt(new Point(e.X, e.Y));
			// The range is taken at the release point and only for the left button, so pressing on
			// one link and releasing on another reports the second.
			if (e.Button == MouseButtons.Left && r != null && RangeClick != null)
				RangeClick(this, new RangeClickEventArgs(r.Start, r.Key));
		}
	}
}
