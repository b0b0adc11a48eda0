/*
 * Shows a modal dialog for choosing where a given folder should be moved. The constructor copies
 * the folder nodes that sit below the nearest component ancestor of the source folder's tree node
 * into its own tree view, then selects the first top-level entry. Selecting an entry swaps its
 * icon and enables OK. OK, or a double-click on an entry, rejects the source folder itself and,
 * when the flag is set, a destination without the Create right. After OK the caller reads
 * DestinationFolder. Window size is restored on construction and saved on disposal, and each step
 * shows exceptions in an exception dialog instead of letting them propagate.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.SmartUI.Controls.TreeView;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmMoveToFolder : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelSep3;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
		/// <summary>
		/// Remembers the previously highlighted node so its icon can be reset to index 0 when the
		/// selection moves.
		/// </summary>
		private Node LastItemSelected = null;
		private PP_Folder Folder = null;
		/// <summary>
		/// When true, OK also requires the Create right on the chosen destination.
		/// </summary>
		private bool CheckDestinationCreateRight = true;

		public frmMoveToFolder(PP_Folder Folder, bool CheckDestinationCreateRight)
		{
			try
			{
				InitializeComponent();

				LayoutUtils.LoadControlSize (System.Reflection.Assembly.GetExecutingAssembly (), this);
				this.Folder = Folder;
				this.CheckDestinationCreateRight = CheckDestinationCreateRight;

				// Translate resources
				this.Text = Resources.ResourceUtils.GetString("FRM_MOVETOFOLDER_CAPTION");
				lblTitle.Text = Resources.ResourceUtils.GetString("FRM_MOVETOFOLDER_CAPTION");
				lblDesc.Text = Resources.ResourceUtils.GetString("FRM_MOVETOFOLDER_LBLDESC");
				btnOK.Text = Resources.ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = Resources.ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = Resources.ResourceUtils.GetString("BTN_HELP");

				this.FillFolderList();

				// Setting the selection raises SelectedItemChanged, which enables OK. If the tree
				// is empty, OK keeps its designer default of disabled.
				if (this.treeviewItems.Items.Count > 0)
				{
					this.treeviewItems.SelectedItem = this.treeviewItems.Items[0];
				}

			}
			catch (Exception ex)
			{
				frmException frm = new frmException (ex, this.Folder.Component);
				frm.ShowDialog ();
			}
		}
		
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Size is saved only on an explicit dispose, before the child components are
					// released.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frm = new frmException (ex, this.Folder.Component);
				frm.ShowDialog ();
			}
        }

		public PP_Folder DestinationFolder
		{
			get
			{
				if (this.treeviewItems.SelectedItem != null)
				{
					// The Tag is the same PP_Folder object that CreateChildNodes copied from the
					// source tree node.
					return (PP_Folder) this.treeviewItems.SelectedItem.Tag;
				}			
				
				return null;
			}
		}

		#region windows functions
		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.LastItemSelected != null)
				{
					this.LastItemSelected.ImageIndex = 0;
				}

				if (this.treeviewItems.SelectedItem != null)
				{
					this.treeviewItems.SelectedItem.ImageIndex = 1;
				}

				// The cast gives null if the selection is not a Node, so the next change then
				// resets no icon.
				this.LastItemSelected = this.treeviewItems.SelectedItem as Node;
				this.btnOK.Enabled = (this.treeviewItems.SelectedItem != null);

			}
			catch (Exception ex)
			{
				frmException frm = new frmException (ex, this.Folder.Component);
				frm.ShowDialog ();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.treeviewItems.SelectedItem != null)
				{	
					// Folders are compared by FolderID. For example, moving folder 7 onto the
					// entry with FolderID 7 shows the error and keeps the dialog open.
					if (Folder.FolderID == (this.treeviewItems.SelectedItem.Tag as PP_Folder).FolderID)
					{
                        // Destination and source folder cannot be the same
                        System.Windows.Forms.MessageBox.Show(this, Resources.ResourceUtils.GetString("FRM_MOVETOFOLDER_VALIDATION_SOURCEANDDESTINATIONSAME"), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						return;
					}

					if (this.CheckDestinationCreateRight)
					{
						PP_Folder destFolder = (PP_Folder) this.treeviewItems.SelectedItem.Tag;
						PP_FolderRights destFolderRight = destFolder.GetFolderRights();

						if (!destFolderRight.Create)
						{
							// Tell the user that they have no create right on the destination folder
							System.Windows.Forms.MessageBox.Show(this, Resources.ResourceUtils.GetString("FRM_MOVETOFOLDER_VALIDATION_NOCREATERIGHT", destFolder.Name), Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							return;
						}

					}

					// Each failed check above returns early with the dialog still open. Only this
					// path makes ShowDialog return OK.
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					this.Close();
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException (ex, this.Folder.Component);
				frm.ShowDialog ();
			}
		}
		#endregion

		#region Sub/Function
		/// <summary>
		/// Walks up from the source folder's own node to the first node tagged PP_Component and
		/// copies that node's children. If no such ancestor exists, the list stays empty and OK
		/// stays disabled.
		/// </summary>
		private void FillFolderList()
		{
			try
			{
				Node rootNode = null;
				Node folderNode = this.Folder.FolderNode;

				do
				{
					if (folderNode.Tag is PP_Component)
					{
						rootNode = folderNode;
						break;
					}

					folderNode = folderNode.ParentItem as Node;

				} while (folderNode != null);

				if (rootNode != null)
				{
					foreach (Node node in rootNode.Items)
					{
						CreateChildNodes(node, null);
					}
				}

			}
			catch (Exception ex)
			{
				frmException frm = new frmException (ex, this.Folder.Component);
				frm.ShowDialog ();
			}
		}

		/// <summary>
		/// Recursive copy that keeps only nodes tagged PP_Folder, so a node with any other tag is
		/// dropped together with its whole subtree. A null ParentNode adds the copy at the top
		/// level.
		/// </summary>
		private void CreateChildNodes(Node CurrentNode, Node ParentNode)
		{
			Node newNode;

			try
			{
				if (CurrentNode.Tag is PP_Folder)
				{
					newNode = new Node ();
						
					newNode.UseMnemonic = false;
					newNode.Text = CurrentNode.Text;
					// The copy shares the folder object with the original node, so
					// DestinationFolder returns that object, not a clone.
					newNode.Tag = CurrentNode.Tag;
					newNode.ImageIndex = 0;
					// A double-click runs the same validation as OK.
					newNode.DoubleClick +=new EventHandler(newNode_DoubleClick);

					if (ParentNode == null)
					{
						this.treeviewItems.Items.Add (newNode);
					}
					else
					{
						ParentNode.Items.Add (newNode);
					}

					foreach (Node childNode in CurrentNode.Items)
					{
						CreateChildNodes(childNode, newNode);	
					}
				}
			}
			catch (Exception ex)
			{
				frmException frm = new frmException (ex, this.Folder.Component);
				frm.ShowDialog ();
			}
		}
		#endregion

		#region Handlers
		private void newNode_DoubleClick(object sender, System.EventArgs e)
		{
			this.btnOK_Click(sender, e);
		}
		#endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// The placeholder captions set here are replaced by translated strings in the constructor.
        /// AcceptButton and CancelButton map Enter and Esc to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMoveToFolder));
            this.panelDesc = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(components);
            this.imagelistItems = new System.Windows.Forms.ImageList(components);
            this.panelSep3 = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtons_sep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelDesc.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelBottom_Sep1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDesc
            // 
            this.panelDesc.BackColor = System.Drawing.Color.White;
            this.panelDesc.Controls.Add(this.lblTitle);
            this.panelDesc.Controls.Add(this.picCaption);
            this.panelDesc.Controls.Add(this.panelCaption_sep1);
            this.panelDesc.Controls.Add(this.panelCaption_sep2);
            this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDesc.Location = new System.Drawing.Point(0, 0);
            this.panelDesc.Name = "panelDesc";
            this.panelDesc.Size = new System.Drawing.Size(360, 36);
            this.panelDesc.TabIndex = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(328, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "FRM_NEWFOLDER_CAPTION";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(32, 34);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // panelCaption_sep1
            // 
            this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep1.Location = new System.Drawing.Point(0, 34);
            this.panelCaption_sep1.Name = "panelCaption_sep1";
            this.panelCaption_sep1.Size = new System.Drawing.Size(360, 1);
            this.panelCaption_sep1.TabIndex = 2;
            // 
            // panelCaption_sep2
            // 
            this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_sep2.Name = "panelCaption_sep2";
            this.panelCaption_sep2.Size = new System.Drawing.Size(360, 1);
            this.panelCaption_sep2.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.treeviewItems);
            this.panelClient.Controls.Add(this.panelSep3);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Controls.Add(this.lblDesc);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 36);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(360, 286);
            this.panelClient.TabIndex = 6;
            // 
            // treeviewItems
            // 
            this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeviewItems.ItemsImageList = this.imagelistItems;
            this.treeviewItems.Location = new System.Drawing.Point(10, 42);
            this.treeviewItems.Name = "treeviewItems";
            this.treeviewItems.Size = new System.Drawing.Size(340, 212);
            this.treeviewItems.TabIndex = 21;
            this.treeviewItems.Text = "treeviewItems";
            this.treeviewItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Blue2003;
            this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelSep3
            // 
            this.panelSep3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSep3.Location = new System.Drawing.Point(10, 254);
            this.panelSep3.Name = "panelSep3";
            this.panelSep3.Size = new System.Drawing.Size(340, 4);
            this.panelSep3.TabIndex = 20;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtons_sep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.panelBottom_Sep1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 258);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(340, 28);
            this.panelButtons.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(152, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtons_sep1
            // 
            this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons_sep1.Location = new System.Drawing.Point(244, 6);
            this.panelButtons_sep1.Name = "panelButtons_sep1";
            this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButtons_sep1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(248, 6);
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
            this.panelBottom_Sep1.Size = new System.Drawing.Size(340, 6);
            this.panelBottom_Sep1.TabIndex = 4;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(340, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(340, 1);
            this.panelBottom_Sep2.TabIndex = 0;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(10, 10);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(340, 32);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "FRM_NEWFOLDER_LBLDESC";
            // 
            // frmMoveToFolder
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 337);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelDesc);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 270);
            this.Name = "frmMoveToFolder";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FRM_NEWFOLDER_CAPTION";
            this.panelDesc.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help topic for this dialog, with the form as parent.
            HelpUtils.ShowHelp(this, "SelectFolder.htm");
        }
	}
}
