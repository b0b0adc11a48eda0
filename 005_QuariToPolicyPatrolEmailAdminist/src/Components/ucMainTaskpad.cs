/*
 * A start-page taskpad control: it shows a caption, a welcome line and a task pane whose links
 * either open web pages in Internet Explorer or register a new computer. The constructor builds
 * the controls, restores saved sizes, keeps the shared tree view, and then replaces the designer
 * placeholder texts with resource strings. Dispose saves the sizes back. The hidden toolbar and
 * context menu only hold items, which UpdateToolbar and UpdateContextMenu copy into bars the host
 * supplies. Adding a computer writes a registry subkey under HKCU and appends a matching node
 * under the first root of the shared tree.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TreeView;
using Microsoft.Win32;
using System.Diagnostics;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucMainTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad
	{
		#region Variables
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelTop;
		internal System.Windows.Forms.Label lblCaption;
		public System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelTopLine;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelWelcome;
		private System.Windows.Forms.Label lblWelcome;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Group panelGroup1;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskAddInstallation;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane taskpanelMain;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Group panelGroup2;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskUpdate;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskHomepage;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskKB;
		private System.Windows.Forms.Panel panelTopLeft;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskPurchase;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolAddComputer;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskSupportWiz;
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuAddComputer;
		#endregion

		/// <summary>
		/// Shared tree supplied by the caller. The add-computer handlers index Items[0], so the
		/// tree needs at least one root item before a computer is added.
		/// </summary>
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView MainTreeView = null;

		public ucMainTaskpad(Xceed.SmartUI.Controls.TreeView.SmartTreeView MainTreeView)
		{
			try
			{
				// This must run first, because the size loading and the text assignments below
				// touch the controls it creates.
				InitializeComponent();

				// This automagically sets the control sizes.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// If anything above throws, the catch runs and this field stays null.
				this.MainTreeView = MainTreeView;

				// Set string resources
				this.lblCaption.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LBLCAPTION");
				this.lblWelcome.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LBLDESC");
				this.panelGroup1.Text =	ResourceUtils.GetString("PP_MAINPAD_TASKPAD_SUBCAPTION1");
				this.taskAddInstallation.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LINKADDINSTALLATION");
				this.panelGroup2.Text =	ResourceUtils.GetString("PP_MAINPAD_TASKPAD_SUBCAPTION2");
				this.taskUpdate.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LINKUPDATE");
				this.taskHomepage.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LINKHOMEPAGE");
				this.taskKB.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LINKKB");
				this.taskSupportWiz.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LINKSUPPORTWIZ");
				this.taskPurchase.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_LINKPURCHASEPOLICYPATROL");
				this.contextMenuAddComputer.Text = ResourceUtils.GetString("PP_MAINPAD_TASKPAD_MENU_ADDINSTALLATION");
			}
			catch (Exception e)
			{
				// The error is shown modally and the constructor still returns, leaving the
				// control partly set up.
				frmException frmE = new frmException(e);
				frmE.ShowDialog();
			}
		}


		protected override void Dispose( bool disposing )
		{
			try
			{
				// Sizes are saved only on an explicit Dispose, while the child controls still
				// exist.
				if (disposing)
				{
					// Save our control sizes for the next time the user logs in.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null) 
					{
						components.Dispose();
					}
				}
		
				base.Dispose( disposing );
			}
			catch(Exception e)
			{
				frmException frmE = new frmException(e, Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Items are appended without clearing the target toolbar first, unlike UpdateContextMenu.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar)
		{
			try
			{
				// smartToolBar1 is set invisible in InitializeComponent, so its items appear only
				// through this copy.
				for(int i = 0; i < this.smartToolBar1.Items.Count; i++)
				{
					toolbar.Items.Add(this.smartToolBar1.Items[i]);
				}
			}
			catch(Exception e)
			{
				frmException frmE = new frmException(e, Folder.Component);
				frmE.ShowDialog();
			}
		}
		
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu)
		{
			try
			{
				// The menu is cleared first, so only this pad's entries remain in it.
				contextMenu.Items.Clear();
				for(int i = 0; i < this.contextMenuParent.Items.Count; i++)
				{
					contextMenu.Items.Add(this.contextMenuParent.Items[i]);
				}
			}
			catch(Exception e)
			{
				frmException frmE = new frmException(e, Folder.Component);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// The hidden toolbar tool is also wired here. It forwards with a blank EventArgs because
		/// the target handler takes plain EventArgs.
		/// </summary>
		private void taskAddInstallation_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			menuAddComputer_Click(sender, new System.EventArgs());
		}

		private void taskPurchase_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// Launches the browser with the page as its argument. Any failure to start is
				// ignored without a message.
				Process p = new Process();
				p.StartInfo.FileName = "iexplore.exe";  
				p.StartInfo.Arguments = "http://www.product.example/order.htm";  
				p.Start();
			}
			catch{;}
		}

		private void taskHomepage_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Process p = new Process();
				p.StartInfo.FileName = "iexplore.exe";  
				p.StartInfo.Arguments = "http://www.quarito.com";  
				p.Start();
			}
			catch{;}
		}

		/// <summary>
		/// taskUpdate is set invisible in InitializeComponent.
		/// </summary>
		private void taskUpdate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

		}

		private void taskKB_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				Process p = new Process();
				p.StartInfo.FileName = "iexplore.exe";  
				p.StartInfo.Arguments = "http://www.product.example/kb.asp";  
				p.Start();
			}
			catch{;}
		}

		/// <summary>
		/// taskSupportWiz is set invisible in InitializeComponent.
		/// </summary>
		private void taskSupportWiz_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

		}

		private void menuAddComputer_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmAddComputer frmAC = new frmAddComputer();
				// Only an OK result writes anything. Cancel leaves both the registry and the tree
				// unchanged.
				if(frmAC.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					// The key is opened writable. If it is missing, the path is created and then
					// reopened, and the null check below skips everything if that still fails.
					RegistryKey rkC = Registry.CurrentUser.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0\Computers", true);					
					if(rkC == null)
					{
						Registry.CurrentUser.CreateSubKey(@"Software\QuariTo\Policy Patrol\4.0\Computers");
						rkC = Registry.CurrentUser.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0\Computers", true);					
					}

					if(rkC != null)
					{
						// CreateSubKey opens an existing key of the same name. A repeated name
						// therefore overwrites its values, yet a second tree node is still added.
						rkC.CreateSubKey(frmAC.ComputerName);
						RegistryKey rkPCNew = rkC.OpenSubKey(frmAC.ComputerName, true);
						rkPCNew.SetValue("Desc", "");
						rkPCNew.SetValue("IP", frmAC.ComputerIP);
						// The fixed ports 23165 and 8010 are passed to PP_Computer again below, so
						// both places must change together.
						rkPCNew.SetValue("Port", 23165);
						rkPCNew.SetValue("RemotePort", 8010);
						// The bool is stored as a 1 or 0 number.
						rkPCNew.SetValue("IsLocal", frmAC.IsLocal ? 1 : 0);
						// This matches the true last argument given to PP_Computer on the node
						// below.
						rkPCNew.SetValue("AutoConnect", 1);
						rkPCNew.Close();
						rkC.Close();						
						// The node carries a PP_Computer in Tag built from the same values written
						// to the registry. ImageIndex 1 picks its image from the tree's image
						// list.
						Node tviNew = new Node();
						tviNew.Text = frmAC.ComputerName;
						tviNew.ImageIndex = 1;
						tviNew.Tag = new PP_Computer(tviNew, frmAC.ComputerName, "", frmAC.ComputerIP, 23165, 8010, frmAC.IsLocal, true);
						// The node goes under the first root, and the root is then expanded so the
						// new entry shows.
						MainTreeView.Items[0].Items.Add(tviNew);
						(MainTreeView.Items[0] as Node).Expanded = true;
					}
				}
			}
			catch(Exception w)
			{
				frmException frmE = new frmException(w);
				frmE.ShowDialog();
			}
		}

		/// <summary>
		/// Same flow as menuAddComputer_Click, except that no AutoConnect value is written and
		/// PP_Computer receives false as its last argument.
		/// </summary>
		private void contextMenuAddComputer_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				frmAddComputer frmAC = new frmAddComputer();
				if(frmAC.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					RegistryKey rkC = Registry.CurrentUser.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0\Computers", true);					
					if(rkC == null)
					{
						Registry.CurrentUser.CreateSubKey(@"Software\QuariTo\Policy Patrol\4.0\Computers");
						rkC = Registry.CurrentUser.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0\Computers", true);					
					}
					
					if(rkC != null)
					{
						rkC.CreateSubKey(frmAC.ComputerName);
						RegistryKey rkPCNew = rkC.OpenSubKey(frmAC.ComputerName, true);
						rkPCNew.SetValue("Desc", "");
						rkPCNew.SetValue("IP", frmAC.ComputerIP);
						rkPCNew.SetValue("Port", 23165);
						rkPCNew.SetValue("RemotePort", 8010);
						rkPCNew.SetValue("IsLocal", frmAC.IsLocal ? 1 : 0);
						rkPCNew.Close();
						rkC.Close();
						Node tviNew = new Node();
						tviNew.Text = frmAC.ComputerName;
						tviNew.ImageIndex = 1;
						// false here, where the task-pane path passes true.
						tviNew.Tag = new PP_Computer(tviNew, frmAC.ComputerName, "", frmAC.ComputerIP, 23165, 8010, frmAC.IsLocal, false);
						MainTreeView.Items[0].Items.Add(tviNew);
						(MainTreeView.Items[0] as Node).Expanded = true;
					}
				}
			}
			catch(Exception w)
			{
				frmException frmE = new frmException(w);
				frmE.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucMainTaskpad));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelTopLine = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.taskpanelMain = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
			this.panelGroup1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("PP30_MAINPAD_TASKPAD_SUBCAPTION1");
			this.taskAddInstallation = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_MAINPAD_TASKPAD_LINKADDINSTALLATION");
			this.panelGroup2 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("PP30_MAINPAD_TASKPAD_SUBCAPTION2");
			this.taskPurchase = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_MAINPAD_TASKPAD_LINKPURCHASEPOLICYPATROL");
			this.taskUpdate = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_MAINPAD_TASKPAD_LINKUPDATE");
			this.taskHomepage = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_MAINPAD_TASKPAD_LINKHOMEPAGE");
			this.taskKB = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_MAINPAD_TASKPAD_LINKKB");
			this.taskSupportWiz = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_MAINPAD_TASKPAD_LINKSUPPORTWIZ");
			this.panelWelcome = new System.Windows.Forms.Panel();
			this.lblWelcome = new System.Windows.Forms.Label();
			this.panelTopLeft = new System.Windows.Forms.Panel();
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolAddComputer = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
			this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
			this.contextMenuAddComputer = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuAddComputer");
			this.panelTop.SuspendLayout();
			this.panelClient.SuspendLayout();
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
			this.panelTop.Location = new System.Drawing.Point(0, 50);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(600, 36);
			this.panelTop.TabIndex = 0;
			// 
			// lblCaption
			// 
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblCaption.Location = new System.Drawing.Point(32, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(568, 36);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "PP30_MAINPAD_TASKPAD_LBLCAPTION";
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
			this.panelTopLine.Location = new System.Drawing.Point(0, 86);
			this.panelTopLine.Name = "panelTopLine";
			this.panelTopLine.Size = new System.Drawing.Size(600, 4);
			this.panelTopLine.TabIndex = 1;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.taskpanelMain);
			this.panelClient.Controls.Add(this.panelWelcome);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Location = new System.Drawing.Point(0, 90);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(600, 318);
			this.panelClient.TabIndex = 8;
			// 
			// taskpanelMain
			// 
			this.taskpanelMain.BackColor = System.Drawing.SystemColors.Window;
			this.taskpanelMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.taskpanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.taskpanelMain.Items.AddRange(new Object[] {this.panelGroup1,
			this.panelGroup2});
			this.taskpanelMain.Location = new System.Drawing.Point(0, 50);
			this.taskpanelMain.Name = "taskpanelMain";
			this.taskpanelMain.Size = new System.Drawing.Size(600, 268);
			this.taskpanelMain.TabIndex = 24;
			this.taskpanelMain.Text = "PP30_MAINPAD_TASKPAD_LINKADDINSTALLATION";
			this.taskpanelMain.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
			// 
			// panelGroup1
			// 
			this.panelGroup1.Items.AddRange(new Object[] {this.taskAddInstallation});
			this.panelGroup1.Text = "PP30_MAINPAD_TASKPAD_SUBCAPTION1";
			// 
			// taskAddInstallation
			// 
			this.taskAddInstallation.Image = ((System.Drawing.Image)(resources.GetObject("taskAddInstallation.Image")));
			this.taskAddInstallation.OverForeColor = System.Drawing.SystemColors.ControlDark;
			this.taskAddInstallation.Text = "PP30_MAINPAD_TASKPAD_LINKADDINSTALLATION";
			this.taskAddInstallation.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskAddInstallation_Click);
			// 
			// panelGroup2
			// 
			this.panelGroup2.Expanded = false;
			this.panelGroup2.Items.AddRange(new Object[] {this.taskPurchase,
			this.taskUpdate,
			this.taskHomepage,
			this.taskKB,
			this.taskSupportWiz});
			this.panelGroup2.Text = "PP30_MAINPAD_TASKPAD_SUBCAPTION2";
			// 
			// taskPurchase
			// 
			this.taskPurchase.Image = ((System.Drawing.Image)(resources.GetObject("taskPurchase.Image")));
			this.taskPurchase.Text = "PP30_MAINPAD_TASKPAD_LINKPURCHASEPOLICYPATROL";
			this.taskPurchase.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskPurchase_Click);
			// 
			// taskUpdate
			// 
			this.taskUpdate.Image = ((System.Drawing.Image)(resources.GetObject("taskUpdate.Image")));
			this.taskUpdate.OverForeColor = System.Drawing.SystemColors.ControlDark;
			this.taskUpdate.Text = "PP30_MAINPAD_TASKPAD_LINKUPDATE";
			this.taskUpdate.Visible = false;
			this.taskUpdate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskUpdate_Click);
			// 
			// taskHomepage
			// 
			this.taskHomepage.Image = ((System.Drawing.Image)(resources.GetObject("taskHomepage.Image")));
			this.taskHomepage.OverForeColor = System.Drawing.SystemColors.ControlDark;
			this.taskHomepage.Text = "PP30_MAINPAD_TASKPAD_LINKHOMEPAGE";
			this.taskHomepage.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskHomepage_Click);
			// 
			// taskKB
			// 
			this.taskKB.Image = ((System.Drawing.Image)(resources.GetObject("taskKB.Image")));
			this.taskKB.OverForeColor = System.Drawing.SystemColors.ControlDark;
			this.taskKB.Text = "PP30_MAINPAD_TASKPAD_LINKKB";
			this.taskKB.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskKB_Click);
			// 
			// taskSupportWiz
			// 
			this.taskSupportWiz.Image = ((System.Drawing.Image)(resources.GetObject("taskSupportWiz.Image")));
			this.taskSupportWiz.OverForeColor = System.Drawing.SystemColors.ControlDark;
			this.taskSupportWiz.Text = "PP30_MAINPAD_TASKPAD_LINKSUPPORTWIZ";
			this.taskSupportWiz.Visible = false;
			this.taskSupportWiz.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskSupportWiz_Click);
			// 
			// panelWelcome
			// 
			this.panelWelcome.Controls.Add(this.lblWelcome);
			this.panelWelcome.Controls.Add(this.panelTopLeft);
			this.panelWelcome.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWelcome.Location = new System.Drawing.Point(0, 0);
			this.panelWelcome.Name = "panelWelcome";
			this.panelWelcome.Size = new System.Drawing.Size(600, 50);
			this.panelWelcome.TabIndex = 12;
			// 
			// lblWelcome
			// 
			this.lblWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblWelcome.Location = new System.Drawing.Point(12, 0);
			this.lblWelcome.Name = "lblWelcome";
			this.lblWelcome.Size = new System.Drawing.Size(588, 50);
			this.lblWelcome.TabIndex = 0;
			this.lblWelcome.Text = "PP30_MAINPAD_TASKPAD_LBLDESC";
			this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblWelcome.UseMnemonic = false;
			// 
			// panelTopLeft
			// 
			this.panelTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTopLeft.Location = new System.Drawing.Point(0, 0);
			this.panelTopLeft.Name = "panelTopLeft";
			this.panelTopLeft.Size = new System.Drawing.Size(12, 50);
			this.panelTopLeft.TabIndex = 1;
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.Items.AddRange(new Object[] {
			this.toolAddComputer});
			this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(600, 26);
			this.smartToolBar1.TabIndex = 23;
			this.smartToolBar1.Text = "smartToolBar1";
			this.smartToolBar1.Visible = false;
			// 
			// toolAddComputer
			// 
			this.toolAddComputer.Image = ((System.Drawing.Image)(resources.GetObject("toolAddComputer.Image")));
			this.toolAddComputer.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskAddInstallation_Click);
			// 
			// contextMenuBar
			// 
			this.contextMenuBar.Items.AddRange(new Object[] {
			this.contextMenuParent});
			this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
			this.contextMenuBar.Name = "contextMenuBar";
			this.contextMenuBar.Size = new System.Drawing.Size(600, 24);
			this.contextMenuBar.TabIndex = 24;
			this.contextMenuBar.Text = "contextMenuBar";
			this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Professional2003;
			this.contextMenuBar.Visible = false;
			// 
			// contextMenuParent
			// 
			this.contextMenuParent.Items.AddRange(new Object[] {
			this.contextMenuAddComputer});
			this.contextMenuParent.Text = "contextMenuParent";
			// 
			// contextMenuAddComputer
			// 
			this.contextMenuAddComputer.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuAddComputer.Image")));
			this.contextMenuAddComputer.Text = "contextMenuAddComputer";
			this.contextMenuAddComputer.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuAddComputer_Click);
			// 
			// ucMainTaskpad
			// 
			this.AutoScrollMargin = new System.Drawing.Size(410, 400);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelTopLine);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.smartToolBar1);
			this.Controls.Add(this.contextMenuBar);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucMainTaskpad";
			this.Size = new System.Drawing.Size(600, 408);
			this.panelTop.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelWelcome.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
