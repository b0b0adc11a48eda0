using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActAddDisclaimer : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Panel panelStationary;
		private System.Windows.Forms.Panel panel27;
		private System.Windows.Forms.Panel panel28;
		private System.Windows.Forms.Panel panel29;
		private System.Windows.Forms.Panel panel30;
		private System.Windows.Forms.CheckBox chkUseStationary;
		private System.Windows.Forms.CheckBox chkPlaceAboveOriginalMessage;
		private System.Windows.Forms.CheckBox chkAvoidMultiple;
		private System.Windows.Forms.Panel panelPosition;
		private System.Windows.Forms.Panel panel25;
		private System.Windows.Forms.Panel panel24;
		private System.Windows.Forms.Panel panelTemplate;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.TextBox	txtStationary;
		private System.Windows.Forms.Label		lblStationary;
		private System.Windows.Forms.Button		btnStationary;
		private System.Windows.Forms.ComboBox	comboPosition;
		private System.Windows.Forms.Label		lblPosition;
		private System.Windows.Forms.TextBox	txtTemplate;
		private System.Windows.Forms.Label		lblTemplate;
		private System.Windows.Forms.Button		btnTemplate;
		private System.Windows.Forms.Panel panelAttach;
		private System.Windows.Forms.Panel panel26;
		private System.Windows.Forms.ComboBox	comboFormat;
		private System.Windows.Forms.Label		lblFormat;
		private System.Windows.Forms.Label		lblFilename;
		private System.Windows.Forms.TextBox	txtFilename;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		private PP_Folder Folder = null;

		public ucActAddDisclaimer(BaseAction Action)
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// language support
				lblTemplate.Text				= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_LBLTEMPLATE");
				btnTemplate.Text				= ResourceUtils.GetString("BTN_BROWSE");
				chkPlaceAboveOriginalMessage.Text = ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_CHKPLACEABOVEORIGINAL");
				chkAvoidMultiple.Text			= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_CHKAVOIDMULTIPLE");
				lblPosition.Text				= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_LBLPOSITION");
				comboPosition.Items[0]			= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_COMBO_PREPEND");
				comboPosition.Items[1]			= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_COMBO_APPEND");
				comboPosition.Items[2]			= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_COMBO_ATTACH");
				lblFormat.Text					= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_LBLFORMAT");
				comboFormat.Items[0]			= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_COMBO_PLAIN");
				comboFormat.Items[1]			= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_COMBO_HTML");
				lblFilename.Text				= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_LBLFILENAME");
				txtFilename.Text				= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_DEFAULTFILENAME");
				chkUseStationary.Text			= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_CHKUSESTATIONARY");
				lblStationary.Text				= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_LBLSTATIONARY");
				btnStationary.Text				= ResourceUtils.GetString("BTN_BROWSE");

				// member
				this.Action = Action;
			} 
			catch ( Exception ex )
			{
				new frmException(ex).ShowDialog();
			}
		}

		/// <summary><para>Free resources</para></summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if ( disposing )
				{
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					//Clean up any resources being used.
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch ( Exception ex )
			{
				new frmException(ex).ShowDialog();
			}
		}

		public override Image		CaptionImage	{  get { return picCaption.Image;  }  }
		public override Image		CategoryImage	{  get { return picCategory.Image;  }  }

		public override Size MinimumSize 
		{ 
			get
			{
				return new Size(450, 320);
			} 
		}

		#region Define

		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				// reset everything first
				txtTemplate.Text					= "";
				txtTemplate.Tag						= null;
				comboPosition.SelectedIndex			= 1;
				comboFormat.SelectedIndex			= 0;
				txtFilename.Text					= ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_DEFAULTFILENAME");
				chkAvoidMultiple.Checked			= false;
				chkPlaceAboveOriginalMessage.Checked = false;
				chkUseStationary.Checked			= false;
				txtStationary.Text					= "";
				txtStationary.Tag					= null;

				this.Folder = Folder;

				// parse data string
				if ( Data.Length > 0 )
				{
					string[] DataArray = Data.Split("|".ToCharArray());
					decimal TemplateID;
					foreach ( string Substring in DataArray )
						if ( Substring.Length > 0 )
							switch ( Substring.Substring(0, 1) )
							{
								case "D":	txtTemplate.Tag						= Substring.Substring(1);
											if ( decimal.TryParse(Substring.Substring(1), NumberStyles.Number, CultureInfo.InvariantCulture, out TemplateID) )
												txtTemplate.Text				= DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + TemplateID.ToString(CultureInfo.InvariantCulture), "NAME");
											break;
								case "P":	comboPosition.SelectedIndex			= Convert.ToInt32(Substring.Substring(1));
											break;
								case "F":	comboFormat.SelectedIndex			= Convert.ToInt32(Substring.Substring(1));
											break;
								case "A":	txtFilename.Text					= Substring.Substring(1);
											break;
								case "M":	chkAvoidMultiple.Checked			= true;
											break;
								case "C":	chkPlaceAboveOriginalMessage.Checked	= true;
											break;
								case "S":	chkUseStationary.Checked			= true;
											txtStationary.Tag					= Substring.Substring(1);
											txtStationary.Text					= MiscUtils.ExtractFilename(Substring.Substring(1), true);
											break;
							}
				}
			}
			catch ( Exception ex )
			{
				new frmException(ex).ShowDialog();
			}
		}

		public override void GetData(out string Data, out string Description)
		{
			Data						= "";
			Description					= "";

			try
			{
				// template
				Data += "D" + txtTemplate.Tag.ToString() + "|P" + comboPosition.SelectedIndex;
				Description	+= txtTemplate.Text;

				// format, filename
				if ( comboPosition.SelectedIndex == 2 )
				{
					Data += "|F" + comboFormat.SelectedIndex;
					Data += "|A" + txtFilename.Text;
				}
					// or stationary
				else
				{
					// avoid multiple
					if ( chkAvoidMultiple.Checked )
						Data += "|M";

					// place above original message
					if ( chkPlaceAboveOriginalMessage.Checked )
						Data += "|C";

					// useStationary
					if ( chkUseStationary.Checked )
						Data += "|S" + txtStationary.Tag.ToString();
				}
			}
			catch ( Exception ex )
			{
				new frmException(ex).ShowDialog();
			}
		}

		public override bool	ValidateSelection(bool ShowMessage)
		{
			try
			{
				// has a template been selected
				if ( txtTemplate.Tag == null )
				{
					if ( ShowMessage )
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// has a position been selected
				if ( comboPosition.SelectedIndex == -1 )
				{
					if ( ShowMessage )
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NOPOSITIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// a attach: has a format been specified?
				if ( (comboPosition.SelectedIndex == 2) && (comboFormat.SelectedIndex == -1) )
				{
					if ( ShowMessage )
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NOFORMATSELEECTED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// a attach: has a filename been specified?
				if ( (comboPosition.SelectedIndex == 2) && (txtFilename.Text.Trim().Length == 0) )
				{
					if ( ShowMessage )
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NOATTACHFILENAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// stationary: has a stationary been specified?
				if ( chkUseStationary.Checked && (txtStationary.Tag == null) )
				{
					if ( ShowMessage )
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMADDDISCLAIMER_VALIDATION_NOSTATIONARYSPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			catch ( Exception ex )
			{
				new frmException(ex).ShowDialog();
			}

			return true;
		}

		#endregion
	
		#region Event-Handler

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// container panels
				panelOptionsTop.Height = Height / 2 - 135;
			}
			catch ( Exception ex )
			{
				new frmException(ex).ShowDialog();
			}
		}

		private void chkUseStationary_CheckedChanged(object sender, System.EventArgs e)
		{
			panelStationary.Enabled	= chkUseStationary.Checked;
		}

		private void btnTemplate_Click(object sender, System.EventArgs e)
		{
			PP_Component ComponentTemplates = Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
			if ( ComponentTemplates != null )
			{
				frmSelectTemplate frmSelect = new frmSelectTemplate("DISCLAIMER");
				frmSelect.FillList(ComponentTemplates.ParentFolder, 0);
				if ( frmSelect.ShowDialog(this)  == System.Windows.Forms.DialogResult.OK )
				{
					txtTemplate.Tag						= frmSelect.SelectedID;
					txtTemplate.Text					= frmSelect.SelectedName;
				}

				frmSelect.Dispose();
			}
		}

		private void btnStationary_Click(object sender, System.EventArgs e)
		{
			frmSelectStationary frmSelect = new frmSelectStationary();
			frmSelect.FillList(Folder);
			if ( frmSelect.ShowDialog(FindForm())  == System.Windows.Forms.DialogResult.OK )
			{
				txtStationary.Text				= frmSelect.SelectedName;
				txtStationary.Tag				= frmSelect.SelectedFilename;
			}
		}

		private void chkAvoidMultiple_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void chkPlaceAboveOriginalMessage_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void comboPosition_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			panelAttach.Enabled					= (comboPosition.SelectedIndex == 2);
			chkAvoidMultiple.Enabled			= !(comboPosition.SelectedIndex == 2);
			chkPlaceAboveOriginalMessage.Enabled= !(comboPosition.SelectedIndex == 2);
			chkUseStationary.Enabled			= !(comboPosition.SelectedIndex == 2);
		}

		#endregion

		#region Windows Forms Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActAddDisclaimer));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelStationary = new System.Windows.Forms.Panel();
			this.txtStationary = new System.Windows.Forms.TextBox();
			this.lblStationary = new System.Windows.Forms.Label();
			this.panel27 = new System.Windows.Forms.Panel();
			this.btnStationary = new System.Windows.Forms.Button();
			this.panel28 = new System.Windows.Forms.Panel();
			this.panel29 = new System.Windows.Forms.Panel();
			this.panel30 = new System.Windows.Forms.Panel();
			this.chkUseStationary = new System.Windows.Forms.CheckBox();
			this.chkPlaceAboveOriginalMessage = new System.Windows.Forms.CheckBox();
			this.chkAvoidMultiple = new System.Windows.Forms.CheckBox();
			this.panelPosition = new System.Windows.Forms.Panel();
			this.panel25 = new System.Windows.Forms.Panel();
			this.panel24 = new System.Windows.Forms.Panel();
			this.comboPosition = new System.Windows.Forms.ComboBox();
			this.lblPosition = new System.Windows.Forms.Label();
			this.panelTemplate = new System.Windows.Forms.Panel();
			this.txtTemplate = new System.Windows.Forms.TextBox();
			this.lblTemplate = new System.Windows.Forms.Label();
			this.panel18 = new System.Windows.Forms.Panel();
			this.btnTemplate = new System.Windows.Forms.Button();
			this.panel19 = new System.Windows.Forms.Panel();
			this.panel20 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panelAttach = new System.Windows.Forms.Panel();
			this.panel26 = new System.Windows.Forms.Panel();
			this.comboFormat = new System.Windows.Forms.ComboBox();
			this.lblFormat = new System.Windows.Forms.Label();
			this.lblFilename = new System.Windows.Forms.Label();
			this.txtFilename = new System.Windows.Forms.TextBox();
			this.panelOptionsTop.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.panelStationary.SuspendLayout();
			this.panel27.SuspendLayout();
			this.panelPosition.SuspendLayout();
			this.panel24.SuspendLayout();
			this.panelTemplate.SuspendLayout();
			this.panel18.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panelAttach.SuspendLayout();
			this.panel26.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(432, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(456, 0);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Controls.Add(this.picCaption);
			this.panelOptionsTop.Controls.Add(this.picCategory);
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(428, 16);
			this.panelOptionsTop.TabIndex = 22;
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.panelStationary);
			this.panelOptions.Controls.Add(this.chkUseStationary);
			this.panelOptions.Controls.Add(this.chkPlaceAboveOriginalMessage);
			this.panelOptions.Controls.Add(this.chkAvoidMultiple);
			this.panelOptions.Controls.Add(this.panelPosition);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Location = new System.Drawing.Point(0, 40);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(428, 144);
			this.panelOptions.TabIndex = 1;
			// 
			// panelStationary
			// 
			this.panelStationary.Controls.Add(this.txtStationary);
			this.panelStationary.Controls.Add(this.lblStationary);
			this.panelStationary.Controls.Add(this.panel27);
			this.panelStationary.Controls.Add(this.panel30);
			this.panelStationary.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelStationary.Enabled = false;
			this.panelStationary.Location = new System.Drawing.Point(0, 100);
			this.panelStationary.Name = "panelStationary";
			this.panelStationary.Size = new System.Drawing.Size(428, 40);
			this.panelStationary.TabIndex = 5;
			// 
			// txtStationary
			// 
			this.txtStationary.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtStationary.Location = new System.Drawing.Point(12, 15);
			this.txtStationary.MaxLength = 50;
			this.txtStationary.Name = "txtStationary";
			this.txtStationary.ReadOnly = true;
			this.txtStationary.Size = new System.Drawing.Size(392, 20);
			this.txtStationary.TabIndex = 10;
			this.txtStationary.Text = "";
			// 
			// lblStationary
			// 
			this.lblStationary.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblStationary.Location = new System.Drawing.Point(12, 0);
			this.lblStationary.Name = "lblStationary";
			this.lblStationary.Size = new System.Drawing.Size(392, 15);
			this.lblStationary.TabIndex = 9;
			this.lblStationary.Text = "stationary:";
			// 
			// panel27
			// 
			this.panel27.Controls.Add(this.btnStationary);
			this.panel27.Controls.Add(this.panel28);
			this.panel27.Controls.Add(this.panel29);
			this.panel27.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel27.Location = new System.Drawing.Point(404, 0);
			this.panel27.Name = "panel27";
			this.panel27.Size = new System.Drawing.Size(24, 40);
			this.panel27.TabIndex = 0;
			// 
			// btnStationary
			// 
			this.btnStationary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStationary.Location = new System.Drawing.Point(0, 15);
			this.btnStationary.Name = "btnStationary";
			this.btnStationary.Size = new System.Drawing.Size(24, 21);
			this.btnStationary.TabIndex = 2;
			this.btnStationary.Text = "...";
			this.btnStationary.Click += new System.EventHandler(this.btnStationary_Click);
			// 
			// panel28
			// 
			this.panel28.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel28.Location = new System.Drawing.Point(0, 36);
			this.panel28.Name = "panel28";
			this.panel28.Size = new System.Drawing.Size(24, 4);
			this.panel28.TabIndex = 1;
			// 
			// panel29
			// 
			this.panel29.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel29.Location = new System.Drawing.Point(0, 0);
			this.panel29.Name = "panel29";
			this.panel29.Size = new System.Drawing.Size(24, 15);
			this.panel29.TabIndex = 0;
			// 
			// panel30
			// 
			this.panel30.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel30.Location = new System.Drawing.Point(0, 0);
			this.panel30.Name = "panel30";
			this.panel30.Size = new System.Drawing.Size(12, 40);
			this.panel30.TabIndex = 8;
			// 
			// chkUseStationary
			// 
			this.chkUseStationary.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkUseStationary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkUseStationary.Location = new System.Drawing.Point(0, 80);
			this.chkUseStationary.Name = "chkUseStationary";
			this.chkUseStationary.Size = new System.Drawing.Size(428, 20);
			this.chkUseStationary.TabIndex = 4;
			this.chkUseStationary.Text = "use html stationary";
			this.chkUseStationary.CheckedChanged += new System.EventHandler(this.chkUseStationary_CheckedChanged);
			// 
			// chkPlaceAboveOriginalMessage
			// 
			this.chkPlaceAboveOriginalMessage.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkPlaceAboveOriginalMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkPlaceAboveOriginalMessage.Location = new System.Drawing.Point(0, 60);
			this.chkPlaceAboveOriginalMessage.Name = "chkPlaceAboveOriginalMessage";
			this.chkPlaceAboveOriginalMessage.Size = new System.Drawing.Size(428, 20);
			this.chkPlaceAboveOriginalMessage.TabIndex = 3;
			this.chkPlaceAboveOriginalMessage.Text = "place disclaimer above original message";
			this.chkPlaceAboveOriginalMessage.CheckedChanged += new System.EventHandler(this.chkPlaceAboveOriginalMessage_CheckedChanged);
			// 
			// chkAvoidMultiple
			// 
			this.chkAvoidMultiple.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkAvoidMultiple.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAvoidMultiple.Location = new System.Drawing.Point(0, 40);
			this.chkAvoidMultiple.Name = "chkAvoidMultiple";
			this.chkAvoidMultiple.Size = new System.Drawing.Size(428, 20);
			this.chkAvoidMultiple.TabIndex = 2;
			this.chkAvoidMultiple.Text = "avoid multiple disclaimers";
			this.chkAvoidMultiple.CheckedChanged += new System.EventHandler(this.chkAvoidMultiple_CheckedChanged);
			// 
			// panelPosition
			// 
			this.panelPosition.Controls.Add(this.panelAttach);
			this.panelPosition.Controls.Add(this.panel25);
			this.panelPosition.Controls.Add(this.panel24);
			this.panelPosition.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPosition.Location = new System.Drawing.Point(0, 0);
			this.panelPosition.Name = "panelPosition";
			this.panelPosition.Size = new System.Drawing.Size(428, 40);
			this.panelPosition.TabIndex = 1;
			// 
			// panel25
			// 
			this.panel25.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel25.Location = new System.Drawing.Point(108, 0);
			this.panel25.Name = "panel25";
			this.panel25.Size = new System.Drawing.Size(4, 40);
			this.panel25.TabIndex = 11;
			// 
			// panel24
			// 
			this.panel24.Controls.Add(this.comboPosition);
			this.panel24.Controls.Add(this.lblPosition);
			this.panel24.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel24.Location = new System.Drawing.Point(0, 0);
			this.panel24.Name = "panel24";
			this.panel24.Size = new System.Drawing.Size(108, 40);
			this.panel24.TabIndex = 0;
			// 
			// comboPosition
			// 
			this.comboPosition.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPosition.ItemHeight = 13;
			this.comboPosition.Items.AddRange(new object[] {
																  "prepend",
																  "append",
																  "attach"});
			this.comboPosition.Location = new System.Drawing.Point(0, 15);
			this.comboPosition.Name = "comboPosition";
			this.comboPosition.Size = new System.Drawing.Size(96, 21);
			this.comboPosition.TabIndex = 38;
			this.comboPosition.SelectedIndexChanged += new System.EventHandler(this.comboPosition_SelectedIndexChanged);
			// 
			// lblPosition
			// 
			this.lblPosition.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPosition.Location = new System.Drawing.Point(0, 0);
			this.lblPosition.Name = "lblPosition";
			this.lblPosition.Size = new System.Drawing.Size(108, 15);
			this.lblPosition.TabIndex = 10;
			this.lblPosition.Text = "position:";
			// 
			// panelTemplate
			// 
			this.panelTemplate.Controls.Add(this.txtTemplate);
			this.panelTemplate.Controls.Add(this.lblTemplate);
			this.panelTemplate.Controls.Add(this.panel18);
			this.panelTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTemplate.Location = new System.Drawing.Point(0, 0);
			this.panelTemplate.Name = "panelTemplate";
			this.panelTemplate.Size = new System.Drawing.Size(428, 40);
			this.panelTemplate.TabIndex = 0;
			// 
			// txtTemplate
			// 
			this.txtTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplate.Location = new System.Drawing.Point(0, 15);
			this.txtTemplate.MaxLength = 50;
			this.txtTemplate.Name = "txtTemplate";
			this.txtTemplate.ReadOnly = true;
			this.txtTemplate.Size = new System.Drawing.Size(404, 20);
			this.txtTemplate.TabIndex = 10;
			this.txtTemplate.Text = "";
			// 
			// lblTemplate
			// 
			this.lblTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTemplate.Location = new System.Drawing.Point(0, 0);
			this.lblTemplate.Name = "lblTemplate";
			this.lblTemplate.Size = new System.Drawing.Size(404, 15);
			this.lblTemplate.TabIndex = 9;
			this.lblTemplate.Text = "template:";
			// 
			// panel18
			// 
			this.panel18.Controls.Add(this.btnTemplate);
			this.panel18.Controls.Add(this.panel19);
			this.panel18.Controls.Add(this.panel20);
			this.panel18.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel18.Location = new System.Drawing.Point(404, 0);
			this.panel18.Name = "panel18";
			this.panel18.Size = new System.Drawing.Size(24, 40);
			this.panel18.TabIndex = 0;
			// 
			// btnTemplate
			// 
			this.btnTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnTemplate.Location = new System.Drawing.Point(0, 15);
			this.btnTemplate.Name = "btnTemplate";
			this.btnTemplate.Size = new System.Drawing.Size(24, 21);
			this.btnTemplate.TabIndex = 2;
			this.btnTemplate.Text = "...";
			this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
			// 
			// panel19
			// 
			this.panel19.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel19.Location = new System.Drawing.Point(0, 36);
			this.panel19.Name = "panel19";
			this.panel19.Size = new System.Drawing.Size(24, 4);
			this.panel19.TabIndex = 1;
			// 
			// panel20
			// 
			this.panel20.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel20.Location = new System.Drawing.Point(0, 0);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(24, 15);
			this.panel20.TabIndex = 0;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.panelOptions);
			this.panel10.Controls.Add(this.panelTemplate);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel10.Location = new System.Drawing.Point(0, 16);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(428, 188);
			this.panel10.TabIndex = 31;
			// 
			// panelAttach
			// 
			this.panelAttach.Controls.Add(this.txtFilename);
			this.panelAttach.Controls.Add(this.lblFilename);
			this.panelAttach.Controls.Add(this.panel26);
			this.panelAttach.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelAttach.Enabled = false;
			this.panelAttach.Location = new System.Drawing.Point(112, 0);
			this.panelAttach.Name = "panelAttach";
			this.panelAttach.Size = new System.Drawing.Size(316, 40);
			this.panelAttach.TabIndex = 40;
			// 
			// panel26
			// 
			this.panel26.Controls.Add(this.comboFormat);
			this.panel26.Controls.Add(this.lblFormat);
			this.panel26.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel26.Location = new System.Drawing.Point(0, 0);
			this.panel26.Name = "panel26";
			this.panel26.Size = new System.Drawing.Size(108, 40);
			this.panel26.TabIndex = 0;
			// 
			// comboFormat
			// 
			this.comboFormat.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboFormat.ItemHeight = 13;
			this.comboFormat.Items.AddRange(new object[] {
															 "plain text",
															 "html"});
			this.comboFormat.Location = new System.Drawing.Point(0, 15);
			this.comboFormat.Name = "comboFormat";
			this.comboFormat.Size = new System.Drawing.Size(96, 21);
			this.comboFormat.TabIndex = 38;
			// 
			// lblFormat
			// 
			this.lblFormat.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFormat.Location = new System.Drawing.Point(0, 0);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(108, 15);
			this.lblFormat.TabIndex = 10;
			this.lblFormat.Text = "format:";
			// 
			// lblFilename
			// 
			this.lblFilename.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilename.Location = new System.Drawing.Point(108, 0);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(208, 15);
			this.lblFilename.TabIndex = 39;
			this.lblFilename.Text = "filename:";
			// 
			// txtFilename
			// 
			this.txtFilename.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilename.Location = new System.Drawing.Point(108, 15);
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.Size = new System.Drawing.Size(208, 20);
			this.txtFilename.TabIndex = 40;
			this.txtFilename.Text = "";
			// 
			// ucActAddDisclaimer
			// 
			this.Controls.Add(this.panel10);
			this.Controls.Add(this.panelOptionsTop);
			this.Name = "ucActAddDisclaimer";
			this.Size = new System.Drawing.Size(428, 216);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panelOptionsTop.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.panelStationary.ResumeLayout(false);
			this.panel27.ResumeLayout(false);
			this.panelPosition.ResumeLayout(false);
			this.panel24.ResumeLayout(false);
			this.panelTemplate.ResumeLayout(false);
			this.panel18.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panelAttach.ResumeLayout(false);
			this.panel26.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
