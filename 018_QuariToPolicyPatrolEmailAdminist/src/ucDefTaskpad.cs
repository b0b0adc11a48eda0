/*
 * Default taskpad for a folder: a caption with an image, a description panel, and a hidden toolbar
 * and context menu whose items are lent to the host's toolbar and popup menu. The constructor
 * builds the controls, restores their saved size and fills in localized texts, and Dispose saves
 * the size back. UpdateSecurity stores the folder's rights in Rights. Those stored rights then
 * decide which toolbar tools are visible, which items PoppingContextMenu shows and whether the two
 * click handlers act, so all of these follow whatever UpdateSecurity last stored. The constructor,
 * Dispose, the overrides and the two non-empty click handlers catch exceptions and show them in an
 * frmException dialog.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Security.Principal;

	using QuariTo.PolicyPatrol.Email.Administration.Controls ;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;
	using QuariTo.PolicyPatrol.Email.Administration.Forms;
	using QuariTo.PolicyPatrol.Email.Administration.Utils;

	using Xceed.SmartUI;
	using Xceed.SmartUI.Controls.ToolBar;
	using Xceed.SmartUI.Controls.DockSite;
	using Xceed.SmartUI.Controls.TaskPane;
	using Xceed.SmartUI.Controls.MenuBar;

	/// <summary>
	/// Summary description for ucDefTaskpad.
	/// </summary>
	public class ucDefTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		/// <summary>
		/// Designer container that owns the toolbar and menu bar created with it; Dispose disposes
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		internal System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Panel panelWelcome;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelTopLeft;
		/// <summary>
		/// Stays hidden; it only holds the tools that UpdateToolbar adds to the host's toolbar.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNewFolder;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
		/// <summary>
		/// Hidden menu bar whose contextMenuParent item holds the entries copied into the host's
		/// popup menu.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuNewFolder;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;

		public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler) 
		{
			try
			{
				InitializeComponent();
				// Applies the size LayoutUtils saved for this control; Dispose writes it back.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this) ;
				this.StatusBarEvent = StatusbarEventHandler ;

				// Replaces the designer's placeholder texts with localized resource strings.
				this.lblCaption.Text = ResourceUtils.GetString("PP4_FOLDERS_TASKPAD_LBLCAPTION") ;
				this.contextMenuNewFolder.Text = ResourceUtils.GetString("ALLFORMS_MENU_NEWFOLDER") ;
				this.contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES") ;
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex) ;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved before the components are disposed.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this) ;
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex, this.Folder.Component) ;
				form.ShowDialog();
			}
		}

		public override void UpdateSecurity()
		{
			try
			{
				// Refreshes Rights from the folder; only owners see the New Folder and Properties
				// tools.
				this.Rights = Folder.GetFolderRights() ;
				this.toolNewFolder.Visible = this.Rights.Owner ;
				this.toolFolderProperties.Visible = this.Rights.Owner ;
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex, this.Folder.Component) ;
				form.ShowDialog();
			}
		}

		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				// Adds the tools to the host toolbar without clearing it, unlike
				// UpdateContextMenu.
				for (int i=0 ; i<this.smartToolBar1.Items.Count ; i++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[i]) ;
				}				
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex, this.Folder.Component) ;
				form.ShowDialog();
			}
		}

		public override void UpdateContextMenu (Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// Clears the shared popup first, so only this taskpad's entries appear in it.
				contextMenu.Items.Clear();
				for (int i=0 ; i<this.contextMenuParent.Items.Count ; i++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[i]) ;
				}
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex, this.Folder.Component) ;
				form.ShowDialog();
			}
		}

		public override void PoppingContextMenu()
		{
			try 
			{
				// Uses the Rights stored by the last UpdateSecurity call instead of reading them
				// again.
				this.contextMenuNewFolder.Visible = this.Rights.Owner ;
				this.contextMenuComponentProperties.Visible = this.Rights.Owner ;
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex, this.Folder.Component) ;
				form.ShowDialog();
			}
		}

		public override void UpdateInformation()
		{
			try
			{
				// Shows the folder's own name and description in place of the resource caption set
				// in the constructor.
				this.lblCaption.Text = this.Folder.Name ;
				this.lblDesc.Text = this.Folder.Description ;
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex, this.Folder.Component) ;
				form.ShowDialog();
			}
		}


		#region Event Code

		/// <summary>
		/// Handles both the context-menu item and the toolbar tool. Owner rights are needed, and
		/// the wizard also needs Create; Loading stops a second click from starting another wizard
		/// while one is running.
		/// </summary>
		private void contextMenuNewFolder_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (!this.Rights.Owner)
					return ;

				if (this.Loading)
				{
					return ;
				}
				this.Loading = true ;
				// When the wizard reports success, the last child of the folder node becomes the
				// selected item.
				if (this.Rights.Create && this.Folder.NewItemWizard(""))
					this.Folder.FolderNode.ParentSmartControl.SelectedItem = this.Folder.FolderNode.Items[this.Folder.FolderNode.Items.Count-1] ;

				this.Loading = false ;
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex, this.Folder.Component) ;
				form.ShowDialog();
			}
		}

		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				if (!this.Rights.Owner)
					return ;

				// The captions are refreshed only when the properties dialog returns true.
				if (this.Folder.Component.ComponentProperties())
				{
					this.lblCaption.Text = this.Folder.Name ;
					this.lblDesc.Text = this.Folder.Description ;
				}
			}
			catch (Exception ex)
			{
				frmException form = new frmException(ex, this.Folder.Component) ;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Has an empty body, so clicking does nothing.
		/// </summary>
		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.panelWelcome = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelTopLeft = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolNewFolder = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuNewFolder = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuNewFolder");
			this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
			this.panelTop.SuspendLayout();
			this.panelWelcome.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelTop.Controls.Add(this.lblCaption);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 51);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(568, 36);
			this.panelTop.TabIndex = 12;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblCaption.Location = new System.Drawing.Point(32, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(536, 36);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCaption.UseMnemonic = false;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 36);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelTopLine
			// 
			this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTopLine.Location = new System.Drawing.Point(0, 87);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(568, 4);
			this.panelTopLine.TabIndex = 26;
			// 
			// panelWelcome
			// 
			this.panelWelcome.Controls.Add(this.lblDesc);
			this.panelWelcome.Controls.Add(this.panelTopLeft);
			this.panelWelcome.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWelcome.Location = new System.Drawing.Point(0, 91);
			this.panelWelcome.Name = "panelWelcome";
			this.panelWelcome.Size = new System.Drawing.Size(568, 50);
			this.panelWelcome.TabIndex = 27;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(12, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(556, 50);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.Text = "PP30_FILTERS_TASKPAD_LBLDESC";
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDesc.UseMnemonic = false;
			// 
			// panelTopLeft
			// 
			this.panelTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTopLeft.Location = new System.Drawing.Point(0, 0);
			this.panelTopLeft.Name = "panelTopLeft";
			this.panelTopLeft.Size = new System.Drawing.Size(12, 50);
			this.panelTopLeft.TabIndex = 2;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				this.toolNewFolder,
																				this.toolFolderProperties});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(568, 27);
			this.smartToolBar1.TabIndex = 28;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.MicrosoftOfficeXP;
			this.smartToolBar1.Visible = false;
			// 
			// toolNewFolder
			// 
			this.toolNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolNewFolder.Image")));
			this.toolNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
			// 
			// toolFolderProperties
			// 
			this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
			this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																				 this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(568, 24);
			this.contextMenuBar.TabIndex = 30;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
																					this.contextMenuNewFolder,
																					this.contextMenuComponentProperties});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuNewFolder
			// 
			this.contextMenuNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuNewFolder.Image")));
			this.contextMenuNewFolder.Text = "contextMenuNewFolder";
			this.contextMenuNewFolder.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuNewFolder_Click);
			// 
			// contextMenuComponentProperties
			// 
			this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
			this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
			this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
			// 
			// ucDefTaskpad
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelWelcome);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucDefTaskpad";
			this.Size = new System.Drawing.Size(568, 408);
			this.panelTop.ResumeLayout(false);
			this.panelWelcome.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
