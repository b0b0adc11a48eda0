// Stand-in for Xceed Grid: what a grid and a detail grid share (columns, data rows, template, header rows, sorting) and their lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
	public class GridBase : Control, ISupportInitialize
	{
		internal ColumnList columns;
		internal List<Column> sorted = new List<Column>();
		internal List<GridElementStyle> styles = new List<GridElementStyle>();
		internal RowList headers = new RowList(), fixedHeaders = new RowList(), footers = new RowList();
		internal DataRow template;
		DataRowList rows;
		DataRow pending;

		public GridBase() { columns = new ColumnList(this); rows = new DataRowList(this); }
		public ColumnList Columns { get { return columns; } }
		public DataRowList DataRows { get { return rows; } }
		public DataRow DataRowTemplate { get { return template; } set { template = value; } }
		public List<GridElementStyle> DataRowTemplateStyles { get { return styles; } }
		public RowList HeaderRows { get { return headers; } }
		public RowList FixedHeaderRows { get { return fixedHeaders; } }
		public RowList FooterRows { get { return footers; } }
		public List<Column> SortedColumns { get { return sorted; } }
		public bool AllowCellNavigation { get; set; } = true;
		internal bool? readOnly;
		public bool ReadOnly { get { return readOnly == true; } set { readOnly = value; } }
		public virtual DataRow ParentDataRow { get { return null; } }
		internal virtual GridControl Host { get { return null; } }
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
		internal void Dirty() { if (Host != null) Host.MarkDirty(); }

		internal DataRow NewRow()
		{
			if (pending != null && pending.IsBeingEdited && !pending.added) pending.EndEdit();
			return pending = (template ?? new DataRow()).Create(this);
		}
		internal virtual void Commit(DataRow r) { r.added = true; rows.Add(r); }

		internal List<Column> VisibleColumns() { return columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }

		// Data rows in the order of the sorted columns (a sorted column without direction sorts ascending).
		internal List<DataRow> Sorted()
		{
			List<Column> keys = sorted.ToList();
			if (keys.Count == 0) return rows.ToList();
			return rows.OrderBy(r => r, Comparer<DataRow>.Create((a, b) =>
			{
				foreach (Column c in keys)
				{
					Cell x = a.Cells[c.FieldName], y = b.Cells[c.FieldName];
					int n = Compare(c, x == null ? null : x.Value, y == null ? null : y.Value);
					if (n != 0) return c.SortDirection == SortDirection.Descending ? -n : n;
				}
				return 0;
			})).ToList();
		}
		static int Compare(Column c, object x, object y)
		{
			if (c.DataComparer != null) return c.DataComparer.Compare(x, y);
			if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
			if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
			return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
		}
	}

	public class DetailGrid : GridBase
	{
		GridControl host;
		DataRow parent;
		bool collapsed;
		public override DataRow ParentDataRow { get { return parent; } }
		internal override GridControl Host { get { return host; } }
		public bool Collapsed
		{
			get { return collapsed; }
			set { if (collapsed == value) return; collapsed = value; Dirty(); if (CollapsedChanged != null) CollapsedChanged(this, EventArgs.Empty); }
		}
		public event EventHandler CollapsedChanged;

		// The detail grid of one data row, made from this template.
		internal DetailGrid Create(DataRow row, GridControl g)
		{
			host = g;
			return new DetailGrid { host = g, parent = row, collapsed = collapsed, columns = columns, sorted = sorted, styles = styles, headers = headers, template = template, readOnly = readOnly, AllowCellNavigation = AllowCellNavigation, CollapsedChanged = CollapsedChanged };
		}
	}

	public class ColumnList : Collection<Column>
	{
		readonly GridBase owner;
		internal ColumnList(GridBase owner) { this.owner = owner; }
		public void AddRange(Column[] columns) { foreach (Column c in columns) Add(c); }
		protected override void InsertItem(int index, Column item) { item.grid = owner; base.InsertItem(index, item); owner.Dirty(); }
	}

	public class RowList : List<Row> { }
	public class RowSelectorPane : GridElement { internal GridControl grid; internal override void Dirty() { grid.view.RowHeadersVisible = Visible; } }

	public class SelectedRowList : Collection<Row>
	{
		readonly GridControl owner;
		internal SelectedRowList(GridControl owner) { this.owner = owner; }
		protected override void InsertItem(int index, Row item) { base.InsertItem(index, item); owner.SelectionEdited(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); owner.SelectionEdited(); }
		protected override void ClearItems() { base.ClearItems(); owner.SelectionEdited(); }
		internal void Reset(IEnumerable<Row> rows) { Items.Clear(); foreach (Row r in rows) Items.Add(r); }
	}
}

namespace Xceed.Grid.Collections
{
	public class DataRowList : Collection<DataRow>
	{
		readonly GridBase owner;
		internal DataRowList(GridBase owner) { this.owner = owner; }
		public DataRow AddNew() { return owner.NewRow(); }
		protected override void InsertItem(int index, DataRow item) { item.grid = owner; base.InsertItem(index, item); owner.Dirty(); }
		protected override void RemoveItem(int index) { Forget(this[index]); base.RemoveItem(index); owner.Dirty(); }
		protected override void ClearItems() { foreach (DataRow r in this) Forget(r); base.ClearItems(); owner.Dirty(); }
		void Forget(DataRow r) { r.added = false; if (owner.Host != null) owner.Host.Forget(r); }
	}

	public class ReadOnlyDataRowList : ReadOnlyCollection<DataRow>
	{
		internal ReadOnlyDataRowList(IList<DataRow> rows) : base(rows) { }
	}
}
