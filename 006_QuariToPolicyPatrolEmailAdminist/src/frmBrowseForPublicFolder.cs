/*
 * Shows a dialog in which the user picks a public folder on a given computer and exposes the
 * choice as a storage path and as a readable slash-joined name. The caller first runs FillList to
 * add a root node for the computer and its top-level folders, then shows the form. Folders are
 * loaded lazily: each folder node gets a placeholder child so it can be expanded, and expanding it
 * swaps the placeholder for that folder's real children. A system parameter chooses whether
 * folders are read through the ADO or the WebDAV method of a Monitoring object, which is created
 * locally or fetched over remoting.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting.Channels;
using System.Resources;

using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class frmBrowseForPublicFolder : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelCaption_Sep1;
        private System.Windows.Forms.Panel panelCaption_Sep2;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panelButtons_sep1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel panelBottom_Sep1;
        private System.Windows.Forms.Panel panelBottom_Sep3;
        private System.Windows.Forms.Panel panelBottom_Sep2;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
		private System.Windows.Forms.Panel panelClientBottom;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Target machine; supplies IsLocal, IP and RemotePort for reaching Monitoring, Codebase
        /// for system parameter lookups and DisplayName for the root node.
        /// </summary>
        private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer = null;
        string UserName = "";
        string Password = "";
        private System.Windows.Forms.ImageList imagelistItems;

        public frmBrowseForPublicFolder(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer, string username, string password)
        {
            InitializeComponent();
            this.Computer = Computer;
            this.UserName = username;
            this.Password = password;

            // Replaces the resource-key placeholders that InitializeComponent puts into the
            // captions.
            this.Text = ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_CAPTION");
            this.lblTitle.Text = ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_CAPTION");
            this.lblDesc.Text = ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_LBLDESC");

            this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
            this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
            this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");			
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Returns "" when nothing is selected. Reads the access-mode parameter on every call, so
		/// the conversion matches the mode FillList used only if the parameter has not changed
		/// since.
		/// </summary>
		public string SelectedPath
		{
			get
			{
				if(this.treeviewItems.SelectedItem != null)
				{
                    // In ADO mode the node Tag already holds the path in the needed form and is
                    // returned unchanged.
                    if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(Computer.Codebase, "SYS_PUBLICFOLDERACCESS_ADO", "0").Equals("1"))
                    {
                        return this.treeviewItems.SelectedItem.Tag.ToString();
                    }
                    else
                    {
                        // In WebDAV mode the Tag holds a WebDAV path, which Monitoring converts to
                        // the ADO form. The object comes from the same local-or-remote choice
                        // FillList makes.
                        QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring objMonitoring=null;
                        if(Computer.IsLocal)
                        {
                            objMonitoring = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
                        }
                        else
                        {
                            string ip = Computer.IP;
                            int remoteport = Computer.RemotePort;
                            IChannel channel=null;
                            string err=null;
                            QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(ip, remoteport, out objMonitoring, out channel, out err);
                        }

					    return objMonitoring.ConvertWebDavPathToADO(treeviewItems.SelectedItem.Tag.ToString());
                    }
				}
				return "";
			}
		}

		/// <summary>
		/// Climbs from the selected node towards the root and prepends each node's text plus "/".
		/// The test runs after moving up, so the first node reached whose ParentItem is null is
		/// left out. Example: Reports under Marketing under SRV, with SRV having no parent item,
		/// gives "Marketing/Reports/", with a trailing slash.
		/// </summary>
		public string SelectedDisplayPath
		{
			get
			{
				if(this.treeviewItems.SelectedItem != null)
				{
                    Xceed.SmartUI.Controls.TreeView.Node tmpnode = (Xceed.SmartUI.Controls.TreeView.Node)this.treeviewItems.SelectedItem;
                    string dspath = "";
                    do
                    {
                        dspath = tmpnode.Text + "/" + dspath;
                        tmpnode = (Xceed.SmartUI.Controls.TreeView.Node)tmpnode.ParentItem;
                    } while(tmpnode.ParentItem != null);
                    return dspath;
                }
				return "";
			}
		}

        /// <summary>
        /// The root node stands for the computer and has a null Tag, so selecting it leaves OK
        /// disabled. Its top-level folders are then loaded with an empty root path.
        /// </summary>
        public bool FillList(ProgressFormEx progressform)
        {
            Xceed.SmartUI.Controls.TreeView.Node parentnode = new Xceed.SmartUI.Controls.TreeView.Node();
            parentnode.ImageIndex = 1;
            parentnode.Text = Computer.DisplayName;
		    parentnode.Tag = null;
            parentnode.Expanded = true;
            this.treeviewItems.Items.Add(parentnode);
            return FillList(progressform, "", parentnode);
        }

        /// <summary>
        /// Fetches the folders below the path root and adds them under parentnode. On a connection
        /// error, read error or exception it closes the progress form if one was given, shows a
        /// message and returns false. The expand handler passes null for progressform.
        /// </summary>
        private bool FillList(ProgressFormEx progressform, string root, Xceed.SmartUI.Controls.TreeView.Node parentnode)
        {
            Xceed.SmartUI.Controls.TreeView.Node newnode;
            string err=null;

            try
            {				
				// DoEvents lets the wait cursor appear before the possibly slow remote call blocks
				// the UI thread.
				this.Cursor = Cursors.WaitCursor;
                this.treeviewItems.SuspendUpdate();
                Application.DoEvents();

				QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring objMonitoring=null;
                IChannel channel=null;
                if(Computer.IsLocal)
				{
					objMonitoring = new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
				}
				else
				{
                    // A remote proxy that cannot be obtained ends the load here with the
                    // connection error text.
                    if(!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(Computer.IP, Computer.RemotePort, out objMonitoring, out channel, out err))
					{
						if(progressform != null)
							progressform.CloseIt();
                        MessageBox.Show(this, ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Computer.IP, err), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}

                Hashtable htfolders = null;
                // Only the value "1" selects the ADO reader. Any other value, or the default "0"
                // when the parameter is absent, selects WebDAV.
                if(QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(Computer.Codebase, "SYS_PUBLICFOLDERACCESS_ADO", "0").Equals("1"))
                {
                    if(!objMonitoring.ReadPublicFolderTree(root, out htfolders, out err))
                    {
                        if(progressform != null)
                            progressform.CloseIt();
                        MessageBox.Show(this, ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READLIST", err), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    // The WebDAV read addresses the computer by IP and turns HTTPS and NTLM on
                    // only when their parameters equal "1".
                    if(!objMonitoring.ReadPublicFolderTreeWebDav(Computer.IP, QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(Computer.Codebase, "SYS_PUBLICFOLDERACCESS_USEHTTPS", "0").Equals("1"),QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameter(Computer.Codebase, "SYS_PUBLICFOLDERACCESS_USENTLM", "0").Equals("1"), root, out htfolders, out err))
                    {
                        if(progressform != null)
					        progressform.CloseIt();
					    MessageBox.Show(this, ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READLIST", err), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }   
                }            

                // Each entry maps a folder path (key, stored in Tag) to a display name (value,
                // shown as Text). Hashtable order is not defined, so siblings may appear in any
                // order.
                foreach(DictionaryEntry de in htfolders)
                {
                    newnode = new Xceed.SmartUI.Controls.TreeView.Node();
                    newnode.ImageIndex = 0;
                    newnode.Text = de.Value.ToString();
                    newnode.Tag = de.Key.ToString();

                    // The placeholder makes the node expandable before its children are known, and
                    // the ExpandedChanged hook loads them on first expansion.
                    CreateDummyNode(newnode);
                    newnode.Expanded = false;
                    newnode.ExpandedChanged += new EventHandler(newnode_ExpandedChanged);

                    if(parentnode == null)
                    {
                        this.treeviewItems.Items.Add(newnode);
                    }
                    else
                    {
                        parentnode.Items.Add(newnode);
                    }
                }

            }
            catch(Exception ex)
            {
                if(progressform != null)
					progressform.CloseIt();
				MessageBox.Show(this, ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READLIST", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
            }
			finally
			{
				// Also runs after the early returns and the catch, so the cursor and tree updating
				// are always restored.
				this.Cursor = Cursors.Default;
                this.treeviewItems.ResumeUpdate();
                Application.DoEvents();
			}
            return true;
        }

        /// <summary>
        /// The marker Tag "~~REMOVE~~" is how HasDummyNode and RemoveDummyNode recognise the
        /// placeholder. Its empty text keeps it from showing a name.
        /// </summary>
        private void CreateDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
        {
            Xceed.SmartUI.Controls.TreeView.Node newnode = new Xceed.SmartUI.Controls.TreeView.Node();
            newnode.Text = "";
            newnode.Tag = "~~REMOVE~~";
            newnode.Expanded = false;
            parentnode.Items.Add(newnode);
        }

        private void RemoveDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
        {
            // The break right after Remove stops the enumeration once the collection has changed,
            // and only the first marker child is removed.
            foreach(Xceed.SmartUI.Controls.TreeView.Node n in parentnode.Items)
            {
                if(n.Tag.ToString().Equals("~~REMOVE~~"))
                {
                    parentnode.Items.Remove(n);
                    break;
                }
            }
        }

        private bool HasDummyNode(Xceed.SmartUI.Controls.TreeView.Node parentnode)
        {
            foreach(Xceed.SmartUI.Controls.TreeView.Node n in parentnode.Items)
            {
                // Calls ToString on every child's Tag. Placeholders and folder nodes made in this
                // file always get a non-null Tag.
                if(n.Tag.ToString().Equals("~~REMOVE~~"))
                {
                    return true;
                }
            }
            return false;
        }

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Guards the Enter key, since AcceptButton maps it to this handler.
			if(this.treeviewItems.SelectedItem == null)
				return;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Toggling Expanded raises ExpandedChanged, so a double-click on an unloaded folder also
		/// loads it.
		/// </summary>
		private void treeviewItems_ItemDoubleClick(object sender, Xceed.SmartUI.SmartItemEventArgs e)
		{
            (e.Item as Xceed.SmartUI.Controls.TreeView.Node).Expanded = !(e.Item as Xceed.SmartUI.Controls.TreeView.Node).Expanded;
		}

		private void treeviewItems_SelectedItemChanged(object sender, EventArgs e)
		{
			// OK is enabled only for a node with a Tag, which excludes the computer root node.
			bool enn = false;
			if( this.treeviewItems.SelectedItem != null
				&& this.treeviewItems.SelectedItem.Tag != null)
			{
					enn = true;
			}
			
			this.btnOK.Enabled = enn;

		}

		/// <summary>
		/// Loads children only while the placeholder is still there, so collapsing and expanding
		/// again does not fetch the folder a second time. The placeholder is removed before
		/// FillList adds the real children under the node, using the node's Tag as the path.
		/// </summary>
		private void newnode_ExpandedChanged(object sender, EventArgs e)
		{
            try
            {
                this.treeviewItems.SuspendLayout();
                if((sender as Xceed.SmartUI.Controls.TreeView.Node).Expanded)
                {
                    if(HasDummyNode((sender as Xceed.SmartUI.Controls.TreeView.Node)))
                    {
                        RemoveDummyNode(sender as Xceed.SmartUI.Controls.TreeView.Node);
                        FillList(null, (sender as Xceed.SmartUI.Controls.TreeView.Node).Tag.ToString(), (sender as Xceed.SmartUI.Controls.TreeView.Node));
                    }
                }
                this.treeviewItems.ResumeLayout();
            }
            catch(Exception ex)
            {
                // Shows exceptions thrown here. FillList reports its own read errors and returns
                // false instead.
                MessageBox.Show(this, ResourceUtils.GetString("FRMBROWSEFORPUBLICFOLDER_ERR_READADNODE", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog, with the form as owner.
			QuariTo.PolicyPatrol.Email.Administration.Utils.HelpUtils.ShowHelp(this, "SelectPublicFolder.htm");
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBrowseForPublicFolder));
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelClientBottom = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtons_sep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
            this.panelCaption.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelBottom_Sep1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.White;
            this.panelCaption.Controls.Add(this.lblTitle);
            this.panelCaption.Controls.Add(this.pictureBox1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep2);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(342, 36);
            this.panelCaption.TabIndex = 6;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(310, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "PP30_UTILS_FRMBROWSEFORADROOT_CAPTION";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelCaption_Sep1
            // 
            this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
            this.panelCaption_Sep1.Name = "panelCaption_Sep1";
            this.panelCaption_Sep1.Size = new System.Drawing.Size(342, 1);
            this.panelCaption_Sep1.TabIndex = 2;
            // 
            // panelCaption_Sep2
            // 
            this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_Sep2.Name = "panelCaption_Sep2";
            this.panelCaption_Sep2.Size = new System.Drawing.Size(342, 1);
            this.panelCaption_Sep2.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.treeviewItems);
            this.panelClient.Controls.Add(this.panelClientBottom);
            this.panelClient.Controls.Add(this.lblDesc);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 36);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(342, 322);
            this.panelClient.TabIndex = 7;
            // 
            // treeviewItems
            // 
            this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeviewItems.ItemsImageList = this.imagelistItems;
            this.treeviewItems.Location = new System.Drawing.Point(10, 42);
            this.treeviewItems.Name = "treeviewItems";
            this.treeviewItems.Size = new System.Drawing.Size(322, 248);
            this.treeviewItems.TabIndex = 55;
            this.treeviewItems.Text = "treeviewItems";
            this.treeviewItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2000;
            this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
            this.treeviewItems.ItemDoubleClick += new Xceed.SmartUI.SmartItemEventHandler(this.treeviewItems_ItemDoubleClick);
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelClientBottom
            // 
            this.panelClientBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelClientBottom.Location = new System.Drawing.Point(10, 290);
            this.panelClientBottom.Name = "panelClientBottom";
            this.panelClientBottom.Size = new System.Drawing.Size(322, 4);
            this.panelClientBottom.TabIndex = 53;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(10, 10);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(322, 32);
            this.lblDesc.TabIndex = 54;
            this.lblDesc.Text = "PP30_UTILS_FRMBROWSEFORADROOT_LBLDESC";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtons_sep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.panelBottom_Sep1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 294);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(322, 28);
            this.panelButtons.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(134, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtons_sep1
            // 
            this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons_sep1.Location = new System.Drawing.Point(226, 6);
            this.panelButtons_sep1.Name = "panelButtons_sep1";
            this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButtons_sep1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(230, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 22);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "BTN_CANCEL";
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHelp.Location = new System.Drawing.Point(0, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(92, 22);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "BTN_HELP";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panelBottom_Sep1
            // 
            this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
            this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
            this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep1.Name = "panelBottom_Sep1";
            this.panelBottom_Sep1.Size = new System.Drawing.Size(322, 6);
            this.panelBottom_Sep1.TabIndex = 3;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(322, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(322, 1);
            this.panelBottom_Sep2.TabIndex = 0;
            // 
            // frmBrowseForPublicFolder
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 373);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelCaption);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "frmBrowseForPublicFolder";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PP30_UTILS_FRMBROWSEFORADROOT_CAPTION";
            this.panelCaption.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
