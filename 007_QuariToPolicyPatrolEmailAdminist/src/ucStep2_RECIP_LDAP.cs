/*
 * Provides a wizard page for a recipient check: the user chooses either any domain or one named
 * domain, a server computer name, and a query that must contain %EMAIL%. Values move through the
 * shared ItemDataList. Init copies them into the controls, and ValidateData copies them back and
 * checks them. GetNextStep then appends a new PP4_RECIPVER row built from that list. When an
 * existing entry is edited, LoadPropertyData fills the list from the row with the given RECIP_ID,
 * and SavePropertyData writes the list back to the same row. Most methods catch exceptions and
 * show them in a frmException dialog instead of passing them on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Second of two steps, since Init reports StepIndex 2 and StepCount 2, and GetPrevStep returns
	/// ucStep1_RECIP.
	/// </summary>
	public class ucStep2_RECIP_LDAP : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox txtDC;
		private System.Windows.Forms.Button btnDCBrowse;
		private System.Windows.Forms.Panel panelDC;
		private System.Windows.Forms.Label lblComputer;
		private System.Windows.Forms.TextBox txtQuery;
		private System.Windows.Forms.Label lblQuery;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panelDomain;
		private System.Windows.Forms.TextBox txtDomain;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioDomain;
		private System.Windows.Forms.RadioButton radioAnyDomain;
		private System.Windows.Forms.Label lblDesc;
		
		/// <summary>
		/// Stays null unless designer components are added to it, which is why Dispose checks it
		/// before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep2_RECIP_LDAP()
		{
			// Any exception from the saved-layout load or the string lookups is only shown, so the
			// control is still created and some labels may keep their designer text.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				// load saved position & size			
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// init language dependent strings
				this.lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_LBLDESC");
				this.radioAnyDomain.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_RADIOANYDOMAIN");
				this.radioDomain.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_RADIODOMAIN");
				this.lblComputer.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_LBLCOMPUTER");
				this.btnDCBrowse.Text = ResourceUtils.GetString("BTN_BROWSE");
				this.lblQuery.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_LBLQUERY");
			
			}
			catch(System.Exception exc)
			{
				frmException frm = new frmException(exc);
				frm.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Size is saved only on an explicit dispose, and before base.Dispose, while the
				// control still holds its final size.
				if( disposing )
				{
					// save position & size
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),	this);
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(System.Exception exc)
			{
				// Unlike the constructor's handler, this one passes base.Folder.Component to the
				// exception dialog.
				frmException frm = new frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_RECIP_LDAP));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelDC = new System.Windows.Forms.Panel();
			this.txtDC = new System.Windows.Forms.TextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnDCBrowse = new System.Windows.Forms.Button();
			this.lblComputer = new System.Windows.Forms.Label();
			this.lblQuery = new System.Windows.Forms.Label();
			this.txtQuery = new System.Windows.Forms.TextBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panelDomain = new System.Windows.Forms.Panel();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.radioAnyDomain = new System.Windows.Forms.RadioButton();
			this.panelCaption.SuspendLayout();
			this.panelDC.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panelDomain.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(404, 8);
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
			this.panelCaption.Size = new System.Drawing.Size(348, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(348, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// panelDC
			// 
			this.panelDC.Controls.Add(this.txtDC);
			this.panelDC.Controls.Add(this.panel3);
			this.panelDC.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDC.Location = new System.Drawing.Point(0, 112);
			this.panelDC.Name = "panelDC";
			this.panelDC.Size = new System.Drawing.Size(348, 24);
			this.panelDC.TabIndex = 2;
			// 
			// txtDC
			// 
			this.txtDC.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDC.Location = new System.Drawing.Point(0, 0);
			this.txtDC.Name = "txtDC";
			this.txtDC.Size = new System.Drawing.Size(324, 21);
			this.txtDC.TabIndex = 0;
			this.txtDC.Text = "";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btnDCBrowse);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(324, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(24, 24);
			this.panel3.TabIndex = 0;
			// 
			// btnDCBrowse
			// 
			this.btnDCBrowse.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDCBrowse.Location = new System.Drawing.Point(0, 0);
			this.btnDCBrowse.Name = "btnDCBrowse";
			this.btnDCBrowse.Size = new System.Drawing.Size(24, 21);
			this.btnDCBrowse.TabIndex = 1;
			this.btnDCBrowse.Text = "...";
			this.btnDCBrowse.Click += new System.EventHandler(this.btnDCBrowse_Click);
			// 
			// lblComputer
			// 
			this.lblComputer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblComputer.Location = new System.Drawing.Point(0, 96);
			this.lblComputer.Name = "lblComputer";
			this.lblComputer.Size = new System.Drawing.Size(348, 16);
			this.lblComputer.TabIndex = 1;
			this.lblComputer.Text = "computer:";
			// 
			// lblQuery
			// 
			this.lblQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblQuery.Location = new System.Drawing.Point(0, 136);
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Size = new System.Drawing.Size(348, 16);
			this.lblQuery.TabIndex = 3;
			this.lblQuery.Text = "query:";
			// 
			// txtQuery
			// 
			this.txtQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtQuery.Location = new System.Drawing.Point(0, 152);
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Size = new System.Drawing.Size(348, 21);
			this.txtQuery.TabIndex = 4;
			this.txtQuery.Text = "";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.panelDomain);
			this.panel7.Controls.Add(this.radioDomain);
			this.panel7.Controls.Add(this.radioAnyDomain);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 32);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(348, 64);
			this.panel7.TabIndex = 0;
			// 
			// panelDomain
			// 
			this.panelDomain.Controls.Add(this.txtDomain);
			this.panelDomain.Controls.Add(this.panel2);
			this.panelDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDomain.Enabled = false;
			this.panelDomain.Location = new System.Drawing.Point(0, 38);
			this.panelDomain.Name = "panelDomain";
			this.panelDomain.Size = new System.Drawing.Size(348, 21);
			this.panelDomain.TabIndex = 2;
			// 
			// txtDomain
			// 
			this.txtDomain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDomain.Location = new System.Drawing.Point(12, 0);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(336, 21);
			this.txtDomain.TabIndex = 11;
			this.txtDomain.Text = "";
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 21);
			this.panel2.TabIndex = 0;
			// 
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 19);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(348, 19);
			this.radioDomain.TabIndex = 1;
			this.radioDomain.Text = "the following domain:";
			this.radioDomain.CheckedChanged += new System.EventHandler(this.radioDomain_CheckedChanged);
			// 
			// radioAnyDomain
			// 
			this.radioAnyDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAnyDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAnyDomain.Location = new System.Drawing.Point(0, 0);
			this.radioAnyDomain.Name = "radioAnyDomain";
			this.radioAnyDomain.Size = new System.Drawing.Size(348, 19);
			this.radioAnyDomain.TabIndex = 0;
			this.radioAnyDomain.Text = "any domain";
			// 
			// ucStep2_RECIP_LDAP
			// 
			this.Controls.Add(this.txtQuery);
			this.Controls.Add(this.lblQuery);
			this.Controls.Add(this.panelDC);
			this.Controls.Add(this.lblComputer);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_RECIP_LDAP";
			this.Size = new System.Drawing.Size(348, 240);
			this.panelCaption.ResumeLayout(false);
			this.panelDC.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panelDomain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// All out parameters are assigned before the try block, so the caller gets a caption, step
		/// numbers and enabled Back/Next buttons even if loading the data throws.
		/// </summary>
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 2;
			StepCount = 2;
			// The step numbers are passed as format arguments, so the caption receives "2" and
			// "2".
			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_CAPTION", new string[] { StepIndex.ToString(), StepCount.ToString() });
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_CAPTION");
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// load data from data list
				if(base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
					this.radioAnyDomain.Checked = true;
				else
				{
					this.radioDomain.Checked = true;
					this.txtDomain.Text = this.ItemDataList.GetItemValueStr("DOMAIN", "");
				}
				this.txtDC.Text = this.ItemDataList.GetItemValueStr("DC_NAME", "");
				this.txtQuery.Text = this.ItemDataList.GetItemValueStr("PATH", "");

				// When the page is used as a properties page, the caption panel is hidden.
				if(base.PropertiesMode)
				{
					this.panelCaption.Visible = false;
				}
			}
			catch(System.Exception exc)
			{
				frmException frm = new frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
		}
		
		/// <summary>
		/// All four values are written to ItemDataList before any check, so rejected input is still
		/// stored. DOMAIN is stored even when "any domain" is selected. Checks run in order, and
		/// the first failure returns false: a domain is required only with radioDomain, the server
		/// name must be non-empty, and the query must contain %EMAIL%. With ShowMessages false the
		/// same result comes back with no message box.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// read data to data list
				base.ItemDataList.UpdateItem("ANY_DOMAIN", radioAnyDomain.Checked);
				base.ItemDataList.UpdateItem("DOMAIN", this.txtDomain.Text);
				base.ItemDataList.UpdateItem("DC_NAME", this.txtDC.Text);
				base.ItemDataList.UpdateItem("PATH", this.txtQuery.Text);

				// validate...
				if(this.radioDomain.Checked && this.txtDomain.Text.Length == 0)
				{
					if(ShowMessages) 
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_VALIDATION_NODOMAINSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				if(this.txtDC.Text.Length == 0)
				{
					if(ShowMessages) 
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_VALIDATION_NOSERVERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// IndexOf(string) compares case-sensitively, so a query such as "(mail=%email%)"
				// fails this check and "(mail=%EMAIL%)" passes.
				if(this.txtQuery.Text.IndexOf("%EMAIL%") == -1)
				{
					if(ShowMessages) 
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_LDAP_STEP2_VALIDATION_NOEMAILINQUERY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
			catch(System.Exception exc)
			{
				// After an exception is shown, execution falls through to return true.
				frmException frm = new frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Returns a new first-step instance on every call. It returns null only if that
		/// constructor throws.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep1_RECIP();
			}
			catch(System.Exception exc)
			{
				frmException frm = new frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
			return null;
		}
	
		/// <summary>
		/// Appends one PP4_RECIPVER row from ItemDataList and returns null, because no step follows
		/// this one. The order is open, bind fields, lockAll, appendStart, blank, compute keys,
		/// assign, append, unlock, close. If the table cannot be opened, a frmDataError dialog is
		/// shown and nothing is written.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				
				Data4 dataRecip = new Data4(base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				// The Codebase error code set by opening the table is checked before any field is
				// bound.
				if(base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frm = new frmDataError(base.Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();
					return null;
				}
				Field4 flRecipId = new Field4(dataRecip, "RECIP_ID");
				Field4 flType = new Field4(dataRecip, "TYPE");
				Field4 flEnable = new Field4(dataRecip, "ENABLE");
				Field4 flAnyDomain = new Field4(dataRecip, "ANY_DOMAIN");
				Field4 flDomain = new Field4(dataRecip, "DOMAIN");
				Field4 flDomainHash = new Field4(dataRecip, "DOM_HASH");
				Field4 flDomainAltHash = new Field4(dataRecip, "DOM_AHASH");
				Field4 flDomainIsRegex = new Field4(dataRecip, "HAS_WLDCRD");
				Field4 flDomainRegex = new Field4(dataRecip, "DOM_REGEX");
				Field4 flDefserver = new Field4(dataRecip, "DEF_SERVER");
				Field4 flServer = new Field4(dataRecip, "SERVER");
				Field4 flPath = new Field4(dataRecip, "PATH");
				Field4 flSearchSub = new Field4(dataRecip, "SEARCH_SUB");
				Field4 flOrderId = new Field4(dataRecip, "ORDER_ID");
				Field4 flArchive = new Field4(dataRecip, "ARCHIVE");
				Field4 flArchiveId = new Field4(dataRecip, "ARCHIVE_ID");
				Field4 flArchiveAll = new Field4(dataRecip, "ARCH_ALL");
				Field4 flFolderId = new Field4(dataRecip, "FOLDER_ID");
				Field4 flCDate = new Field4(dataRecip, "C_DATE");
				Field4 flCUser = new Field4(dataRecip, "C_USER");
				Field4 flLMDate = new Field4(dataRecip, "LM_DATE");
				Field4 flLMUser = new Field4(dataRecip, "LM_USER");

				dataRecip.lockAll();
				dataRecip.appendStart();
				dataRecip.blank();
				
				// save data to database
				int nNewRecipId = DataUtils.GetNextPKEx(dataRecip, flRecipId.name());
				// RECIP_ID and ORDER_ID each get their own next key from DataUtils.GetNextPKEx.
				// Both are computed after lockAll and appendStart.
				int nNewOrderId = DataUtils.GetNextPKEx(dataRecip, flOrderId.name());
				flRecipId.assignInt(nNewRecipId);
				flType.assignInt(base.ItemDataList.GetItemValueInt("TYPE", 0));
				flEnable.assignInt(1);
				// For "any domain" every domain column is cleared to a single NUL character or
				// zero. Otherwise the domain text is stored with a trailing NUL. Both hashes use
				// the lower-cased domain, so "Example.com" and "example.com" give the same hashes.
				// A regex mask is stored only when the domain contains a wildcard, as decided by
				// MiscUtils.StringHasWildcard.
				if(base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
				{
					flAnyDomain.assignInt(1);
					flDomain.assign("\0");
					flDomainHash.assignInt(0);
					flDomainAltHash.assign("\0");
					flDomainIsRegex.assignInt(0);
					flDomainRegex.assign("\0");
				}
				else
				{
					flAnyDomain.assignInt(0);
					flDomain.assign(base.ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");
					flDomainHash.assignInt(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
					flDomainAltHash.assign(MiscUtils.GetAltHashCode(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");
					if(MiscUtils.StringHasWildcard(base.ItemDataList.GetItemValueStr("DOMAIN", "")))
					{
						flDomainIsRegex.assignInt(1);
						flDomainRegex.assign(MiscUtils.CreateAttachEmailRegexMask(base.ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
					}
					else
					{
						flDomainIsRegex.assignInt(0);
						flDomainRegex.assign("\0");
					}
				}
				// USE_DEFAULT_DC, SEARCH_SUB, ENABLE_ARCHIVING and ARCHIVE_ID are not written by
				// this page. They come from ItemDataList, with false or 0 when absent.
				flDefserver.assignInt(base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? 1 : 0);
				flServer.assignUnicode(base.ItemDataList.GetItemValueStr("DC_NAME", ""));
				flPath.assignUnicode(base.ItemDataList.GetItemValueStr("PATH", ""));
				flSearchSub.assignInt(base.ItemDataList.GetItemValueBool("SEARCH_SUB", false) ? 1 : 0);
				flOrderId.assignInt(nNewOrderId);
				flArchive.assignInt(base.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);
				flArchiveId.assignInt(base.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
				// ARCH_ALL is the inverse of ARCHIVE_TRIGGERED: triggered true stores 0, and the
				// default false stores 1. LoadPropertyData reverses the same mapping.
				flArchiveAll.assignInt(base.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);
				flFolderId.assignInt(base.Folder.FolderID);
				// Creation and last-modified stamps use local time as a 14-digit yyyyMMddHHmmss
				// string followed by NUL. Both come from separate DateTime.Now calls.
				flCDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				flCUser.assignUnicode(base.Folder.Component.Computer.User.Username);
				flLMDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				flLMUser.assignUnicode(base.Folder.Component.Computer.User.Username);
				dataRecip.append();
				dataRecip.unlock();
				dataRecip.close();

			}
			catch(System.Exception exc)
			{
				frmException frm = new frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
			// Null is returned both after a successful append and after a caught exception.
			return null;
		}

		/// <summary>
		/// ItemIdentifier is appended as-is to the query "RECIP_ID=" and later converted with
		/// Convert.ToInt32. Row values are collected into locals first and copied into ItemDataList
		/// only after the table is closed. Archive settings are the exception: they are written to
		/// the list while the row is current.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				// The progress form is closed on both the success and the missing-row paths.
				ProgressFormEx frmPg = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
				
				string sName = "";
				string sDesc = "";
				bool bAnyDomain = false;
				string sDomain = "";
				string sDCName = "";
				string sPath = "";
				bool bEnabled = false;
				string sCDate = "";
				string sCUser = "";
				string sLMDate = "";
				string sLMUser = "";

				Data4 dataRecip = new Data4(base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if(base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frm = new frmDataError(base.Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();
					return false;
				}
				Field4 flRecipId = new Field4(dataRecip, "RECIP_ID");
				Field4 flType = new Field4(dataRecip, "TYPE");
				Field4 flEnable = new Field4(dataRecip, "ENABLE");
				Field4 flAnyDomain = new Field4(dataRecip, "ANY_DOMAIN");
				Field4 flDomain = new Field4(dataRecip, "DOMAIN");
				Field4 flServer = new Field4(dataRecip, "SERVER");
				Field4 flPath = new Field4(dataRecip, "PATH");
				Field4 flOrderId = new Field4(dataRecip, "ORDER_ID");
				Field4 flArchive = new Field4(dataRecip, "ARCHIVE");
				Field4 flArchiveId = new Field4(dataRecip, "ARCHIVE_ID");
				Field4 flArchiveAll = new Field4(dataRecip, "ARCH_ALL");
				Field4 flFolderId = new Field4(dataRecip, "FOLDER_ID");
				Field4 flCDate = new Field4(dataRecip, "C_DATE");
				Field4 flCUser = new Field4(dataRecip, "C_USER");
				Field4 flLMDate = new Field4(dataRecip, "LM_DATE");
				Field4 flLMUser = new Field4(dataRecip, "LM_USER");

				Relate4set relSet = new Relate4set(dataRecip);
				relSet.querySet("RECIP_ID=" + ItemIdentifier);
				relSet.top();
				// eof() returning 0 means the query matched at least one row. Only the first row
				// is read.
				if(relSet.eof() == 0)
				{
					// NAME is filled from the DOMAIN column, so for an "any domain" entry it is
					// whatever that column holds. DESC is never read and stays empty.
					sName = flDomain.str();
					bAnyDomain = flAnyDomain.getInt() == 1;
					sDomain = flDomain.str();
					sDCName = flServer.str();
					sPath = flPath.str();
					bEnabled = flEnable.getInt() == 1;
					sCDate = flCDate.str();
					sCUser = flCUser.str();
					sLMDate = flLMDate.str();
					sLMUser = flLMUser.str();

					base.ItemDataList.UpdateItem("ENABLE_ARCHIVING", flArchive.getInt() == 1);
					base.ItemDataList.UpdateItem("ARCHIVE_ID", flArchiveId.getInt());
					base.ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", flArchiveAll.getInt() == 0);
					// The archive name is looked up separately in PP4_ARCHIVES, using the
					// ARCHIVE_ID just read from this row.
					base.ItemDataList.UpdateItem("ARCHIVE_NAME", DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_ARCHIVES", "ARCHIVE_ID=" + flArchiveId.getInt().ToString(), "NAME"));
				}
				else
				{
					// With no matching row, the progress form is closed before the error box,
					// whose text falls back to "Failed to read entry", and false is returned.
					frmPg.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				relSet.free();
				dataRecip.close();
				// update item data list
				base.ItemDataList.UpdateItem("PKID", System.Convert.ToInt32(ItemIdentifier));
				base.ItemDataList.UpdateItem("NAME", sName);
				base.ItemDataList.UpdateItem("DESC", sDesc);
				base.ItemDataList.UpdateItem("ANY_DOMAIN", bAnyDomain);
				base.ItemDataList.UpdateItem("DOMAIN", sDomain);
				base.ItemDataList.UpdateItem("DC_NAME", sDCName);
				base.ItemDataList.UpdateItem("PATH", sPath);
				base.ItemDataList.UpdateItem("ENABLED", bEnabled);
				base.ItemDataList.UpdateItem("C_DATE", sCDate);
				base.ItemDataList.UpdateItem("C_USER", sCUser);
				base.ItemDataList.UpdateItem("LM_DATE", sLMDate);
				base.ItemDataList.UpdateItem("LM_USER", sLMUser);

				frmPg.CloseIt();
			}
			catch(System.Exception exc)
			{
				frmException frm = new frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}

		/// <summary>
		/// Finds the row by the PKID stored in ItemDataList and overwrites only the domain, server,
		/// path, archive and last-modified columns. RECIP_ID, TYPE, ORDER_ID, FOLDER_ID and the
		/// creation columns keep their values.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				ProgressFormEx frmPg = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				Data4 dataRecip = new Data4(base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if(base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frm = new frmDataError(base.Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();
					return false;
				}
				Field4 flEnable = new Field4(dataRecip, "ENABLE");
				Field4 flAnyDomain = new Field4(dataRecip, "ANY_DOMAIN");
				Field4 flDomain = new Field4(dataRecip, "DOMAIN");
				Field4 flDomainHash = new Field4(dataRecip, "DOM_HASH");
				Field4 flDomainAltHash = new Field4(dataRecip, "DOM_AHASH");
				Field4 flDomainIsRegex = new Field4(dataRecip, "HAS_WLDCRD");
				Field4 flDomainRegex = new Field4(dataRecip, "DOM_REGEX");
				Field4 flServer = new Field4(dataRecip, "SERVER");
				Field4 flPath = new Field4(dataRecip, "PATH");
				Field4 flArchive = new Field4(dataRecip, "ARCHIVE");
				Field4 flArchiveId = new Field4(dataRecip, "ARCHIVE_ID");
				Field4 flArchiveAll = new Field4(dataRecip, "ARCH_ALL");
				Field4 flLMDate = new Field4(dataRecip, "LM_DATE");
				Field4 flLMUser = new Field4(dataRecip, "LM_USER");

				Relate4set relSet = new Relate4set(dataRecip);
				// The key is read back as a string, so it can be appended directly to the
				// "RECIP_ID=" query.
				relSet.querySet("RECIP_ID=" + base.ItemDataList.GetItemValueStr("PKID", ""));
				relSet.top();
				if(relSet.eof() == 0)
				{
					// The assignments below apply to the record made current by relSet.top(),
					// between lockAll and unlock.
					dataRecip.lockAll();
					// save data to database
					if(base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
					{
						flAnyDomain.assignInt(1);
						flDomain.assign("\0");
						flDomainHash.assignInt(0);
						flDomainAltHash.assign("\0");
						flDomainIsRegex.assignInt(0);
						flDomainRegex.assign("\0");
					}
					else
					{
						flAnyDomain.assignInt(0);
						flDomain.assign(base.ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");
						flDomainHash.assignInt(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
						flDomainAltHash.assign(MiscUtils.GetAltHashCode(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");
						if(MiscUtils.StringHasWildcard(base.ItemDataList.GetItemValueStr("DOMAIN", "")))
						{
							flDomainIsRegex.assignInt(1);
							flDomainRegex.assign(MiscUtils.CreateAttachEmailRegexMask(base.ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
						}
						else
						{
							flDomainIsRegex.assignInt(0);
							flDomainRegex.assign("\0");
						}
					}
					// Unlike GetNextStep, which stores USE_DEFAULT_DC in DEF_SERVER, here a true
					// value stores an empty SERVER and the DC_NAME text is dropped.
					flServer.assignUnicode(base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? "" : base.ItemDataList.GetItemValueStr("DC_NAME", ""));
					flPath.assignUnicode(base.ItemDataList.GetItemValueStr("PATH", ""));
					flArchive.assignInt(base.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);
					flArchiveId.assignInt(base.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
					// ARCH_ALL gets the same inverted mapping from ARCHIVE_TRIGGERED as in
					// GetNextStep.
					flArchiveAll.assignInt(base.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);
					flLMDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					flLMUser.assignUnicode(base.Folder.Component.Computer.User.Username);
					dataRecip.unlock();
				}
				else
				{
					// On the missing-row path the relation and the table are released before the
					// error message, and false is returned.
					relSet.free();
					dataRecip.close();
					frmPg.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				relSet.free();
				dataRecip.close();
				frmPg.CloseIt();
			}
			catch(System.Exception exc)
			{
				frmException frm = new frmException(exc, base.Folder.Component);
				frm.ShowDialog();
			}
			return true;
		}
		
		/// <summary>
		/// The progress form stays up only while FillComputerList runs, and is closed before the
		/// selection dialog opens. txtDC changes only when the dialog returns OK. Exceptions here
		/// are not caught.
		/// </summary>
		private void btnDCBrowse_Click(object sender, System.EventArgs e)
		{
			frmSelectComputer frm = new frmSelectComputer();
			ProgressFormEx frmPg = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			frm.FillComputerList();
			frmPg.CloseIt();
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				this.txtDC.Text = frm.ComputerName;
			}
			frm.Dispose();
		}

		private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			// Runs whenever radioDomain is checked or unchecked. Selecting "any domain" therefore
			// disables the domain box again, and the designer starts panelDomain disabled.
			this.panelDomain.Enabled = this.radioDomain.Checked;
		}
	}
}
