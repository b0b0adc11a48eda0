/*
 * Builds a small fixed-size dialog entirely in code: each label and its field share a 28-pixel
 * row, the browse button sits beside the first row, and OK and Cancel close the form with their
 * dialog results.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI.Misc
{
	internal class MiscUtils
	{
		/// <summary>
		/// Lays out a small dialog: one labelled field per line, browse button beside the first
		/// field, OK and Cancel at the bottom.
		/// </summary>
		public static void Layout(Form f, string[] labels, Control[] fields, Button browse)
		{
			f.FormBorderStyle = FormBorderStyle.FixedDialog;
			f.StartPosition = FormStartPosition.CenterParent;
			f.MinimizeBox = f.MaximizeBox = f.ShowInTaskbar = false;
			// The height grows by 28 px per row plus 40 for the buttons, so two labels give 40 +
			// 56 = 96; fields needs at least as many entries as labels.
			f.ClientSize = new Size(400, 40 + 28 * labels.Length);
			for (int i = 0; i < labels.Length; i++)
			{
				Label l = new Label();
				l.Text = labels[i];
				l.SetBounds(8, 12 + 28 * i, 100, 20);
				fields[i].SetBounds(110, 10 + 28 * i, 244, 20);
				f.Controls.Add(l);
				f.Controls.Add(fields[i]);
			}
			// Browse lines up with the first row only, from y 9 to 31.
			browse.SetBounds(360, 9, 32, 22);
			f.Controls.Add(browse);
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			// The buttons sit 30 px above the bottom, so a height of 96 puts them at y 66.
			ok.SetBounds(236, f.ClientSize.Height - 30, 75, 23);
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(317, f.ClientSize.Height - 30, 75, 23);
			f.Controls.Add(ok);
			f.Controls.Add(cancel);
			// Enter and Escape press OK and Cancel, and their DialogResult closes the form.
			f.AcceptButton = ok;
			f.CancelButton = cancel;
		}
	}
}
