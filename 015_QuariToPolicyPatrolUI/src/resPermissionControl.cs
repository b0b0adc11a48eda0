/*
 * A scrolling list of permission check boxes, one per key, stored in a table by key. The g_loading
 * flag tells a change made through setPermissionValue from a user click, so only user clicks raise
 * PermissonChanged.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI
{
	public delegate void PermissonsChangeHandler(object sender, PermissonsChangeEventArgs e);

	public class PermissonsChangeEventArgs : EventArgs
	{
		public string Permission;
		public bool Value;

		public PermissonsChangeEventArgs(string permission, bool value)
		{
			Permission = permission;
			Value = value;
		}
	}

	/// <summary>
	/// List of permission check boxes, one line per key. A user click raises PermissonChanged.
	/// </summary>
	public class resPermissionControl : System.Windows.Forms.UserControl
	{
		private Hashtable g_lines = new Hashtable();
		private bool g_loading = false;

		public event PermissonsChangeHandler PermissonChanged;

		public resPermissionControl()
		{
			this.AutoScroll = true;
		}

		public void addLine(string key, string text, bool value)
		{
			CheckBox chk = new CheckBox();
			chk.Text = text;
			chk.Tag = key;
			// The initial value is set before the handler is attached, so adding a line raises no
			// event.
			chk.Checked = value;
			chk.Dock = DockStyle.Top;
			chk.Height = 20;
			chk.CheckedChanged += new EventHandler(Line_CheckedChanged);
			this.Controls.Add(chk);
			// With Dock Top, the control in front is docked last, so each new line appears below
			// the earlier ones and the lines read in the order they were added.
			chk.BringToFront();
			// A repeated key replaces the table entry, but the earlier box stays on screen and can
			// still raise events.
			g_lines[key] = chk;
		}

		public void setItemsEnable(bool enabled)
		{
			foreach (CheckBox chk in g_lines.Values)
				chk.Enabled = enabled;
		}

		/// <summary>
		/// Sets a line's value and enabled state without raising PermissonChanged.
		/// </summary>
		public void setPermissionValue(string key, bool value, bool enabled)
		{
			CheckBox chk = (CheckBox)g_lines[key];
			// An unknown key is ignored.
			if (chk == null)
				return;
			// The flag is set around the assignment so that the CheckedChanged it causes is not
			// reported.
			g_loading = true;
			chk.Checked = value;
			chk.Enabled = enabled;
			g_loading = false;
		}

		private void Line_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox chk = (CheckBox)sender;
			if (!g_loading && PermissonChanged != null)
				PermissonChanged(this, new PermissonsChangeEventArgs((string)chk.Tag, chk.Checked));
		}
	}
}
