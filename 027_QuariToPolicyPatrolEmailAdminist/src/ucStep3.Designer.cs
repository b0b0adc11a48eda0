using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucStep3 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private Panel panelCaption;
		private ImageList imagelistItems;
		private Panel panelDesc;
		private Panel panelClient;
		private Splitter splitter;
		private Panel panelTraffic;
		private Panel panelTrafficDetails;
		private global::QuariTo.PolicyPatrol.UI.resHotTrack txtRuleDesc;
		private RadioButton radioAll;
		private RadioButton radioOnly;
		private Panel panelOnly;
		private Panel panel1;
		private CheckBox chkIntSent;
		private CheckBox chkIntRec;
		private CheckBox chkExtSent;
		private CheckBox chkExtRec;
		private Label lblDesc;

		public ucStep3()
		{
			try 
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Load UserControl size
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				lblDesc.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_LBLDESC");
				radioAll.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_RADIOALL");
				radioOnly.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_RADIOONLY");
				chkIntSent.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_CHKINTSENT");
				chkIntRec.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_CHKINTREC");
				chkExtSent.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_CHKEXTSENT");
				chkExtRec.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_RULES_WIZARD_STEP3_CHKEXTREC");
			}
			catch (Exception exc)
			{
				
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc);
				exceptionForm.ShowDialog();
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
					// Save UserControl size
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception exc)
			{
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException exceptionForm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(exc, base.Folder.Component);
				exceptionForm.ShowDialog();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelDesc = new System.Windows.Forms.Panel();
			this.txtRuleDesc = new QuariTo.PolicyPatrol.UI.resHotTrack(this.components);
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelTraffic = new System.Windows.Forms.Panel();
			this.panelTrafficDetails = new System.Windows.Forms.Panel();
			this.panelOnly = new System.Windows.Forms.Panel();
			this.chkExtRec = new System.Windows.Forms.CheckBox();
			this.chkExtSent = new System.Windows.Forms.CheckBox();
			this.chkIntRec = new System.Windows.Forms.CheckBox();
			this.chkIntSent = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioOnly = new System.Windows.Forms.RadioButton();
			this.radioAll = new System.Windows.Forms.RadioButton();
			this.splitter = new System.Windows.Forms.Splitter();
			this.panelCaption.SuspendLayout();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelTraffic.SuspendLayout();
			this.panelTrafficDetails.SuspendLayout();
			this.panelOnly.SuspendLayout();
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
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.SystemColors.Window;
			this.panelDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDesc.Controls.Add(this.txtRuleDesc);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDesc.DockPadding.All = 2;
			this.panelDesc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.txtRuleDesc.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(this.txtRuleDesc_RangeClick);
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelTraffic);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.Location = new System.Drawing.Point(0, 32);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(612, 128);
			this.panelClient.TabIndex = 0;
			// 
			// panelTraffic
			// 
			this.panelTraffic.Controls.Add(this.panelTrafficDetails);
			this.panelTraffic.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTraffic.Location = new System.Drawing.Point(0, 0);
			this.panelTraffic.Name = "panelTraffic";
			this.panelTraffic.Size = new System.Drawing.Size(292, 128);
			this.panelTraffic.TabIndex = 1;
			// 
			// panelTrafficDetails
			// 
			this.panelTrafficDetails.Controls.Add(this.panelOnly);
			this.panelTrafficDetails.Controls.Add(this.radioOnly);
			this.panelTrafficDetails.Controls.Add(this.radioAll);
			this.panelTrafficDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTrafficDetails.Location = new System.Drawing.Point(0, 0);
			this.panelTrafficDetails.Name = "panelTrafficDetails";
			this.panelTrafficDetails.Size = new System.Drawing.Size(292, 128);
			this.panelTrafficDetails.TabIndex = 2;
			// 
			// panelOnly
			// 
			this.panelOnly.Controls.Add(this.chkExtRec);
			this.panelOnly.Controls.Add(this.chkExtSent);
			this.panelOnly.Controls.Add(this.chkIntRec);
			this.panelOnly.Controls.Add(this.chkIntSent);
			this.panelOnly.Controls.Add(this.panel1);
			this.panelOnly.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOnly.Location = new System.Drawing.Point(0, 40);
			this.panelOnly.Name = "panelOnly";
			this.panelOnly.Size = new System.Drawing.Size(292, 84);
			this.panelOnly.TabIndex = 2;
			// 
			// chkExtRec
			// 
			this.chkExtRec.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkExtRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkExtRec.Location = new System.Drawing.Point(16, 60);
			this.chkExtRec.Name = "chkExtRec";
			this.chkExtRec.Size = new System.Drawing.Size(276, 20);
			this.chkExtRec.TabIndex = 4;
			this.chkExtRec.Text = "externally received";
			this.chkExtRec.CheckedChanged += new System.EventHandler(this.AnyTrafficCheckbox_CheckedChanged);
			// 
			// chkExtSent
			// 
			this.chkExtSent.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkExtSent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkExtSent.Location = new System.Drawing.Point(16, 40);
			this.chkExtSent.Name = "chkExtSent";
			this.chkExtSent.Size = new System.Drawing.Size(276, 20);
			this.chkExtSent.TabIndex = 3;
			this.chkExtSent.Text = "externally sent";
			this.chkExtSent.CheckedChanged += new System.EventHandler(this.AnyTrafficCheckbox_CheckedChanged);
			// 
			// chkIntRec
			// 
			this.chkIntRec.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkIntRec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIntRec.Location = new System.Drawing.Point(16, 20);
			this.chkIntRec.Name = "chkIntRec";
			this.chkIntRec.Size = new System.Drawing.Size(276, 20);
			this.chkIntRec.TabIndex = 2;
			this.chkIntRec.Text = "internally received";
			this.chkIntRec.CheckedChanged += new System.EventHandler(this.AnyTrafficCheckbox_CheckedChanged);
			// 
			// chkIntSent
			// 
			this.chkIntSent.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkIntSent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIntSent.Location = new System.Drawing.Point(16, 0);
			this.chkIntSent.Name = "chkIntSent";
			this.chkIntSent.Size = new System.Drawing.Size(276, 20);
			this.chkIntSent.TabIndex = 1;
			this.chkIntSent.Text = "internally sent";
			this.chkIntSent.CheckedChanged += new System.EventHandler(this.AnyTrafficCheckbox_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(16, 84);
			this.panel1.TabIndex = 0;
			// 
			// radioOnly
			// 
			this.radioOnly.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioOnly.Location = new System.Drawing.Point(0, 20);
			this.radioOnly.Name = "radioOnly";
			this.radioOnly.Size = new System.Drawing.Size(292, 20);
			this.radioOnly.TabIndex = 1;
			this.radioOnly.Text = "ONLY";
			this.radioOnly.CheckedChanged += new System.EventHandler(this.radioOnly_CheckedChanged);
			// 
			// radioAll
			// 
			this.radioAll.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAll.Location = new System.Drawing.Point(0, 0);
			this.radioAll.Name = "radioAll";
			this.radioAll.Size = new System.Drawing.Size(292, 20);
			this.radioAll.TabIndex = 0;
			this.radioAll.Text = "ALL";
			this.radioAll.CheckedChanged += new System.EventHandler(this.radioAll_CheckedChanged);
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter.Location = new System.Drawing.Point(0, 160);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(612, 4);
			this.splitter.TabIndex = 59;
			this.splitter.TabStop = false;
			// 
			// ucStep3
			// 
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.panelDesc);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep3";
			this.Size = new System.Drawing.Size(612, 264);
			this.panelCaption.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelTraffic.ResumeLayout(false);
			this.panelTrafficDetails.ResumeLayout(false);
			this.panelOnly.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
