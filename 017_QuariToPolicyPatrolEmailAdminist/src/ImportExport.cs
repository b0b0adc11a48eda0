/*
 * Moves filter-list entries between a grid's row list and plain text files or the directory, and
 * tidies the list. Every import path goes through Add. Add seeds a set with the live entries from
 * Entries and appends only values that are trimmed, non-empty and not yet seen, lowercased for
 * e-mail and file lists but not for words. Export writes live, non-empty cells as lines. Pack
 * walks a snapshot of the rows and keeps the first occurrence of each value. Rows whose DEL_ROW
 * cell is true are ignored when building sets, exporting and packing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Import, export and pack of the filter lists (one entry a line in a text file). Added rows are new
	/// (REC_NO 0, NEW_ROW); pack strikes out stored duplicates and empty entries (DEL_ROW) and drops new ones.
	/// </summary>
	public class ImportExport
	{
		/// <summary>
		/// Each wrapper fixes the grid column and the case rule; word lists keep case, so "Spam"
		/// and "spam" stay distinct.
		/// </summary>
		public static void ImportEmailsFromFile(Form Owner, DataRowList Rows) { Import(Owner, Rows, "EMAIL", true); }
		public static void ExportEmailsToFile(Form Owner, DataRowList Rows) { Export(Owner, Rows, "EMAIL"); }
		public static void PackEmails(Form Owner, DataRowList Rows) { Pack(Rows, "EMAIL", true); }
		public static void ImportFileNamesFromFile(Form Owner, DataRowList Rows) { Import(Owner, Rows, "FILE", true); }
		public static void ExportFileNamesToFile(Form Owner, DataRowList Rows) { Export(Owner, Rows, "FILE"); }
		public static void PackFileNames(Form Owner, DataRowList Rows) { Pack(Rows, "FILE", true); }
		public static void ImportWordsFromFile(Form Owner, DataRowList Rows) { Import(Owner, Rows, "WORD", false); }
		public static void ExportWordsToFile(Form Owner, DataRowList Rows) { Export(Owner, Rows, "WORD"); }
		public static void PackWords(Form Owner, DataRowList Rows) { Pack(Rows, "WORD", false); }

		/// <summary>Adds the e-mail addresses of the directory's contacts (ADUtils) that the list lacks.</summary>
		public static void ImportContactEmailsFromAD(Form Owner, DataRowList Rows)
		{
			Hashtable emails;
			// On failure an error box is shown and the list is left unchanged.
			if (!ADUtils.GetAllContactEmails("", out emails))
			{
				MessageBox.Show(Owner, ResourceUtils.GetString("PP4_FILTERS_IMPORTEXPORT_ADFAILED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Only the table's keys are used as addresses; Add trims and lowercases them like file
			// lines.
			Add(Owner, Rows, "EMAIL", true, emails.Keys);
		}

		private static void Import(Form Owner, DataRowList Rows, string Field, bool IgnoreCase)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = ResourceUtils.GetString("PP4_FILTERS_IMPORTEXPORT_FILTER");
			if (dlg.ShowDialog(Owner) == DialogResult.OK)
				Add(Owner, Rows, Field, IgnoreCase, File.ReadAllLines(dlg.FileName));
			dlg.Dispose();
		}

		private static void Add(Form Owner, DataRowList Rows, string Field, bool IgnoreCase, ICollection Values)
		{
			Hashtable seen = Entries(Rows, Field, IgnoreCase);
			int count = 0;
			foreach (string line in Values)
			{
				string value = line.Trim();
				if (IgnoreCase) value = value.ToLower();
				if (value.Length == 0 || seen.ContainsKey(value)) continue;
				seen[value] = null;
				DataRow row = Rows.AddNew();
				row.Cells[Field].Value = value;
				// REC_NO 0 marks a row that was never stored; Pack removes such rows outright
				// instead of striking them out.
				row.Cells["REC_NO"].Value = 0;
				row.Cells["NEW_ROW"].Value = true;
				row.Cells["CHANGED_ROW"].Value = true;
				row.Cells["DEL_ROW"].Value = false;
				row.EndEdit();
				count++;
			}
			// The count is reported even when it is 0.
			MessageBox.Show(Owner, ResourceUtils.GetString("PP4_FILTERS_IMPORTEXPORT_IMPORTED", count.ToString()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private static void Export(Form Owner, DataRowList Rows, string Field)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = ResourceUtils.GetString("PP4_FILTERS_IMPORTEXPORT_FILTER");
			if (dlg.ShowDialog(Owner) == DialogResult.OK)
			{
				ArrayList lines = new ArrayList();
				foreach (DataRow row in Rows)
					if (!Deleted(row) && Convert.ToString(row.Cells[Field].Value).Length > 0)
						lines.Add(row.Cells[Field].Value.ToString());
				File.WriteAllLines(dlg.FileName, (string[])lines.ToArray(typeof(string)));
			}
			dlg.Dispose();
		}

		private static void Pack(DataRowList Rows, string Field, bool IgnoreCase)
		{
			Hashtable seen = new Hashtable();
			// The loop runs over a copy because Rows.Remove changes the list during iteration.
			foreach (DataRow row in new ArrayList(Rows))
			{
				if (Deleted(row)) continue;
				string value = Convert.ToString(row.Cells[Field].Value).Trim();
				if (IgnoreCase) value = value.ToLower();
				// The first live occurrence is kept, and an empty value always falls through. For
				// example, rows "b", "B", "" with case ignored: "b" is kept, while "B" and "" are
				// struck out if stored or removed if new.
				if (value.Length > 0 && !seen.ContainsKey(value)) { seen[value] = null; continue; }
				if (Convert.ToInt32(row.Cells["REC_NO"].Value) > 0)
				{
					// A stored duplicate stays in the grid, read-only and struck through, with
					// DEL_ROW set so the other steps skip it.
					row.ReadOnly = true;
					row.Font = new Font(row.Font, FontStyle.Strikeout);
					row.Cells["DEL_ROW"].Value = true;
				}
				else
					Rows.Remove(row);
			}
		}

		private static Hashtable Entries(DataRowList Rows, string Field, bool IgnoreCase)
		{
			Hashtable seen = new Hashtable();
			foreach (DataRow row in Rows)
			{
				string value = Convert.ToString(row.Cells[Field].Value).Trim();
				// Deleted rows are left out of the set, so an import can add again a value whose
				// row is marked deleted.
				if (!Deleted(row)) seen[IgnoreCase ? value.ToLower() : value] = null;
			}
			return seen;
		}

		private static bool Deleted(DataRow Row)
		{
			// Any cell that is not a boxed true, including null, counts as not deleted.
			return Row.Cells["DEL_ROW"].Value is bool && (bool)Row.Cells["DEL_ROW"].Value;
		}
	}
}
