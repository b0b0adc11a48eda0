/*
 * Shows a properties dialog that hosts a set of wizard pages as tabs of one tab control, for one
 * item in a folder. After construction, the caller must call UpdateInformation, which loads each
 * page's data and only then builds the tabs. Switching tabs lightly validates the page being left
 * and reinitialises the one shown. OK strictly validates every page and saves them only if all
 * pass. All pages share one item data list, seeded with the additional info that help also reads,
 * and the window size is loaded from and saved to the component descriptor file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmProperties : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelUCClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TabControl tcMain;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// One list shared by every page; created in the constructor with the ADDITIONALINFO entry.
		/// </summary>
		private PP_ItemDataList ItemDataList = null;
		private PP_Folder Folder = null;
		private string ItemIdentifier = "";
		/// <summary>
		/// The page shown last, validated non-strictly when the user leaves its tab.
		/// </summary>
		private BaseUCWizard previousStep = null;
		private Control[] pages = null;

		public frmProperties(Control[] pages, PP_Folder Folder, System.Drawing.Size MinimumPropertiesSize, string ItemIdentifier, string ItemName, string AdditionalInfo)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				this.MinimumSize = MinimumPropertiesSize;
				this.Size = MinimumPropertiesSize;
			
				this.Folder = Folder;
				this.ItemIdentifier = ItemIdentifier;
				this.ItemDataList = new PP_ItemDataList();
				this.ItemDataList.UpdateItem("ADDITIONALINFO", AdditionalInfo);

				LayoutUtils.LoadControlSizeEx(this.Folder.Component.ComponentDescriptor.Filename, this);

				this.Text									= ResourceUtils.GetString("FRM_PROPERTIES_CAPTION", ItemName);
				this.lblTitle.Text							= ResourceUtils.GetString("FRM_PROPERTIES_CAPTION", ItemName);
				this.btnOK.Text								= ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text							= ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text							= ResourceUtils.GetString("BTN_HELP");

				this.pages = pages;
			}
			catch(Exception ex)
			{
				// Errors are shown in a dialog rather than thrown, so the caller can still get a
				// partly set up form.
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The layout is saved only when disposing is true, before the child components
					// are released.
					LayoutUtils.SaveControlSizeEx(Folder.Component.ComponentDescriptor.Filename, this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		
		/// <summary>
		/// The tabs only exist after this call, so call it before showing the form; it returns
		/// false if any page fails to load.
		/// </summary>
		public bool UpdateInformation()
		{
			try
			{
				return UpdatePages(pages);
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
			return false;
		}

		public void ReInitPages(string pageName)
		{
			try
			{
				string[] pagenames = new string[1];
				pagenames[0] = pageName;
				ReInitPages(pagenames);
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Pages are matched by Name, and the first match wins; names with no page, or pages that
		/// are not BaseUCWizard, are skipped.
		/// </summary>
		public void ReInitPages(string[] pageNames)
		{
			try
			{
				foreach(string pagename in pageNames)
				{
					Control control = null;
					foreach(Control page in pages)
					{
						if(page.Name.Equals(pagename))
						{
							control = page;
							break;
						}
					}
					if(control != null && control is BaseUCWizard)
					{
						((BaseUCWizard)control).ReInit();
					}
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		private void tbMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.tcMain.SelectedTab != null)
				{
					// The result is ignored, so leaving a tab is never blocked.
					if(this.previousStep != null)
						this.previousStep.ValidateData(false);
					// Expects the page as the tab's first control, as UpdatePages adds it.
					if(this.tcMain.SelectedTab.Controls[0] is BaseUCWizard)
					{
						BaseUCWizard page = (BaseUCWizard)this.tcMain.SelectedTab.Controls[0];
						page.ReInit();
						this.previousStep = page;
					}
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Stops edits while validating and saving; every early exit turns it back on.
				this.panelClient.Enabled = false;
				// Validate each page and go to the page that does not validate
				foreach(TabPage tabPage in this.tcMain.TabPages)
				{				
					// The cast assumes every tab holds a BaseUCWizard, which holds for tabs built
					// by UpdatePages.
					BaseUCWizard page = (BaseUCWizard)tabPage.Controls[0];
					if(!page.ValidateData(true))
					{
						this.tcMain.SelectedTab = tabPage;
						this.panelClient.Enabled = true;
						return;
					}
				}

				// Save the input made in each page
				foreach(TabPage tabPage in this.tcMain.TabPages)
				{				
					// Runs only after every page has validated, so nothing is saved when any page
					// is invalid.
					BaseUCWizard page = (BaseUCWizard)tabPage.Controls[0];
					page.SavePropertyData();
				}

				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch(Exception ex)
			{
				this.panelClient.Enabled = true;
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
			}

		}
		
		/// <summary>
		/// Works in two passes: load every page's data, then build the tabs. If one of three pages
		/// fails to load, it returns false at once, with that page still marked Loading and no tabs
		/// added.
		/// </summary>
		private bool UpdatePages(Control[] pages)
		{
			try
			{
				for(int i = 0; i < pages.Length; i++)
				{
					BaseUCWizard page = (BaseUCWizard)pages[i];
					// Loading stays true while the page loads and initialises, and is cleared
					// after each step.
					page.Loading = true;
					page.PropertiesMode = true;
					page.Folder = this.Folder;
					page.ItemDataList = this.ItemDataList;

					if(!page.LoadPropertyData(this.ItemIdentifier))
					{
						return false;
					}

					page.Loading = false;
				}

				for(int i = 0; i < pages.Length; i++)
				{
					BaseUCWizard page = ((BaseUCWizard)pages[i]);
					page.Loading = true;
			
					string description	= "";
					Image inactiveImage	= null;
			
					// Only the description, which becomes the tab text, and the inactive image are
					// kept.
					page.Init(out _, out description, out inactiveImage, out _, out _, out _, out _);

					page.Loading = false;

					TabPage tabPage = new TabPage();
					tabPage.Text = description;
					tabPage.DockPadding.All = 5;
					page.Dock = DockStyle.Fill;
					tabPage.Controls.Add(page);
					this.tcMain.TabPages.Add(tabPage);

					// The first page's image becomes the caption picture.
					if(i == 0)
						this.picCaption.Image = inactiveImage;
				
				}

				this.panelUCClient.Focus();
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog();
				return false;
			}
			return true;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProperties));
            this.panelDesc = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelUCClient = new System.Windows.Forms.Panel();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtons_sep1 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelDesc.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.panelUCClient.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDesc
            // 
            this.panelDesc.BackColor = System.Drawing.Color.White;
            this.panelDesc.Controls.Add(this.lblTitle);
            this.panelDesc.Controls.Add(this.picCaption);
            this.panelDesc.Controls.Add(this.panelCaption_sep2);
            this.panelDesc.Controls.Add(this.panelCaption_sep1);
            this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDesc.Location = new System.Drawing.Point(0, 0);
            this.panelDesc.Name = "panelDesc";
            this.panelDesc.Size = new System.Drawing.Size(656, 36);
            this.panelDesc.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(624, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "[PROPERTIES CAPTION]";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseMnemonic = false;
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
            // panelCaption_sep2
            // 
            this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep2.Location = new System.Drawing.Point(0, 34);
            this.panelCaption_sep2.Name = "panelCaption_sep2";
            this.panelCaption_sep2.Size = new System.Drawing.Size(656, 1);
            this.panelCaption_sep2.TabIndex = 2;
            // 
            // panelCaption_sep1
            // 
            this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep1.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_sep1.Name = "panelCaption_sep1";
            this.panelCaption_sep1.Size = new System.Drawing.Size(656, 1);
            this.panelCaption_sep1.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.panelUCClient);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 36);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(656, 394);
            this.panelClient.TabIndex = 4;
            // 
            // panelUCClient
            // 
            this.panelUCClient.Controls.Add(this.tcMain);
            this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUCClient.Location = new System.Drawing.Point(10, 10);
            this.panelUCClient.Name = "panelUCClient";
            this.panelUCClient.Size = new System.Drawing.Size(636, 356);
            this.panelUCClient.TabIndex = 0;
            // 
            // tcMain
            // 
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(636, 356);
            this.tcMain.TabIndex = 0;
            this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tbMain_SelectedIndexChanged);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtons_sep1);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.panelBottom_Sep1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 366);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(636, 28);
            this.panelButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(448, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtons_sep1
            // 
            this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons_sep1.Location = new System.Drawing.Point(540, 6);
            this.panelButtons_sep1.Name = "panelButtons_sep1";
            this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButtons_sep1.TabIndex = 2;
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHelp.Location = new System.Drawing.Point(0, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(92, 22);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "BTN_HELP";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(544, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "BTN_CANCEL";
            // 
            // panelBottom_Sep1
            // 
            this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep1.Name = "panelBottom_Sep1";
            this.panelBottom_Sep1.Size = new System.Drawing.Size(636, 6);
            this.panelBottom_Sep1.TabIndex = 4;
            // 
            // frmProperties
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(656, 445);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelDesc);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProperties";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[PROPERTIES CAPTION]";
            this.panelDesc.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.panelUCClient.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Help gets the selected tab's page, the additional info (empty if missing) and the
			// tab index.
			HelpUtils.ShowWizardHelp(this.tcMain.SelectedTab.Controls[0], this.Folder.Component, ItemDataList.GetItemValueStr("ADDITIONALINFO", ""), this.tcMain.SelectedIndex);
		}
	}
}
