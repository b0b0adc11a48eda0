/*
 * A Windows Forms user control that edits one text in up to two views. The first is a WebBrowser
 * put into design mode for WYSIWYG HTML, paired with a text box for its source; the second is a
 * RichTextBox that serves as either the RTF or the plain editor. The EditorFormat setter decides
 * which tab pages sit in tcMain by parking the rest in an invisible tab control, and
 * ShowHideToolbarOptions then enables the tools that fit the selected page. Toolbar and menu
 * handlers act on the selected editor, sending execCommand calls to the HTML document or setting
 * SelectionFont and SelectionColor on the rich text box, while UpdateToolbarSelection reads
 * formatting back with suspendupdate set. Text moves between views only through explicit steps:
 * the HTML sub-tab switch, copy-to, import, export and the text properties.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI.Resources;
using Resources = QuariTo.PolicyPatrol.UI.Resources;
using Misc = QuariTo.PolicyPatrol.UI.Misc;

namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// PP4 Multi-purpose Editor.
	/// </summary>
	public class MultiEditor : System.Windows.Forms.UserControl, IDocHostUIHandler
	{
		private const int S_OK = 0;
		/// <summary>
		/// HRESULT carried by the COMException that each IDocHostUIHandler stub below throws; a
		/// handler method that returns without throwing reports S_OK instead.
		/// </summary>
		private const int S_FALSE = 1;
		/// <summary>
		/// Win32 message id of a key press, compared with the message that the browser passes to
		/// TranslateAccelerator.
		/// </summary>
		private const int WM_KEYDOWN = 0x0100;

		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu menuClipboard;
		private System.Windows.Forms.MenuItem menuItemUndo;
		private System.Windows.Forms.MenuItem menuItemSep1;
		private System.Windows.Forms.MenuItem menuItemCut;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.MenuItem menuItemPaste;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.Windows.Forms.MenuItem menuItemSep2;
		private System.Windows.Forms.MenuItem menuItemSelAll;
		/// <summary>
		/// Invisible tab control that holds the tab pages the current EditorFormat does not show;
		/// the setter moves pages between it and tcMain.
		/// </summary>
		private System.Windows.Forms.TabControl tcHidden;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboFont;
		private System.Windows.Forms.ImageList imagelistToolbar;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.MixedTool toolColor;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolBold;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolItalic;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolUnderline;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolInsertImage;
		private Xceed.SmartUI.Controls.ToolBar.MixedTool toolInsertField;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboEditorFormat;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolCopyTo;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolImport;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolExport;
		private System.Windows.Forms.TabPage tabpageHtml;
		private System.Windows.Forms.TabPage tabpageRtf;
		/// <summary>
		/// Browser control used as the WYSIWYG HTML editor; its document is switched to design mode
		/// in txtHtml_DownloadComplete.
		/// </summary>
		private AxSHDocVw.AxWebBrowser txtHtml;
		private Xceed.SmartUI.Controls.TabStrip.SmartTabStrip tsHtml;
		/// <summary>
		/// Rich text box shared by the RTF and plain formats, so RtfText and PlainText read and
		/// write the same contents.
		/// </summary>
		private System.Windows.Forms.RichTextBox txtRtf;
		private Xceed.SmartUI.Controls.TabStrip.Tab tabHtml;
		private Xceed.SmartUI.Controls.TabStrip.Tab tabHtmlSource;
		/// <summary>
		/// Text box for raw HTML, shown in place of txtHtml while the source sub-tab is selected.
		/// </summary>
		private System.Windows.Forms.TextBox txtHtmlSource;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboHtmlSize;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboRtfSize;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolInsertLink;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool3;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolWordWrap;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool4;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolTidy;
		/// <summary>
		/// Visible tab control; the pages it holds at any moment decide what SelectedEditor can
		/// report.
		/// </summary>
		private System.Windows.Forms.TabControl tcMain;

		/// <summary>
		/// Passed by reference for each optional argument of Navigate; Missing.Value lets COM
		/// interop use the parameter's default.
		/// </summary>
		private object oNull = System.Reflection.Missing.Value;

		public MultiEditor()
		{
			// The key is assigned before InitializeComponent creates any SmartUI control.
			Xceed.SmartUI.Licenser.LicenseKey = "<XCEED-SMARTUI-LICENSE-KEY>";

			InitializeComponent();

			// localize the toolbar tooltips
			this.comboFont.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_COMBOFONT_TOOLTIP");
			this.comboHtmlSize.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_COMBOFONTSIZE_TOOLTIP");
			this.comboRtfSize.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_COMBOFONTSIZE_TOOLTIP");
			this.toolColor.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOLFONTCOLOR_TOOLTIP");
			this.toolBold.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOLBOLD_TOOLTIP");
			this.toolItalic.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOLITALIC_TOOLTIP");
			this.toolUnderline.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOLUNDERLINE_TOOLTIP");
			this.toolInsertField.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOINSETFIELD_TOOLTIP");
			this.toolInsertImage.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOINSETIMAGE_TOOLTIP");
			this.toolInsertLink.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOINSETLINK_TOOLTIP");
			this.comboEditorFormat.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOIEDITORFORMAT_TOOLTIP");
			this.toolWordWrap.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOIWORDWRAP_TOOLTIP");
			this.toolCopyTo.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOICOPYTO_TOOLTIP");
			this.toolImport.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOIIMPORT_TOOLTIP");
			this.toolExport.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOIEXPORT_TOOLTIP");
			this.toolTidy.ToolTipText = Resources.ResourceUtils.GetString("MULTIEDITOR_TOOITIDY_TOOLTIP");

			// localize the tabs
			this.tabpageHtml.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_TABHTML");
			// tabpageRtf's caption is set again by the EditorFormat setter, which switches it
			// between the RTF/plain caption and the plain caption.
			this.tabpageRtf.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_TABRTFPLAIN");
			this.tabHtml.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_TABSUBHTML");
			this.tabHtmlSource.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_TABSUBHTMLSOURCE");

			// localize the context menu
			this.menuItemUndo.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_MENUUNDO");
			this.menuItemCut.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_MENUCUT");
			this.menuItemCopy.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_MENUCOPY");
			this.menuItemPaste.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_MENUPASTE");
			this.menuItemDelete.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_MENUDELETE");
			this.menuItemSelAll.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_MENUSELECTALL");

			// The designer gives the source box a small size; filling the page lets it cover the
			// same area as the browser once it is made visible.
			this.txtHtmlSource.Dock = DockStyle.Fill;

			// load an empty document into the html editor
			this.txtHtml.Navigate("about:blank", ref oNull, ref oNull, ref oNull, ref oNull);

			// Runs after the blank page has been requested; it fills the toolbar combos and
			// selects their starting items, including the first editor format.
			InitComboLists();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's container is disposed here; it was handed to the toolbar, the
			// image list and the HTML tab strip when they were created.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region PUBLIC PROPERTIES & METHODS

		/// <summary>
		/// Gets/Sets the format (combination of editors) offered by the control.
		/// </summary>
		public PP4EditorFormat EditorFormat
		{
			get
			{
				// The selected item's index is cast straight to the enum, so the order of the
				// items added in InitComboLists has to line up with the PP4EditorFormat values.
				return (PP4EditorFormat)this.comboEditorFormat.SelectedItem.Index;
			}
			set
			{
				// The combo is set first because the switch below reads the format back through
				// the getter, which depends on this selection.
				this.comboEditorFormat.SelectedItem = this.comboEditorFormat.Items[(int)value];

				// Under Mono, taking away the page that holds the focus moves it into the emptied tab control,
				// whose Enter then fails; a disabled tab control is passed over.
				this.tcMain.Enabled = false;
				// move all the tab pages to the hidden tab control
				while( this.tcMain.TabPages.Count > 0 )
				{
					// Adding a page to another tab control takes it out of tcMain, so each pass
					// lowers the count and the loop ends once tcMain is empty.
					this.tcHidden.TabPages.Add(this.tcMain.TabPages[0]);
				}

				// bring back only the pages needed for this format
				switch( this.EditorFormat )
				{
					case PP4EditorFormat.PP4EditorFormatHtml:
						this.tcMain.TabPages.Add(this.tabpageHtml);
						break;
					case PP4EditorFormat.PP4EditorFormatHtmlPlain:
						this.tcMain.TabPages.Add(this.tabpageHtml);
						this.tcMain.TabPages.Add(this.tabpageRtf);
						this.tabpageRtf.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_TABPLAIN");
						// Html/plain and plain-only use the rich text box as a plain editor with a
						// 10 point monospace font; assigning SelectionFont as well makes text
						// typed at the caret use it.
						this.txtRtf.Font = new Font(FontFamily.GenericMonospace.GetName(0), 10.0f);
						this.txtRtf.SelectionFont = this.txtRtf.Font;
						break;
					case PP4EditorFormat.PP4EditorFormatHtmlRtf:
						this.tcMain.TabPages.Add(this.tabpageHtml);
						this.tcMain.TabPages.Add(this.tabpageRtf);
						// In Html/Rtf format only the caption changes; the rich text box keeps
						// whatever font it currently has.
						this.tabpageRtf.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_TABRTFPLAIN");
						break;
					case PP4EditorFormat.PP4EditorFormatPlain:
						this.tcMain.TabPages.Add(this.tabpageRtf);
						this.tabpageRtf.Text = Resources.ResourceUtils.GetString("MULTIEDITOR_TABPLAIN");
						this.txtRtf.Font = new Font(FontFamily.GenericMonospace.GetName(0), 10.0f);
						this.txtRtf.SelectionFont = this.txtRtf.Font;
						break;
				}

				// Turned back on once the pages are in place.
				this.tcMain.Enabled = true;

				// Called last because it reads SelectedEditor from the tab that tcMain now has
				// selected.
				ShowHideToolbarOptions();
			}
		}

		/// <summary>
		/// Gets/Sets whether the Html/Rtf format can be chosen.
		/// </summary>
		public bool HtmlRtfFormatVisible
		{
			get
			{
				// Item 0 is the Html/Rtf entry added first in InitComboLists; hiding it hides the
				// choice only and does not change the current format.
				return this.comboEditorFormat.Items[0].Visible;
			}
			set
			{
				this.comboEditorFormat.Items[0].Visible = value;
			}
		}

		/// <summary>
		/// Gets/Sets whether the editor format combobox is visible.
		/// </summary>
		public bool EditorFormatVisible
		{
			get
			{
				return this.comboEditorFormat.Visible;
			}
			set
			{
				this.comboEditorFormat.Visible = value;
			}
		}

		/// <summary>
		/// Gets/Sets the editor currently selected.
		/// </summary>
		public PP4Editors SelectedEditor
		{
			get
			{
				// The answer comes from the selected page's Name, which InitializeComponent sets
				// to these two strings; renaming a page in the designer would make this report
				// PP4EditorNone.
				if( this.tcMain.SelectedTab == null )
					return PP4Editors.PP4EditorNone;

				switch( this.tcMain.SelectedTab.Name )
				{
					case "tabpageHtml":
						return PP4Editors.PP4EditorHtml;
					case "tabpageRtf":
						return PP4Editors.PP4EditorRtf;
					default:
						return PP4Editors.PP4EditorNone;
				}
			}
			set
			{
				switch( value )
				{
					case PP4Editors.PP4EditorHtml:
						this.tcMain.SelectedTab = this.tabpageHtml;
						break;
					case PP4Editors.PP4EditorRtf:
						this.tcMain.SelectedTab = this.tabpageRtf;
						break;
					default:
						this.tcMain.SelectedTab = null;
						break;
				}
			}
		}

		/// <summary>
		/// Gets/Sets the html editor (WYSIWYG or source) currently selected.
		/// </summary>
		public PP4HtmlEditors SelectedHtmlEditor
		{
			get
			{
				// Compares the strip's selected item with the two tab instances; no selection, or
				// any other item, gives PP4HtmlEditorsNone.
				if( this.tsHtml.SelectedItem == null )
					return PP4HtmlEditors.PP4HtmlEditorsNone;

				if( this.tsHtml.SelectedItem == this.tabHtml )
					return PP4HtmlEditors.PP4HtmlEditorsHtmlEdit;

				if( this.tsHtml.SelectedItem == this.tabHtmlSource )
					return PP4HtmlEditors.PP4HtmlEditorsHtmlSourceEdit;

				return PP4HtmlEditors.PP4HtmlEditorsNone;
			}
			set
			{
				switch( value )
				{
					case PP4HtmlEditors.PP4HtmlEditorsHtmlEdit:
						this.tsHtml.SelectedItem = this.tabHtml;
						break;
					case PP4HtmlEditors.PP4HtmlEditorsHtmlSourceEdit:
						this.tsHtml.SelectedItem = this.tabHtmlSource;
						break;
					default:
						this.tsHtml.SelectedItem = null;
						break;
				}
			}
		}

		/// <summary>
		/// Gets/Sets the html text (body only) of the active html editor.
		/// </summary>
		public string HtmlText
		{
			get
			{
				// Waits for the browser document to finish loading so that body refers to the
				// loaded page.
				WaitForHtmlReadyState();

				try
				{
					// In source view the text box is read: headers and about:blank prefixes are
					// removed, but non-ASCII characters come back as typed, without the entity
					// encoding that the WYSIWYG branch applies.
					if( this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlSourceEdit )
						return StripAboutBlank(MyStripHtmlHeaders(this.txtHtmlSource.Text));

					// A null innerHTML, as for an empty body, is reported as an empty string
					// instead of being passed to the helpers.
					if( ((mshtml.IHTMLDocument2)txtHtml.Document).body.innerHTML == null )
						return "";

					// The body is cut out, about:blank prefixes are removed, then characters above
					// 127 are encoded. For example "café" becomes "caf&#233;".
					return MyHtmlEncode(StripAboutBlank(MyStripHtmlHeaders(((mshtml.IHTMLDocument2)txtHtml.Document).body.innerHTML)));
				}
				catch
				{
				}

				// Reached when any step above throws; callers then see an empty string instead of
				// an exception.
				return "";
			}
			set
			{
				// Headers are stripped before the write, so assigning
				// "<html><head><title>T</title></head><body>Hi</body></html>" stores only "Hi".
				// The write goes to the source box or to the browser body depending on the
				// selected sub-tab, and failures are dropped silently.
				WaitForHtmlReadyState();

				try
				{
					if( this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlSourceEdit )
						this.txtHtmlSource.Text = StripAboutBlank(MyStripHtmlHeaders(value));
					else
						((mshtml.IHTMLDocument2)txtHtml.Document).body.innerHTML = StripAboutBlank(MyStripHtmlHeaders(value));
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Gets/Sets the RTF text.
		/// </summary>
		public string RtfText
		{
			get
			{
				return this.txtRtf.Rtf;
			}
			set
			{
				// Trailing NUL characters are trimmed before loading, so {\rtf1 Hi} followed by
				// two NULs loads as {\rtf1 Hi}; NULs elsewhere in the text are kept.
				this.txtRtf.Rtf = value.TrimEnd('\0');
			}
		}

		/// <summary>
		/// Gets/Sets the plain text.
		/// </summary>
		public string PlainText
		{
			get
			{
				// This is the unformatted text of the shared rich text box, so in Html/Rtf format
				// it returns the RTF content without its formatting.
				return this.txtRtf.Text;
			}
			set
			{
				// Assigning Text replaces the whole content, and all of its formatting, with
				// unformatted text.
				this.txtRtf.Text = value;
			}
		}

		/// <summary>
		/// Gets/Sets whether word wrap is on.
		/// </summary>
		public bool WordWrap
		{
			get
			{
				// The value lives only in the tool's Checked state; toolWordWrap_CheckedChanged is
				// what pushes it to the editors.
				return this.toolWordWrap.Checked;
			}
			set
			{
				this.toolWordWrap.Checked = value;
			}
		}

		/// <summary>
		/// Waits until the html editor has finished loading its document.
		/// </summary>
		public void WaitForHtmlReadyState()
		{
			// Polls every 10 milliseconds and pumps the message queue with DoEvents so that the
			// browser can keep loading. There is no time limit, and queued UI events, including
			// this control's own handlers, can run during the wait.
			while( this.txtHtml.ReadyState != SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE )
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Fills the insert field menu with the given field categories and names.
		/// </summary>
		/// <param name="FieldNames">The field names, grouped by category.</param>
		public void SetFieldMenu(PP4FieldNamesList FieldNames)
		{
			// Any exception, such as a category value that is not a SortedList, ends the loop
			// silently and keeps the categories already inserted.
			try
			{
				Xceed.SmartUI.Controls.MenuBar.PopupMenuItem categoryItem;
				SortedList fields;
				Xceed.SmartUI.Controls.MenuBar.MenuItem fieldItem;

				// Only the keys of the outer list and of each inner SortedList become menu text;
				// the values of the inner lists are not used.
				foreach( DictionaryEntry category in FieldNames.FieldCategories )
				{
					categoryItem = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem(category.Key.ToString());
					fields = (SortedList)category.Value;

					foreach( DictionaryEntry field in fields )
					{
						fieldItem = new Xceed.SmartUI.Controls.MenuBar.MenuItem(field.Key.ToString());
						// Every field item shares MenuInsertFieldsChild_Click, which takes the
						// field name back from the item's text.
						fieldItem.Click += new Xceed.SmartUI.SmartItemClickEventHandler(MenuInsertFieldsChild_Click);
						categoryItem.Items.Add(fieldItem);
					}

					// Inserting at index 0 puts each category in front of the one before it, so
					// categories A, B and C enumerated in that order appear as C, B, A, all ahead
					// of items already in the menu; existing items are not removed.
					this.toolInsertField.Items.Insert(0, categoryItem);
				}
			}
			catch
			{
			}
		}
		#endregion

		#region HTML EDITOR

		#region HTML EDITOR HELPER FUNCTIONS

		/// <summary>
		/// Gets/Sets the text in the WYSIWYG HTML editor.
		/// </summary>
		private string HtmlEditorText
		{
			get
			{
				// Unlike HtmlText, this reads the browser body whichever sub-tab is selected.
				WaitForHtmlReadyState();

				try
				{
					// Non-ASCII characters are encoded before about:blank prefixes are removed,
					// and headers are not stripped; tsHtml_SelectedItemChanged uses this to fill
					// the source box, so "é" shows there as "&#233;".
					return StripAboutBlank(MyHtmlEncode(((mshtml.IHTMLDocument2)txtHtml.Document).body.innerHTML));
				}
				catch
				{
				}

				return "";
			}
			set
			{
				WaitForHtmlReadyState();

				// The value is written straight into the body, where the browser parses it as
				// markup; failures are swallowed.
				try
				{
					((mshtml.IHTMLDocument2)txtHtml.Document).body.innerHTML = StripAboutBlank(value);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Gets/Sets the text in the HTML source code editor.
		/// </summary>
		private string HtmlSourceText
		{
			get
			{
				// Both directions only remove about:blank prefixes; headers and character encoding
				// are left as they are.
				return StripAboutBlank(this.txtHtmlSource.Text);
			}
			set
			{
				this.txtHtmlSource.Text = StripAboutBlank(value);
			}
		}
		#endregion

		#region COMBO LISTS & ETC.

		/// <summary>
		/// Initialize all the comboboxes in the toolbar and some
		/// other misc stuff too.
		/// </summary>
		private void InitComboLists()
		{
			// Used only to measure font names in the combo's font so the combo can be widened.
			Graphics g = this.CreateGraphics();
			System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
			Xceed.SmartUI.SmartItem si1;
			int width;

			// setup font items
			foreach (FontFamily fam in ifc.Families)
			{
				// Each family becomes one item named in the culture-neutral language by
				// GetName(0); that same name is what UpdateToolbarSelection matches and what the
				// font handler passes on.
				si1 = new Xceed.SmartUI.Controls.ToolBar.ComboBoxItem(fam.GetName(0));
				this.comboFont.Items.Add(si1);

				// Times New Roman, compared case-insensitively, becomes the selected font and the
				// rich text box's starting font at 10 points; if it is not installed, nothing is
				// selected and the box keeps its designer font.
				if (this.comboFont.Items[this.comboFont.Items.Count - 1].Text.ToLower().Equals("times new roman"))
				{
					this.comboFont.SelectedItem = this.comboFont.Items[this.comboFont.Items.Count - 1];
					this.txtRtf.Font = new Font(this.comboFont.SelectedItem.Text, 10.0f);
				}

				// The needed width is the measured name plus 20 pixels, rounded: a name measuring
				// 172.4 pixels gives 192. The combo only ever widens, so it ends up as wide as the
				// longest name needs, or at its designer width of 150.
				width = Convert.ToInt32(g.MeasureString(si1.Text,
					this.comboFont.Font).Width + 20);

				if (this.comboFont.Width < width)
				{
					this.comboFont.Width = width;
				}
			}

			// setup font size items
			this.comboHtmlSize.Items.Clear();
			// These are HTML font size steps 1 to 7 as used by the FontSize command, not points;
			// item 2, size 3, is selected to start.
			this.comboHtmlSize.Items.Add("1");
			this.comboHtmlSize.Items.Add("2");
			this.comboHtmlSize.Items.Add("3");
			this.comboHtmlSize.Items.Add("4");
			this.comboHtmlSize.Items.Add("5");
			this.comboHtmlSize.Items.Add("6");
			this.comboHtmlSize.Items.Add("7");
			this.comboHtmlSize.SelectedItem = this.comboHtmlSize.Items[2];

			this.comboRtfSize.Items.Clear();
			// Point sizes for the rich text box; UpdateToolbarSelection can only show a size that
			// appears in this list.
			this.comboRtfSize.Items.Add("6");
			this.comboRtfSize.Items.Add("7");
			this.comboRtfSize.Items.Add("8");
			this.comboRtfSize.Items.Add("9");
			this.comboRtfSize.Items.Add("10");
			this.comboRtfSize.Items.Add("11");
			this.comboRtfSize.Items.Add("12");
			this.comboRtfSize.Items.Add("13");
			this.comboRtfSize.Items.Add("14");
			this.comboRtfSize.Items.Add("15");
			this.comboRtfSize.Items.Add("16");
			this.comboRtfSize.Items.Add("20");
			this.comboRtfSize.Items.Add("24");
			this.comboRtfSize.Items.Add("28");
			this.comboRtfSize.Items.Add("32");
			this.comboRtfSize.Items.Add("36");
			this.comboRtfSize.Items.Add("48");
			this.comboRtfSize.Items.Add("60");
			this.comboRtfSize.Items.Add("72");
			// Item 4 is "10", matching the 10 point font given to the rich text box above.
			this.comboRtfSize.SelectedItem = this.comboRtfSize.Items[4];

			// setup color pallet item
			for (int x = 0; x < 15; x++)
			{
				// Fifteen blank items, one per palette color. MenuColors_Paint and
				// MenuColors_Click both map the item's Index to a color, so both chains have to
				// keep the same order, from 0 for black through 14 for aqua.
				this.toolColor.Items.Add(new Xceed.SmartUI.Controls.MenuBar.MenuItem(""));
				this.toolColor.Items[this.toolColor.Items.Count - 1].Paint += new Xceed.SmartUI.SmartItemPaintEventHandler(MenuColors_Paint);
				this.toolColor.Items[this.toolColor.Items.Count - 1].Click += new Xceed.SmartUI.SmartItemClickEventHandler(MenuColors_Click);
			}

			// setup editor format item
			this.comboEditorFormat.Items.Clear();
			// The order of these four items has to line up with PP4EditorFormat, because
			// EditorFormat casts the selected index to that enum.
			this.comboEditorFormat.Items.Add(Resources.ResourceUtils.GetString("MULTIEDITOR_STYLE_HTMLRTF"));
			this.comboEditorFormat.Items.Add(Resources.ResourceUtils.GetString("MULTIEDITOR_STYLE_HTMLPLAIN"));
			this.comboEditorFormat.Items.Add(Resources.ResourceUtils.GetString("MULTIEDITOR_STYLE_HTMLONLY"));
			this.comboEditorFormat.Items.Add(Resources.ResourceUtils.GetString("MULTIEDITOR_STYLE_PLAINONLY"));
			// Item 0 is the Html/Rtf entry.
			this.comboEditorFormat.SelectedItem = this.comboEditorFormat.Items[0];
		}
		#endregion

		#region HTML HELPER ROUTINES

		/// <summary>
		/// Encodes non-normal characters as HTML.
		/// </summary>
		/// <param name="Html">The Html to encode</param>
		/// <returns>Encoded Html</returns>
		private string MyHtmlEncode(string Html)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			foreach( char c in Html.ToCharArray() )
			{
				// Anything outside 7-bit ASCII becomes a decimal entity. A character outside the
				// BMP arrives as two surrogate chars and becomes two entities, for example
				// "&#55357;&#56832;".
				if( (int)c > 127 )
				{
					sb.Append("&#");
					sb.Append( (int)c );
					sb.Append(";");
				}
				else
				{
					// Characters up to 127, including <, > and &, pass through unchanged, so
					// markup and any existing entities survive the encoding.
					sb.Append(c);
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Strips off the head and html tags from an html file.
		/// </summary>
		/// <param name="Html">The original html string.</param>
		/// <returns>The stripped html string.</returns>
		private string MyStripHtmlHeaders(string Html)
		{
			// Both markers are searched case-insensitively; if either is missing, the input is
			// returned untouched, so a bare body fragment passes straight through.
			if( Html.ToLower().IndexOf("<body") != -1 && Html.ToLower().IndexOf("</body") != -1 )
			{
				try
				{
					string s2;

					// The cut starts at the first "<body", skips to just after the next ">", and
					// ends at the first "</body" in what remains; for "<HTML><BODY
					// bgcolor=white>Hi</BODY></HTML>" the result is "Hi".
					s2 = Html.Substring(Html.ToLower().IndexOf("<body"));
					s2 = s2.Substring(s2.IndexOf(">") + 1);
					// If "</body" occurs only before "<body", IndexOf gives -1 here, Substring
					// throws, and the catch falls back to returning the whole input.
					s2 = s2.Substring(0, s2.ToLower().IndexOf("</body"));

					return s2;
				}
				catch
				{
				}
			}

			return Html;
		}

		/// <summary>
		/// Strips off about:blank references. (This is a full stop.
		/// Don't know why this happens.)
		/// </summary>
		/// <param name="Html">The original html string.</param>
		/// <returns>The stripped html string.</returns>
		private string StripAboutBlank(string Html)
		{
			string retstr = Html;

			// Only the exact, case-sensitive prefix href="about:blank is replaced, so
			// href="about:blank#top" becomes href="#top"; single-quoted values and other
			// attributes are left alone.
			retstr = retstr.Replace("href=\"about:blank", "href=\"");

			return retstr;
		}

		/// <summary>
		/// Wraps document.queryCommandValue
		/// </summary>
		/// <param name="Query">The query parameter.</param>
		/// <returns>The value returned from the query, "" on failure.</returns>
		private string HtmlQueryCommandStr(string Query)
		{
			string retstr = "";

			try
			{
				// If the command value is null, ToString throws and the catch leaves the result as
				// an empty string.
				retstr = ((mshtml.IHTMLDocument2)txtHtml.Document).queryCommandValue( Query ).ToString();

				if( retstr == null )
					retstr = "";
			}
			catch
			{
			}

			return retstr;
		}

		/// <summary>
		/// Wraps document.queryCommandValue
		/// </summary>
		/// <param name="Query">The query parameter.</param>
		/// <returns>The value returned from the query, false on failure.</returns>
		private bool HtmlQueryCommandBool(string Query)
		{
			bool retstr = false;

			try
			{
				// The cast succeeds only for a boolean value; any other result, or a failed query,
				// gives false.
				retstr = (bool)((mshtml.IHTMLDocument2)txtHtml.Document).queryCommandValue( Query );
			}
			catch
			{
			}

			return retstr;
		}

		/// <summary>
		/// Wraps document.execCommand() with an error handler.
		/// </summary>
		/// <param name="Param">The command to execute.</param>
		/// <param name="Value">The value associated with the command.</param>
		/// <returns>True if execution succeeded, false otherwise.</returns>
		private bool HtmlExecCommand(string Param, string Value)
		{
			// showUI is false, so the browser opens no dialog of its own; Value may be null for
			// commands that take no argument, as the clipboard and undo handlers below pass it.
			try
			{
				((mshtml.IHTMLDocument2)txtHtml.Document).execCommand(Param, false, Value);
				return true;
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Gives the focus to the body of the WYSIWYG html editor.
		/// </summary>
		/// <returns>True if success, false otherwise</returns>
		private bool HtmlFocus()
		{
			// The form's default button is moved into tmpAcceptButton and cleared before focusing,
			// and txtHtml_Leave puts it back. If the control is not on a form, or the default
			// button is not a Button, the call throws and returns false without giving focus.
			try
			{
				// check to see if the form has an accept button set (default button)
				if( this.FindForm().AcceptButton != null )
				{
					// we need to remove the accept button (it stops enter from working in
					// the editor)
					tmpAcceptButton = (Button)this.FindForm().AcceptButton;
					this.FindForm().AcceptButton = null;

					// wait for the button to be removed
					Application.DoEvents();
				}

				((mshtml.IHTMLElement2)((mshtml.IHTMLDocument2)txtHtml.Document).body).focus();
				// Focusing the body element gives the editable document the focus, so that the
				// paste and exec commands that follow act on it.
				return true;
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Wraps document.selection.createRange() and pasteHTML()
		/// </summary>
		/// <param name="Text">The (HTML) text to be pasted in the current position</param>
		/// <returns>True if success, false otherwise</returns>
		private bool HtmlPaste(string Text)
		{
			// The range covers the current selection, or the caret when nothing is selected; the
			// text is parsed as HTML, not inserted literally.
			try
			{
				((mshtml.IHTMLTxtRange)((mshtml.IHTMLDocument2)txtHtml.Document).selection.createRange()).pasteHTML(Text);
				return true;
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Wraps document.selection.createRange()
		/// </summary>
		/// <returns>True if selection is non-empty, false otherwise</returns>
		private bool HtmlHasSelection()
		{
			try
			{
				// A selection that is not a text range, such as a selected image, makes the cast
				// throw and counts as no selection.
				return (((mshtml.IHTMLTxtRange)((mshtml.IHTMLDocument2)txtHtml.Document).selection.createRange()).text).Length > 0;
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Handed to the image and link dialogs when they are created; the control does nothing
		/// else with it.
		/// </summary>
		private bool canbrowseforfile = true;

		public bool CanBrowseForFile
		{
			get
			{
				return canbrowseforfile;
			}
			set
			{
				canbrowseforfile = value;
			}
		}

		/// <summary>
		/// Wraps document.body.noWrap
		/// </summary>
		/// <param name="Wrap">Whether or not to turn word wrap on.</param>
		/// <returns>True if execution succeeded, false otherwise.</returns>
		private bool HtmlSetWordWrap(bool Wrap)
		{
			// noWrap is the inverse of word wrap, so Wrap true sets noWrap false; any failure
			// returns false.
			try
			{
				((mshtml.IHTMLBodyElement)((mshtml.IHTMLDocument2)txtHtml.Document).body).noWrap = !Wrap;

				return true;
			}
			catch
			{
			}

			return false;
		}
		#endregion

		#region SHOWHIDE / UPDATE TOOLS FUNCTIONS

		/// <summary>
		/// Sets tool visibility and enablement from the selected page, the HTML sub-tab and the
		/// format; when no page is selected, nothing changes. The size combo that fits the page is
		/// shown and the other one is hidden.
		/// </summary>
		private void ShowHideToolbarOptions()
		{
			switch(this.SelectedEditor)
			{
				case PP4Editors.PP4EditorHtml:
					// show/hide font format options
					this.comboHtmlSize.Visible = true;
					this.comboRtfSize.Visible = false;

					this.toolImport.Enabled = true;
					this.toolExport.Enabled = true;
					this.toolInsertField.Enabled = true;

					this.toolInsertImage.Enabled = true;
					this.toolInsertLink.Enabled = true;
					
					// Character formatting works only in the WYSIWYG view; the source view keeps
					// insert, import, export and tidy but disables the font, size, color and style
					// tools.
					if( this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlEdit )
					{
						// we're in the RTF edit mode
						this.comboFont.Enabled = true;
						this.comboHtmlSize.Enabled = true;
						this.toolColor.Enabled = true;
						this.toolBold.Enabled = true;
						this.toolItalic.Enabled = true;
						this.toolUnderline.Enabled = true;
						// Copy-to needs a second editor, so it is enabled only in the two formats
						// that show both pages.
						this.toolCopyTo.Enabled = (this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlRtf || this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlPlain );
						this.toolTidy.Enabled = true;
					}
					else
					{
						this.comboFont.Enabled = false;
						this.comboHtmlSize.Enabled = false;
						this.toolColor.Enabled = false;
						this.toolBold.Enabled = false;
						this.toolItalic.Enabled = false;
						this.toolUnderline.Enabled = false;						
						this.toolCopyTo.Enabled = false;
						this.toolTidy.Enabled = true;
					}
					break;
				case PP4Editors.PP4EditorRtf:
					// show/hide font format options
					this.comboHtmlSize.Visible = false;
					this.comboRtfSize.Visible = true;
					// Links and tidy apply to HTML only and stay disabled on the rich text page.
					this.toolInsertLink.Enabled = false;
					this.toolTidy.Enabled = false;
					
					switch(this.EditorFormat)
					{
						case PP4EditorFormat.PP4EditorFormatHtmlRtf:
							// full RTF mode
							this.comboFont.Enabled = true;
							this.comboRtfSize.Enabled = true;
							this.toolColor.Enabled = true;
							this.toolBold.Enabled = true;
							this.toolItalic.Enabled = true;
							this.toolUnderline.Enabled = true;
							this.toolInsertImage.Enabled = true;
							this.toolInsertField.Enabled = true;
							this.toolCopyTo.Enabled = true;
							this.toolImport.Enabled = true;
							this.toolExport.Enabled = true;
							break;
						default:
							// all other modes (no color or font options)
							this.comboFont.Enabled = false;
							this.comboRtfSize.Enabled = false;
							this.toolColor.Enabled = false;
							this.toolBold.Enabled = false;
							this.toolItalic.Enabled = false;
							this.toolUnderline.Enabled = false;
							this.toolInsertImage.Enabled = false;
							this.toolInsertField.Enabled = true;
							// Inside this branch the format is not Html/Rtf, so the expression is
							// true only for Html/plain; in plain-only format, for example, copy-to
							// is disabled because there is no HTML page to copy to.
							this.toolCopyTo.Enabled = (this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlRtf || this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlPlain );
							this.toolImport.Enabled = true;
							this.toolExport.Enabled = true;
							break;
					}

					break;
			}
		}

		/// <summary>
		/// True while UpdateToolbarSelection writes tool states; the font, size and style handlers
		/// return early while it is set, so showing the editor's formatting does not apply it to
		/// the text again.
		/// </summary>
		private bool suspendupdate = false;

		/// <summary>
		/// Update the state (both toggle and selected item) of ALL the tools in the 
		/// main toolbar.
		/// </summary>
		private void UpdateToolbarSelection()
		{
			suspendupdate = true;

			// Font matching runs only while the font combo is enabled, which
			// ShowHideToolbarOptions allows in WYSIWYG HTML and in Html/Rtf on the rich text page.
			if( this.comboFont.Enabled )
			{
				// because the "SelectedValue" property is readonly, we need to traverse
				// the drop down list and highlight any that match the current font in the editor

				string searchstr = "";

				try
				{
					// When a selection spans several fonts, the rich text box reports a null
					// SelectionFont, the access throws, and the catch leaves the combo as it was;
					// a failed HTML query gives "" and so matches nothing.
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						searchstr = HtmlQueryCommandStr("FontName").ToLower();
					else
						searchstr = this.txtRtf.SelectionFont.Name.ToLower();

					bool matchfound = false;

					foreach(Xceed.SmartUI.Controls.ToolBar.ComboBoxItem cbi in this.comboFont.Items)
					{
						if(cbi.Text.ToLower().Equals(searchstr))
						{
							this.comboFont.SelectedItem = cbi;
							matchfound = true;
							break;
						}
					}

					// No listed font matches, so the combo is cleared instead of showing a name
					// that no longer applies.
					if(!matchfound)
						this.comboFont.SelectedItem = null;
				}
				catch
				{
				}
			}

			// because the "SelectedValue" property is readonly, we need to traverse
			// the drop down list and highlight any that match the current font in the editor

			if( this.comboHtmlSize.Visible && this.comboHtmlSize.Enabled &&
				this.SelectedEditor == PP4Editors.PP4EditorHtml )
			{
				// FontSize returns the HTML size step as text, for example "3", which is matched
				// against the items "1" to "7"; a failed query gives "" and clears the combo.
				string searchstr = HtmlQueryCommandStr("FontSize");
				bool matchfound = false;

				foreach(Xceed.SmartUI.Controls.ToolBar.ComboBoxItem cbi in this.comboHtmlSize.Items)
				{
					if(cbi.Text.ToLower().Equals(searchstr))
					{
						this.comboHtmlSize.SelectedItem = cbi;
						matchfound = true;
						break;
					}
				}

				if(!matchfound)
					this.comboHtmlSize.SelectedItem = null;
			}

			if( this.comboRtfSize.Visible && this.comboRtfSize.Enabled &&
				this.SelectedEditor == PP4Editors.PP4EditorRtf && 
				this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlRtf )
			{
				try
				{
					// The point size is rounded to a whole number before matching, with halves
					// going to the even neighbour: 10.5 gives "10" and 11.5 gives "12", while a
					// size that is not listed, such as 17, clears the combo.
					string searchstr = Convert.ToInt32(this.txtRtf.SelectionFont.Size).ToString();
  					bool matchfound = false;

					foreach(Xceed.SmartUI.Controls.ToolBar.ComboBoxItem cbi in this.comboRtfSize.Items)
					{
  						if(cbi.Text.ToLower().Equals(searchstr))
						{
  							this.comboRtfSize.SelectedItem = cbi;
							matchfound = true;
							break;
						}
					}

					if(!matchfound)
						this.comboRtfSize.SelectedItem = null;
				}
				catch
				{
				}
			}

			// because the "Checked" property is readonly, we need to check
			// for each state when the document is updated

			try
			{
				// Style buttons take their state from the bold, italic and underline command
				// values in HTML, or from the selection font in the rich text box; each has its
				// own try, so one failure does not stop the others.
				if( this.toolBold.Enabled && this.SelectedEditor == PP4Editors.PP4EditorHtml )
					this.toolBold.Checked = HtmlQueryCommandBool("bold");
				else if( this.toolBold.Enabled && this.SelectedEditor == PP4Editors.PP4EditorRtf)
					this.toolBold.Checked = this.txtRtf.SelectionFont.Bold;
			}
			catch
			{
			}

			try
			{
				if( this.toolItalic.Enabled && this.SelectedEditor == PP4Editors.PP4EditorHtml )
					this.toolItalic.Checked = HtmlQueryCommandBool("italic");
				else if( this.toolItalic.Enabled && this.SelectedEditor == PP4Editors.PP4EditorRtf)
					this.toolItalic.Checked = this.txtRtf.SelectionFont.Italic;
			}
			catch
			{
			}

			try
			{
				if( this.toolUnderline.Enabled && this.SelectedEditor == PP4Editors.PP4EditorHtml )
					this.toolUnderline.Checked = HtmlQueryCommandBool("underline");
				else if( this.toolUnderline.Enabled && this.SelectedEditor == PP4Editors.PP4EditorRtf)
					this.toolUnderline.Checked = this.txtRtf.SelectionFont.Underline;
			}
			catch
			{
			}

			suspendupdate = false;
		}

		#endregion

		#region HTML EDITOR EVENTS

		/// <summary>
		/// Called when an html editor document completes downloading.
		/// </summary>
		/// <param name="sender">The object that sent the event.</param>
		/// <param name="e">The parameters.</param>
		private void txtHtml_DownloadComplete(object sender, EventArgs e)
		{
			// Registering the control through ICustomDoc.SetUIHandler routes the document's
			// context menu, accelerator and other host callbacks to the IDocHostUIHandler methods
			// below, and designMode On then makes the page editable. The first download is the
			// about:blank page the constructor requests.
			try
			{
				mshtml.IHTMLDocument2 doc;

				// get the document
				doc = (mshtml.IHTMLDocument2)this.txtHtml.Document;

				// capture events from the document window
				((ICustomDoc)doc).SetUIHandler( this );

				// make the document editable
				doc.designMode = "On";
			}
			catch
			{
			}
		}

		/// <summary>
		/// Called when an html editor updates its control state somehow.
		/// </summary>
		/// <param name="sender">The object that sent the event.</param>
		/// <param name="e">The parameters.</param>
		private void txtHtml_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e)
		{
			// check to see if the form has an accept button set (default button)
			if( FindForm().AcceptButton != null )
			{
				// we need to remove the accept button (it stops enter from working in
				// the editor)
				tmpAcceptButton = (Button)this.FindForm().AcceptButton;
				// The button stored here is the one that txtHtml_Leave gives back to the form.
				FindForm().AcceptButton = null;

				// wait for the button to be removed
				Application.DoEvents();
			}

			// update the toolbar based on the current editor options
			UpdateToolbarSelection();
		}
		#endregion

		#region RTF EDITOR EVENTS

		/// <summary>
		/// Every text change, click and key in the rich text box re-reads the selection formatting,
		/// so the toolbar follows the caret.
		/// </summary>
		private void txtRtf_TextChanged(object sender, EventArgs e)
		{
			// update the toolbar based on the current editor options
			UpdateToolbarSelection();
		}

		private void txtRtf_MouseDown(object sender, MouseEventArgs e)
		{
			// update the toolbar based on the current editor options
			UpdateToolbarSelection();
		}

		private void txtRtf_MouseUp(object sender, MouseEventArgs e)
		{
			// update the toolbar based on the current editor options
			UpdateToolbarSelection();
		}

		private void txtRtf_KeyDown(object sender, KeyEventArgs e)
		{
			// update the toolbar based on the current editor options
			UpdateToolbarSelection();
		}

		private void txtRtf_KeyUp(object sender, KeyEventArgs e)
		{
			// sort of a hack, but it solves an issue with RTB. For some reason
			// the estyle args don't seem to show the ctrl flag correctly => hence (131072 = ctrl)
			if( e.Modifiers == Keys.Control )
			{
				// Only Ctrl on its own counts, because Modifiers must equal Control exactly;
				// Ctrl+Shift+B is ignored here. Flipping Checked leaves the formatting to the
				// style tool's CheckedChanged handler, and the UpdateToolbarSelection call below
				// then sets the buttons from the font the text actually has.
				if( e.KeyCode == Keys.B )
					this.toolBold.Checked = !this.toolBold.Checked;
				else if( e.KeyCode == Keys.I )
					this.toolItalic.Checked = !this.toolItalic.Checked;
				else if( e.KeyCode == Keys.U )
					this.toolUnderline.Checked = !this.toolUnderline.Checked;
			}

			// update the toolbar based on the current editor options
			UpdateToolbarSelection();
		}
		#endregion

		#region TOOLBAR EVENTS

		private void MenuColors_Paint(object sender, Xceed.SmartUI.SmartItemPaintEventArgs e)
		{
			try
			{
				Rectangle r;
				Xceed.SmartUI.SmartItem si = e.Item;

				// For an item 100 pixels wide and 22 high at (0,0), the outline spans x 31 to 94
				// and y 6 to 15, and the fill starts at (32,7) with a size of 62 by 8, one pixel
				// inside the outline; the first 30 pixels of the item are not painted here.
				r = new Rectangle(e.Bounds.X + 30 + 1, e.Bounds.Y + 1 + 5, e.Bounds.Width - 30 - 2 - 5, e.Bounds.Height - 3 - 5 - 5);
				e.SmartPaint.DrawRectangle(Color.Black, r);

				// The index picks the swatch color; MenuColors_Click applies the same color for
				// each index.
				if(si.Index == 0)
				{
					e.Graphics.FillRectangle(Brushes.Black,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 1)
				{
					e.Graphics.FillRectangle(Brushes.Maroon,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 2)
				{
					e.Graphics.FillRectangle(Brushes.Green,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 3)
				{
					e.Graphics.FillRectangle(Brushes.Olive,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 4)
				{
					e.Graphics.FillRectangle(Brushes.Navy,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 5)
				{
					e.Graphics.FillRectangle(Brushes.Purple,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 6)
				{
					e.Graphics.FillRectangle(Brushes.Teal,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 7)
				{
					e.Graphics.FillRectangle(Brushes.Gray,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}	
				else if(si.Index == 8)
				{
					e.Graphics.FillRectangle(Brushes.Silver,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 9)
				{
					e.Graphics.FillRectangle(Brushes.Red,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);	
				}
				else if(si.Index == 10)
				{
					e.Graphics.FillRectangle(Brushes.Lime,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 11)
				{
					e.Graphics.FillRectangle(Brushes.Yellow,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 12)
				{
					e.Graphics.FillRectangle(Brushes.Blue,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 13)
				{
					e.Graphics.FillRectangle(Brushes.Fuchsia,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
				else if(si.Index == 14)
				{
					e.Graphics.FillRectangle(Brushes.Aqua,
						e.Bounds.X + 32, e.Bounds.Y + 7, e.Bounds.Width - 38, e.Bounds.Height - 14);
				}
			}
			catch
			{
			}
		}

		private void MenuColors_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Returns when the color tool is disabled, so a palette click does nothing outside the
			// modes that ShowHideToolbarOptions allows.
			if( !this.toolColor.Enabled )
				return;

			try
			{
				Xceed.SmartUI.SmartItem si = e.Item;

				// HTML gets the color by name through the ForeColor command; every other case,
				// including no selected page, sets the rich text box's SelectionColor.
				if(si.Index == 0)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "black");
					else
						this.txtRtf.SelectionColor = Color.Black;
				}
				else if(si.Index == 1)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "maroon");
					else
						this.txtRtf.SelectionColor = Color.Maroon;
				}
				else if(si.Index == 2)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "green");
					else
						this.txtRtf.SelectionColor = Color.Green;
				}
				else if(si.Index == 3)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "olive");
					else
						this.txtRtf.SelectionColor = Color.Olive;
				}
				else if(si.Index == 4)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "navy");
					else
						this.txtRtf.SelectionColor = Color.Navy;
				}
				else if(si.Index == 5)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "purple");
					else
						this.txtRtf.SelectionColor = Color.Purple;
				}
				else if(si.Index == 6)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "teal");
					else
						this.txtRtf.SelectionColor = Color.Teal;
				}
				else if(si.Index == 7)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "gray");
					else
						this.txtRtf.SelectionColor = Color.Gray;
				}
				else if(si.Index == 8)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "silver");
					else
						this.txtRtf.SelectionColor = Color.Silver;
				}
				else if(si.Index == 9)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "red");
					else
						this.txtRtf.SelectionColor = Color.Red;
				}
				else if(si.Index == 10)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "lime");
					else
						this.txtRtf.SelectionColor = Color.Lime;
				}
				else if(si.Index == 11)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "yellow");
					else
						this.txtRtf.SelectionColor = Color.Yellow;
				}
				else if(si.Index == 12)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "blue");
					else
						this.txtRtf.SelectionColor = Color.Blue;
				}
				else if(si.Index == 13)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "fuchsia");
					else
						this.txtRtf.SelectionColor = Color.Fuchsia;
				}
				else if(si.Index == 14)
				{
					if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
						HtmlExecCommand("ForeColor", "aqua");
					else
						this.txtRtf.SelectionColor = Color.Aqua;
				}
			}
			catch
			{
			}
		}

		private void MenuInsertFieldsChild_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Fields are inserted as %[]Name[]%, for example %[]UserName[]% for a field named
				// UserName; the item's text is the field key added by SetFieldMenu.
				string s = "%[]" + e.Item.Text + "[]%";

				if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
				{
					// In the WYSIWYG view the marker is pasted as HTML at the caret; in source
					// view and in the rich text box it replaces the selected text.
					if( this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlEdit )
					{
						HtmlPaste(s);
					}
					else
					{
						this.txtHtmlSource.SelectedText = s;
					}
				}
				else
					this.txtRtf.SelectedText = s;
			}
			catch
			{
			}
		}

		private void menuClipboard_Popup(object sender, EventArgs e)
		{
			bool enabled = false;

			try
			{
				switch( this.SelectedEditor )
				{
					case PP4Editors.PP4EditorHtml:
						if( HtmlHasSelection() )
							enabled = true;
						break;
					case PP4Editors.PP4EditorRtf:
						if( this.txtRtf.SelectedText.Length > 0 )
							enabled = true;
						break;
				}
			}
			catch
			{
			}

			// Cut, copy and delete follow the selection; undo, paste and select all are left as
			// they are.
			this.menuItemCut.Enabled = enabled;
			this.menuItemCopy.Enabled = enabled;
			this.menuItemDelete.Enabled = enabled;
		}

		private void menuItemUndo_Click(object sender, EventArgs e)
		{
			try
			{
				// Each menu command goes to the selected editor, either through the browser
				// command of the same name or through the matching RichTextBox method; when no
				// page is selected, nothing happens.
				switch( this.SelectedEditor )
				{
					case PP4Editors.PP4EditorHtml:
						HtmlExecCommand("undo", null);
						break;
					case PP4Editors.PP4EditorRtf:
						this.txtRtf.Undo();
						break;
				}
			}
			catch
			{
			}
		}

		private void menuItemCut_Click(object sender, EventArgs e)
		{
			try
			{
				switch( this.SelectedEditor )
				{
					case PP4Editors.PP4EditorHtml:
						HtmlExecCommand("cut", null);
						break;
					case PP4Editors.PP4EditorRtf:
						this.txtRtf.Cut();
						break;
				}
			}
			catch
			{
			}
		}

		private void menuItemCopy_Click(object sender, EventArgs e)
		{
			try
			{
				switch( this.SelectedEditor )
				{
					case PP4Editors.PP4EditorHtml:
						HtmlExecCommand("copy", null);
						break;
					case PP4Editors.PP4EditorRtf:
						this.txtRtf.Copy();
						break;
				}
			}
			catch
			{
			}
		}

		private void menuItemPaste_Click(object sender, EventArgs e)
		{
			try
			{
				switch( this.SelectedEditor )
				{
					case PP4Editors.PP4EditorHtml:
						HtmlExecCommand("paste", null);
						break;
					case PP4Editors.PP4EditorRtf:
						this.txtRtf.Paste();
						break;
				}
			}
			catch
			{
			}
		}

		private void menuItemDelete_Click(object sender, EventArgs e)
		{
			try
			{
				switch( this.SelectedEditor )
				{
					case PP4Editors.PP4EditorHtml:
						HtmlExecCommand("delete", null);
						break;
					case PP4Editors.PP4EditorRtf:
						// Assigning an empty string removes the selected text without touching the
						// clipboard.
						this.txtRtf.SelectedText = "";
						break;
				}
			}
			catch
			{
			}
		}

		private void menuItemSelAll_Click(object sender, EventArgs e)
		{
			try
			{
				switch( this.SelectedEditor )
				{
					case PP4Editors.PP4EditorHtml:
						HtmlExecCommand("selectall", null);
						break;
					case PP4Editors.PP4EditorRtf:
						this.txtRtf.SelectAll();
						break;
				}
			}
			catch
			{
			}
		}

		private void tsHtml_SelectedItemChanged(object sender, EventArgs e)
		{
			try
			{
				// Switching sub-tabs is what carries text between the two HTML views: the view
				// being left is copied into the one being shown before that view is made visible
				// and focused.
				if(this.SelectedEditor == PP4Editors.PP4EditorHtml)
				{
					if(this.tsHtml.SelectedItem == null)
					{
						this.txtHtml.Visible = false;
						this.txtHtmlSource.Visible = false;
					}
					else if(this.tsHtml.SelectedItem == this.tabHtml)
					{
						// Source to WYSIWYG: the text box content, with about:blank prefixes
						// removed, becomes the body HTML.
						this.HtmlEditorText = this.HtmlSourceText;
						this.txtHtml.Visible = true;
						this.txtHtmlSource.Visible = false;
						this.HtmlFocus();
					}
					else
					{
						// WYSIWYG to source: the body HTML is copied with non-ASCII characters
						// turned into numeric entities.
						this.HtmlSourceText = this.HtmlEditorText;
						this.txtHtml.Visible = false;
						this.txtHtmlSource.Visible = true;
						this.txtHtmlSource.Focus();
					}
				}

				// Runs whichever page is selected, so the toolbar follows the new sub-tab.
				ShowHideToolbarOptions();
			}
			catch
			{
			}
		}
		
		private void tcMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Focuses the editor on the newly selected page, either the source box or the
				// browser body depending on the sub-tab, then refreshes the tools for that page.
				switch( this.SelectedEditor )
				{
					case PP4Editors.PP4EditorHtml:
						if(this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlSourceEdit)
						{
							this.txtHtmlSource.Focus();
						}
						else
						{
							HtmlFocus();
						}
						break;
					case PP4Editors.PP4EditorRtf:
						this.txtRtf.Focus();
						break;
				}

				ShowHideToolbarOptions();
			}
			catch
			{
			}
		}

		private void comboFont_SelectedItemChanged(object sender, EventArgs e)
		{
			try
			{
				// The suspendupdate check keeps the sync in UpdateToolbarSelection, which may set
				// SelectedItem or clear it to null, from reformatting the text.
				if( !this.comboFont.Enabled || suspendupdate )
					return;

				// The rich text box gets the chosen family with the selection's current size and
				// style, so a 12 point bold run stays 12 point bold; a mixed selection has a null
				// SelectionFont, which throws and leaves the text unchanged.
				if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
					HtmlExecCommand("FontName", this.comboFont.SelectedItem.Text);
				else if( this.SelectedEditor == PP4Editors.PP4EditorRtf)
					this.txtRtf.SelectionFont = new Font(this.comboFont.SelectedItem.Text, this.txtRtf.SelectionFont.Size, this.txtRtf.SelectionFont.Style);
			}
			catch
			{
			}
		}

		private void comboHtmlSize_SelectedItemChanged(object sender, EventArgs e)
		{
			try
			{
				// These guards let only a user's choice on the HTML page, with an item selected,
				// reach the FontSize command with a value from 1 to 7.
				if( !this.comboHtmlSize.Enabled || !this.comboHtmlSize.Visible ||
					this.SelectedEditor != PP4Editors.PP4EditorHtml || this.comboHtmlSize.SelectedItem == null || suspendupdate )
					return;

				HtmlExecCommand("FontSize", this.comboHtmlSize.SelectedItem.Text);
			}
			catch
			{
			}
		}

		private void comboRtfSize_SelectedItemChanged(object sender, EventArgs e)
		{
			try
			{
				if( !this.comboRtfSize.Enabled || !this.comboRtfSize.Visible ||
					this.SelectedEditor != PP4Editors.PP4EditorRtf || 
					this.comboRtfSize.SelectedItem == null || suspendupdate )
					return;

				// The size comes from the item's text, so choosing "14" gives 14 points in the
				// selection's current family.
				this.txtRtf.SelectionFont = new Font(this.txtRtf.SelectionFont.FontFamily, Convert.ToSingle(this.comboRtfSize.SelectedItem.Text));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clicking the tool's main part also opens its drop-down list of colors.
		/// </summary>
		private void toolColor_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// pop open the combo box
			this.toolColor.OpenDropDown();
		}

		/// <summary>
		/// The same applies to the field menu built by SetFieldMenu.
		/// </summary>
		private void toolInsertField_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// pop open the combo box
			this.toolInsertField.OpenDropDown();
		}

		private void toolBold_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if( suspendupdate )
					return;

				// HTML uses the bold command, which toggles the selection, so Checked is not
				// consulted there; the rich text box instead adds or removes the Bold flag, so
				// Bold|Italic with Bold unchecked becomes Italic.
				if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
					HtmlExecCommand("bold", null);
				else if(this.toolBold.Checked)
					this.txtRtf.SelectionFont = new Font(this.txtRtf.SelectionFont, this.txtRtf.SelectionFont.Style | FontStyle.Bold);
				else
					this.txtRtf.SelectionFont = new Font(this.txtRtf.SelectionFont, this.txtRtf.SelectionFont.Style & ~FontStyle.Bold);
			}
			catch
			{
			}
		}

		private void toolItalic_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if( suspendupdate )
					return;

				// Same pattern as bold, with the italic command and the Italic flag.
				if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
					HtmlExecCommand("italic", null);
				else if(this.toolItalic.Checked)
					this.txtRtf.SelectionFont = new Font(this.txtRtf.SelectionFont, this.txtRtf.SelectionFont.Style | FontStyle.Italic);
				else
					this.txtRtf.SelectionFont = new Font(this.txtRtf.SelectionFont, this.txtRtf.SelectionFont.Style & ~FontStyle.Italic);
			}
			catch
			{
			}
		}

		private void toolUnderline_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if( suspendupdate )
					return;

				// Same pattern again, with the underline command and the Underline flag.
				if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
					HtmlExecCommand("underline", null);
				else if(this.toolUnderline.Checked)
					this.txtRtf.SelectionFont = new Font(this.txtRtf.SelectionFont, this.txtRtf.SelectionFont.Style | FontStyle.Underline);
				else
					this.txtRtf.SelectionFont = new Font(this.txtRtf.SelectionFont, this.txtRtf.SelectionFont.Style & ~FontStyle.Underline);
			}
			catch
			{
			}
		}
		
		private void toolInsertImage_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if( !this.toolInsertImage.Enabled )
					return;
				
				// The HTML branch builds an img tag from the dialog: source "logo.png", border "0"
				// and alt "Logo" give <img src="logo.png" Border="0"  Alt="Logo" >.
				if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
				{
					Misc.frmAddImage f = new Misc.frmAddImage(this.CanBrowseForFile);

					if( f.ShowDialog(this) == DialogResult.OK )
					{
						string otherform = "";

						// The Alt attribute is added only when alt text was entered.
						if( f.txtAlt.Text.Length > 0 )
							otherform = " Alt=\"" + f.txtAlt.Text + "\" ";

						string s = "<img src=\"" + f.txtSrc.Text + "\" Border=\"" + (f.comboBorder.SelectedItem as string) + "\" " + otherform + ">";

						if(this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlEdit)
						{
							// The body is focused first so that the paste targets the browser
							// document.
							HtmlFocus();
							HtmlPaste(s);
						}
						else
						{
							this.txtHtmlSource.SelectedText = s;
						}
					}
				}
				else if(this.SelectedEditor == PP4Editors.PP4EditorRtf)
				{
					// do a number of things here to try and emulate what we want for
					// RTF editing

					OpenFileDialog ofd;

					ofd = new OpenFileDialog();
					ofd.Multiselect = false;
					ofd.CheckFileExists = true;
					ofd.CheckPathExists = true;
					ofd.Filter = Resources.ResourceUtils.GetString("MULTIEDITOR_FILTER_PICTURES");

					if( ofd.ShowDialog(this) == DialogResult.OK )
					{
						// The picture is loaded into a Bitmap, put on the clipboard and inserted
						// with the rich text box's own Paste; the earlier clipboard contents are
						// put back afterwards, and a failure to restore them is ignored.
						Bitmap theimage = new Bitmap(ofd.FileName);

						IDataObject saveobj = Clipboard.GetDataObject();
						Clipboard.SetDataObject( theimage );

						this.txtRtf.Paste();

						try
						{
							Clipboard.SetDataObject(saveobj);
						}
						catch
						{
							// just in case
						}
					}
				}
			}
			catch
			{
			}

		}

		private void toolInsertLink_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if( !this.toolInsertLink.Enabled )
					return;
				
				// The dialog's address, description and title form the tag: "page.htm", "Info" and
				// "Read" give <a href="page.htm" Title="Info" >Read</a>.
				Misc.frmAddLink f = new Misc.frmAddLink(this.CanBrowseForFile);

				if( f.ShowDialog(this) == DialogResult.OK )
				{
					string s = "<a href=\"" + f.txtHREF.Text + "\" Title=\"" + f.txtDesc.Text + "\" >" + f.txtLinkTitle.Text + "</a>";

					// Goes to the browser in the WYSIWYG view and into the source box otherwise.
					if(this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlEdit)
					{
						HtmlFocus();
						HtmlPaste(s);
					}
					else
					{
						this.txtHtmlSource.SelectedText = s;
					}
				}
			}
			catch
			{
			}
		}

		private void comboEditorFormat_SelectedItemChanged(object sender, EventArgs e)
		{
			try
			{
				// A user's choice in the combo goes through the EditorFormat setter, which
				// rebuilds the pages and the toolbar; any exception is dropped.
				this.EditorFormat = (PP4EditorFormat)this.comboEditorFormat.SelectedItem.Index;
			}
			catch
			{
			}
		}

		private void toolWordWrap_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// One setting drives all three editors: the browser body through noWrap, and both
				// text boxes through WordWrap.
				HtmlSetWordWrap(this.toolWordWrap.Checked);
				this.txtHtmlSource.WordWrap = this.toolWordWrap.Checked;
				this.txtRtf.WordWrap = this.toolWordWrap.Checked;
			}
			catch
			{
			}
		}

		private void toolCopyTo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if( !this.toolCopyTo.Enabled )
					return;

				if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
				{
					// Copying replaces the other editor's content, so text already in the target
					// needs a Yes; answering No leaves both editors unchanged.
					if( this.PlainText.Length > 0 )
					{
						DialogResult r = MessageBox.Show(this, Resources.ResourceUtils.GetString("MULTIEDITOR_COPYTO_REPLACERTF"), Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						if( r == DialogResult.No )
							return;
					}

					// The clipboard carries the formatted copy: the browser's select all and copy
					// fill it, the rich text box is cleared and pastes it, and the saved clipboard
					// object is restored afterwards.
					IDataObject savedata = Clipboard.GetDataObject();
					this.HtmlFocus();
					this.HtmlExecCommand("selectall", null);
					this.HtmlExecCommand("copy", null);
					this.HtmlExecCommand("unselect", null);
					this.txtRtf.Clear();
					this.txtRtf.Paste();

					// Outside Html/Rtf format, reassigning Text to itself drops the pasted
					// formatting and leaves plain text.
					if( this.EditorFormat != PP4EditorFormat.PP4EditorFormatHtmlRtf )
					{
						// must copy plain text to get rid of rtf formatting
						this.txtRtf.Text = this.txtRtf.Text;
					}

					try
					{
						Clipboard.SetDataObject(savedata);
					}
					catch
					{ 
						// just in case
					}
				}
				else if( this.SelectedEditor == PP4Editors.PP4EditorRtf )
				{
					if( this.HtmlText.Length > 0 )
					{
						DialogResult r = MessageBox.Show(this, Resources.ResourceUtils.GetString("MULTIEDITOR_COPYTO_REPLACEHTML"), Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						if( r == DialogResult.No )
							return;
					}

					// The reverse direction selects and copies all of the rich text, clears that
					// selection, then has the browser select its whole body and paste over it.
					IDataObject savedata = Clipboard.GetDataObject();
					this.txtRtf.SelectAll();
					this.txtRtf.Copy();
					this.txtRtf.SelectionLength = 0;
					this.HtmlExecCommand("selectall", null);
					this.HtmlExecCommand("paste", null);
					try
					{
						Clipboard.SetDataObject(savedata);
					}
					catch
					{
						// just in case
					}
				}
			}
			catch
			{
			}
		}

		private void toolImport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// One dialog serves every branch; its filter is chosen from the selected page and the
			// format before it is shown.
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Multiselect = false;
			ofd.CheckFileExists = true;
			ofd.CheckPathExists = true;

			try
			{
				if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
				{
					ofd.Filter = Resources.ResourceUtils.GetString("MULTIEDITOR_FILTER_IMPORT_HTML");

					if( ofd.ShowDialog(this) == DialogResult.OK )
					{
						System.IO.StreamReader sr = System.IO.File.OpenText( ofd.FileName );
						// The file is read as text and goes through the HtmlText setter, so only
						// the body of a full page is kept, and it lands in whichever HTML view the
						// sub-tab selects.
						this.HtmlText = sr.ReadToEnd();
						sr.Close();
					}
				}
				else if( this.SelectedEditor == PP4Editors.PP4EditorRtf )
				{
					// In Html/Rtf format the file is loaded as RTF; in any other format this page
					// reads it as plain text.
					if( this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlRtf )
					{
						ofd.Filter = Resources.ResourceUtils.GetString("MULTIEDITOR_FILTER_IMPORT_RTF");

						if( ofd.ShowDialog(this) == DialogResult.OK )
						{
							System.IO.StreamReader sr = System.IO.File.OpenText( ofd.FileName );
							this.RtfText = sr.ReadToEnd();
							sr.Close();
						}
					}
					else
					{
						ofd.Filter = Resources.ResourceUtils.GetString("MULTIEDITOR_FILTER_IMPORT_PLAIN");

						if( ofd.ShowDialog(this) == DialogResult.OK )
						{
							System.IO.StreamReader sr = System.IO.File.OpenText( ofd.FileName );
							this.PlainText = sr.ReadToEnd();
							sr.Close();
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Errors from reading or loading are reported with the chosen file name and the
				// exception message; a cancelled dialog shows nothing.
				MessageBox.Show(this, Resources.ResourceUtils.GetString("MULTIEDITOR_IMPORT_ERROR", ofd.FileName, ex.Message),	Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),	MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void toolExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.CheckPathExists = true;
			sfd.OverwritePrompt = true;

			try
			{
				// The HTML page exports HtmlText, so WYSIWYG content is written as body HTML with
				// numeric entities for non-ASCII characters; the suggested file name is
				// untitled.htm.
				if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
				{
					sfd.Filter = Resources.ResourceUtils.GetString("MULTIEDITOR_FILTER_EXPORT_HTML");
					sfd.FileName = "untitled.htm";

					if( sfd.ShowDialog(this) == DialogResult.OK )
					{
						// FileMode.Create truncates an existing file, after the dialog's overwrite
						// prompt has asked about it.
						System.IO.FileStream fs = new System.IO.FileStream(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
						System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
						sw.Write( this.HtmlText );
						sw.Close();
						fs.Close();
					}
				}
				else if( this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlRtf )
				{
					// This branch depends on the format, not the page: in Html/Rtf format, any
					// selection other than the HTML page, including none, writes RtfText.
					sfd.Filter = Resources.ResourceUtils.GetString("MULTIEDITOR_FILTER_EXPORT_RTF");
					sfd.FileName = "untitled.rtf";

					if( sfd.ShowDialog(this) == DialogResult.OK )
					{
						System.IO.FileStream fs = new System.IO.FileStream(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
						System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
						sw.Write( this.RtfText );
						sw.Close();
						fs.Close();
					}
				}
				else
				{
					// Every other case writes the plain text of the rich text box.
					sfd.Filter = Resources.ResourceUtils.GetString("MULTIEDITOR_FILTER_EXPORT_PLAIN");
					sfd.FileName = "untitled.txt";
		
					if( sfd.ShowDialog(this) == DialogResult.OK )
					{
						System.IO.FileStream fs = new System.IO.FileStream(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
						System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
						sw.Write( this.PlainText );
						sw.Close();
						fs.Close();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, Resources.ResourceUtils.GetString("MULTIEDITOR_EXPORT_ERROR", sfd.FileName, ex.Message),	Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		
		/// <summary>
		/// Holds the form's default button while the browser has focus; it is set by txtHtml_Enter,
		/// HtmlFocus and txtHtml_CommandStateChange and given back in txtHtml_Leave.
		/// </summary>
		private Button tmpAcceptButton = null;

		private void txtHtml_Enter(object sender, EventArgs e)
		{
			// check to see if the form has an accept button set (default button)
			if( this.FindForm().AcceptButton != null )
			{
				// we need to remove the accept button (it stops enter from working in
				// the editor)
				tmpAcceptButton = (Button)this.FindForm().AcceptButton;
				this.FindForm().AcceptButton = null;

				// wait for the button to be removed
				Application.DoEvents();
			}
		}

		private void txtHtml_Leave(object sender, EventArgs e)
		{
			// The stored button is not cleared after it is restored, so every later Leave assigns
			// it again.
			if( this.tmpAcceptButton != null )
			{
				// set the accept button back to the form
				this.FindForm().AcceptButton = this.tmpAcceptButton;
			}
		}


		private void toolTidy_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if( this.SelectedEditor == PP4Editors.PP4EditorHtml )
			{
				// The HTML goes through HTML Tidy with wrapping turned off (Wrap 0) and comes back
				// through the HtmlText setter; when Tidy returns a whole document, the setter
				// keeps only the body content.
				TidyCOM.TidyObject t = new TidyCOM.TidyObjectClass();
				t.Options.Wrap = 0;
				this.HtmlText = t.TidyMemToMem(this.HtmlText);
			}
		}
		#endregion

		#region DOCHOST IMPLEMENTATION

		/// <summary>
		/// Returning normally reports S_OK, so the browser does not show its own menu, and the
		/// control's clipboard menu appears instead.
		/// </summary>
		public void ShowContextMenu([System.Runtime.InteropServices.In] uint dwID,  [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref mshtml.tagPOINT ppt, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pcmdtReserved, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pdispReserved)
		{
			// determine where the context menu should be
			Point pt = new Point(ppt.x, ppt.y);

			// flip it to be in proper relation to my parent
			Control ctrl = this.Parent;
			// Each ancestor's Left and Top, from the parent up to the top-level form, is
			// subtracted from the browser's point. A point at (500, 400) with a parent at (10, 30)
			// and a form at (100, 50) gives (390, 320), which becomes (390, 300) after the 20
			// pixel lift below.
			if( ctrl != null )
			{
				do
				{
					pt.X -= ctrl.Left;
					pt.Y -= ctrl.Top;

					// next parent
					ctrl = ctrl.Parent;
				}while( ctrl != null );

				// move up a bit (the html editor is deepe in the control hierarchy)
				pt.Y -= 20;
			}

			// display the context menu (not the one in the html editor because it goes outside
			// the bounds of my user control
			this.menuClipboard.Show(this, pt);
		}

		/// <summary>
		/// Throwing a COMException that carries S_FALSE makes the call return that HRESULT, so this
		/// control fills in nothing; the stubs that follow use the same pattern to leave their
		/// callbacks to the browser.
		/// </summary>
		public void GetHostInfo(ref DOCHOSTUIINFO pInfo)
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		public void ShowUI([System.Runtime.InteropServices.In] uint dwID,  [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IntPtr pActiveObject,  [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IntPtr pCommandTarget,  [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IntPtr pFrame,  [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IntPtr pDoc)
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		public void HideUI()
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		public void UpdateUI()
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		public void EnableModeless([System.Runtime.InteropServices.In] int fEnable)
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		public void OnDocWindowActivate([System.Runtime.InteropServices.In] int fActivate)
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		public void OnFrameWindowActivate([System.Runtime.InteropServices.In] int fActivate)
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		public void ResizeBorder([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref mshtml.tagRECT prcBorder,  [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  IntPtr pUIWindow,  [System.Runtime.InteropServices.In] int fRameWindow)
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		/// <summary>
		/// A Tab key press, with or without Shift because only wParam is compared, pastes four
		/// non-breaking spaces at the caret and returns normally, which reports it as handled;
		/// every other message gets S_FALSE and is left to the browser.
		/// </summary>
		public void TranslateAccelerator([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref tagMSG lpmsg,  [System.Runtime.InteropServices.In] ref Guid pguidCmdGroup,  [System.Runtime.InteropServices.In] uint nCmdID)
		{
			// intercept the tab key here
			if( lpmsg.message == WM_KEYDOWN && (int)lpmsg.wParam == (int)Keys.Tab)
			{
				// insert 4 spaces in the current cursor position
				mshtml.IHTMLDocument2 doc;
				mshtml.IHTMLTxtRange tr;

				doc = (mshtml.IHTMLDocument2)this.txtHtml.Document;
				tr = (mshtml.IHTMLTxtRange)doc.selection.createRange();
				tr.pasteHTML("&nbsp;&nbsp;&nbsp;&nbsp;");
			}
			else
			{
				throw new System.Runtime.InteropServices.COMException("", S_FALSE);
			}
		}

		public void GetOptionKeyPath(/*[in, out, string, unique]*/ ref string pchKey,  [System.Runtime.InteropServices.In] uint dw)
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		/// <summary>
		/// No drop target is supplied by this control, so ppDropTarget is not set.
		/// </summary>
		public void GetDropTarget([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IntPtr pDropTarget,  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IntPtr ppDropTarget)

		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		/// <summary>
		/// ppDispatch is not set, so the page gets no external object from this control.
		/// </summary>
		public void GetExternal(ref object ppDispatch)
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		/// <summary>
		/// URLs are left untranslated, and ppchURLOut is not written.
		/// </summary>
		public void TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut)
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}

		/// <summary>
		/// No replacement data object is offered, and ppDORet is left as the browser passed it.
		/// </summary>
		public void FilterDataObject(System.Windows.Forms.IDataObject pDO, ref System.Windows.Forms.IDataObject ppDORet)
		{
			throw new System.Runtime.InteropServices.COMException("", S_FALSE);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MultiEditor));
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.comboFont = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
			this.comboHtmlSize = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
			this.comboRtfSize = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
			this.toolColor = new Xceed.SmartUI.Controls.ToolBar.MixedTool(0);
			this.toolBold = new Xceed.SmartUI.Controls.ToolBar.CheckTool(1);
			this.toolItalic = new Xceed.SmartUI.Controls.ToolBar.CheckTool(2);
			this.toolUnderline = new Xceed.SmartUI.Controls.ToolBar.CheckTool(3);
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolInsertImage = new Xceed.SmartUI.Controls.ToolBar.Tool(4);
			this.toolInsertLink = new Xceed.SmartUI.Controls.ToolBar.Tool(9);
			this.toolInsertField = new Xceed.SmartUI.Controls.ToolBar.MixedTool(5);
			this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.comboEditorFormat = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
			this.toolWordWrap = new Xceed.SmartUI.Controls.ToolBar.CheckTool(10);
			this.separatorTool3 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolCopyTo = new Xceed.SmartUI.Controls.ToolBar.Tool(6);
			this.toolImport = new Xceed.SmartUI.Controls.ToolBar.Tool(7);
			this.toolExport = new Xceed.SmartUI.Controls.ToolBar.Tool(8);
			this.imagelistToolbar = new System.Windows.Forms.ImageList(this.components);
			this.menuClipboard = new System.Windows.Forms.ContextMenu();
			this.menuItemUndo = new System.Windows.Forms.MenuItem();
			this.menuItemSep1 = new System.Windows.Forms.MenuItem();
			this.menuItemCut = new System.Windows.Forms.MenuItem();
			this.menuItemCopy = new System.Windows.Forms.MenuItem();
			this.menuItemPaste = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.menuItemSep2 = new System.Windows.Forms.MenuItem();
			this.menuItemSelAll = new System.Windows.Forms.MenuItem();
			this.tcHidden = new System.Windows.Forms.TabControl();
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tabpageHtml = new System.Windows.Forms.TabPage();
			this.txtHtmlSource = new System.Windows.Forms.TextBox();
			this.txtHtml = new AxSHDocVw.AxWebBrowser();
			this.tsHtml = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
			this.tabHtml = new Xceed.SmartUI.Controls.TabStrip.Tab("tabHtml");
			this.tabHtmlSource = new Xceed.SmartUI.Controls.TabStrip.Tab("tabHtmlSource");
			this.tabpageRtf = new System.Windows.Forms.TabPage();
			this.txtRtf = new System.Windows.Forms.RichTextBox();
			this.separatorTool4 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolTidy = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.tcMain.SuspendLayout();
			this.tabpageHtml.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtHtml)).BeginInit();
			this.tabpageRtf.SuspendLayout();
			this.SuspendLayout();
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new object[] {
															   this.comboFont,
															   this.comboHtmlSize,
															   this.comboRtfSize,
															   this.toolColor,
															   this.toolBold,
															   this.toolItalic,
															   this.toolUnderline,
															   this.separatorTool1,
															   this.toolInsertImage,
															   this.toolInsertLink,
															   this.toolInsertField,
															   this.separatorTool2,
															   this.comboEditorFormat,
															   this.toolWordWrap,
															   this.separatorTool3,
															   this.toolCopyTo,
															   this.toolImport,
															   this.toolExport,
															   this.separatorTool4,
															   this.toolTidy});
			this.smartToolBar1.ItemsImageList = this.imagelistToolbar;
			this.smartToolBar1.Location = new System.Drawing.Point(0, 0);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(784, 26);
			this.smartToolBar1.TabIndex = 0;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.UIStyle = (Xceed.SmartUI.UIStyle.UIStyle)1;
			// 
			// comboFont
			// 
			this.comboFont.Width = 150;
			this.comboFont.SelectedItemChanged += new System.EventHandler(this.comboFont_SelectedItemChanged);
			// 
			// comboHtmlSize
			// 
			this.comboHtmlSize.Width = 50;
			this.comboHtmlSize.SelectedItemChanged += new System.EventHandler(this.comboHtmlSize_SelectedItemChanged);
			// 
			// comboRtfSize
			// 
			this.comboRtfSize.Visible = false;
			this.comboRtfSize.Width = 50;
			this.comboRtfSize.SelectedItemChanged += new System.EventHandler(this.comboRtfSize_SelectedItemChanged);
			// 
			// toolColor
			// 
			this.toolColor.ImageIndex = 0;
			this.toolColor.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolColor_Click);
			// 
			// toolBold
			// 
			this.toolBold.ImageIndex = 1;
			this.toolBold.CheckedChanged += new System.EventHandler(this.toolBold_CheckedChanged);
			// 
			// toolItalic
			// 
			this.toolItalic.ImageIndex = 2;
			this.toolItalic.CheckedChanged += new System.EventHandler(this.toolItalic_CheckedChanged);
			// 
			// toolUnderline
			// 
			this.toolUnderline.ImageIndex = 3;
			this.toolUnderline.CheckedChanged += new System.EventHandler(this.toolUnderline_CheckedChanged);
			// 
			// toolInsertImage
			// 
			this.toolInsertImage.ImageIndex = 4;
			this.toolInsertImage.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolInsertImage_Click);
			// 
			// toolInsertLink
			// 
			this.toolInsertLink.ImageIndex = 9;
			this.toolInsertLink.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolInsertLink_Click);
			// 
			// toolInsertField
			// 
			this.toolInsertField.ImageIndex = 5;
			this.toolInsertField.UseMnemonic = false;
			this.toolInsertField.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolInsertField_Click);
			// 
			// comboEditorFormat
			// 
			this.comboEditorFormat.Width = 90;
			this.comboEditorFormat.SelectedItemChanged += new System.EventHandler(this.comboEditorFormat_SelectedItemChanged);
			// 
			// toolWordWrap
			// 
			this.toolWordWrap.Checked = true;
			this.toolWordWrap.ImageIndex = 10;
			this.toolWordWrap.CheckedChanged += new System.EventHandler(this.toolWordWrap_CheckedChanged);
			// 
			// toolCopyTo
			// 
			this.toolCopyTo.ImageIndex = 6;
			this.toolCopyTo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolCopyTo_Click);
			// 
			// toolImport
			// 
			this.toolImport.ImageIndex = 7;
			this.toolImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolImport_Click);
			// 
			// toolExport
			// 
			this.toolExport.ImageIndex = 8;
			this.toolExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolExport_Click);
			// 
			// imagelistToolbar
			// 
			this.imagelistToolbar.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistToolbar.ImageStream")));
			this.imagelistToolbar.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// menuClipboard
			// 
			this.menuClipboard.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemUndo,
																						  this.menuItemSep1,
																						  this.menuItemCut,
																						  this.menuItemCopy,
																						  this.menuItemPaste,
																						  this.menuItemDelete,
																						  this.menuItemSep2,
																						  this.menuItemSelAll});
			this.menuClipboard.Popup += new System.EventHandler(this.menuClipboard_Popup);
			// 
			// menuItemUndo
			// 
			this.menuItemUndo.Index = 0;
			this.menuItemUndo.Text = "undo";
			this.menuItemUndo.Click += new System.EventHandler(this.menuItemUndo_Click);
			// 
			// menuItemSep1
			// 
			this.menuItemSep1.Index = 1;
			this.menuItemSep1.Text = "-";
			// 
			// menuItemCut
			// 
			this.menuItemCut.Index = 2;
			this.menuItemCut.Text = "cut";
			this.menuItemCut.Click += new System.EventHandler(this.menuItemCut_Click);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Index = 3;
			this.menuItemCopy.Text = "copy";
			this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
			// 
			// menuItemPaste
			// 
			this.menuItemPaste.Index = 4;
			this.menuItemPaste.Text = "paste";
			this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Index = 5;
			this.menuItemDelete.Text = "delete";
			this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// menuItemSep2
			// 
			this.menuItemSep2.Index = 6;
			this.menuItemSep2.Text = "-";
			// 
			// menuItemSelAll
			// 
			this.menuItemSelAll.Index = 7;
			this.menuItemSelAll.Text = "select all";
			this.menuItemSelAll.Click += new System.EventHandler(this.menuItemSelAll_Click);
			// 
			// tcHidden
			// 
			this.tcHidden.Location = new System.Drawing.Point(764, 4);
			this.tcHidden.Name = "tcHidden";
			this.tcHidden.SelectedIndex = 0;
			this.tcHidden.Size = new System.Drawing.Size(12, 16);
			this.tcHidden.TabIndex = 2;
			this.tcHidden.Visible = false;
			// 
			// tcMain
			// 
			this.tcMain.Controls.Add(this.tabpageHtml);
			this.tcMain.Controls.Add(this.tabpageRtf);
			this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMain.Location = new System.Drawing.Point(0, 26);
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.Size = new System.Drawing.Size(784, 382);
			this.tcMain.TabIndex = 3;
			this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
			// 
			// tabpageHtml
			// 
			this.tabpageHtml.Controls.Add(this.txtHtmlSource);
			this.tabpageHtml.Controls.Add(this.txtHtml);
			this.tabpageHtml.Controls.Add(this.tsHtml);
			this.tabpageHtml.Location = new System.Drawing.Point(4, 22);
			this.tabpageHtml.Name = "tabpageHtml";
			this.tabpageHtml.Size = new System.Drawing.Size(776, 356);
			this.tabpageHtml.TabIndex = 0;
			this.tabpageHtml.Text = "html";
			// 
			// txtHtmlSource
			// 
			this.txtHtmlSource.AcceptsReturn = true;
			this.txtHtmlSource.AcceptsTab = true;
			this.txtHtmlSource.AutoSize = false;
			this.txtHtmlSource.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHtmlSource.HideSelection = false;
			this.txtHtmlSource.Location = new System.Drawing.Point(664, 24);
			this.txtHtmlSource.MaxLength = 0;
			this.txtHtmlSource.Multiline = true;
			this.txtHtmlSource.Name = "txtHtmlSource";
			this.txtHtmlSource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtHtmlSource.Size = new System.Drawing.Size(88, 68);
			this.txtHtmlSource.TabIndex = 2;
			this.txtHtmlSource.Text = "";
			this.txtHtmlSource.Visible = false;
			// 
			// txtHtml
			// 
			this.txtHtml.ContainingControl = this;
			this.txtHtml.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHtml.Enabled = true;
			this.txtHtml.Location = new System.Drawing.Point(0, 0);
			this.txtHtml.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("txtHtml.OcxState")));
			this.txtHtml.Size = new System.Drawing.Size(776, 335);
			this.txtHtml.TabIndex = 1;
			this.txtHtml.Enter += new System.EventHandler(this.txtHtml_Enter);
			this.txtHtml.CommandStateChange += new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(this.txtHtml_CommandStateChange);
			this.txtHtml.DownloadComplete += new System.EventHandler(this.txtHtml_DownloadComplete);
			this.txtHtml.Leave += new System.EventHandler(this.txtHtml_Leave);
			// 
			// tsHtml
			// 
			this.tsHtml.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsHtml.Items.AddRange(new object[] {
														this.tabHtml,
														this.tabHtmlSource});
			this.tsHtml.Location = new System.Drawing.Point(0, 335);
			this.tsHtml.Name = "tsHtml";
			this.tsHtml.Size = new System.Drawing.Size(776, 21);
			this.tsHtml.TabIndex = 1;
			this.tsHtml.Text = "tsHtml";
			this.tsHtml.SelectedItemChanged += new System.EventHandler(this.tsHtml_SelectedItemChanged);
			// 
			// tabHtml
			// 
			this.tabHtml.Text = "tabHtml";
			// 
			// tabHtmlSource
			// 
			this.tabHtmlSource.Text = "tabHtmlSource";
			// 
			// tabpageRtf
			// 
			this.tabpageRtf.Controls.Add(this.txtRtf);
			this.tabpageRtf.Location = new System.Drawing.Point(4, 22);
			this.tabpageRtf.Name = "tabpageRtf";
			this.tabpageRtf.Size = new System.Drawing.Size(776, 356);
			this.tabpageRtf.TabIndex = 1;
			this.tabpageRtf.Text = "rtf/plain";
			// 
			// txtRtf
			// 
			this.txtRtf.AcceptsTab = true;
			this.txtRtf.AutoWordSelection = true;
			this.txtRtf.ContextMenu = this.menuClipboard;
			this.txtRtf.DetectUrls = false;
			this.txtRtf.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRtf.HideSelection = false;
			this.txtRtf.Location = new System.Drawing.Point(0, 0);
			this.txtRtf.Name = "txtRtf";
			this.txtRtf.Size = new System.Drawing.Size(776, 356);
			this.txtRtf.TabIndex = 0;
			this.txtRtf.Text = "";
			this.txtRtf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRtf_KeyDown);
			this.txtRtf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtRtf_MouseDown);
			this.txtRtf.TextChanged += new System.EventHandler(this.txtRtf_TextChanged);
			this.txtRtf.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRtf_MouseUp);
			this.txtRtf.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRtf_KeyUp);
			// 
			// toolTidy
			// 
			this.toolTidy.Image = ((System.Drawing.Image)(resources.GetObject("toolTidy.Image")));
			this.toolTidy.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolTidy_Click);
			// 
			// MultiEditor
			// 
			this.Controls.Add(this.tcMain);
			this.Controls.Add(this.tcHidden);
			this.Controls.Add(this.smartToolBar1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "MultiEditor";
			this.Size = new System.Drawing.Size(784, 408);
			this.tcMain.ResumeLayout(false);
			this.tabpageHtml.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtHtml)).EndInit();
			this.tabpageRtf.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
