/*
 * A details-view ListView with optional banded rows, an owner-drawn coloured header and
 * click-to-sort columns. Sorting installs a new ItemComparer for the current column and order, and
 * every sort ends by reapplying the row colours, because banding follows item Index, which sorting
 * changes. Most setters call Sort or ApplyRowColors, so a change shows at once. The header is
 * owner-drawn only while HeaderColor is set, and item and subitem drawing then falls back to
 * default drawing except for the sorted-column shading.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// ListView with banded ("check book") rows, a coloured header and click-to-sort columns.
	/// </summary>
	public class resListView : System.Windows.Forms.ListView
	{
		private bool g_checkbook = false;
		private Color g_even_back = Color.Empty;
		private Color g_even_fore = Color.Empty;
		private Color g_odd_back = Color.Empty;
		private Color g_odd_fore = Color.Empty;
		private Color g_header_color = Color.Empty;
		private ImageList g_header_images = null;
		private SortOrder g_sort_order = SortOrder.Ascending;
		private bool g_sorting = false;
		private bool g_paint_sorted = false;
		private int g_sort_column = 0;

		public resListView()
		{
			this.View = View.Details;
		}

		/// <summary>
		/// Each check-book setter recolours the rows straight away.
		/// </summary>
		public bool CheckBookLookEnabled { get { return g_checkbook; } set { g_checkbook = value; ApplyRowColors(); } }
		public Color CheckBookEvenRowBackColor { get { return g_even_back; } set { g_even_back = value; ApplyRowColors(); } }
		public Color CheckBookEvenRowForeColor { get { return g_even_fore; } set { g_even_fore = value; ApplyRowColors(); } }
		public Color CheckBookOddRowBackColor { get { return g_odd_back; } set { g_odd_back = value; ApplyRowColors(); } }
		public Color CheckBookOddRowForeColor { get { return g_odd_fore; } set { g_odd_fore = value; ApplyRowColors(); } }
		public bool PaintSortedColumnBackground { get { return g_paint_sorted; } set { g_paint_sorted = value; } }
		public ImageList HeaderImageList { get { return g_header_images; } set { g_header_images = value; } }

		/// <summary>
		/// Header colour; when set the header is drawn by the control.
		/// </summary>
		public Color HeaderColor
		{
			get { return g_header_color; }
			// An empty colour turns OwnerDraw off, giving back the stock header and item drawing.
			set { g_header_color = value; this.OwnerDraw = !value.IsEmpty; this.Invalidate(); }
		}

		public SortOrder SortOrder
		{
			get { return g_sort_order; }
			// The new order is applied to the column already sorted on.
			set { g_sort_order = value; Sort(g_sort_column); }
		}

		public bool SortingEnabled
		{
			get { return g_sorting; }
			set { g_sorting = value; Sort(g_sort_column); }
		}

		/// <summary>
		/// This hides the base method rather than overriding it, so only calls made through a
		/// resListView reference re-sort after a bulk update.
		/// </summary>
		public new void EndUpdate()
		{
			base.EndUpdate();
			Sort(g_sort_column);
		}

		private void Sort(int column)
		{
			g_sort_column = column;
			// With sorting off, an order of None, or a column beyond the column count (for example
			// column 3 with two columns), nothing is sorted, but the rows are still recoloured.
			if (g_sorting && g_sort_order != SortOrder.None && this.Columns.Count > column)
			{
				this.ListViewItemSorter = new ItemComparer(column, g_sort_order);
				this.Sort();
			}
			ApplyRowColors();
		}

		/// <summary>
		/// Colours the rows alternately (even/odd) when the check book look is on.
		/// </summary>
		private void ApplyRowColors()
		{
			if (!g_checkbook)
				return;
			foreach (ListViewItem item in this.Items)
			{
				// Index 0 counts as even, so the first row takes the even colours.
				bool even = (item.Index % 2) == 0;
				Color back = even ? g_even_back : g_odd_back;
				Color fore = even ? g_even_fore : g_odd_fore;
				// An empty band colour falls back to the control's own colour.
				item.BackColor = back.IsEmpty ? this.BackColor : back;
				item.ForeColor = fore.IsEmpty ? this.ForeColor : fore;
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Items added before the window existed are sorted once the handle is created.
			Sort(g_sort_column);
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			base.OnColumnClick(e);
			// Only clickable headers sort, and only while sorting is enabled.
			if (g_sorting && this.HeaderStyle == ColumnHeaderStyle.Clickable)
			{
				// Clicking the sorted column flips the order, while a new column keeps the current
				// order. For example, a second click on column 2 after an ascending sort gives
				// descending, and clicking column 0 next stays descending. With an order of None,
				// a click on the same column starts an ascending sort.
				if (e.Column == g_sort_column)
					g_sort_order = (g_sort_order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
				Sort(e.Column);
			}
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{
			using (Brush b = new SolidBrush(g_header_color))
				e.Graphics.FillRectangle(b, e.Bounds);
			Rectangle r = e.Bounds;
			// An image is drawn only for an index inside the image list.
			if (g_header_images != null && e.Header.ImageIndex >= 0 && e.Header.ImageIndex < g_header_images.Images.Count)
			{
				g_header_images.Draw(e.Graphics, r.Left + 2, r.Top + (r.Height - g_header_images.ImageSize.Height) / 2, e.Header.ImageIndex);
				// The text starts 4 pixels past the image.
				r.X += g_header_images.ImageSize.Width + 4;
			}
			TextRenderer.DrawText(e.Graphics, e.Header.Text, this.Font, r, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			// A dark line at the right edge separates the columns.
			e.Graphics.DrawLine(SystemPens.ControlDark, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom);
		}

		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			e.DrawDefault = true;
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			// The sorted column is shaded unless the row is selected, which keeps the selection
			// highlight.
			if (g_paint_sorted && g_sorting && e.ColumnIndex == g_sort_column && !e.Item.Selected)
			{
				e.Graphics.FillRectangle(SystemBrushes.ControlLight, e.Bounds);
				TextRenderer.DrawText(e.Graphics, e.SubItem.Text, this.Font, e.Bounds, e.Item.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			else
				e.DrawDefault = true;
		}

		private class ItemComparer : IComparer
		{
			private int column;
			private SortOrder order;

			public ItemComparer(int column, SortOrder order)
			{
				this.column = column;
				this.order = order;
			}

			public int Compare(object x, object y)
			{
				ListViewItem a = (ListViewItem)x, b = (ListViewItem)y;
				// A row without this subitem compares as an empty string and sorts first when
				// ascending.
				string sa = column < a.SubItems.Count ? a.SubItems[column].Text : "";
				string sb = column < b.SubItems.Count ? b.SubItems[column].Text : "";
				// The comparison is a case-insensitive text comparison, so "10" sorts before "9".
				int r = string.Compare(sa, sb, true);
				return order == SortOrder.Descending ? -r : r;
			}
		}
	}
}
