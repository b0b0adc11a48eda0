// Stand-in for Xceed SmartUI: menu bar, tool bar and status bar on WinForms MenuStrip, ToolStrip and StatusStrip,
// with their items (menus, pop-up menus, tools, check/combo/label/mixed tools, status panels).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Style = Xceed.SmartUI.UIStyle.UIStyle;

namespace Xceed.SmartUI.Controls.MenuBar
{
	public class SmartMenuBar : MenuStrip, ISmartControl, ISupportInitialize
	{
		public SmartMenuBar()
		{
			ToolStripItemCollection l = base.Items;
			Items = new SmartItemCollection(this, (i, it) => SmartItem.Put(l, i, it));
			AutoSize = false;
		}
		public SmartMenuBar(IContainer container) : this() { container?.Add(this); }
		public new SmartItemCollection Items { get; }
		/// <summary>
		/// In this stub UIStyle is only stored and nothing reads it, so the bar keeps the default
		/// MenuStrip look, whereas in the library setting it changes how the control is drawn.
		/// </summary>
		public Style UIStyle { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
		ImageList ISmartControl.ItemsImageList => ImageList;
		SmartItem ISmartControl.SelectedItem { set { } }
		void ISmartControl.SuspendUpdate() => SuspendLayout();
		void ISmartControl.ResumeUpdate() => ResumeLayout();
	}

	public class MainMenuItem : SmartItem
	{
		public MainMenuItem() { }
		public MainMenuItem(string text) : base(text) { }
	}

	public class PopupMenuItem : SmartItem
	{
		public PopupMenuItem() { }
		public PopupMenuItem(string text) : base(text) { }
		public bool FitHeightToLayout { get; set; }
		public bool FitWidthToLayout { get; set; }
		public void OpenDropDown() => Open();
	}

	public class MenuItem : SmartItem
	{
		public MenuItem() { }
		public MenuItem(string text) : base(text) { }
	}

	public class SeparatorMenuItem : SmartItem
	{
		internal override ToolStripItem NewView() => new ToolStripSeparator();
	}
}

namespace Xceed.SmartUI.Controls.ToolBar
{
	public class SmartToolBar : ToolStrip, ISmartControl, ISupportInitialize
	{
		public SmartToolBar()
		{
			ToolStripItemCollection l = base.Items;
			Items = new SmartItemCollection(this, (i, it) => SmartItem.Put(l, i, it));
			GripStyle = ToolStripGripStyle.Hidden;
		}
		/// <summary>A bar set two rows high or more (018's message header, one row per pair of fields) puts the items that
		/// do not fit a row on to the next; one-row bars keep their single row.</summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if ((specified & BoundsSpecified.Height) != 0 && Orientation == Orientation.Horizontal && height >= 2 * DefaultSize.Height)
				LayoutStyle = ToolStripLayoutStyle.Flow;
			base.SetBoundsCore(x, y, width, height, specified);
		}
		public SmartToolBar(IContainer container) : this() { container?.Add(this); }
		public new SmartItemCollection Items { get; }
		/// <summary>
		/// As on the menu bar, this UIStyle is only stored and never changes the look, unlike the
		/// library's, which restyles the bar.
		/// </summary>
		public Style UIStyle { get; set; }
		public ImageList ItemsImageList { get { return ImageList; } set { ImageList = value; foreach (SmartItem i in Items) i.SyncAll(); } }
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		SmartItem ISmartControl.SelectedItem { set { } }
		void ISmartControl.SuspendUpdate() => SuspendLayout();
		void ISmartControl.ResumeUpdate() => ResumeLayout();
	}

	public class SmartToolItem : SmartItem
	{
		public SmartToolItem() { }
		public SmartToolItem(string text) : base(text) { }
	}

	public class Tool : SmartToolItem
	{
		public Tool() { }
		public Tool(int imageIndex) { this.imageIndex = imageIndex; }
		public Tool(string text) : base(text) { }
		public Tool(string text, int imageIndex) : base(text) { this.imageIndex = imageIndex; }
		internal override ToolStripItem NewView() => new ToolStripButton();
	}

