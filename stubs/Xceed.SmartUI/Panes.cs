// Stand-in for Xceed SmartUI: tab strip on the WinForms TabControl (tabs only) and explorer task pane on a panel of
// collapsible groups whose tasks are links on a vertical ToolStrip.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Style = Xceed.SmartUI.UIStyle.UIStyle;

namespace Xceed.SmartUI.Controls.TabStrip
{
	/// <summary>The selection is the strip's own: it changes only when set or when the user picks a tab.</summary>
	public class SmartTabStrip : System.Windows.Forms.TabControl, ISmartControl
	{
		SmartItem selected;
		bool quiet;

		public SmartTabStrip()
		{
			Items = new SmartItemCollection(this, (i, it) =>
			{
				quiet = true;
				SmartItem.Put(TabPages, i, it);
				if (Items.IndexOf(selected) < 0) selected = null;
				SelectedIndex = Items.IndexOf(selected);
				quiet = false;
			});
		}
		public SmartTabStrip(IContainer container) : this() { container?.Add(this); }

		public event EventHandler SelectedItemChanged;
		public SmartItemCollection Items { get; }
		public ImageList ItemsImageList { get { return ImageList; } set { ImageList = value; } }
		void ISmartControl.SuspendUpdate() => SuspendLayout();
		void ISmartControl.ResumeUpdate() => ResumeLayout();

		public SmartItem SelectedItem
		{
			get { return selected; }
			set
			{
				if (selected == value) return;
				selected = value;
				quiet = true;
				SelectedIndex = Items.IndexOf(value);
				quiet = false;
				SelectedItemChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!quiet && SelectedTab != null) SelectedItem = SelectedTab.Tag as SmartItem;
		}
	}

	public class Tab : SmartItem
	{
		public Tab() { }
		public Tab(string text) : base(text) { }
		public Tab(string text, int imageIndex) : base(text) { this.imageIndex = imageIndex; }
	}
}

namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
	public class SmartExplorerTaskPane : Panel, ISmartControl
	{
		public SmartExplorerTaskPane()
		{
			Items = new SmartItemCollection(this, (i, it) => Fill());
			AutoScroll = true;
			// The colours and padding are fixed here, so the pane looks the same whatever UIStyle
			// is set to, unlike the library, where the style sets the pane's look.
			BackColor = Color.FromArgb(214, 223, 247);
			Padding = new Padding(10, 0, 10, 10);
		}
		public SmartExplorerTaskPane(IContainer container) : this() { container?.Add(this); }

		public SmartItemCollection Items { get; }
		/// <summary>
		/// UIStyle is only stored in this stub and is read nowhere, unlike the library, where it
		/// changes how the pane is drawn.
		/// </summary>
		public Style UIStyle { get; set; }
		ImageList ISmartControl.ItemsImageList => null;
		SmartItem ISmartControl.SelectedItem { set { } }
		void ISmartControl.SuspendUpdate() => SuspendLayout();
		void ISmartControl.ResumeUpdate() => ResumeLayout();

		/// <summary>Groups dock to the top; the last one added to Controls is the topmost.</summary>
		void Fill()
		{
			SuspendLayout();
			Controls.Clear();
			for (int i = Items.Count - 1; i >= 0; i--)
				if (Items[i] is Group g) Controls.Add(g.Box());
			ResumeLayout();
		}
	}

	public class Group : SmartItem
	{
		Panel box;
		Label head;
		ToolStrip strip;
		ImageList images;

		public Group() { expanded = true; }
		public Group(string text) : base(text) { expanded = true; }
		public event EventHandler ExpandedChanged;
		public bool Expanded { get { return expanded; } set { SetExpanded(value); } }
		public ImageList ItemsImageList { get { return images; } set { images = value; SyncAll(); } }
		internal override ImageList Images => images ?? base.Images;
		internal override void OnExpanded() => ExpandedChanged?.Invoke(this, EventArgs.Empty);
		internal override IList Sub(object v) => strip.Items;

		/// <summary>The group as shown: a header that expands or collapses it above a vertical strip of its items.</summary>
		internal Control Box()
		{
			if (box != null) return box;
			strip = new ToolStrip { Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, BackColor = Color.FromArgb(239, 243, 255), RenderMode = ToolStripRenderMode.System };
			head = new Label { Dock = DockStyle.Top, Height = 25, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Control.DefaultFont, FontStyle.Bold), ForeColor = Color.FromArgb(33, 93, 198), BackColor = Color.White, Cursor = Cursors.Hand };
			head.Click += (s, e) => Expanded = !Expanded;
			box = new Panel { Dock = DockStyle.Top, Padding = new Padding(0, 12, 0, 0), Tag = this };
			box.Controls.Add(strip);
			box.Controls.Add(head);
			strip.Layout += (s, e) => Fit();
			views.Add(box);
			for (int k = 0; k < Items.Count; k++) Put(strip.Items, k, Items[k]);
			Sync(box);
			return box;
		}

		internal override void Sync(object v)
		{
			if (v != box) { base.Sync(v); return; }
			head.Text = text;
			box.Visible = visible;
			strip.Visible = expanded;
			Fit();
		}

		void Fit() => box.Height = box.Padding.Vertical + head.Height + (expanded ? strip.PreferredSize.Height : 0);
	}

	public class Task : SmartItem
	{
		public Task() { }
		public Task(string text) : base(text) { }
		public Color OverForeColor { get; set; }
		internal override ToolStripItem NewView() => new ToolStripLabel { IsLink = true, LinkBehavior = LinkBehavior.HoverUnderline, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
	}
}

