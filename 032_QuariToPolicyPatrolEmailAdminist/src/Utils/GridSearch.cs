using System;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Type-ahead search for a grid: the characters typed within a second select the first row
	/// whose cell in the given field starts with them.
	/// </summary>
	public class GridSearch
	{
		private GridControl g_grid;
		private string g_fieldname;
		private string g_text = "";
		private DateTime g_lastkey = DateTime.MinValue;

		public GridSearch(GridControl Grid, string FieldName)
		{
			g_grid = Grid;
			g_fieldname = FieldName;
		}

		public void DoSearch(char KeyChar)
		{
			if (char.IsControl(KeyChar)) return;
			if ((DateTime.Now - g_lastkey).TotalSeconds > 1) g_text = "";
			g_lastkey = DateTime.Now;
			g_text += KeyChar;
			foreach (DataRow row in g_grid.DataRows)
			{
				object value = row.Cells[g_fieldname].Value;
				if (value != null && value.ToString().StartsWith(g_text, StringComparison.OrdinalIgnoreCase))
				{
					g_grid.SelectedRows.Clear();
					g_grid.SelectedRows.Add(row);
					g_grid.CurrentRow = row;
					row.BringIntoView();
					return;
				}
			}
		}
	}
}
