/*
 * Edits one report's auto-generation settings: whether the report is generated, at which interval
 * and to which recipients. The constructor localizes the texts and fills the interval list.
 * FillInformation copies the report's PP4_REPORTS row into the controls, and OK writes the
 * controls back before closing. Both find the row by ReportID through the TAG_PK index and store
 * the interval as the list's selected position.
 */
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmAutoGen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;

		private System.Windows.Forms.Label lblTitle;

		private System.Windows.Forms.PictureBox pictureBox1;

		private System.Windows.Forms.Panel panelCaption_Sep1;

		private System.Windows.Forms.Panel panelCaption_Sep2;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.CheckBox chkAutoGen;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ComboBox comboInterval;
		private System.Windows.Forms.Panel panelInterval;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Panel panelTo;
		private System.Windows.Forms.TextBox txtTo;
		private System.Windows.Forms.Button btnTo;
		private System.Windows.Forms.Panel panelToCaption;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Its component's computer supplies the CodeBase handle for the table, the user list used
		/// by the picker and the error dialog.
		/// </summary>
		private PP_Folder Folder = null;

		private int ReportID = 0;

		/// <summary>
		/// Sets how many interval choices are offered.
		/// </summary>
		private int AutoGenType = 0;

		public frmAutoGen(PP_Folder Folder, int ReportID, int AutoGenType)
		{
			this.InitializeComponent();
			this.Folder = Folder;
			this.ReportID = ReportID;
			this.AutoGenType = AutoGenType;
			this.Text = ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_CAPTION");
			this.lblTitle.Text = ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_CAPTION");
			this.lblDesc.Text = ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLDESC");
			this.chkAutoGen.Text = ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_CHKAUTOGEN");
			// Each threshold adds one choice, so 1 offers daily only and 3 offers daily, weekly
			// and monthly.
			if (AutoGenType > 0)
			{
				this.comboInterval.Items.Add(ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBODAILY"));
			}
			if (AutoGenType > 1)
			{
				this.comboInterval.Items.Add(ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOWEEKLY"));
			}
			if (AutoGenType > 2)
			{
				this.comboInterval.Items.Add(ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_COMBOMONTHLY"));
			}
			// Index 0 needs at least one item, so AutoGenType must be 1 or more.
			this.comboInterval.SelectedIndex = 0;
			this.lblTo.Text = ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_LBLTO");
			this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
			this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Call after construction and before showing. Setting Checked raises
		/// chkAutoGen_CheckedChanged, which enables the inputs. The stored interval must be below
		/// the number of items AutoGenType added.
		/// </summary>
		public void FillInformation()
		{
			Data4 data = new Data4(this.Folder.Component.Computer.Codebase, "PP4_REPORTS");
			Field4 field4 = new Field4(data, "AUTOGEN");
			Field4 field2 = new Field4(data, "AG_IVAL");
			Field4 field3 = new Field4(data, "AG_TO");
			data.select("TAG_PK");
			// A seek result of 0 means the row was found; otherwise the controls keep their
			// defaults.
			if (data.seek((double)this.ReportID) == 0)
			{
				this.chkAutoGen.Checked = (field4.getInt() == 1);
				if (this.chkAutoGen.Checked)
				{
					this.comboInterval.SelectedIndex = field2.getInt();
					this.txtTo.Text = field3.str();
				}
			}
			data.close();
		}

		private void btnTo_Click(object sender, System.EventArgs e)
		{
			try
			{
				using (frmSelectUserEx frmSelectUserEx = new frmSelectUserEx(true))
				{
					frmSelectUserEx.FillList(this.Folder.Component.Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
					if (frmSelectUserEx.ShowDialog(base.FindForm()) == System.Windows.Forms.DialogResult.OK)
					{
						string text = "";
						// Each selected entry holds a display name at index 1 and an address at
						// index 2.
						string[][] selectedUsers = (string[][])frmSelectUserEx.SelectedUsers.ToArray(typeof(string[]));
						for (int i = 0; i < selectedUsers.Length; i++)
						{
							string[] array = selectedUsers[i];
							if (text.Length > 0)
							{
								text += ",";
							}
							// Two users give "N1" <a1>,"N2" <a2>, which replaces anything typed
							// earlier.
							text = string.Concat(new string[]
							{
								text,
								"\"",
								array[1],
								"\" <",
								array[2],
								">"
							});
						}
						this.txtTo.Text = text;
					}
				}
			}
			catch (System.Exception ex)
			{
				// A failure while picking users is shown in an error dialog, and txtTo stays as it
				// was.
				new frmException(ex, this.Folder.Component).ShowDialog();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Recipients are required only when auto-generation is on.
			if (this.chkAutoGen.Checked && this.txtTo.Text.Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_REPORTS_FRMAUTOGENERATE_VALIDATION_NOTOADDRESS"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Data4 data = new Data4(this.Folder.Component.Computer.Codebase, "PP4_REPORTS");
			Field4 field = new Field4(data, "AUTOGEN");
			Field4 field2 = new Field4(data, "AG_IVAL");
			Field4 field3 = new Field4(data, "AG_TO");
			data.select("TAG_PK");
			// If the row is missing, nothing is written, yet the dialog still closes with OK.
			if (data.seek((double)this.ReportID) == 0)
			{
				// The table stays locked while the three fields are assigned.
				data.lockAll();
				field.assignInt(this.chkAutoGen.Checked ? 1 : 0);
				if (this.chkAutoGen.Checked)
				{
					// Stored as the list position, so 0 is daily, 1 weekly and 2 monthly, matching
					// what FillInformation reads back.
					field2.assignInt(this.comboInterval.SelectedIndex);
					field3.assign(this.txtTo.Text + "\0");
				}
				else
				{
					// Turning auto-generation off resets the interval to 0 and empties the
					// recipients.
					field2.assignInt(0);
					field3.assign("\0");
				}
				data.unlock();
			}
			data.close();
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
			base.Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowHelp(this, "ReportAutoGeneration.htm");
		}

		private void chkAutoGen_CheckedChanged(object sender, System.EventArgs e)
		{
			// The designer creates these panels disabled, so they stay off until the box is
			// checked.
			this.panelInterval.Enabled = this.chkAutoGen.Checked;
			this.panelToCaption.Enabled = this.chkAutoGen.Checked;
			this.panelTo.Enabled = this.chkAutoGen.Checked;
		}

		/// <summary>
		/// btnCancel has DialogResult.Cancel and is the form's CancelButton, so Cancel or Esc
		/// closes the form without writing anything.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resourceManager = new ResourceManager(typeof(frmAutoGen));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelTo = new System.Windows.Forms.Panel();
			this.txtTo = new System.Windows.Forms.TextBox();
			this.btnTo = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelToCaption = new System.Windows.Forms.Panel();
			this.lblTo = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panelInterval = new System.Windows.Forms.Panel();
			this.comboInterval = new System.Windows.Forms.ComboBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.chkAutoGen = new System.Windows.Forms.CheckBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelTo.SuspendLayout();
			this.panelToCaption.SuspendLayout();
			this.panelInterval.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			base.SuspendLayout();
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.pictureBox1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(342, 36);
			this.panelCaption.TabIndex = 4;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(310, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "parameters";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = (System.Drawing.Image)resourceManager.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 34);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(342, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(342, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			this.panel1.Controls.Add(this.panelTo);
			this.panel1.Controls.Add(this.panelToCaption);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.panelInterval);
			this.panel1.Controls.Add(this.chkAutoGen);
			this.panel1.Controls.Add(this.panelButtons);
			this.panel1.Controls.Add(this.lblDesc);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 10;
			this.panel1.DockPadding.Right = 10;
			this.panel1.DockPadding.Top = 10;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(342, 201);
			this.panel1.TabIndex = 5;
			this.panelTo.Controls.Add(this.txtTo);
			this.panelTo.Controls.Add(this.btnTo);
			this.panelTo.Controls.Add(this.panel2);
			this.panelTo.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTo.Enabled = false;
			this.panelTo.Location = new System.Drawing.Point(10, 108);
			this.panelTo.Name = "panelTo";
			this.panelTo.Size = new System.Drawing.Size(322, 21);
			this.panelTo.TabIndex = 8;
			this.txtTo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtTo.Location = new System.Drawing.Point(12, 0);
			this.txtTo.MaxLength = 100;
			this.txtTo.Name = "txtTo";
			this.txtTo.Size = new System.Drawing.Size(286, 21);
			this.txtTo.TabIndex = 3;
			this.txtTo.Text = "";
			this.btnTo.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTo.Location = new System.Drawing.Point(298, 0);
			this.btnTo.Name = "btnTo";
			this.btnTo.Size = new System.Drawing.Size(24, 21);
			this.btnTo.TabIndex = 4;
			this.btnTo.TabStop = false;
			this.btnTo.Text = "...";
			this.btnTo.Click += new System.EventHandler(btnTo_Click);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 21);
			this.panel2.TabIndex = 5;
			this.panelToCaption.Controls.Add(this.lblTo);
			this.panelToCaption.Controls.Add(this.panel6);
			this.panelToCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelToCaption.Enabled = false;
			this.panelToCaption.Location = new System.Drawing.Point(10, 91);
			this.panelToCaption.Name = "panelToCaption";
			this.panelToCaption.Size = new System.Drawing.Size(322, 17);
			this.panelToCaption.TabIndex = 11;
			this.lblTo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblTo.Location = new System.Drawing.Point(12, 0);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(128, 17);
			this.lblTo.TabIndex = 1;
			this.lblTo.Text = "to:";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(12, 17);
			this.panel6.TabIndex = 0;
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(10, 87);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(322, 4);
			this.panel4.TabIndex = 10;
			this.panelInterval.Controls.Add(this.comboInterval);
			this.panelInterval.Controls.Add(this.panel3);
			this.panelInterval.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelInterval.Enabled = false;
			this.panelInterval.Location = new System.Drawing.Point(10, 66);
			this.panelInterval.Name = "panelInterval";
			this.panelInterval.Size = new System.Drawing.Size(322, 21);
			this.panelInterval.TabIndex = 7;
			this.comboInterval.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboInterval.Location = new System.Drawing.Point(12, 0);
			this.comboInterval.Name = "comboInterval";
			this.comboInterval.Size = new System.Drawing.Size(156, 21);
			this.comboInterval.TabIndex = 1;
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(12, 21);
			this.panel3.TabIndex = 0;
			this.chkAutoGen.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAutoGen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAutoGen.Location = new System.Drawing.Point(10, 46);
			this.chkAutoGen.Name = "chkAutoGen";
			this.chkAutoGen.Size = new System.Drawing.Size(322, 20);
			this.chkAutoGen.TabIndex = 6;
			this.chkAutoGen.Text = "auto genarate this report:";
			this.chkAutoGen.CheckedChanged += new System.EventHandler(chkAutoGen_CheckedChanged);
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 173);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(322, 28);
			this.panelButtons.TabIndex = 3;
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(134, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(btnOK_Click);
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(226, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(230, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(btnHelp_Click);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(322, 6);
			this.panelBottom_Sep1.TabIndex = 3;
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(322, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(322, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(322, 36);
			this.lblDesc.TabIndex = 5;
			base.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			base.CancelButton = this.btnCancel;
			base.ClientSize = new System.Drawing.Size(342, 252);
			base.ControlBox = false;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panelCaption);
			base.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.MinimumSize = new System.Drawing.Size(350, 260);
			base.Name = "frmAutoGen";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmAutoGen";
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelTo.ResumeLayout(false);
			this.panelToCaption.ResumeLayout(false);
			this.panelInterval.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
