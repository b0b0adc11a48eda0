using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTaskpad : ucBaseTaskpad
	{
        public ucDefTaskpad(Utils.PP_StatusBarUpdateEventHandler StatusbarEventHandler)
		{
			try
			{
				InitializeComponent();
                // The saved size is applied after InitializeComponent, so the designer's 568x408
                // does not overwrite it.
                Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				StatusBarEvent = StatusbarEventHandler;

                // The designer placeholders are replaced with localized text at runtime.
                contextMenuComponentProperties.Text = Resources.ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
                groupOptions.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_GROUPOPTIONS");
    
                lblExclusions.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_LBLEXCLUSIONS");

                btnExclusions.Text = Resources.ResourceUtils.GetString("BTN_PROPERTIES");
			}
			catch (Exception ex)
			{
                // No component is passed here, unlike the other handlers, which pass
                // Folder.Component.
                Utils.frmException fException = new Utils.frmException(ex);
				fException.ShowDialog();
			}
		}

		#region Dispose
        protected override void Dispose(bool disposing) 
		{
			try
			{
				if (disposing)
				{
                    // The size is saved before base.Dispose, while the control still has its final
                    // size. It is saved only on explicit disposal, not from a finalizer.
                    Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
                        components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
            catch (Exception ex)
            {
                Utils.frmException fException = new Utils.frmException(ex, Folder.Component);
                fException.ShowDialog();
            }
		}
		#endregion

		#region VirtualStubsCode
		/// <summary>
		/// UpdateSecurity lets you define new logic to disable or enable toolbar buttons
		/// </summary>
		public override void UpdateSecurity()
		{
			// Rights is stored here and read later by PoppingContextMenu and the click handlers.
			// Those methods see whatever value this call last stored.
			try
			{
				// Retrieve View Rights
				Rights	=	Folder.GetFolderRights();
				// Update the controls security with the values retrieved
				toolFolderProperties.Visible		=	Rights.Owner;
			}
            catch (Exception ex)
            {
                Utils.frmException fException = new Utils.frmException(ex, Folder.Component);
                fException.ShowDialog();
            }
		}

		/// <summary>
		/// UpdateToolbar fills the given toolbar with the items that will be enabled when this
		/// taskpad is selected
		/// </summary>
		/// <param name="toolbar">An empty SmartToolBar</param>
		public override void UpdateToolbar(SmartToolBar toolbar)
		{
			try
			{
				// Since we've declared a SmartToolBar in the NodeType Class
				// We can move it's items to the destination one
				for(int i=0; i < smartToolBar1.Items.Count; i++)
				{
					// smartToolBar1 is hidden and only holds the design-time tools. Its items are
					// handed to the console's shared toolbar, which starts empty.
					toolbar.Items.Add(smartToolBar1.Items[i]);
				}
			}
            catch (Exception ex)
            {
                Utils.frmException fException = new Utils.frmException(ex, Folder.Component);
                fException.ShowDialog();
            }
		}

		/// <summary>
		/// UpdateContextMenu fills the context menu that will
		/// be enabled when the user right-clicks in the taskpad area of a container
		/// </summary>
		/// <param name="contextMenu">A Xceed.SmartUI.Controls.MenuBar.PopupMenuItem</param>
		public override void UpdateContextMenu(PopupMenuItem contextMenu)
		{
			// The popup is shared across taskpads, so it is cleared first. Without this, entries
			// from the previously selected taskpad would remain.
			try
			{
				// Clear any previous items
				contextMenu.Items.Clear();

				// Use what we've declared in the NodeType Class
				for(int i=0; i < contextMenuParent.Items.Count; i++)
				{
					// contextMenuBar is hidden and only holds the design-time menu items. They are
					// copied into the shared popup here.
					contextMenu.Items.Add(contextMenuParent.Items[i]);
				}
			}
            catch (Exception ex)
            {
                Utils.frmException fException = new Utils.frmException(ex, Folder.Component);
                fException.ShowDialog();
            }
		}

		/// <summary>
		/// PoppingContextMenu lets you define new logic to disable or enable contextmenu items
		/// just before the contextmenu is popping up
		/// </summary>
		public override void PoppingContextMenu()
		{
			// Visibility is set at popup time from the Rights last stored by UpdateSecurity.
			try
			{
				// Security Check
				contextMenuComponentProperties.Visible	=	Rights.Owner;
			}
            catch (Exception ex)
            {
                Utils.frmException fException = new Utils.frmException(ex, Folder.Component);
                fException.ShowDialog();
            }
		}
		/// <summary>
		/// UpdateInformation is used to update the GUI informations
		/// </summary>
		public override void UpdateInformation()
		{
			try
			{
                // Caption text
                lblCaption.Text = Folder.Name;

				// Description
				lblDesc.Text = Folder.Description;
			}
            catch (Exception ex)
            {
                Utils.frmException fException = new Utils.frmException(ex, Folder.Component);
                fException.ShowDialog();
            }
		}
		#endregion

		#region Events
		private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			// Both the toolbar button and the menu entry call this handler, so owner rights are
			// checked again here. Hiding the item alone does not stop the call.
			try
			{
				// Retrieve Rights & Launch Property Page
				if (Rights.Owner)
				{
                    // The labels are refreshed only when ComponentProperties returns true, since
                    // Folder.Name or Folder.Description may have changed.
                    if (Folder.Component.ComponentProperties())
                    {
                        // Update GUI Information
                        lblCaption.Text = Folder.Name;
                        lblDesc.Text = Folder.Description;
                    }
				}
			}
            catch (Exception ex)
            {
                Utils.frmException fException = new Utils.frmException(ex, Folder.Component);
                fException.ShowDialog();
            }
		}

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void menuHelp_Click(object sender, System.EventArgs e)
		{
		}

		private void btnReports_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Check global status
				if (Loading) return;

				// Loading..
				Loading	= true;

				// Retrieve Edit Right
				if (Rights.Edit)
				{
					// Open property page
					Control[] CurrentPage = Folder.Component.ComponentDescriptor.GetItemPropertyPages("ASREPORT");
					if (CurrentPage != null)
					{
						// This works the same way as btnExclusions_Click, using the "ASREPORT"
						// pages and the spam-reports caption.
						if (Folder.ItemProperties(CurrentPage, "", Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_SPAMREPORTS_LBLCAPTION")))
						{
							// Update Information
							UpdateInformation();
						}

						// another hack to bring mmc to front!
                        FindForm().BringToFront();
					}
				}

				// Not Loading..
				Loading	= false;
			}
            catch (Exception ex)
            {
                Loading = false;
                Utils.frmException fException = new Utils.frmException(ex, Folder.Component);
                fException.ShowDialog();
            }
		}

		private void btnExclusions_Click(object sender, System.EventArgs e)
		{
			// Loading blocks a second click from opening another property page while one is
			// already being handled. It is set before the rights check and cleared after the page
			// closes.
			try
			{
				// Check global status
				if (Loading) return;

				// Loading..
				Loading	= true;

				// Retrieve Edit Right
				if (Rights.Edit)
				{
					// Open property page
                    Control[] CurrentPage = Folder.Component.ComponentDescriptor.GetItemPropertyPages("ASEXCLUSIONS");
					// A null result means no page is registered under "ASEXCLUSIONS", so the click
					// does nothing beyond toggling Loading.
					if (CurrentPage != null)
					{
						// UpdateInformation runs only when ItemProperties returns true. A false
						// result leaves the caption and description unchanged.
						if (Folder.ItemProperties(CurrentPage, "", Resources.ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_LBLCAPTION")))
						{
							// Update Information
							UpdateInformation();
						}

						// another hack to bring mmc to front!
                        FindForm().BringToFront();
					}
				}

				// Not Loading..
				Loading	= false;
			}
            catch (Exception ex)
            {
                Loading = false;
                Utils.frmException fException = new Utils.frmException(ex, Folder.Component);
                fException.ShowDialog();
            }
		}
		#endregion
	}
}
