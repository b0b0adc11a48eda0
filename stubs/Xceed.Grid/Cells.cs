// Stand-in for Xceed Grid: cells (value, viewer/editor, events) and the cell list of a row.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid
{
	public class Cell : GridElement
	{
		object value;
		internal CellRow row;
		internal Rectangle rect;
		public Cell() { }
		public void Initialize(string fieldName) { FieldName = fieldName; }
		public string FieldName { get; private set; }
		public CellRow ParentRow { get { return row; } }
		public object Value
		{
			get { return value; }
			set
			{
				if (Equals(this.value, value)) return;
				this.value = value;
				if (row != null) row.CellChanged(this);
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}
		public Control CellEditor { get; set; }
		public ICellViewer CellViewer { get; set; }
		internal bool? readOnly;
		public bool ReadOnly { get { return readOnly == true; } set { readOnly = value; } }
		public bool CanBeCurrent { get; set; } = true;
		public string NullText { get; set; }
		/// <summary>
		/// An unset Font stays null and unset colours stay Empty in this stub. In Xceed Grid these
		/// are ambient properties that take their values from the parent row or grid.
		/// </summary>
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		internal override void Dirty() { if (row != null) row.Dirty(); }
		public Rectangle DisplayRectangle { get { return rect; } }
		public event EventHandler ValueChanged, Click, DoubleClick, MouseEnter, MouseLeave;
		public event MouseEventHandler MouseUp;
		public event KeyEventHandler KeyUp;
		public event LeavingEditEventHandler LeavingEdit;
		public event EditLeftEventHandler EditLeft;

		public void EnterEdit() { GridControl g = row == null ? null : row.Host; if (g != null) g.EnterEdit(this); }
		public Point PointToScreen(Point p)
		{
			GridControl g = row == null ? null : row.Host;
			return g == null ? p : g.CellToScreen(this, p);
		}

		// A copy for a new row made from a template: same field, look and handlers, no value.
		internal Cell Clone()
		{
			Cell c = (Cell)MemberwiseClone();
			c.value = null; c.row = null;
			return c;
		}

		// Runs a user's edit through LeavingEdit (which may cancel or change it), then stores it.
		internal bool Commit(object nv)
		{
			if (LeavingEdit != null)
			{
				LeavingEditEventArgs a = new LeavingEditEventArgs(nv);
				LeavingEdit(this, a);
				if (a.Cancel) return false;
				nv = a.NewValue;
			}
			Value = nv;
			if (EditLeft != null) EditLeft(this, new EditLeftEventArgs());
			return true;
		}
		internal bool HasMouseUp { get { return MouseUp != null; } }
		internal bool HasKeyUp { get { return KeyUp != null; } }
		internal void RaiseClick() { if (Click != null) Click(this, EventArgs.Empty); }
		internal void RaiseDoubleClick() { if (DoubleClick != null) DoubleClick(this, EventArgs.Empty); }
		internal void RaiseEnter(bool enter) { EventHandler h = enter ? MouseEnter : MouseLeave; if (h != null) h(this, EventArgs.Empty); }
		internal void RaiseMouseUp(MouseEventArgs e) { MouseUp(this, e); }
		internal void RaiseKeyUp(KeyEventArgs e) { KeyUp(this, e); }
	}

	public class DataCell : Cell { }
	public class ColumnManagerCell : Cell { }
	public class InsertionCell : Cell { }
	public class ValueCell : Cell { }

	public class CellList : Collection<Cell>
	{
		readonly CellRow owner;
		internal CellList(CellRow owner) { this.owner = owner; }
		public Cell this[string fieldName]
		{
			get { foreach (Cell c in this) if (c.FieldName == fieldName) return c; return null; }
		}
		public void AddRange(Cell[] cells) { foreach (Cell c in cells) Add(c); }
		protected override void InsertItem(int index, Cell item) { item.row = owner; base.InsertItem(index, item); }
	}
}
