// Stand-in for Xceed Grid: columns and rows (data rows, column header row, insertion row, value row, text row).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Xceed.Grid
{
	public class Column
	{
		internal GridBase grid;
		bool visible = true; int visibleIndex; string title; int width = 100; SortDirection sort;
		public void Initialize(string fieldName, Type dataType) { FieldName = fieldName; DataType = dataType; }
		public string FieldName { get; private set; }
		internal Type DataType { get; private set; }
		public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Changed(); } }
		public string Title { get { return title ?? FieldName; } set { title = value; Changed(); } }
		public int Width { get { return width; } set { width = value; Changed(); } }
		public bool Visible { get { return visible; } set { visible = value; Changed(); } }
		public SortDirection SortDirection
		{
			get { return sort; }
			set
			{
				sort = value;
				if (grid != null && value != SortDirection.None && !grid.SortedColumns.Contains(this)) grid.SortedColumns.Add(this);
				Changed();
			}
		}
		public bool CanBeSorted { get; set; } = true;
		public bool CanBeGrouped { get; set; }
		public ICellViewer CellViewer { get; set; }
		public string FormatSpecifier { get; set; }
		public int MaxWidth { get; set; }
		public int MinWidth { get; set; }
		internal bool? readOnly;
		public bool ReadOnly { get { return readOnly == true; } set { readOnly = value; } }
		public string NullText { get; set; }
		public IComparer DataComparer { get; set; }
		internal bool centered;
		/// <summary>
		/// This getter always returns Center and the setter ignores the value, only setting a flag,
		/// unlike Xceed Grid, whose column keeps and returns the alignment it is given.
		/// </summary>
		public HorizontalAlignment HorizontalAlignment { get { return HorizontalAlignment.Center; } set { centered = true; } }
		void Changed() { if (grid != null) grid.Dirty(); }
	}

	public class GridElement : ISupportInitialize
	{
		bool visible = true;
		public object Tag { get; set; }
		public bool Visible { get { return visible; } set { if (visible != value) { visible = value; Dirty(); } } }
		public void BeginInit() { }
		public void EndInit() { }
		internal virtual void Dirty() { }
	}

	public class Row : GridElement
	{
		internal GridBase grid;
		internal GridControl Host { get { return grid == null ? null : grid.Host; } }
		public int Height { get; set; }
		public bool CanBeCurrent { get; set; } = true;
		public bool IsSelected { get { GridControl g = Host; return g != null && g.SelectedRows.Contains(this); } }
		public virtual void Remove() { }
		internal override void Dirty() { if (grid != null) grid.Dirty(); }
	}

	public class CellRow : Row
	{
		CellList cells;
		Cell cell;
		public CellList Cells { get { return cells ?? (cells = new CellList(this)); } }
		// The code casts a cell to CellRow to read its value.
		public static explicit operator CellRow(Cell c) { return new CellRow { cell = c }; }
		public object Value { get { return cell == null ? null : cell.Value; } }
		public virtual void EndEdit() { }
		internal void CellChanged(Cell c) { if (c.Value != null && this is InsertionRow) ((InsertionRow)this).BeginEdit(); GridControl g = Host; if (g != null) g.CellChanged(c); }
		// Gives the row a cell for every column of its grid that it lacks.
		internal void Complete(GridBase g)
		{
			foreach (Column col in g.Columns)
				if (Cells[col.FieldName] == null) { Cell c = this is InsertionRow ? new InsertionCell() : (Cell)new DataCell(); c.Initialize(col.FieldName); Cells.Add(c); }
		}
	}

	public class DataRow : CellRow
	{
		internal bool added;
		List<DetailGrid> details = new List<DetailGrid>();
		Font font;
		public DataRow() { }
		public List<DetailGrid> DetailGrids { get { return details; } }
		public bool IsBeingEdited { get; private set; }
		internal bool? readOnly;
		public bool ReadOnly { get { return readOnly == true; } set { readOnly = value; } }
		public bool ShowTreeLine { get; set; }
		public ShowPlusMinus ShowPlusMinus { get; set; }
		public Font Font { get { return font ?? (Host != null ? Host.Font : System.Windows.Forms.Control.DefaultFont); } set { font = value; Dirty(); } }
		public GridBase ParentGrid { get { return grid; } }
		public int Index { get { return grid == null ? -1 : grid.DataRows.IndexOf(this); } }
		public event CancelEventHandler EndingEdit;
		public event EventHandler EditEnded;
		public void BeginEdit() { IsBeingEdited = true; }
		public override void EndEdit()
		{
			if (EndingEdit != null) { CancelEventArgs a = new CancelEventArgs(); EndingEdit(this, a); if (a.Cancel) return; }
			IsBeingEdited = false;
			if (!added && grid != null) grid.Commit(this);
			if (EditEnded != null) EditEnded(this, EventArgs.Empty);
		}
		public override void Remove() { if (grid != null) grid.DataRows.Remove(this); }
		public void BringIntoView() { if (Host != null) Host.ShowRow(this); }

		// A new row made from this template: copies of its cells and its handlers.
		internal DataRow Create(GridBase g)
		{
			DataRow r = new DataRow();
			r.grid = g; r.IsBeingEdited = true;
			r.EndingEdit = EndingEdit; r.EditEnded = EditEnded;
			foreach (Cell c in Cells) r.Cells.Add(c.Clone());
			r.Complete(g);
			return r;
		}
	}

	public class ColumnManagerRow : CellRow, ISupportInitialize
	{
		public bool AllowColumnReorder { get; set; }
		public AutoHeightMode AutoHeightMode { get; set; }
	}

	public class InsertionRow : CellRow, ISupportInitialize
	{
		public bool IsBeingEdited { get; private set; }
		public event CancelEventHandler EndingEdit;
		public event EventHandler EditBegun, EditEnded;
		internal void BeginEdit()
		{
			if (IsBeingEdited) return;
			IsBeingEdited = true;
			if (EditBegun != null) EditBegun(this, EventArgs.Empty);
		}
		// Hands the typed values to a new data row of the grid, unless EndingEdit cancels.
		public override void EndEdit()
		{
			if (!IsBeingEdited) return;
			CancelEventArgs a = new CancelEventArgs();
			if (EndingEdit != null) EndingEdit(this, a);
			if (a.Cancel) return;
			if (grid != null)
			{
				DataRow r = grid.DataRows.AddNew();
				foreach (Cell c in Cells) if (r.Cells[c.FieldName] != null) r.Cells[c.FieldName].Value = c.Value;
				r.EndEdit();
			}
			CancelEdit();
		}
		internal void CancelEdit()
		{
			foreach (Cell c in Cells) c.Value = null;
			IsBeingEdited = false;
			if (EditEnded != null) EditEnded(this, EventArgs.Empty);
		}
		public override void Remove() { if (grid != null) { grid.HeaderRows.Remove(this); grid.FixedHeaderRows.Remove(this); grid.Dirty(); } }
	}

	public class ValueRow : CellRow, ISupportInitialize
	{
		public Color BackColor { get; set; }
		public bool AllowCellNavigation { get; set; }
		public Font Font { get; set; }
	}

	public class TextRow : Row { }
}