// Namespaces that the code only imports.
namespace Xceed.SmartUI.Controls.ButtonBar { class Unused { } }
namespace Xceed.SmartUI.Controls.ButtonControl.VistaButton { class Unused { } }
namespace Xceed.SmartUI.Controls.ButtonItem { class Unused { } }
namespace Xceed.SmartUI.Controls.ButtonPanel { class Unused { } }
namespace Xceed.SmartUI.Controls.CirclesMenu { class Unused { } }
namespace Xceed.SmartUI.Controls.DockSite { class Unused { } }
namespace Xceed.SmartUI.Controls.ExpandablePanel { class Unused { } }
namespace Xceed.SmartUI.Controls.FileExplorer { class Unused { } }
namespace Xceed.SmartUI.Controls.GridControl { class Unused { } }
namespace Xceed.SmartUI.Controls.IconBar { class Unused { } }
namespace Xceed.SmartUI.Controls.ItemBar { class Unused { } }
namespace Xceed.SmartUI.Controls.ListView { class Unused { } }
namespace Xceed.SmartUI.Controls.MessageBox { class Unused { } }
namespace Xceed.SmartUI.Controls.ProductBar { class Unused { } }
namespace Xceed.SmartUI.Controls.SkinFolderTabBar.Helper { class Unused { } }
namespace Xceed.SmartUI.Controls.Spin { class Unused { } }
namespace Xceed.SmartUI.Controls.Splitter { class Unused { } }
namespace Xceed.SmartUI.Controls.Stack { class Unused { } }
namespace Xceed.SmartUI.Controls.StateProvider.TreeView { class Unused { } }
namespace Xceed.SmartUI.Controls.TabControl { class Unused { } }
namespace Xceed.SmartUI.Controls.TabbedMDI { class Unused { } }
namespace Xceed.SmartUI.Controls.TabbedSplitter { class Unused { } }
namespace Xceed.SmartUI.Controls.TaskPane { class Unused { } }
namespace Xceed.SmartUI.Controls.UpDown { class Unused { } }
namespace Xceed.SmartUI.Converters.FileSize { class Unused { } }
namespace Xceed.SmartUI.ErrorProvider { class Unused { } }
namespace Xceed.SmartUI.NET.Helper { class Unused { } }
namespace Xceed.SmartUI.SmartTaskBar.WinXP { class Unused { } }
namespace Xceed.SmartUI.Util { class Unused { } }
namespace Xceed.SmartUI.Wizard { class Unused { } }
