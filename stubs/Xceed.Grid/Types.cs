// Stand-in for Xceed Grid: enums, event arguments, cell viewer interface, editors, styles and licence key.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid
{
	public enum SortDirection { None, Ascending, Descending, Undefined }
	public enum ScrollDirection { Top, Down, End, Bottom, Last, First, Home, LastRow, Right, ScrollIntoView, ScrollToBottom }
	public enum AutoHeightMode { None, AutoWithoutMinHeight, Height, WithoutWrap }
	public enum ShowPlusMinus { Never, Always, CurrentAndHover }
	public enum HorizontalAlignment { Center }

	public class LeavingEditEventArgs : EventArgs
	{
		public LeavingEditEventArgs(object newValue) { NewValue = newValue; }
		public object NewValue { get; set; }
		public bool Cancel { get; set; }
	}
	public class EditLeftEventArgs : EventArgs { }
	public class AddingDataRowEventArgs : EventArgs
	{
		public AddingDataRowEventArgs(DataRow row) { DataRow = row; }
		public DataRow DataRow { get; }
	}
	public delegate void LeavingEditEventHandler(object sender, LeavingEditEventArgs e);
	public delegate void EditLeftEventHandler(object sender, EditLeftEventArgs e);
	public delegate void AddingDataRowEventHandler(object sender, AddingDataRowEventArgs e);

	public class GridPaintEventArgs : EventArgs
	{
		public GridPaintEventArgs(Graphics g, Rectangle r) { Graphics = g; DisplayRectangle = r; }
		public Graphics Graphics { get; }
		public Rectangle DisplayRectangle { get; }
	}

	// Paints a cell's value in the cell's rectangle; true when it painted.
	public interface ICellViewer
	{
		int GetFittedHeight(Cell cell, AutoHeightMode mode);
		int GetFittedWidth(Cell cell);
		bool PaintCellValue(GridPaintEventArgs e, Cell cell);
	}

	public class GridElementStyle { }
	public class VisualGridElementStyle : GridElementStyle
	{
		public Color BackColor { get; set; }
	}

	public class Licenser
	{
		public static string LicenseKey;
	}
}

namespace Xceed.Grid.Editors
{
	public class GridComboBox : ComboBox { }

	// As viewer it paints a check box; as editor a click toggles the cell's bool value.
	public class GridCheckBox : CheckBox, ICellViewer
	{
		int ICellViewer.GetFittedHeight(Cell cell, AutoHeightMode mode) { return 16; }
		int ICellViewer.GetFittedWidth(Cell cell) { return 16; }
		bool ICellViewer.PaintCellValue(GridPaintEventArgs e, Cell cell)
		{
			Rectangle r = e.DisplayRectangle;
			ControlPaint.DrawCheckBox(e.Graphics, r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13, cell.Value is bool && (bool)cell.Value ? ButtonState.Checked : ButtonState.Normal);
			return true;
		}
	}
}

namespace Xceed.Grid.UIStyle
{
	public enum UIStyle { Office2003, OfficeXP, Office, OutlookXP, VS2005, Xceed }
}

namespace Xceed.Grid.DataCardView { internal class Placeholder { } }
namespace Xceed.Grid.Filters { internal class Placeholder { } }
namespace Xceed.Grid.Interfaces { internal class Placeholder { } }
namespace Xceed.Utils { internal class Placeholder { } }
namespace Xceed.Utils.Collections { internal class Placeholder { } }
namespace Xceed.Utils.Exceptions { internal class Placeholder { } }
namespace Xceed.Utils.Math { internal class Placeholder { } }
