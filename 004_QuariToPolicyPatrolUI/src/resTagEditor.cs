/*
 * Provides a user control for editing one line of tag text, with a toolbar menu for inserting
 * named fields into it. The constructor builds the controls and then captions five category
 * submenus from resource strings. The host then passes the field names for each category to
 * InitFieldMenuEx, which fills the submenus, hides empty ones and disables the menu when no
 * category has entries. Picking a field writes it, wrapped in markers, at the text box caret, and
 * TagText gets or sets the edited text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.ToolBar;

namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// Summary description for TagEditor.
	/// </summary>
	public class resTagEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageListToolbar;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbarMain;
		/// <summary>
		/// The toolbar's drop-down tool; its five popup submenus group field names by category and
		/// are what InitFieldMenuEx fills.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.MenuTool menuFields;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem menuUser;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem menuMessage;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem menuDateTime;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem menuCounters;
		private Xceed.SmartUI.Controls.MenuBar.PopupMenuItem menuOther;

		public resTagEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Captions are set only after InitializeComponent, because the submenu fields are null
			// until it has created them.
			menuUser.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_FIELD_MENU_USER");
			menuMessage.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_FIELD_MENU_MESSAGE");
			menuCounters.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_FIELD_MENU_COUNTERS");
			menuDateTime.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_FIELD_MENU_DATETIME");
			menuOther.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_FIELD_MENU_OTHER");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container's components, such as the image list and toolbar, are
			// released only on an explicit dispose; the base call runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.Windows.Forms.MenuItem menuUserFields;
		private System.Windows.Forms.Panel panelText;
		/// <summary>
		/// The edited tag text lives here; TagText exposes it and field menu clicks insert into it.
		/// </summary>
		private System.Windows.Forms.TextBox txtTag;
		private System.Windows.Forms.Panel panelTextTop;

		/// <summary>
		/// Each non-null array yields one clickable item per entry in its category submenu, with
		/// the name stored in both Text and Tag so FieldMenu_Click can read it back. A null or
		/// empty array leaves that submenu empty and hidden. Items are appended to what the submenu
		/// already holds, so a later call adds to the items from earlier calls.
		/// </summary>
		public void InitFieldMenuEx(string[] UserFieldList, string[] MessageFieldList,  string[] DateTimeFieldList, string[] CounterFieldList,  string[] OtherFieldList)
		{
			//
			// init the User fields menu
			//
			if (UserFieldList != null )
			{
				foreach(string Field in UserFieldList)
				{
					Xceed.SmartUI.SmartItem mi = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
					mi.Text = Field;
					mi.Tag = Field;
					mi.Click += new Xceed.SmartUI.SmartItemClickEventHandler(FieldMenu_Click);
					mi.Visible = true;

					menuUser.Items.Add(mi);
				}
			}
			// The check looks at the submenu's total item count, so items added by an earlier call
			// keep a submenu visible even if this call passes null.
			if (menuUser.Items.Count == 0)
			{
				menuUser.Visible = false;
			}

			//
			// init the Message fields menu
			//
			if (MessageFieldList != null )
			{
				foreach(string Field in MessageFieldList)
				{
					Xceed.SmartUI.SmartItem mi = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
					mi.Text = Field;
					mi.Tag = Field;
					mi.Click += new Xceed.SmartUI.SmartItemClickEventHandler(FieldMenu_Click);
					mi.Visible = true;

					menuMessage.Items.Add(mi);
				}
			}
			if (menuMessage.Items.Count == 0)
			{
				menuMessage.Visible = false;
			}

			//
			// init the Date / Time fields menu
			//
			if (DateTimeFieldList != null )
			{
				foreach(string Field in DateTimeFieldList)
				{
					Xceed.SmartUI.SmartItem mi = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
					mi.Text = Field;
					mi.Tag = Field;
					mi.Click += new Xceed.SmartUI.SmartItemClickEventHandler(FieldMenu_Click);
					mi.Visible = true;

					menuDateTime.Items.Add(mi);
				}
			}
			if (menuDateTime.Items.Count == 0)
			{
				menuDateTime.Visible = false;
			}

			//
			// init the Counter fields menu
			//
			if (CounterFieldList != null )
			{
				foreach(string Field in CounterFieldList)
				{
					Xceed.SmartUI.SmartItem mi = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
					mi.Text = Field;
					mi.Tag = Field;
					mi.Click += new Xceed.SmartUI.SmartItemClickEventHandler(FieldMenu_Click);
					mi.Visible = true;

					menuCounters.Items.Add(mi);
				}
			}
			if (menuCounters.Items.Count == 0)
			{
				menuCounters.Visible = false;
			}

			//
			// init the Other fields menu
			//
			if (OtherFieldList != null )
			{
				foreach(string Field in OtherFieldList)
				{
					Xceed.SmartUI.SmartItem mi = new Xceed.SmartUI.Controls.MenuBar.MenuItem();
					mi.Text = Field;
					mi.Tag = Field;
					mi.Click += new Xceed.SmartUI.SmartItemClickEventHandler(FieldMenu_Click);
					mi.Visible = true;

					menuOther.Items.Add(mi);
				}
			}
			if (menuOther.Items.Count == 0)
			{
				menuOther.Visible = false;
			}

			// Disabling the whole Fields tool when all five submenus are empty avoids showing a
			// menu with nothing to pick.
			if (menuUser.Items.Count == 0 && 
				menuMessage.Items.Count == 0 &&
				menuDateTime.Items.Count == 0 &&
				menuCounters.Items.Count == 0 &&
				menuOther.Items.Count == 0)
			{
				menuFields.Enabled = false;			
			}
		}
		/// <summary>
		/// Reads and writes the text box directly, so text set here is the text that field
		/// insertions then edit.
		/// </summary>
		public string TagText
		{
			get
			{
				return this.txtTag.Text;
			}			
			set
			{
				this.txtTag.Text = value;
			}
		}
		/// <summary>
		/// The clicked item's Tag holds the field name, which is wrapped in "%[]" and "[]%"
		/// markers; for example, a field named Subject is inserted as %[]Subject[]%. Assigning
		/// SelectedText replaces the current selection, or inserts at the caret when nothing is
		/// selected.
		/// </summary>
		private void FieldMenu_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

			Xceed.SmartUI.Controls.MenuBar.MenuItem mi = sender as Xceed.SmartUI.Controls.MenuBar.MenuItem;

			string InsertValue = "";

			InsertValue = InsertValue + "%[]";
			InsertValue = InsertValue + mi.Tag;
			InsertValue = InsertValue + "[]%";

			this.txtTag.SelectedText = InsertValue;
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(resTagEditor));
			this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
			this.menuUserFields = new System.Windows.Forms.MenuItem();
			this.panelText = new System.Windows.Forms.Panel();
			this.txtTag = new System.Windows.Forms.TextBox();
			this.panelTextTop = new System.Windows.Forms.Panel();
			this.toolbarMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.menuFields = new Xceed.SmartUI.Controls.ToolBar.MenuTool();
			this.menuUser = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem();
			this.menuMessage = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem();
			this.menuDateTime = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem();
			this.menuCounters = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem();
			this.menuOther = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem();
			this.panelText.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListToolbar
			// 
			this.imageListToolbar.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
			this.imageListToolbar.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// menuUserFields
			// 
			this.menuUserFields.Index = -1;
			this.menuUserFields.Text = "User";
			// 
			// panelText
			// 
			this.panelText.Controls.Add(this.txtTag);
			this.panelText.Controls.Add(this.panelTextTop);
			this.panelText.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelText.Location = new System.Drawing.Point(0, 0);
			this.panelText.Name = "panelText";
			this.panelText.Size = new System.Drawing.Size(520, 28);
			this.panelText.TabIndex = 5;
			// 
			// txtTag
			// 
			this.txtTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTag.HideSelection = false;
			this.txtTag.Location = new System.Drawing.Point(0, 4);
			this.txtTag.Name = "txtTag";
			this.txtTag.Size = new System.Drawing.Size(520, 21);
			this.txtTag.TabIndex = 4;
			this.txtTag.Text = "";
			// 
			// panelTextTop
			// 
			this.panelTextTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTextTop.Location = new System.Drawing.Point(0, 0);
			this.panelTextTop.Name = "panelTextTop";
			this.panelTextTop.Size = new System.Drawing.Size(520, 4);
			this.panelTextTop.TabIndex = 5;
			// 
			// toolbarMain
			// 
			this.toolbarMain.BackColor = System.Drawing.SystemColors.Control;
			this.toolbarMain.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolbarMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.toolbarMain.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																			   this.menuFields});
			this.toolbarMain.ItemsImageList = this.imageListToolbar;
			this.toolbarMain.Location = new System.Drawing.Point(520, 0);
			this.toolbarMain.Name = "toolbarMain";
			this.toolbarMain.Size = new System.Drawing.Size(40, 48);
			this.toolbarMain.TabIndex = 4;
			this.toolbarMain.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
			// 
			// menuFields
			// 
			this.menuFields.Image = ((System.Drawing.Image)(resources.GetObject("menuFields.Image")));
			this.menuFields.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																			 this.menuUser,
																			 this.menuMessage,
																			 this.menuDateTime,
																			 this.menuCounters,
																			 this.menuOther});
			// 
			// resTagEditor
			// 
			this.Controls.Add(this.panelText);
			this.Controls.Add(this.toolbarMain);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "resTagEditor";
			this.Size = new System.Drawing.Size(560, 28);
			this.panelText.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
