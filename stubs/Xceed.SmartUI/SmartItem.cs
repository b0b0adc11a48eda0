// Stand-in for Xceed SmartUI: the item model shared by all SmartUI controls. An item keeps its own state and
// mirrors it into every WinForms object that shows it (ToolStripItem, TreeNode, TabPage, task pane group).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI
{
	public delegate void SmartItemClickEventHandler(object sender, SmartItemClickEventArgs e);
	public delegate void SmartItemEventHandler(object sender, SmartItemEventArgs e);
	public delegate void SmartItemPaintEventHandler(object sender, SmartItemPaintEventArgs e);

	public class SmartItemEventArgs : EventArgs
	{
		public SmartItemEventArgs(SmartItem item) { Item = item; }
		public SmartItem Item { get; }
	}

	public class SmartItemClickEventArgs : SmartItemEventArgs
	{
		public SmartItemClickEventArgs(SmartItem item) : base(item) { }
	}

	public class SmartItemPaintEventArgs : SmartItemEventArgs
	{
		internal SmartItemPaintEventArgs(SmartItem item, Graphics g, Rectangle bounds) : base(item) { Graphics = g; Bounds = bounds; SmartPaint = new SmartPaint(g); }
		public Graphics Graphics { get; }
		public Rectangle Bounds { get; }
		public SmartPaint SmartPaint { get; }
	}

	public class SmartPaint
	{
		readonly Graphics g;
		internal SmartPaint(Graphics g) { this.g = g; }
		public void DrawRectangle(Color color, Rectangle r) { using (Pen p = new Pen(color)) g.DrawRectangle(p, r); }
	}

	public static class Licenser
	{
		public static string LicenseKey { get; set; }
	}

	/// <summary>What every SmartUI control offers to its items (ParentSmartControl).</summary>
	public interface ISmartControl
	{
		SmartItemCollection Items { get; }
		ImageList ItemsImageList { get; }
		SmartItem SelectedItem { set; }
		Form FindForm();
		void SuspendUpdate();
		void ResumeUpdate();
	}

	public class SmartItem
	{
		internal readonly List<object> views = new List<object>();
		internal object parent;
		internal string text = "", tip;
		internal Image image;
		internal int imageIndex = -1, width;
		internal bool visible = true, enabled = true, expanded, check;
		Font font;
		ContextMenuStrip menu;

		public SmartItem() { Items = new SmartItemCollection(this, ItemsChanged); }
		public SmartItem(string text) : this() { this.text = text; }

		public event SmartItemClickEventHandler Click;
		public event SmartItemPaintEventHandler Paint;
		public object Tag { get; set; }
		public SmartItemCollection Items { get; }
		public string Text { get { return text; } set { text = value; Sync(); } }
		public Image Image { get { return image; } set { image = value; Sync(); } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Sync(); } }
		public bool Visible { get { return visible; } set { visible = value; Sync(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
		public string ToolTipText { get { return tip; } set { tip = value; Sync(); } }
		public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; Sync(); } }
		public bool UseMnemonic { get; set; }
		public ISmartControl ParentSmartControl => parent as ISmartControl ?? (parent as SmartItem)?.ParentSmartControl;
		public int Index => parent is SmartItem p ? p.Items.IndexOf(this) : parent is ISmartControl c ? c.Items.IndexOf(this) : -1;

		public Rectangle Bounds
		{
			get
			{
				object v = views.Count > 0 ? views[views.Count - 1] : null;
				return v is TreeNode n ? n.Bounds : v is ToolStripItem t ? t.Bounds : v is Control c ? c.Bounds : Rectangle.Empty;
			}
		}

		public void Select() { ISmartControl c = ParentSmartControl; if (c != null) c.SelectedItem = this; }

		internal virtual ImageList Images => parent is SmartItem p ? p.Images : (parent as ISmartControl)?.ItemsImageList;
		internal virtual ToolStripItem NewView() => new ToolStripMenuItem();
		internal virtual IList Sub(object v) => v is TreeNode n ? n.Nodes : v is ToolStripDropDownItem d ? d.DropDownItems : (IList)(v as ToolStripComboBox)?.Items;
		internal virtual void OnExpanded() { }
		internal virtual void OnChecked() { }
		internal virtual void ItemsChanged(int i, SmartItem it) { foreach (object v in views.ToArray()) Put(Sub(v), i, it); }

		internal void SetExpanded(bool v) { if (expanded == v) return; expanded = v; Sync(); OnExpanded(); }
		internal void SetChecked(bool v) { if (check == v) return; check = v; Sync(); OnChecked(); }
		internal void Sync() { foreach (object v in views.ToArray()) Sync(v); }
		internal void SyncAll() { Sync(); foreach (SmartItem i in Items) i.SyncAll(); }

		internal virtual void Sync(object v)
		{
			if (v is TreeNode n)
			{
				n.Text = text;
				n.ToolTipText = tip;
				n.Checked = check;
				System.Windows.Forms.TreeView tv = n.TreeView;
				if (image != null && tv != null)
				{
					// Images given as Image objects go into the tree's list (made on demand, blank first).
					if (tv.ImageList == null) { tv.ImageList = new ImageList(); tv.ImageList.Images.Add(new Bitmap(16, 16)); }
					string key = image.GetHashCode().ToString();
					if (!tv.ImageList.Images.ContainsKey(key)) tv.ImageList.Images.Add(key, image);
					n.ImageKey = n.SelectedImageKey = key;
				}
				else n.ImageIndex = n.SelectedImageIndex = imageIndex;
				if (expanded != n.IsExpanded) { if (expanded) n.Expand(); else n.Collapse(); }
			}
			else if (v is ToolStripItem t)
			{
				if (!(t is ToolStripComboBox)) t.Text = text;
				t.ToolTipText = tip;
				t.Visible = visible;
				t.Enabled = enabled;
				ImageList il = Images;
				t.Image = image ?? (imageIndex >= 0 && il != null && imageIndex < il.Images.Count ? il.Images[imageIndex] : null);
				if (font != null) t.Font = font;
				// a fixed width keeps at least a line of text's height (a flowing bar does not stretch its items)
				if (width > 0) { t.AutoSize = false; t.Size = new Size(width, Math.Max(t.Height, t.Font.Height)); }
				if (t is ToolStripButton b) b.Checked = check;
				if (t is ToolStripControlHost h && h.Control is CheckBox c) { c.Checked = check; c.BackColor = h.Owner?.BackColor ?? c.BackColor; h.Size = c.GetPreferredSize(System.Drawing.Size.Empty); }
			}
			else if (v is TabPage p) { p.Text = text; p.ImageIndex = imageIndex; }
		}

		internal void OnClick() => Click?.Invoke(this, new SmartItemClickEventArgs(this));

		/// <summary>Makes the WinForms object that shows this item in list l (the item itself for combo lists).</summary>
		object ViewFor(IList l)
		{
			if (l is TreeNodeCollection) { TreeNode n = new TreeNode(); n.Tag = this; views.Add(n); return n; }
			if (l is TabControl.TabPageCollection) { TabPage p = new TabPage(); p.Tag = this; views.Add(p); return p; }
			if (!(l is ToolStripItemCollection)) return this;
			ToolStripItem t = NewView();
			t.Tag = this;
			if (t is ToolStripSplitButton sb) sb.ButtonClick += (s, e) => OnClick(); else t.Click += (s, e) => OnClick();
			t.Paint += (s, e) => Paint?.Invoke(this, new SmartItemPaintEventArgs(this, e.Graphics, new Rectangle(Point.Empty, t.Size)));
			views.Add(t);
			return t;
		}

		/// <summary>Mirrors a change of an item list into the WinForms list l: insert it at i, or remove at i (it null), or clear (i -1).</summary>
		internal static void Put(IList l, int i, SmartItem it)
		{
			if (l == null) return;
			if (it == null)
			{
				for (int k = i < 0 ? l.Count - 1 : i; k >= Math.Max(i, 0); k--) { Drop(l[k]); l.RemoveAt(k); }
				return;
			}
			object v = it.ViewFor(l);
			if (l is ToolStripItemCollection c) c.Insert(i, (ToolStripItem)v);
			else if (l is TabControl.TabPageCollection p) p.Insert(i, (TabPage)v);
			else l.Insert(i, v);
			if (v == it) return;
			IList s = it.Items.Count > 0 ? it.Sub(v) : null;
			for (int k = 0; k < it.Items.Count; k++) Put(s, k, it.Items[k]);
			it.Sync(v);
		}

		static void Drop(object v)
		{
			SmartItem s = ((v as TreeNode)?.Tag ?? (v as ToolStripItem)?.Tag ?? (v as Control)?.Tag) as SmartItem;
			if (s == null || !s.views.Remove(v) || s.Items.Count == 0) return;
			foreach (object c in s.Sub(v)) Drop(c);
		}

		/// <summary>Opens the item's drop-down: in place when it is shown on a visible bar, else as a context menu at its (hidden) host bar.</summary>
		internal void Open()
		{
			foreach (object v in views)
				if (v is ToolStripDropDownItem d && d.Available && d.Owner != null && d.Owner.Visible) { d.ShowDropDown(); return; }
			if (menu == null) menu = new ContextMenuStrip();
			Put(menu.Items, -1, null);
			for (int k = 0; k < Items.Count; k++) Put(menu.Items, k, Items[k]);
			Control host = ParentSmartControl as Control;
			if (host?.Parent != null) menu.Show(host.Parent, host.Location); else menu.Show(Cursor.Position);
		}

		internal static void HookTree(System.Windows.Forms.TreeView tv)
		{
			tv.HideSelection = false;
			tv.AfterExpand += (s, e) => (e.Node.Tag as SmartItem)?.SetExpanded(true);
			tv.AfterCollapse += (s, e) => (e.Node.Tag as SmartItem)?.SetExpanded(false);
			tv.AfterCheck += (s, e) => (e.Node.Tag as SmartItem)?.SetChecked(e.Node.Checked);
		}
	}

	public class SmartItemCollection : IEnumerable
	{
		readonly List<SmartItem> list = new List<SmartItem>();
		readonly object owner;
		readonly Action<int, SmartItem> changed;

		internal SmartItemCollection(object owner, Action<int, SmartItem> changed) { this.owner = owner; this.changed = changed; }

		public int Count => list.Count;
		public SmartItem this[int index] => list[index];
		public IEnumerator GetEnumerator() => list.ToArray().GetEnumerator();
		public int IndexOf(SmartItem item) => list.IndexOf(item);
		public void Add(SmartItem item) => Insert(list.Count, item);
		public void Add(string text) => Add(new Controls.ToolBar.ComboBoxItem(text));
		public void AddRange(object[] items) { foreach (SmartItem i in items) Add(i); }
		public void Remove(SmartItem item) { int i = list.IndexOf(item); if (i >= 0) RemoveAt(i); }
		public void SelectFirstItem() { if (list.Count > 0) list[0].Select(); }

		public void Insert(int index, SmartItem item)
		{
			list.Insert(index, item);
			if (item.parent == null) item.parent = owner;
			changed(index, item);
		}

		public void RemoveAt(int index)
		{
			Release(list[index]);
			list.RemoveAt(index);
			changed(index, null);
		}

		public void Clear()
		{
			foreach (SmartItem i in list) Release(i);
			list.Clear();
			changed(-1, null);
		}

		void Release(SmartItem i) { if (i.parent == owner) i.parent = null; }
	}
}

namespace Xceed.SmartUI.UIStyle
{
	public enum UIStyle { Office2003, OfficeXP, Office2000, WindowsClassic, Hosting, Office2002, OutlookXP, VisualStudio2005, Xceed, Blue2003, Default, Lunar, MicrosoftOfficeXP, Professional2003, SmartBar, Standard, UseControlStyle, VS2003, Visual2005, WinXP }
}
