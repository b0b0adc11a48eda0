// Stand-in for Xceed SmartUI: tree view and option list on the WinForms TreeView (nodes with images,
// selection, expand/collapse, double-click, check-box nodes).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Style = Xceed.SmartUI.UIStyle.UIStyle;

namespace Xceed.SmartUI.Controls.TreeView
{
	public class SmartTreeView : System.Windows.Forms.TreeView, ISmartControl, ISupportInitialize
	{
		bool quiet, dbl;

		public SmartTreeView()
		{
			TreeNodeCollection l = Nodes;
			Items = new SmartItemCollection(this, (i, it) => SmartItem.Put(l, i, it));
			SmartItem.HookTree(this);
		}
		public SmartTreeView(IContainer container) : this() { container?.Add(this); }

		public event EventHandler SelectedItemChanged;
		public event SmartItemEventHandler ItemDoubleClick;
		public SmartItemCollection Items { get; }
		public Style UIStyle { get; set; }
		public ImageList ItemsImageList { get { return ImageList; } set { ImageList = value; } }
		public void SuspendUpdate() => BeginUpdate();
		public void ResumeUpdate() => EndUpdate();
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		// Mono's TreeView forgets its selected node when a dialog closes, so the item is kept here.
		SmartItem selected;
		public SmartItem GetItemAtPoint(Point point) => GetNodeAt(point)?.Tag as SmartItem;

		/// <summary>Setting it raises SelectedItemChanged when the selection changes, also before the tree is shown.</summary>
		public SmartItem SelectedItem
		{
			get { return selected; }
			set
			{
				if (value == SelectedItem) return;
				selected = value;
				quiet = true;
				try { SelectedNode = value?.views.Find(v => v is TreeNode n && n.TreeView == this) as TreeNode; }
				finally { quiet = false; }
				SelectedItemChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (e.Node != null) selected = e.Node.Tag as SmartItem;
			if (!quiet) SelectedItemChanged?.Invoke(this, EventArgs.Empty);
		}

		// A double-click does not expand or collapse by itself; ItemDoubleClick handlers do that.
		protected override void WndProc(ref Message m) { if (m.Msg == 0x203) dbl = true; base.WndProc(ref m); }
		protected override void OnMouseUp(MouseEventArgs e) { dbl = false; base.OnMouseUp(e); }

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			if (dbl && e.Node.Tag is SmartItem i && !i.expanded) e.Cancel = true;
			base.OnBeforeExpand(e);
		}

		protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
		{
			if (dbl && e.Node.Tag is SmartItem i && i.expanded) e.Cancel = true;
			base.OnBeforeCollapse(e);
		}

		protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseDoubleClick(e);
			if (!(e.Node.Tag is SmartItem i)) return;
			ItemDoubleClick?.Invoke(this, new SmartItemEventArgs(i));
			(i as Node)?.OnDoubleClick();
		}
	}

	public class Node : SmartItem
	{
		public Node() { }
		public Node(string text) : base(text) { }
		public event EventHandler ExpandedChanged;
		public event EventHandler DoubleClick;
		public bool Expanded { get { return expanded; } set { SetExpanded(value); } }
		public int OverImageIndex { get; set; }
		public SmartItem ParentItem => parent as SmartItem;
		internal override void OnExpanded() => ExpandedChanged?.Invoke(this, EventArgs.Empty);
		internal void OnDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);
	}
}

namespace Xceed.SmartUI.Controls.OptionList
{
	/// <summary>A list of groups and check boxes: a tree with check boxes, where only CheckBoxNode items can be ticked.</summary>
	public class SmartOptionList : System.Windows.Forms.TreeView, ISmartControl
	{
		public SmartOptionList()
		{
			TreeNodeCollection l = Nodes;
			Items = new SmartItemCollection(this, (i, it) => SmartItem.Put(l, i, it));
			CheckBoxes = true;
			ShowNodeToolTips = true;
			SmartItem.HookTree(this);
		}
		public SmartOptionList(IContainer container) : this() { container?.Add(this); }

		public event SmartItemClickEventHandler ItemClick;
		public SmartItemCollection Items { get; }
		public Style UIStyle { get; set; }
		public void SuspendUpdate() => BeginUpdate();
		public void ResumeUpdate() => EndUpdate();
		ImageList ISmartControl.ItemsImageList => ImageList;
		SmartItem ISmartControl.SelectedItem { set { SelectedNode = value?.views.Find(v => v is TreeNode n && n.TreeView == this) as TreeNode; } }

		protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
		{
			base.OnBeforeCheck(e);
			if (!(e.Node.Tag is CheckBoxNode)) e.Cancel = true;
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			if (e.Node.Tag is SmartItem i && HitTest(e.Location).Location != TreeViewHitTestLocations.PlusMinus)
				ItemClick?.Invoke(this, new SmartItemClickEventArgs(i));
		}
	}

	public class Node : SmartItem
	{
		public Node() { }
		public Node(string text) : base(text) { }
		public bool Expanded { get { return expanded; } set { SetExpanded(value); } }
	}

	public class CheckBoxNode : SmartItem
	{
		public CheckBoxNode() { }
		public CheckBoxNode(string text) : base(text) { }
		public event EventHandler CheckedChanged;
		public bool Checked { get { return check; } set { SetChecked(value); } }
		internal override void OnChecked() => CheckedChanged?.Invoke(this, EventArgs.Empty);

		/// <summary>Shown on a bar or task pane group as a real check box.</summary>
		internal override ToolStripItem NewView()
		{
			CheckBox c = new CheckBox { AutoSize = true };
			c.CheckedChanged += (s, e) => SetChecked(c.Checked);
			return new ToolStripControlHost(c) { ControlAlign = ContentAlignment.MiddleLeft };
		}
	}
}