	public class SeparatorTool : SmartToolItem
	{
		public Cursor Cursor { get; set; }
		internal override ToolStripItem NewView() => new ToolStripSeparator();
	}

	public class LabelTool : SmartToolItem
	{
		public LabelTool() { }
		public LabelTool(string text) : base(text) { }
		public int Width { get { return width; } set { width = value; Sync(); } }
		public int TextWidth { get; set; }
		internal override ToolStripItem NewView() => new ToolStripLabel { TextAlign = ContentAlignment.MiddleLeft };
	}

	public class CheckTool : SmartToolItem
	{
		public CheckTool() { }
		public CheckTool(int imageIndex) { this.imageIndex = imageIndex; }
		public event EventHandler CheckedChanged;
		public bool Checked { get { return check; } set { SetChecked(value); } }
		internal override void OnChecked() => CheckedChanged?.Invoke(this, EventArgs.Empty);
		internal override ToolStripItem NewView()
		{
			ToolStripButton b = new ToolStripButton { CheckOnClick = true };
			b.CheckedChanged += (s, e) => SetChecked(b.Checked);
			return b;
		}
	}

	public class ComboBoxItem : SmartItem
	{
		public ComboBoxItem() { }
		public ComboBoxItem(string text) : base(text) { }
		public override string ToString() => Text;
	}

	public class ComboBoxTool : SmartToolItem
	{
		SmartItem selected;
		public event EventHandler SelectedItemChanged;
		public int Width { get { return width; } set { width = value; Sync(); } }

		public SmartItem SelectedItem
		{
			get { return selected; }
			set { if (selected == value) return; selected = value; Sync(); SelectedItemChanged?.Invoke(this, EventArgs.Empty); }
		}

		internal override ToolStripItem NewView()
		{
			ToolStripComboBox c = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			c.SelectedIndexChanged += (s, e) => { if (c.SelectedItem != null) SelectedItem = (SmartItem)c.SelectedItem; };
			return c;
		}

		internal override void Sync(object v) { base.Sync(v); ((ToolStripComboBox)v).SelectedItem = selected; }

		internal override void ItemsChanged(int i, SmartItem it)
		{
			base.ItemsChanged(i, it);
			if (Items.IndexOf(selected) < 0) selected = null;
		}
	}

	public class MixedTool : SmartToolItem
	{
		public MixedTool(int imageIndex) { this.imageIndex = imageIndex; }
		public void OpenDropDown() => Open();
		internal override ToolStripItem NewView() => new ToolStripSplitButton();
	}

	public class MenuTool : SmartToolItem
	{
		internal override ToolStripItem NewView() => new ToolStripDropDownButton();
	}
}

namespace Xceed.SmartUI.Controls.StatusBar
{
	public class SmartStatusBar : StatusStrip, ISmartControl
	{
		public SmartStatusBar()
		{
			ToolStripItemCollection l = base.Items;
			Items = new SmartItemCollection(this, (i, it) => SmartItem.Put(l, i, it));
		}
		public SmartStatusBar(IContainer container) : this() { container?.Add(this); }
		public new SmartItemCollection Items { get; }
		ImageList ISmartControl.ItemsImageList => ImageList;
		SmartItem ISmartControl.SelectedItem { set { } }
		void ISmartControl.SuspendUpdate() => SuspendLayout();
		void ISmartControl.ResumeUpdate() => ResumeLayout();
	}

	public class SpringPanel : SmartItem
	{
		internal override ToolStripItem NewView() => new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
	}

	public class ProgressPanel : SmartItem
	{
		int value;
		public int Value { get { return value; } set { this.value = value; Sync(); } }
		internal override ToolStripItem NewView() => new ToolStripProgressBar();

		internal override void Sync(object v)
		{
			base.Sync(v);
			ToolStripProgressBar p = (ToolStripProgressBar)v;
			p.Value = Math.Max(p.Minimum, Math.Min(p.Maximum, value));
		}
	}
}
