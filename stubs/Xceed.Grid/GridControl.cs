// Stand-in for Xceed Grid: the grid control; shows its model (columns, header rows, sorted data rows, open detail rows) in a DataGridView and maps selection, editing, sorting and events back to it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
	public class GridControl : GridBase
	{
		internal View view = new View();
		readonly SelectedRowList selected;
		readonly Timer timer = new Timer { Interval = 50 };
		List<Row> rows = new List<Row>();
		Dictionary<Row, int> index = new Dictionary<Row, int>();
		Dictionary<GridBase, List<Column>> colsOf = new Dictionary<GridBase, List<Column>>();
		Row current;
		Cell comboCell;
		int init;
		bool dirty, syncing, forceEdit, keying, notifying, closing;
		List<Row> notified = new List<Row>();
		int shade;
		static readonly ICellViewer check = new GridCheckBox();

		public GridControl()
		{
			selected = new SelectedRowList(this);
			view.owner = this;
			RowSelectorPane = new RowSelectorPane { grid = this };
			view.Dock = DockStyle.Fill;
			view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			view.AllowUserToAddRows = view.AllowUserToDeleteRows = view.AllowUserToResizeRows = false;
			view.RowHeadersWidth = 24;
			view.BackgroundColor = SystemColors.Window;
			view.MultiSelect = false;
			Controls.Add(view);
			// a cell that is only open for editing (nothing typed yet, as with SingleClickEdit) does not hold the rows back
			timer.Tick += delegate { if (!view.IsCurrentCellInEditMode || !view.IsCurrentCellDirty) Flush(); };
			view.SelectionChanged += ViewSelectionChanged;
			view.CurrentCellChanged += delegate { if (!syncing && User && view.CurrentCell != null) current = RowAt(view.CurrentCell.RowIndex); };
			view.CellBeginEdit += ViewBeginEdit;
			view.CellEndEdit += ViewEndEdit;
			view.RowLeave += ViewRowLeave;
			view.CellPainting += ViewCellPainting;
			view.CellClick += ViewCellClick;
			view.ColumnHeaderMouseClick += (s, e) => { if (e.Button == MouseButtons.Left) SortBy(colsOf[this][e.ColumnIndex]); };
			view.ColumnWidthChanged += (s, e) => { if (!syncing) colsOf[this][e.Column.Index].Width = e.Column.Width; };
			view.CellMouseEnter += (s, e) => { Cell m = CellAt(e.RowIndex, e.ColumnIndex); if (m != null) m.RaiseEnter(true); };
			view.CellMouseLeave += (s, e) => { Cell m = CellAt(e.RowIndex, e.ColumnIndex); if (m != null) m.RaiseEnter(false); };
			view.MouseDoubleClick += (s, e) => { Cell m = CellAt(e.Location); if (m != null) m.RaiseDoubleClick(); else OnDoubleClick(e); };
			view.MouseUp += ViewMouseUp;
			// a click focuses the view also when its form has not had the focus back (after a message box), so typing edits
			view.MouseDown += (s, e) => { if (!view.ContainsFocus) view.Focus(); };
			view.KeyDown += (s, e) => { keying = true; OnKeyDown(e); };
			view.KeyPress += (s, e) => OnKeyPress(e);
			view.KeyUp += (s, e) => { keying = false; Cell m = view.CurrentCell == null ? null : CellAt(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex); if (m != null && m.HasKeyUp) m.RaiseKeyUp(e); else OnKeyUp(e); };
		}

		public SelectedRowList SelectedRows { get { return selected; } }
		public List<DetailGrid> DetailGridTemplates { get; } = new List<DetailGrid>();
		public RowSelectorPane RowSelectorPane { get; }
		public Color GridLineColor { get { return view.GridColor; } set { view.GridColor = value; } }
		public Color GridLineBackColor { get; set; }
		public SelectionMode SelectionMode { get; set; } = SelectionMode.One;
		public bool SingleClickEdit { get; set; }
		/// <summary>
		/// This is only stored and never applied to the view here, whereas in Xceed Grid it sets
		/// the grid's drawing style.
		/// </summary>
		public Xceed.Grid.UIStyle.UIStyle UIStyle { get; set; }
		public bool SynchronizeDetailGrids { get; set; }
		/// <summary>
		/// This is only stored and has no effect here, whereas in Xceed Grid it controls whether
		/// selected rows stay highlighted when the grid loses the focus.
		/// </summary>
		public bool HideSelection { get; set; }
		/// <summary>
		/// This is only stored and no tree lines are ever drawn here, whereas in Xceed Grid it
		/// shows lines linking master rows to their detail grids.
		/// </summary>
		public bool ShowTreeLines { get; set; }
		public BorderStyle BorderStyle { get { return view.BorderStyle; } set { view.BorderStyle = value; } }
		public event EventHandler SelectedRowsChanged, Sorted;
		public event AddingDataRowEventHandler AddingDataRow;
		internal override GridControl Host { get { return this; } }

		public Row CurrentRow
		{
			get { Flush(); return current; }
			set
			{
				Flush();
				current = value;
				int i, c = view.Columns.Count > 0 ? 0 : -1;
				if (value == null || c < 0 || !index.TryGetValue(value, out i)) return;
				syncing = true;
				try { view.CurrentCell = view[c, i]; } catch { }
				syncing = false;
				ShowSelection();
			}
		}
		public Row FirstVisibleRow
		{
			get { Flush(); for (int i = Math.Max(0, view.FirstDisplayedScrollingRowIndex); i < rows.Count; i++) if (rows[i] is DataRow) return rows[i]; return null; }
		}
		public ReadOnlyDataRowList GetSortedDataRows(bool recursive)
		{
			List<DataRow> l = new List<DataRow>();
			AddSorted(this, l, recursive);
			return new ReadOnlyDataRowList(l);
		}
		void AddSorted(GridBase g, List<DataRow> l, bool recursive)
		{
			foreach (DataRow r in g.Sorted()) { l.Add(r); if (recursive) foreach (DetailGrid d in r.DetailGrids) AddSorted(d, l, true); }
		}

		public void Scroll(ScrollDirection direction)
		{
			Flush();
			int n = view.Rows.Count;
			if (n == 0) return;
			try
			{
				switch (direction)
				{
					case ScrollDirection.Top: case ScrollDirection.Home: case ScrollDirection.First: view.FirstDisplayedScrollingRowIndex = 0; break;
					case ScrollDirection.Right: view.HorizontalScrollingOffset = Math.Max(0, view.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - view.ClientSize.Width); break;
					case ScrollDirection.ScrollIntoView: if (current != null) ShowRow(current); break;
					default: view.FirstDisplayedScrollingRowIndex = n - 1; break;
				}
			}
			catch { }
		}

		public override void BeginInit() { init++; }
		public override void EndInit() { if (init > 0) init--; if (init == 0) { MarkDirty(); Flush(); } }

		internal override void Commit(DataRow r)
		{
			if (AddingDataRow != null) AddingDataRow(this, new AddingDataRowEventArgs(r));
			base.Commit(r);
			foreach (DetailGrid t in DetailGridTemplates) r.DetailGrids.Add(t.Create(r, this));
		}

		internal void MarkDirty() { dirty = true; if (init == 0) timer.Start(); }
		internal void Forget(Row r)
		{
			if (r == current) current = null;
			if (selected.Contains(r)) selected.Remove(r);
		}

		// Rebuilds the DataGridView from the model when something changed.
		internal void Flush()
		{
			timer.Stop();
			if (!dirty || init > 0) return;
			dirty = false;
			syncing = true;
			try
			{
				if (view.IsCurrentCellInEditMode) view.CancelEdit();
				int first = view.FirstDisplayedScrollingRowIndex, cc = view.CurrentCell == null ? 0 : view.CurrentCell.ColumnIndex;
				Row top = first >= 0 && first < rows.Count ? rows[first] : null;
				view.Rows.Clear();
				view.Columns.Clear();
				colsOf.Clear();
				List<Column> cols = colsOf[this] = VisibleColumns();
				foreach (Column c in cols)
				{
					DataGridViewTextBoxColumn dc = new DataGridViewTextBoxColumn { HeaderText = c.Title, Width = Math.Max(c.Width, 5), SortMode = DataGridViewColumnSortMode.Programmatic };
					if (c.MinWidth > 2) dc.MinimumWidth = c.MinWidth;
					if (c.centered) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					if (sorted.Count > 0 && sorted[0] == c) dc.HeaderCell.SortGlyphDirection = c.SortDirection == SortDirection.Descending ? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.Ascending;
					view.Columns.Add(dc);
				}
				view.MultiSelect = SelectionMode == SelectionMode.MultiExtended || SelectionMode == SelectionMode.MultiSimple;
				view.EditMode = SingleClickEdit ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
				rows.Clear();
				bool header = false;
				foreach (Row r in fixedHeaders.Concat(headers))
				{
					r.grid = this;
					if (r is ColumnManagerRow) header |= r.Visible;
					else if (r is CellRow && r.Visible) { if (r is InsertionRow) ((CellRow)r).Complete(this); rows.Add(r); }
				}
				view.ColumnHeadersVisible = header;
				AddRows(this);
				foreach (Row r in footers) { r.grid = this; if (r is CellRow && r.Visible) rows.Add(r); }
				index.Clear();
				if (cols.Count == 0) return;
				int k = shade = 0;
				foreach (Row r in rows)
				{
					index[r] = k;
					List<Column> cs = colsOf[r.grid];
					object[] values = new object[cols.Count];
					for (int c = 0; c < cols.Count; c++) values[c] = Display(CellAt(r, c), c < cs.Count ? cs[c] : null);
					DataGridViewRow gr = view.Rows[view.Rows.Add(values)];
					Style(r, gr);
					k++;
				}
				if (top != null && index.TryGetValue(top, out k)) view.FirstDisplayedScrollingRowIndex = k;
				if (current != null && index.TryGetValue(current, out k)) view.CurrentCell = view[Math.Min(cc, cols.Count - 1), k];
				else view.CurrentCell = null;
			}
			catch { }
			finally { syncing = false; }
			ShowSelection();
		}

		void AddRows(GridBase g)
		{
			if (!colsOf.ContainsKey(g)) colsOf[g] = g.VisibleColumns();
			foreach (DataRow r in g.Sorted())
			{
				if (!r.Visible) continue;
				rows.Add(r);
				foreach (DetailGrid d in r.DetailGrids) if (!d.Collapsed) AddRows(d);
			}
		}

		void Style(Row r, DataGridViewRow gr)
		{
			DataRow d = r as DataRow;
			if (d != null)
			{
				int n = d.grid.styles.Count, i = shade++;
				VisualGridElementStyle s = n > 0 ? d.grid.styles[i % n] as VisualGridElementStyle : null;
				if (s != null && !s.BackColor.IsEmpty) gr.DefaultCellStyle.BackColor = s.BackColor;
				if (d.grid != this) gr.DefaultCellStyle.Padding = new Padding(16, 0, 0, 0);
				gr.DefaultCellStyle.Font = d.Font;
				if (d.DetailGrids.Count > 0 && d.ShowPlusMinus != ShowPlusMinus.Never) gr.HeaderCell.Value = d.DetailGrids[0].Collapsed ? "+" : "-";
			}
			else if (r is InsertionRow) gr.HeaderCell.Value = "*";
			else if (r is ValueRow && !((ValueRow)r).BackColor.IsEmpty) gr.DefaultCellStyle.BackColor = ((ValueRow)r).BackColor;
			for (int c = 0; c < gr.Cells.Count; c++)
			{
				Cell m = CellAt(r, c);
				if (m == null) continue;
				if (m.Font != null) gr.Cells[c].Style.Font = m.Font;
				if (!m.ForeColor.IsEmpty) gr.Cells[c].Style.ForeColor = m.ForeColor;
				if (!m.BackColor.IsEmpty) gr.Cells[c].Style.BackColor = m.BackColor;
			}
		}

		// Whether a change in the view comes from the user's mouse or keys (the view also moves on its own).
		bool User { get { return keying || Control.MouseButtons != MouseButtons.None; } }
		Row RowAt(int i) { return i >= 0 && i < rows.Count ? rows[i] : null; }
		Cell CellAt(int r, int c) { Row row = RowAt(r); return row == null ? null : CellAt(row, c); }
		Cell CellAt(Point p) { DataGridView.HitTestInfo h = view.HitTest(p.X, p.Y); return h.Type == DataGridViewHitTestType.Cell ? CellAt(h.RowIndex, h.ColumnIndex) : null; }
		Cell CellAt(Row r, int c)
		{
			List<Column> cs;
			CellRow cr = r as CellRow;
			return cr != null && colsOf.TryGetValue(r.grid, out cs) && c >= 0 && c < cs.Count ? cr.Cells[cs[c].FieldName] : null;
		}
		Column ColumnOf(Cell m) { return m.row == null || m.row.grid == null ? null : m.row.grid.Columns.FirstOrDefault(c => c.FieldName == m.FieldName); }
		bool Locate(Cell m, out int r, out int c)
		{
			List<Column> cs;
			r = c = -1;
			if (m.row == null || !index.TryGetValue(m.row, out r) || !colsOf.TryGetValue(m.row.grid, out cs)) return false;
			c = cs.FindIndex(x => x.FieldName == m.FieldName);
			return c >= 0 && c < view.Columns.Count;
		}

		static string Display(Cell m, Column col)
		{
			if (m == null || !m.Visible) return "";
			object v = m.Value;
			if (v == null) return m.NullText ?? (col == null ? null : col.NullText) ?? "";
			if (col != null && col.FormatSpecifier != null && v is IFormattable) return ((IFormattable)v).ToString(col.FormatSpecifier, null);
			return v.ToString();
		}
		ICellViewer ViewerOf(Cell m, Column col)
		{
			if (m.CellEditor is GridCheckBox || IsBool(m, col)) return check;
			return m.CellViewer ?? (col == null ? null : col.CellViewer);
		}
		static bool IsBool(Cell m, Column col) { return col != null && col.DataType == typeof(bool) && col.CellViewer == null && !(m.row is InsertionRow); }

		internal void CellChanged(Cell m)
		{
			int r, c;
			if (m.row is DataRow && m.row.grid.sorted.Any(x => x.FieldName == m.FieldName)) MarkDirty();
			if (Locate(m, out r, out c)) view[c, r].Value = Display(m, ColumnOf(m));
		}

		internal void ShowRow(Row row)
		{
			Flush();
			int i;
			if (index.TryGetValue(row, out i) && !view.Rows[i].Displayed) try { view.FirstDisplayedScrollingRowIndex = i; } catch { }
		}
		internal Point CellToScreen(Cell m, Point p)
		{
			int r, c;
			Flush();
			if (!Locate(m, out r, out c)) return view.PointToScreen(p);
			Rectangle b = view.GetCellDisplayRectangle(c, r, false);
			return view.PointToScreen(new Point(b.X + p.X, b.Y + p.Y));
		}
		internal void EnterEdit(Cell m)
		{
			int r, c;
			Flush();
			if (!Locate(m, out r, out c)) return;
			view.CurrentCell = view[c, r];
			forceEdit = true;
			view.BeginEdit(true);
			forceEdit = false;
		}

		void SortBy(Column col)
		{
			if (!col.CanBeSorted) return;
			SortDirection d = sorted.Count > 0 && sorted[0] == col && col.SortDirection != SortDirection.Descending ? SortDirection.Descending : SortDirection.Ascending;
			foreach (Column c in sorted.ToList()) if (c != col) c.SortDirection = SortDirection.None;
			sorted.Clear();
			col.SortDirection = d;
			MarkDirty();
			Flush();
			if (Sorted != null) Sorted(this, EventArgs.Empty);
		}

		// Selection: the model's SelectedRows is shown in the view; a user's selection is copied to the model.
		internal void SelectionEdited()
		{
			if (syncing) return;
			Flush();
			ShowSelection();
			notified = selected.ToList();
			if (SelectedRowsChanged != null) SelectedRowsChanged(this, EventArgs.Empty);
		}
		void ShowSelection()
		{
			syncing = true;
			try
			{
				view.ClearSelection();
				int i;
				foreach (Row r in selected) if (index.TryGetValue(r, out i)) view.Rows[i].Selected = true;
			}
			catch { }
			syncing = false;
		}
		void ViewSelectionChanged(object sender, EventArgs e)
		{
			if (syncing || closing) return;
			if (!User) { ShowSelection(); return; }
			syncing = true;
			if (SelectionMode == SelectionMode.None) view.ClearSelection();
			selected.Reset(view.SelectedRows.Cast<DataGridViewRow>().OrderBy(g => g.Index).Select(g => RowAt(g.Index)).Where(r => r is DataRow));
			syncing = false;
			if (!notifying && IsHandleCreated) { notifying = true; BeginInvoke((MethodInvoker)Notify); }
		}
		// Raises SelectedRowsChanged once the view's steps of one selection change are over, if it changed.
		void Notify()
		{
			notifying = false;
			if (notified.SequenceEqual(selected)) return;
			notified = selected.ToList();
			if (SelectedRowsChanged != null) SelectedRowsChanged(this, EventArgs.Empty);
		}

		// Editing: only cells the model lets edit; edits pass LeavingEdit before they are stored.
		// A data cell is read-only as the first of its own, its row's, its column's, its grid's and this grid's ReadOnly that is set.
		bool CanEdit(Cell m, Column col)
		{
			if (!m.CanBeCurrent) return false;
			DataRow d = m.row as DataRow;
			if (d == null) return m.readOnly != true;
			bool? ro = m.readOnly ?? d.readOnly ?? (col == null ? null : col.readOnly) ?? d.grid.readOnly ?? readOnly;
			return (ro != true || forceEdit && m.readOnly != true) && (forceEdit || d.grid.AllowCellNavigation);
		}
		void ViewBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			Cell m = CellAt(e.RowIndex, e.ColumnIndex);
			Column col = m == null ? null : ColumnOf(m);
			if (m == null || !CanEdit(m, col) || ViewerOf(m, col) == check || m.CellEditor is ComboBox) { e.Cancel = true; if (m != null && m.CellEditor is ComboBox && CanEdit(m, col)) ShowCombo(m, (ComboBox)m.CellEditor, e); return; }
			if (m.row is InsertionRow) ((InsertionRow)m.row).BeginEdit();
			if (m.row is DataRow) ((DataRow)m.row).BeginEdit();
			view[e.ColumnIndex, e.RowIndex].Value = m.Value == null ? "" : m.Value.ToString();
		}
		void ViewEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (syncing) return;
			Cell m = CellAt(e.RowIndex, e.ColumnIndex);
			if (m == null) return;
			Column col = ColumnOf(m);
			object v = view[e.ColumnIndex, e.RowIndex].Value;
			try
			{
				Type t = col == null ? null : col.DataType;
				if (v is string && t != null && t != typeof(string)) v = (string)v == "" ? null : Convert.ChangeType(v, t);
				if (!Equals(v, m.Value) && m.Commit(v) && m.row is DataRow) m.row.EndEdit();
			}
			catch { }
			int r, c;
			if (Locate(m, out r, out c)) view[c, r].Value = Display(m, col);
		}
		void ViewRowLeave(object sender, DataGridViewCellEventArgs e)
		{
			InsertionRow ir = RowAt(e.RowIndex) as InsertionRow;
			if (ir != null && ir.IsBeingEdited && IsHandleCreated && !closing) BeginInvoke((MethodInvoker)delegate
			{
				if (view.CurrentCell != null && RowAt(view.CurrentCell.RowIndex) == ir) return;
				if (view.IsCurrentCellInEditMode) view.EndEdit();
				ir.EndEdit();
				if (ir.IsBeingEdited) ir.CancelEdit();
			});
		}
		void ShowCombo(Cell m, ComboBox cb, DataGridViewCellCancelEventArgs e)
		{
			if (cb.Parent != view)
			{
				view.Controls.Add(cb);
				cb.SelectedIndexChanged += (s, a) => { if (comboCell != null && cb.Visible) comboCell.Commit(cb.Text); };
				cb.Leave += (s, a) => { cb.Visible = false; comboCell = null; };
			}
			comboCell = null;
			cb.Bounds = view.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
			cb.Text = m.Value == null ? "" : m.Value.ToString();
			comboCell = m;
			cb.Visible = true;
			cb.Focus();
		}
		void ViewCellClick(object sender, DataGridViewCellEventArgs e)
		{
			Cell m = CellAt(e.RowIndex, e.ColumnIndex);
			if (m == null) return;
			Column col = ColumnOf(m);
			if (m.CellEditor is GridCheckBox || IsBool(m, col) && m.CellViewer == null)
				if (CanEdit(m, col))
				{
					if (m.row is InsertionRow) ((InsertionRow)m.row).BeginEdit();
					if (m.Commit(!(m.Value is bool && (bool)m.Value)) && m.row is DataRow) m.row.EndEdit();
				}
			m.RaiseClick();
		}
		void ViewMouseUp(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo h = view.HitTest(e.X, e.Y);
			DataRow d = h.Type == DataGridViewHitTestType.RowHeader && e.Button == MouseButtons.Left ? RowAt(h.RowIndex) as DataRow : null;
			if (d != null && d.DetailGrids.Count > 0) d.DetailGrids[0].Collapsed = !d.DetailGrids[0].Collapsed;
			Cell m = h.Type == DataGridViewHitTestType.Cell ? CellAt(h.RowIndex, h.ColumnIndex) : null;
			if (m == null || !m.HasMouseUp) { OnMouseUp(e); return; }
			Rectangle b = view.GetCellDisplayRectangle(h.ColumnIndex, h.RowIndex, false);
			m.RaiseMouseUp(new MouseEventArgs(e.Button, e.Clicks, e.X - b.X, e.Y - b.Y, e.Delta));
		}
		void ViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			Cell m = CellAt(e.RowIndex, e.ColumnIndex);
			if (m == null || !m.Visible) return;
			Column col = ColumnOf(m);
			List<Column> cs;
			if (colsOf.TryGetValue(m.row.grid, out cs) && e.ColumnIndex < cs.Count) col = cs[e.ColumnIndex];
			ICellViewer cv = ViewerOf(m, col);
			if (cv == null) return;
			e.PaintBackground(e.ClipBounds, true);
			Rectangle b = e.CellBounds;
			m.rect = new Rectangle(0, 0, b.Width, b.Height);
			System.Drawing.Drawing2D.GraphicsState st = e.Graphics.Save();
			bool done = false;
			try
			{
				e.Graphics.SetClip(b);
				e.Graphics.TranslateTransform(b.X, b.Y);
				done = cv.PaintCellValue(new GridPaintEventArgs(e.Graphics, m.rect), m);
			}
			catch { }
			e.Graphics.Restore(st);
			if (!done) e.PaintContent(e.ClipBounds);
			e.Handled = true;
		}

		protected override void OnContextMenuChanged(EventArgs e) { view.ContextMenu = ContextMenu; base.OnContextMenuChanged(e); }
		// Enter in the insertion row stores the typed cell and hands the row on, as leaving the row does.
		internal bool EnterInsertion()
		{
			InsertionRow ir = view.CurrentCell == null ? null : RowAt(view.CurrentCell.RowIndex) as InsertionRow;
			if (ir == null) return false;
			if (view.IsCurrentCellInEditMode) view.EndEdit();
			ir.EndEdit();
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timer.Dispose();
				// The view is emptied first: Mono's DataGridView.Dispose clears its columns while its rows stay selected, and throws.
				closing = syncing = true;
				view.ClearSelection();
				view.Rows.Clear();
				view.Columns.Clear();
			}
			base.Dispose(disposing);
		}
	}

	// The grid's view: Enter in the insertion row is the grid's, not the view's.
	class View : DataGridView
	{
		internal GridControl owner;
		protected override bool ProcessDialogKey(Keys keyData) { return keyData == Keys.Enter && owner.EnterInsertion() || base.ProcessDialogKey(keyData); }
	}
}
