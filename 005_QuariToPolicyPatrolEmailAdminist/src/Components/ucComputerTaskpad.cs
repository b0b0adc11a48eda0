/*
 * A user control that shows the task pad for one managed computer: a header with its name and
 * description, a task pane of grouped links, and a hidden toolbar and menu whose items are lent to
 * the host form. The constructor localizes the captions and restores a saved size. UpdateSecurity
 * is called by the host and after every connect or disconnect here; it shows or hides each link
 * and group from the computer's connection state, the user's admin flag and registry flags, then
 * rebuilds the status group. The status group holds one clickable entry per installed instance,
 * numbered 1 to 4, read through a Monitoring object that is created in process for a local
 * computer or obtained over remoting for a remote one. Clicking an entry starts, stops or
 * re-registers that instance, and most methods catch their own exceptions and show them in an
 * error dialog.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Xceed.SmartUI;
	using Xceed.SmartUI.UIStyle;


    /// <summary>
    /// Summary description for ucComputerTaskpad.
    /// </summary>
    public class ucComputerTaskpad : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTaskpad {
        /// <summary>
        /// The computer this pad describes; its connection state, user and address drive the
        /// visibility rules and remote calls below, and it is passed to the error dialogs and
        /// sub-forms.
        /// </summary>
        private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer=null;
        /// <summary>
        /// Delegate supplied by the host; UpdateStatusbar invokes it late-bound with this control
        /// as the sender.
        /// </summary>
        private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateEventHandler StatusbarEventHandler=null;
		private System.Windows.Forms.Panel panelTopLine;
		private System.Windows.Forms.Panel panelTop;
		/// <summary>
		/// Holds Computer.DisplayName after construction, and that text is reused as the registry
		/// subkey name and in the login and confirmation prompts.
		/// </summary>
		internal System.Windows.Forms.Label lblCaption;
		public System.Windows.Forms.PictureBox picCaption;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelClient;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Group panelGroup1;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Group panelGroup2;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskConnect;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskDisconnect;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskSecurity;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane taksPanelMain;
		private System.Windows.Forms.Panel panelWelcome;
		private System.Windows.Forms.Label lblWelcome;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskLicenses;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Group panelGroup4;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskConfig;
		/// <summary>
		/// Hidden toolbar (Visible is false in InitializeComponent); its tools are not shown here
		/// but are copied into the host's toolbar by UpdateToolbar, and UpdateSecurity toggles
		/// them.
		/// </summary>
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolConnect;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolDisconnect;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskRemove;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskSysParams;
		private System.Windows.Forms.Panel panelTopLeft;
		/// <summary>
		/// Hidden menu bar whose single parent item contextMenuParent only serves as a container
		/// for the connect and disconnect items that UpdateContextMenu copies out.
		/// </summary>
		private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
		private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuConnect;
		private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuDisonnect;
		private Xceed.SmartUI.Controls.OptionList.CheckBoxNode chkAutoconnect;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskSep;
		/// <summary>
		/// Icons for status entries; CreatePolicyPatrolStatusEntry and statusTask_Click treat index
		/// 0 as running, 1 as stopped, 2 as not installed (offered for re-registration) and 3 as
		/// unreadable, so the image order must match.
		/// </summary>
		private System.Windows.Forms.ImageList imageListStatus;
		/// <summary>
		/// Starts hidden and collapsed; its items are rebuilt from scratch whenever it is expanded
		/// or collapsed and on each UpdateSecurity call.
		/// </summary>
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Group panelGroupStatus;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskUpdates;
		private Xceed.SmartUI.Controls.ExplorerTaskPane.Group panelGroupUpdates;

		/// <summary>
		/// InitializeComponent must run first because it creates every control the later lines
		/// write into; the designer texts are placeholders that are overwritten here with resource
		/// strings. An exception is shown in a dialog rather than thrown, so a failed construction
		/// still returns a partly set-up control.
		/// </summary>
		public ucComputerTaskpad(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Computer Computer, QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateEventHandler StatusbarEventHandler) {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Add any constructor code after InitializeComponent call
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                this.Computer=Computer;
                this.StatusbarEventHandler=StatusbarEventHandler;

				this.lblCaption.Text=Computer.DisplayName;
				this.lblWelcome.Text=Computer.Description;

				this.panelGroup1.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SUBCAPTION1");
				this.taskConnect.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKCONNECT");
				this.taskDisconnect.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKDISCONNECT");
				this.taskRemove.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKREMOVE");
				this.chkAutoconnect.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_CHKAUTOCONNECT");

				this.panelGroup2.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SUBCAPTION2");
				this.taskSecurity.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSECURITY");
				this.taskLicenses.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKLICENSES");

				this.panelGroup4.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SUBCAPTION4");
				this.taskConfig.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKCONFIGURATION");
				this.taskSysParams.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSYSPARAMS");

				this.contextMenuConnect.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_MENU_CONNECT");
				this.contextMenuDisonnect.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_MENU_DISCONNECT");

				panelGroupUpdates.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_GROUPAUTOMATICUPDATES");
				taskUpdates.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_TASKAUTOMATICUPDATES");

				this.panelGroupStatus.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSTATUS");
				// Subscribed here rather than in the designer; expanding the group loads status
				// and collapsing it clears the entries, see panelGroupStatus_ExpandedChanged.
				panelGroupStatus.ExpandedChanged+=new EventHandler(panelGroupStatus_ExpandedChanged);
			}
			catch (Exception ex) {
				// The single-argument dialog is used here, unlike elsewhere in the class where
				// Computer is also passed.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				frmException.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			try {
				// The size is saved only on an explicit dispose, while the control still has its
				// final size; finalizer-driven calls go straight to the base.
				if( disposing ) {
                    QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				    if (components != null) 
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

        #region Public Methods
		/// <summary>
		/// Appends each tool of the hidden toolbar to the host's toolbar; the target is not cleared
		/// here, so any tools already in it stay.
		/// </summary>
		public override void UpdateToolbar(Xceed.SmartUI.Controls.ToolBar.SmartToolBar toolbar) {
			try {
				for (int i=0;i<this.smartToolBar1.Items.Count;i++) {
					toolbar.Items.Add(this.smartToolBar1.Items[i]);
				}
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Replaces the host's popup items with this pad's connect and disconnect items; clearing
		/// first means repeated calls leave exactly those two entries.
		/// </summary>
		public override void UpdateContextMenu(Xceed.SmartUI.Controls.MenuBar.PopupMenuItem contextMenu) {
			try {
				contextMenu.Items.Clear();
				for (int i=0;i<this.contextMenuParent.Items.Count;i++) {
					contextMenu.Items.Add(this.contextMenuParent.Items[i]);
				}
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Recomputes each visible and enabled state from Computer; every state is assigned rather
		/// than toggled, so the method can be called any number of times with the same result.
		/// </summary>
		public override void UpdateSecurity() {
			try {

                if (Computer.IsConnected) {
                    this.toolDisconnect.Visible=true;
                    this.toolConnect.Visible=false;
                }
                else {
                    this.toolConnect.Visible=true;
                    this.toolDisconnect.Visible=false;
                }

				// Exactly one of connect or disconnect shows on the task pane and the context
				// menu, matching the toolbar above; Remove is offered only while disconnected.
				this.taskConnect.Visible=!Computer.IsConnected;
				this.contextMenuConnect.Visible=!Computer.IsConnected;
      			this.taskDisconnect.Visible=Computer.IsConnected;
				this.contextMenuDisonnect.Visible=Computer.IsConnected;
				this.taskRemove.Visible=!Computer.IsConnected;

				// Admin-only groups need both a connection and a logged-in user; a connected
				// session with a null User hides them just as a disconnected one does.
				if (Computer.IsConnected && Computer.User!=null) {
				    this.panelGroup2.Visible=Computer.User.IsAdmin;
				    this.panelGroup4.Visible=Computer.User.IsAdmin;
					this.panelGroupStatus.Visible=Computer.User.IsAdmin;
					// The updates group also requires the registry string UpdaterInstalled to
					// equal "1"; any other value hides it even for admins.
					this.panelGroupUpdates.Visible=(Computer.User.IsAdmin && QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("UpdaterInstalled").Equals("1"));
				}
				else {
				    this.panelGroup2.Visible=false;
				    this.panelGroup4.Visible=false;
				    this.panelGroupStatus.Visible=false;
					this.panelGroupUpdates.Visible=false;
				}

				// Licenses is enabled for a local computer, or for a cluster computer when the
				// locally read ProcessorInstalled flag is "1"; a remote non-cluster computer
				// always gets a disabled link.
				this.taskLicenses.Enabled=((Computer.IsLocal) || 
					(Computer.Cluster && QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("ProcessorInstalled").Equals("1")));

				this.chkAutoconnect.Checked=Computer.AutoConnect;

				// panelGroupStatus.Visible is set above before this rebuild because
				// FillPolicyPatrolStatus checks it; old entries are cleared because the fill only
				// appends.
				this.panelGroupStatus.Items.Clear();
				FillPolicyPatrolStatus();

			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Appends one status task per installed instance, but only when connected and the group is
		/// both visible and expanded, so a collapsed group costs no registry or remote call.
		/// Callers clear Items first.
		/// </summary>
		private void FillPolicyPatrolStatus() {
			try {
				if ((Computer.IsConnected) && (panelGroupStatus.Visible) && (panelGroupStatus.Expanded)) {
					// The heading temporarily shows a reading message, and DoEvents lets it paint
					// before the blocking registry and monitoring calls; every exit except an
					// exception restores the normal heading.
					panelGroupStatus.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSTATUSREADING");
					Application.DoEvents();

					QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring monitoringObj=null;
					System.Runtime.Remoting.Channels.IChannel channel=null;
					bool smtpvs1=false;
					bool smtpvs2=false;
					bool smtpvs3=false;
					bool smtpvs4=false;
					string sError="";

					// Local computer: the Monitoring object is created in process, channel stays
					// null, and the install flags come from the local registry.
					if (Computer.IsLocal) {
						monitoringObj=new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
						smtpvs1=QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("SMTPVS1Installed").Equals("1");
						smtpvs2=QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("SMTPVS2Installed").Equals("1");
						smtpvs3=QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("SMTPVS3Installed").Equals("1");
						smtpvs4=QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPString("SMTPVS4Installed").Equals("1");							
					}
					else {
						// Remote computer: a channel is opened to Computer.IP and RemotePort; on
						// failure the error text from sError is shown and the group stays empty.
						if (!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(Computer.IP, Computer.RemotePort, out monitoringObj, out channel, out sError)) {
							MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Computer.IP, sError), 
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							panelGroupStatus.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSTATUS");
							return;
						}
						// For a remote computer the install flags are read with GetPPStringEx,
						// which is passed Computer, instead of from the local registry.
						smtpvs1=QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPStringEx(Computer, "SMTPVS1Installed").Equals("1");
						smtpvs2=QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPStringEx(Computer, "SMTPVS2Installed").Equals("1");
						smtpvs3=QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPStringEx(Computer, "SMTPVS3Installed").Equals("1");
						smtpvs4=QuariTo.PolicyPatrol.Email.Administration.Utils.RegUtils.GetPPStringEx(Computer, "SMTPVS4Installed").Equals("1");							
					}

					// Instances are checked in order 1 to 4, so entries appear in that order; for
					// example, flags set for 1 and 3 only give two entries, tagged 1 and 3.
					if (smtpvs1) CreatePolicyPatrolStatusEntry(monitoringObj, 1);
					if (smtpvs2) CreatePolicyPatrolStatusEntry(monitoringObj, 2);
					if (smtpvs3) CreatePolicyPatrolStatusEntry(monitoringObj, 3);
					if (smtpvs4) CreatePolicyPatrolStatusEntry(monitoringObj, 4);

					// Only the remote path opens a channel, so only it has something to close.
					if (channel!=null) {
						QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channel, out sError);
					}

					panelGroupStatus.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSTATUS");
				}
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Builds one clickable status task for an instance; ImageIndex records the state and Tag
		/// holds either the instance number (indices 0 to 2) or a message string (index 3), which
		/// statusTask_Click relies on.
		/// </summary>
		private void CreatePolicyPatrolStatusEntry(QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring monitoringObj, int Instance) {
			try {
				string sError="";
				bool licensed=false;
				bool smtprunning=false;
				bool classificationRunning=false;
				bool emailmanagerRunning=false;
				bool clusterRunning=false;
				bool clusterProcessing=false;
				Xceed.SmartUI.Controls.ExplorerTaskPane.Task newTask=new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
				newTask.Click+=new SmartItemClickEventHandler(statusTask_Click);
				if (monitoringObj.GetPolicyPatrolStatus(Instance, out licensed, out smtprunning, out classificationRunning, out emailmanagerRunning, out clusterRunning, out clusterProcessing, out sError)) {
					// A missing license, or a stopped classification or cluster service, marks the
					// instance as not installed (index 2) whatever the other three flags say.
					if (!licensed || !classificationRunning || !clusterRunning) {
						newTask.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_NOTINSTALLED", Instance.ToString());
						newTask.ImageIndex=2;
						newTask.Tag=Instance;
					}
					else if ((smtprunning) && (emailmanagerRunning) && (clusterProcessing)) {
						newTask.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_RUNNING", Instance.ToString());
						newTask.ImageIndex=0;
						newTask.Tag=Instance;
					}
					else if ((!smtprunning) || (!emailmanagerRunning) || (!clusterProcessing)) {
						newTask.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_STOPPED", Instance.ToString());
						newTask.ImageIndex=1;
						newTask.Tag=Instance;
					}
					else {
						newTask.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_UNKNOWN", Instance.ToString());
						newTask.ImageIndex=3;
						newTask.Tag="Failed to read Policy Patrol status";
					}
				}
				else {
					// When the status call itself fails, the entry shows the read error and keeps
					// sError in Tag so the click handler can display it.
					newTask.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_ERR_FAILEDTOREAD", Instance.ToString());
					newTask.ImageIndex=3;
					newTask.Tag=sError;
				}
				this.panelGroupStatus.Items.Add(newTask);
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}


		/// <summary>
		/// The task link and the toolbar tool both route here, so the task pane, toolbar and
		/// context menu share one connect path.
		/// </summary>
		private void taskConnect_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			contextMenuConnect_Click(sender, e);
        }

		private void taskDisconnect_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			contextMenuDisonnect_Click(sender, e);
        }

        private void contextMenuConnect_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				// Login prompt titled with the caption; cancelling returns before Connect, leaving
				// the computer untouched.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmLogin frmLogin=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmLogin(lblCaption.Text);
				if (frmLogin.ShowDialog(this)!=DialogResult.OK) 
					return;
				frmLogin.Dispose();

				// Connect uses the name, admin flag and internal-login choice from the login form;
				// the three trailing flags are passed as false.
				Computer.Connect(frmLogin.Username, frmLogin.IsAdmin, frmLogin.InternalLogin, false, false, false);

				// Visibility is recomputed before the main form's menu bar is told the new
				// connection state.
				UpdateSecurity();
				
				(ParentForm as Administration.frmMain).UpdateMenuBar(Computer.IsConnected);
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
        }

		/// <summary>
		/// Asks for confirmation; only Yes disconnects and refreshes visibility and the menu bar,
		/// while the form refresh after it runs for either answer.
		/// </summary>
		private void contextMenuDisonnect_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				if (MessageBox.Show((this as Control), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_DISCONNECT_CONFIRM", lblCaption.Text), 
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes) {
					Computer.Disconnect();

					UpdateSecurity();
					
					(ParentForm as Administration.frmMain).UpdateMenuBar(Computer.IsConnected);
				}

				FindForm().Refresh();
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
        }

		private void taskRemove_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				if (MessageBox.Show((this as Control), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_REMOVE_CONFIRM", lblCaption.Text), 
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes) {

					// Deletes this computer's per-user registry subkey, named by the caption;
					// passing false as throwOnMissingSubKey means a missing key is ignored.
					Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(@"Software\QuariTo\Policy Patrol\4.0\Computers\" + lblCaption.Text, false);

					// The node is removed by taking the tree's current selection from the children
					// of its first root item, so this relies on this computer's node being the
					// selected one; selection then moves to that root.
					Xceed.SmartUI.Controls.TreeView.SmartTreeView tree=((Xceed.SmartUI.Controls.TreeView.SmartTreeView)Computer.ComputerNode.ParentSmartControl);
					tree.Items[0].Items.Remove(tree.SelectedItem);
					tree.SelectedItem=tree.Items[0];
				}
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

		private void chkAutoconnect_CheckedChanged(object sender, System.EventArgs e) {
			// Writes the checkbox state as AutoConnect 1 or 0 under the computer's subkey when
			// that key exists; the in-memory flag is updated even when the key is missing.
			Microsoft.Win32.RegistryKey regKeyPolicyPatrol = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0\Computers\" + lblCaption.Text, true);
			if (regKeyPolicyPatrol!=null) {
				regKeyPolicyPatrol.SetValue("AutoConnect", chkAutoconnect.Checked ? 1 : 00);
				regKeyPolicyPatrol.Close();
			}
			Computer.AutoConnect=chkAutoconnect.Checked;
		}

		private void taskSecurity_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				// The security, configuration and system-parameter dialogs are modal, receive
				// Computer, and are disposed as soon as they close.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmSecurity frmSecurity=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSecurity(Computer);
				frmSecurity.ShowDialog(this);
				frmSecurity.Dispose();
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

		private void taskLicenses_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmLicenses frmLicenses=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmLicenses(Computer);
				// The list is filled before the dialog shows, with the main form passed in.
				frmLicenses.FillList(FindForm());
				frmLicenses.ShowDialog(this);
				// A license change needs a new session: the user is told, then the computer is
				// disconnected and reconnected as the same user.
				if (frmLicenses.HasChanged) {
 					MessageBox.Show(FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LICENSECHANGE_RECONNECT"), 
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

					QuariTo.PolicyPatrol.Email.Administration.Utils.PP_AdminUser adminUser;
					// Name and admin flag are copied into a new PP_AdminUser before Disconnect, so
					// the reconnect uses values taken from the current session; it passes false
					// for internal login.
					adminUser=new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_AdminUser(Computer.User.Username, Computer.User.IsAdmin, 0);

					Computer.Disconnect();
					Computer.Connect(adminUser.Username, adminUser.IsAdmin, false, false, false, false);
				}
				frmLicenses.Dispose();
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

		private void taskConfig_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmConfig frmConfig=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmConfig(Computer);
				frmConfig.ShowDialog(FindForm());
				frmConfig.Dispose();
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

		private void taskSysParams_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmSysParam frmSysParam=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSysParam(Computer);
				frmSysParam.ShowDialog(FindForm());
				frmSysParam.Dispose();
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

		/// <summary>
		/// Runs on both expand and collapse; after clearing, the fill adds entries only when the
		/// group is now expanded, so collapsing leaves it empty.
		/// </summary>
		private void panelGroupStatus_ExpandedChanged(object sender, EventArgs e) {
			this.panelGroupStatus.Items.Clear();
			FillPolicyPatrolStatus();
		}

		/// <summary>
		/// Acts on a status entry by its ImageIndex: 2 offers re-registration, 3 shows the stored
		/// message, 0 stops the instance and 1 starts it.
		/// </summary>
		private void statusTask_Click(object sender, SmartItemClickEventArgs e) {
			if (e.Item.ImageIndex==2)
			{
				// Re-registration only goes ahead on Yes; No and Cancel both do nothing.
				if (MessageBox.Show(FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_QUESTION"),
					QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)==DialogResult.Yes) {

					QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring monitoringObj=null;
					System.Runtime.Remoting.Channels.IChannel channel=null;
					string sError="";

					// The same local or remote choice of Monitoring object as in
					// FillPolicyPatrolStatus.
					if (Computer.IsLocal) {
						monitoringObj=new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
					}
					else {
						if (!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(Computer.IP, Computer.RemotePort, out monitoringObj, out channel, out sError)) {
							MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Computer.IP, sError), 
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							panelGroupStatus.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSTATUS");
							return;
						}
					}
				
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectFolder frmSelectFolder;
					// The folder picker is told whether the computer is local, and its description
					// names the instance taken from Tag.
					frmSelectFolder=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmSelectFolder(
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_SELECTPICKUPFOLDER_CAPTION"), 
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_SELECTPICKUPFOLDER_DESC", e.Item.Tag.ToString()), 
						"", Computer.IsLocal);
					if (frmSelectFolder.ShowDialog(FindForm())!=DialogResult.OK) 
						return;

					QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx progressForm;				
					progressForm=new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(FindForm(), 
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_PROGRESS"), false);
				
					// Tag holds the instance number for index 2 entries, so Convert.ToInt32 gives,
					// for example, 3 for the third instance; the progress form is closed before
					// either result message.
					if (!monitoringObj.RegisterPolicyPatrolSinks(Convert.ToInt32(e.Item.Tag), frmSelectFolder.Folder, out sError)) {
						progressForm.CloseIt();
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_FAILED", sError), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else {
						progressForm.CloseIt();
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_REREGISTER_SUCCESS"), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					if (channel!=null) {
						QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channel, out sError);
					}

					// After re-registration the whole group is rebuilt, since several of the
					// instance's status flags may have changed.
					panelGroupStatus.Items.Clear();
					FillPolicyPatrolStatus();
				}
			}
			else {
				// Index 3 entries carry a string Tag (the read error or a fixed message); it is
				// shown as a warning and no monitoring object is needed.
				if (e.Item.Tag is string) {
					MessageBox.Show(FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_MSGBOXINFORMATION", e.Item.Tag.ToString()),
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_WARNING_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				
				QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring monitoringObj=null;
				System.Runtime.Remoting.Channels.IChannel channel=null;
				string sError="";
				
				if (Computer.IsLocal) {
					monitoringObj=new QuariTo.PolicyPatrol.Email.Administration.Remoting.Monitoring();
				}
				else {
					if (!QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.GetRemoteMonitorObject(Computer.IP, Computer.RemotePort, out monitoringObj, out channel, out sError)) {
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT", Computer.IP, sError), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						panelGroupStatus.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LINKSTATUS");
						return;
					}
				}

				// Running entry: stop the instance, then switch this entry's icon and text to
				// stopped in place without reading the status again.
				if (e.Item.ImageIndex==0) {
					QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx progressForm;				
					progressForm=new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(FindForm(), 
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_STOPPING", e.Item.Tag.ToString()), false);

					if (!monitoringObj.SetPolicyPatrolStatus(Convert.ToInt32(e.Item.Tag), false, out sError)) {
						progressForm.CloseIt();
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_ERR_STOPPING", sError), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					progressForm.CloseIt();
					e.Item.ImageIndex=1;
					e.Item.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_STOPPED", e.Item.Tag.ToString());
				}
				else if (e.Item.ImageIndex==1) {
					QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx progressForm;				
					progressForm=new QuariTo.PolicyPatrol.Email.Administration.Utils.ProgressFormEx(FindForm(), 
						QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_STARTING", e.Item.Tag.ToString()), false);

					if (!monitoringObj.SetPolicyPatrolStatus(Convert.ToInt32(e.Item.Tag), true, out sError)) {
						progressForm.CloseIt();
						MessageBox.Show(this, QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_STARTING", sError), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					progressForm.CloseIt();
					e.Item.ImageIndex=0;
					e.Item.Text=QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_SMTPVS_STATUS_RUNNING", e.Item.Tag.ToString());
				}
				
				// Closes the remoting channel opened above for a remote computer.
				if (channel!=null) {
					QuariTo.PolicyPatrol.Email.Administration.Remoting.RemotingUtils.CloseMonitoringObject(channel, out sError);
				}
			}
		}

		private void taskUpdates_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			QuariTo.PolicyPatrol.Email.Administration.Utils.frmUpdateSettings frmUpd=new Utils.frmUpdateSettings(Computer);
			frmUpd.ShowDialog(FindForm());
			frmUpd.Dispose();

		}

		/// <summary>
		/// Calls the host's status bar delegate late-bound with this control and a
		/// PP_StatusBarUpdateEventArgs built from text and progress; the two-element array must
		/// match the delegate's parameters.
		/// </summary>
		private void UpdateStatusbar(string text, int progress) {
			try {
				object[] objArgs=new object[2];
				objArgs[0]=this;
				objArgs[1]=new QuariTo.PolicyPatrol.Email.Administration.Utils.PP_StatusBarUpdateEventArgs(text, progress);
				StatusbarEventHandler.DynamicInvoke(objArgs);
			}
			catch (Exception ex) {
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException frmException=new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, Computer);
				frmException.ShowDialog();
			}
		}

        #endregion

		private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
		}

		private void menuHelp_Click(object sender, EventArgs e) {
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucComputerTaskpad));
            this.panelClient = new System.Windows.Forms.Panel();
            this.taksPanelMain = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
            this.panelGroup1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("PP30_COMPUTERPAD_TASKPAD_SUBCAPTION1");
            this.taskConnect = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_COMPUTERPAD_TASKPAD_LINKCONNECT");
            this.taskDisconnect = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_COMPUTERPAD_TASKPAD_LINKDISCONNECT");
            this.taskRemove = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_COMPUTERPAD_TASKPAD_LINKREMOVE");
            this.taskSep = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.chkAutoconnect = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("auto connect");
            this.panelGroup2 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("PP30_COMPUTERPAD_TASKPAD_SUBCAPTION2");
            this.taskSecurity = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_COMPUTERPAD_TASKPAD_LINKSECURITY");
            this.taskLicenses = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_COMPUTERPAD_TASKPAD_LINKLICENSES");
            this.panelGroup4 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("PP30_COMPUTERPAD_TASKPAD_SUBCAPTION4");
            this.taskConfig = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("PP30_COMPUTERPAD_TASKPAD_LINKCONFIGURATION");
            this.taskSysParams = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("sys params");
            this.panelGroupUpdates = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("automatic updates");
            this.taskUpdates = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("automatic update settings");
            this.panelGroupStatus = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("policy patrol status");
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelWelcome = new System.Windows.Forms.Panel();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolConnect = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolDisconnect = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuConnect = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuConnect");
            this.contextMenuDisonnect = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuDisonnect");
            this.panelClient.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.taksPanelMain);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(0, 140);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(608, 376);
            this.panelClient.TabIndex = 12;
            // 
            // taksPanelMain
            // 
            this.taksPanelMain.BackColor = System.Drawing.SystemColors.Window;
            this.taksPanelMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.taksPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.taksPanelMain.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                this.panelGroup1,
                                                                                this.panelGroup2,
                                                                                this.panelGroup4,
                                                                                this.panelGroupUpdates,
                                                                                this.panelGroupStatus});
            this.taksPanelMain.Location = new System.Drawing.Point(0, 0);
            this.taksPanelMain.Name = "taksPanelMain";
            this.taksPanelMain.Size = new System.Drawing.Size(608, 376);
            this.taksPanelMain.TabIndex = 36;
            this.taksPanelMain.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            // 
            // 
            // 
            this.panelGroup1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                              this.taskConnect,
                                                                              this.taskDisconnect,
                                                                              this.taskRemove,
                                                                              this.taskSep,
                                                                              this.chkAutoconnect});
            this.panelGroup1.Text = "PP30_COMPUTERPAD_TASKPAD_SUBCAPTION1";
            // 
            // 
            // 
            this.taskConnect.Image = ((System.Drawing.Image)(resources.GetObject("taskConnect.Image")));
            this.taskConnect.OverForeColor = System.Drawing.SystemColors.ControlDark;
            this.taskConnect.Text = "PP30_COMPUTERPAD_TASKPAD_LINKCONNECT";
            this.taskConnect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskConnect_Click);
            // 
            // 
            // 
            this.taskDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("taskDisconnect.Image")));
            this.taskDisconnect.OverForeColor = System.Drawing.SystemColors.ControlDark;
            this.taskDisconnect.Text = "PP30_COMPUTERPAD_TASKPAD_LINKDISCONNECT";
            this.taskDisconnect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskDisconnect_Click);
            // 
            // 
            // 
            this.taskRemove.Image = ((System.Drawing.Image)(resources.GetObject("taskRemove.Image")));
            this.taskRemove.Text = "PP30_COMPUTERPAD_TASKPAD_LINKREMOVE";
            this.taskRemove.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskRemove_Click);
            // 
            // 
            // 
            this.chkAutoconnect.Text = "auto connect";
            this.chkAutoconnect.CheckedChanged += new System.EventHandler(this.chkAutoconnect_CheckedChanged);
            // 
            // 
            // 
            this.panelGroup2.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                              this.taskSecurity,
                                                                              this.taskLicenses});
            this.panelGroup2.Text = "PP30_COMPUTERPAD_TASKPAD_SUBCAPTION2";
            // 
            // 
            // 
            this.taskSecurity.Image = ((System.Drawing.Image)(resources.GetObject("taskSecurity.Image")));
            this.taskSecurity.OverForeColor = System.Drawing.SystemColors.ControlDark;
            this.taskSecurity.Text = "PP30_COMPUTERPAD_TASKPAD_LINKSECURITY";
            this.taskSecurity.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskSecurity_Click);
            // 
            // 
            // 
            this.taskLicenses.Image = ((System.Drawing.Image)(resources.GetObject("taskLicenses.Image")));
            this.taskLicenses.Text = "PP30_COMPUTERPAD_TASKPAD_LINKLICENSES";
            this.taskLicenses.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskLicenses_Click);
            // 
            // 
            // 
            this.panelGroup4.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                              this.taskConfig,
                                                                              this.taskSysParams});
            this.panelGroup4.Text = "PP30_COMPUTERPAD_TASKPAD_SUBCAPTION4";
            // 
            // 
            // 
            this.taskConfig.Image = ((System.Drawing.Image)(resources.GetObject("taskConfig.Image")));
            this.taskConfig.Text = "PP30_COMPUTERPAD_TASKPAD_LINKCONFIGURATION";
            this.taskConfig.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskConfig_Click);
            // 
            // 
            // 
            this.taskSysParams.Image = ((System.Drawing.Image)(resources.GetObject("taskSysParams.Image")));
            this.taskSysParams.Text = "sys params";
            this.taskSysParams.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskSysParams_Click);
            // 
            // 
            // 
            this.panelGroupUpdates.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                    this.taskUpdates});
            this.panelGroupUpdates.Text = "automatic updates";
            this.panelGroupUpdates.Visible = false;
            // 
            // 
            // 
            this.taskUpdates.Image = ((System.Drawing.Image)(resources.GetObject("taskUpdates.Image")));
            this.taskUpdates.Text = "automatic update settings";
            this.taskUpdates.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskUpdates_Click);
            // 
            // 
            // 
            this.panelGroupStatus.Expanded = false;
            this.panelGroupStatus.ItemsImageList = this.imageListStatus;
            this.panelGroupStatus.Text = "policy patrol status";
            this.panelGroupStatus.Visible = false;
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelTopLine
            // 
            this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLine.Location = new System.Drawing.Point(0, 86);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(608, 4);
            this.panelTopLine.TabIndex = 10;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 50);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(608, 36);
            this.panelTop.TabIndex = 9;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCaption.Location = new System.Drawing.Point(32, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(576, 36);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "COMPUTER NAME";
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
            // panelWelcome
            // 
            this.panelWelcome.Controls.Add(this.lblWelcome);
            this.panelWelcome.Controls.Add(this.panelTopLeft);
            this.panelWelcome.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWelcome.Location = new System.Drawing.Point(0, 90);
            this.panelWelcome.Name = "panelWelcome";
            this.panelWelcome.Size = new System.Drawing.Size(608, 50);
            this.panelWelcome.TabIndex = 21;
            // 
            // lblWelcome
            // 
            this.lblWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWelcome.Location = new System.Drawing.Point(12, 0);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(596, 50);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWelcome.UseMnemonic = false;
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
                                                                                this.toolConnect,
                                                                                this.toolDisconnect});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 24);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(608, 26);
            this.smartToolBar1.TabIndex = 22;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.Visible = false;
            // 
            // toolConnect
            // 
            this.toolConnect.Image = ((System.Drawing.Image)(resources.GetObject("toolConnect.Image")));
            this.toolConnect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskConnect_Click);
            // 
            // toolDisconnect
            // 
            this.toolDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("toolDisconnect.Image")));
            this.toolDisconnect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskDisconnect_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                 this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(608, 24);
            this.contextMenuBar.TabIndex = 25;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Visual2005;
            this.contextMenuBar.Visible = false;
            // 
            // 
            // 
            this.contextMenuParent.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                                    this.contextMenuConnect,
                                                                                    this.contextMenuDisonnect});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // 
            // 
            this.contextMenuConnect.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuConnect.Image")));
            this.contextMenuConnect.Text = "contextMenuConnect";
            this.contextMenuConnect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuConnect_Click);
            // 
            // 
            // 
            this.contextMenuDisonnect.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDisonnect.Image")));
            this.contextMenuDisonnect.Text = "contextMenuDisonnect";
            this.contextMenuDisonnect.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDisonnect_Click);
            // 
            // ucComputerTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelWelcome);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucComputerTaskpad";
            this.Size = new System.Drawing.Size(608, 516);
            this.panelClient.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelWelcome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
