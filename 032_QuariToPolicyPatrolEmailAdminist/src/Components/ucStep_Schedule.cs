/*
 * Wizard or property step that chooses whether an item applies always or only within a schedule
 * from the PP4_SCHEDULES table. The constructor builds the layout and loads texts from the step
 * key. Init and ReInit fill the schedule combo from the table, select the stored SCHEDULE_ID and
 * check the radio that matches USE_SCHEDULE; ValidateData writes both values back to the
 * ItemDataList. Each combo item carries its schedule id after a '|' that padding pushes out of
 * view, and ValidateData and btnNew_Click parse it back. The radio handlers enable the schedule
 * controls and refresh the rule description unless Loading is set.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Schedule step of a wizard (the rule wizard's ucStep7 in 027, the auto-reply wizard's in 010): always, or
	/// only during a schedule of PP4_SCHEDULES, as USE_SCHEDULE and SCHEDULE_ID of the ItemDataList.
	/// </summary>
	public class ucStep_Schedule : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Layout: caption panel at the top, description panel at the bottom behind a splitter, and
		/// the options panel filling the rest; the texts set here are placeholders that the
		/// constructor replaces.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_Schedule));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelDesc = new System.Windows.Forms.Panel();
			this.txtRuleDesc = new QuariTo.PolicyPatrol.UI.resHotTrack(this.components);
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelOptionsDetail = new System.Windows.Forms.Panel();
			this.panelOptionsButton = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.panelOptionsSep1 = new System.Windows.Forms.Panel();
			this.comboSchedule = new System.Windows.Forms.ComboBox();
			this.panelProtocolDetailsLeft = new System.Windows.Forms.Panel();
			this.radioSchedule = new System.Windows.Forms.RadioButton();
			this.radioNoSchedule = new System.Windows.Forms.RadioButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelCaption.SuspendLayout();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.panelOptionsDetail.SuspendLayout();
			this.panelOptionsButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(572, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.lblDesc);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(612, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(612, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.SystemColors.Window;
			this.panelDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDesc.Controls.Add(this.txtRuleDesc);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDesc.DockPadding.All = 2;
			this.panelDesc.Font = new System.Drawing.Font("Verdana", 9F);
			this.panelDesc.Location = new System.Drawing.Point(0, 164);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(612, 100);
			this.panelDesc.TabIndex = 57;
			// 
			// txtRuleDesc
			// 
			this.txtRuleDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRuleDesc.DetectUrls = false;
			this.txtRuleDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRuleDesc.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.HLText = "";
			this.txtRuleDesc.Location = new System.Drawing.Point(2, 2);
			this.txtRuleDesc.Name = "txtRuleDesc";
			this.txtRuleDesc.RangeHighlightColor = System.Drawing.SystemColors.WindowText;
			this.txtRuleDesc.RangeHighlightFont = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.RangeNotSelColor = System.Drawing.Color.Red;
			this.txtRuleDesc.RangeNotSelFont = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.RangeSelColor = System.Drawing.Color.Blue;
			this.txtRuleDesc.RangeSelFont = new System.Drawing.Font("Verdana", 9F);
			this.txtRuleDesc.SelectBackground = true;
			this.txtRuleDesc.SelectedBackColor = System.Drawing.Color.Silver;
			this.txtRuleDesc.Size = new System.Drawing.Size(604, 92);
			this.txtRuleDesc.TabIndex = 0;
			this.txtRuleDesc.TabStop = false;
			this.txtRuleDesc.Text = "";
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelOptions);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Location = new System.Drawing.Point(0, 32);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(612, 128);
			this.panelClient.TabIndex = 58;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.panelOptionsDetail);
			this.panelOptions.Controls.Add(this.panelProtocolDetailsLeft);
			this.panelOptions.Controls.Add(this.radioSchedule);
			this.panelOptions.Controls.Add(this.radioNoSchedule);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(612, 92);
			this.panelOptions.TabIndex = 0;
			// 
			// panelOptionsDetail
			// 
			this.panelOptionsDetail.Controls.Add(this.panelOptionsButton);
			this.panelOptionsDetail.Controls.Add(this.panelOptionsSep1);
			this.panelOptionsDetail.Controls.Add(this.comboSchedule);
			this.panelOptionsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOptionsDetail.Location = new System.Drawing.Point(16, 40);
			this.panelOptionsDetail.Name = "panelOptionsDetail";
			this.panelOptionsDetail.Size = new System.Drawing.Size(596, 52);
			this.panelOptionsDetail.TabIndex = 3;
			// 
			// panelOptionsButton
			// 
			this.panelOptionsButton.Controls.Add(this.btnNew);
			this.panelOptionsButton.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsButton.Location = new System.Drawing.Point(0, 25);
			this.panelOptionsButton.Name = "panelOptionsButton";
			this.panelOptionsButton.Size = new System.Drawing.Size(596, 22);
			this.panelOptionsButton.TabIndex = 2;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNew.Location = new System.Drawing.Point(504, 0);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(92, 22);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "BTN_NEW";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// panelOptionsSep1
			// 
			this.panelOptionsSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsSep1.Location = new System.Drawing.Point(0, 21);
			this.panelOptionsSep1.Name = "panelOptionsSep1";
			this.panelOptionsSep1.Size = new System.Drawing.Size(596, 4);
			this.panelOptionsSep1.TabIndex = 1;
			// 
			// comboSchedule
			// 
			this.comboSchedule.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSchedule.Location = new System.Drawing.Point(0, 0);
			this.comboSchedule.Name = "comboSchedule";
			this.comboSchedule.Size = new System.Drawing.Size(596, 21);
			this.comboSchedule.TabIndex = 0;
			this.comboSchedule.SelectedIndexChanged += new System.EventHandler(this.comboSchedule_SelectedIndexChanged);
			// 
			// panelProtocolDetailsLeft
			// 
			this.panelProtocolDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelProtocolDetailsLeft.Location = new System.Drawing.Point(0, 40);
			this.panelProtocolDetailsLeft.Name = "panelProtocolDetailsLeft";
			this.panelProtocolDetailsLeft.Size = new System.Drawing.Size(16, 52);
			this.panelProtocolDetailsLeft.TabIndex = 2;
			// 
			// radioSchedule
			// 
			this.radioSchedule.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioSchedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioSchedule.Location = new System.Drawing.Point(0, 20);
			this.radioSchedule.Name = "radioSchedule";
			this.radioSchedule.Size = new System.Drawing.Size(612, 20);
			this.radioSchedule.TabIndex = 1;
			this.radioSchedule.Text = "USE SCHEDULE";
			this.radioSchedule.CheckedChanged += new System.EventHandler(this.radioSchedule_CheckedChanged);
			// 
			// radioNoSchedule
			// 
			this.radioNoSchedule.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioNoSchedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioNoSchedule.Location = new System.Drawing.Point(0, 0);
			this.radioNoSchedule.Name = "radioNoSchedule";
			this.radioNoSchedule.Size = new System.Drawing.Size(612, 20);
			this.radioNoSchedule.TabIndex = 0;
			this.radioNoSchedule.Text = "NO SCHEDULE";
			this.radioNoSchedule.CheckedChanged += new System.EventHandler(this.radioNoSchedule_CheckedChanged);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 160);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(612, 4);
			this.splitter1.TabIndex = 59;
			this.splitter1.TabStop = false;
			// 
			// ucStep7
			// 
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelDesc);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep_Schedule";
			this.Size = new System.Drawing.Size(612, 264);
			this.panelCaption.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.panelOptionsDetail.ResumeLayout(false);
			this.panelOptionsButton.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Panel panelCaption;
		protected System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelOptionsDetail;
		private System.Windows.Forms.Panel panelProtocolDetailsLeft;
		private System.Windows.Forms.RadioButton radioSchedule;
		private System.Windows.Forms.RadioButton radioNoSchedule;
		protected System.Windows.Forms.ComboBox comboSchedule;
		private System.Windows.Forms.Panel panelOptionsSep1;
		private System.Windows.Forms.Panel panelOptionsButton;
		private System.Windows.Forms.Button btnNew;
		protected QuariTo.PolicyPatrol.UI.resHotTrack txtRuleDesc;
    private System.Windows.Forms.Label lblDesc;

		/// <summary>Texts WizardKey + "_CAPTION" (step {0} of {1}) and StepKey + "_CAPTION", "_LBLDESC", ...; Index of Count.</summary>
		private string g_wizardkey, g_stepkey;
		private int g_index, g_count;

		public ucStep_Schedule(string WizardKey, string StepKey, int Index, int Count)
		{
			g_wizardkey = WizardKey;
			g_stepkey = StepKey;
			g_index = Index;
			g_count = Count;
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Restores a saved control size; Dispose stores it again with SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				lblDesc.Text = ResourceUtils.GetString(g_stepkey + "_LBLDESC");
				
				radioNoSchedule.Text = ResourceUtils.GetString(g_stepkey + "_RADIONOSCHEDULE");
				radioSchedule.Text = ResourceUtils.GetString(g_stepkey + "_RADIOUSESCHEDULE");
				btnNew.Text = ResourceUtils.GetString("BTN_NEW");
			}
			catch(Exception e)
			{
				frmException ExceptionDlg = new frmException(e);
				ExceptionDlg.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{            
				if(disposing)
				{
					// Saves the size before the components are released, pairing with the
					// LoadControlSize call in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception e)
			{
				frmException ExceptionDlg = new frmException(e, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}
	
		#region public Overridable Methods
		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// The numbers also fill the placeholders in the form caption.
			StepIndex = g_index;
			StepCount = g_count;
			FormCaption = ResourceUtils.GetString(g_wizardkey + "_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString(g_stepkey + "_CAPTION");
			
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// The list is filled before a radio is checked, so the combo already holds the
				// stored selection when the radio handler enables it; SCHEDULE_ID 0 selects
				// nothing unless a schedule has id 0.
				InitScheduleList(ItemDataList.GetItemValueInt("SCHEDULE_ID", 0));

				if(ItemDataList.GetItemValueBool("USE_SCHEDULE", false))
				{
					radioSchedule.Checked = true;
				}
				else
				{
					radioNoSchedule.Checked = true;
				}

				this.UpdateRuleDescription(false);

				// In properties mode the caption panel is hidden, and the options take its space.
				if(this.PropertiesMode)
				{
					panelCaption.Visible = false;
				}
			}
			catch(Exception e)
			{
				frmException ExceptionDlg = new frmException(e, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}    

		/// <summary>
		/// Repeats Init's data steps for a step that has already been shown; captions and the
		/// caption panel are left as they are.
		/// </summary>
		public override void ReInit()
		{
			try
			{
				InitScheduleList(ItemDataList.GetItemValueInt("SCHEDULE_ID", 0));

				if(ItemDataList.GetItemValueBool("USE_SCHEDULE", false))
				{
					radioSchedule.Checked = true;
				}
				else
				{
					radioNoSchedule.Checked = true;
				}

				this.UpdateRuleDescription(false);
			}
			catch(Exception e)
			{
				frmException ExceptionDlg = new frmException(e, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}    
        
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// USE_SCHEDULE is stored before the check, so it is updated even when the step is
				// refused.
				ItemDataList.UpdateItem("USE_SCHEDULE", radioSchedule.Checked);

				if((radioSchedule.Checked) && (comboSchedule.SelectedIndex != -1))
				{
					// Items look like name + padding + "|" + id; e.g. "Office" with id 12 splits
					// into the padded name and "12", and "12" is stored. Without a '|' part the id
					// falls back to 0.
					string [] tmp = comboSchedule.SelectedItem.ToString().Split("|".ToCharArray());

					if(tmp.Length > 1)
					{
						ItemDataList.UpdateItem("SCHEDULE_ID", tmp[1]);
					}
					else
					{
						ItemDataList.UpdateItem("SCHEDULE_ID", 0);
					}
				}
				else
				{
					// Stores 0 when no schedule is used or none is selected.
					ItemDataList.UpdateItem("SCHEDULE_ID", 0);
				}

				// Refuses the step only when schedules are chosen but none is selected; after an
				// exception is shown the step still returns true.
				if((radioSchedule.Checked) && (comboSchedule.SelectedIndex == -1))
				{
					if(ShowMessages)
					{
						MessageBox.Show(this, ResourceUtils.GetString(g_stepkey + "_VALIDATION_NOSCHEDULESELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					return false;
				}
			}
			catch(Exception e)
			{
				frmException ExceptionDlg = new frmException(e, Folder.Component);
				ExceptionDlg.ShowDialog();
			}

			return true;
		}
		#endregion

		#region UpdateRuleDescription
		public override void HideRuleDescription()
		{
			try
			{
				panelDesc.Visible = false;
			}
			catch(Exception e)
			{
				frmException ExceptionDlg = new frmException(e, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}
		#endregion

		#region InitScheduleList
		/// <summary>
		/// Rebuilds the combo from every PP4_SCHEDULES row and selects the one whose SCH_ID equals
		/// SelectedID; when several match, the last one wins. If the table fails to open, the error
		/// is shown and the combo stays empty.
		/// </summary>
		private void InitScheduleList(int SelectedID)
		{
			try
			{
				comboSchedule.Items.Clear();

				CodeBase.Data4 oData = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_SCHEDULES");
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError DataErrorDlg = new frmDataError(Folder.Component.Computer.Codebase);
					DataErrorDlg.ShowDialog();
					DataErrorDlg.Dispose();
					return;
				}

				CodeBase.Field4 oSchIDFld = new CodeBase.Field4(oData, "SCH_ID");
				CodeBase.Field4 oNameFld = new CodeBase.Field4(oData, "NAME");
			
				for(oData.top(); oData.eof() == 0; oData.skip(1))
				{
					// The 1000 spaces push the '|' and the id past the visible width, so the user
					// sees only the name while the id stays in the item text.
					string Value = oNameFld.str() + MiscUtils.PadSpace(1000) + "|" + oSchIDFld.getInt().ToString();
					comboSchedule.Items.Add(Value);
					if(SelectedID == oSchIDFld.getInt())
					{
						// Selecting raises comboSchedule_SelectedIndexChanged, which refreshes the
						// description unless Loading is set.
						comboSchedule.SelectedIndex = comboSchedule.Items.Count-1;
					}
				}

				oData.close();
			}
			catch(Exception e)
			{
				frmException ExceptionDlg = new frmException(e, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}
		#endregion

		#region Control Events
		private void comboSchedule_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{				
				if(!this.Loading)
				{
					UpdateRuleDescription(true);	
				}
			}
			catch(Exception ex)
			{
				frmException ExceptionDlg = new frmException(ex, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}

		private void radioNoSchedule_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Switching raises CheckedChanged on both radios; each handler acts only for the
				// radio being checked, so the work runs once.
				if(radioNoSchedule.Checked)
				{
					// Disabling the detail panel disables the combo and the New button together.
					panelOptionsDetail.Enabled = false;

					if(!this.Loading)
					{
						UpdateRuleDescription(false);
					}
				}
			}
			catch(Exception ex)
			{
				frmException ExceptionDlg = new frmException(ex, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}

		private void radioSchedule_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(radioSchedule.Checked)
				{
					panelOptionsDetail.Enabled = true;
				
					if(!this.Loading)
					{
						UpdateRuleDescription(false);
					}
				}
			}
			catch(Exception ex)
			{
				frmException ExceptionDlg = new frmException(ex, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}

		protected void btnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Runs the new-item wizard of the schedules component. On success the list is
				// reloaded keeping the previous selection's id, or 0 when schedules are off or
				// none is selected, rather than selecting the new schedule.
				PP_Component Component = Folder.Component.Computer.GetComponent("PP4_SCHEDULES.DLL");
				if((Component != null) && (Component.ParentFolder.NewItemWizard("")))
				{		
					int SelectedSchedule = 0;
					if((radioSchedule.Checked) && (comboSchedule.SelectedIndex != -1))
					{
						string [] tmp = comboSchedule.SelectedItem.ToString().Split("|".ToCharArray());
						if(tmp.Length > 1)
						{
							SelectedSchedule = Convert.ToInt32(tmp[1]);
						}
					}
					InitScheduleList(SelectedSchedule);				
				}
			}
			catch(Exception ex)
			{
				frmException ExceptionDlg = new frmException(ex, Folder.Component);
				ExceptionDlg.ShowDialog();
			}
		}
		#endregion
	}
}
