/*
 * Second and last page of a wizard, also used as a property page, that edits one recipient rule in
 * the PP4_RECIPVER table: match any domain or one named domain, plus a computer name. All methods
 * share base.ItemDataList: Init fills the controls from it, ValidateData copies the controls back
 * and checks them, and GetNextStep or SavePropertyData build a table row only from that list.
 * Control edits therefore reach the table only after ValidateData has run. LoadPropertyData works
 * the other way, reading one row by RECIP_ID into ItemDataList, including archiving keys this page
 * does not display.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CodeBase;
using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for Step2.
	/// </summary>
	public class ucStep2_RECIP_EX55 : BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		/// <summary>
		/// Right-docked holder that keeps the browse button beside txtDC.
		/// </summary>
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox txtDC;
		private System.Windows.Forms.Button btnDCBrowse;
		private System.Windows.Forms.Panel panelDC;
		private System.Windows.Forms.Label lblComputer;
		private System.Windows.Forms.Panel panel7;
		/// <summary>
		/// Starts disabled in the designer and is enabled only while radioDomain is checked, by
		/// radioDomain_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.Panel panelDomain;
		private System.Windows.Forms.TextBox txtDomain;
		/// <summary>
		/// Empty 12-pixel left spacer that indents txtDomain under the radio buttons.
		/// </summary>
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioDomain;
		private System.Windows.Forms.RadioButton radioAnyDomain;
		private System.Windows.Forms.Label lblDesc;

		/// <summary>
		/// Dispose releases this only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//constructors and destructors
		#region constructor

		public ucStep2_RECIP_EX55()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				//... load control size
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Resources
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_LBLDESC");
				// The designer texts are replaced here with resource strings, so
				// InitializeComponent must run first or these controls would not exist yet.
				radioAnyDomain.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_RADIOANYDOMAIN");
				radioDomain.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_RADIODOMAIN");
				lblComputer.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_LBLCOMPUTER");
				btnDCBrowse.Text = ResourceUtils.GetString("BTN_BROWSE");
			}
			catch(Exception e)
			{
				// Unlike the other handlers, this one passes no component to frmException.
				frmException f = new frmException(e);
				f.ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// The control size is saved only on an explicit dispose, before the child
				// components are released.
				if(disposing)
				{
					//... save control size
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				// Called inside the try, so an exception from the base class is also reported
				// through frmException.
				base.Dispose(disposing);
			}
			catch(Exception e)
			{
				frmException f = new frmException(e, base.Folder.Component);
				f.ShowDialog();
			}
		}

		#endregion constructor

		//method overrides
		#region Init

		public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// This page is step 2 of 2, so FormCaption is formatted with "2" and "2".
			StepIndex = 2;
			StepCount = 2;

			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_CAPTION");
			CaptionImage = this.picCaption.Image;

			// Both buttons are enabled, and GetNextStep ends the wizard instead of returning
			// another page.
			EnableBack = true;
			EnableNext = true;

			// A missing ANY_DOMAIN key counts as true, so a new rule starts on "any domain" and
			// txtDomain stays empty.
			try
			{
				// domain settings
				if(base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
					this.radioAnyDomain.Checked = true;
				else
				{
					// Checking radioDomain fires radioDomain_CheckedChanged, which enables
					// panelDomain before the domain text is filled in.
					this.radioDomain.Checked = true;
					this.txtDomain.Text = base.ItemDataList.GetItemValueStr("DOMAIN", "");
				}
				this.txtDC.Text = base.ItemDataList.GetItemValueStr("DC_NAME", "");

				// In property mode the caption panel with the description is hidden.
				if(base.PropertiesMode)
					this.panelCaption.Visible = false;
			}
			catch(Exception e)
			{
				frmException f = new frmException(e, base.Folder.Component);
				f.ShowDialog();
			}
		}
		#endregion Init


		#region ValidateData

		/// <summary>
		/// All three values are written to ItemDataList before any check, so the control contents
		/// are kept even when validation fails. With ShowMessages false the failure is silent and
		/// only the false result reports it.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// domain settings
				base.ItemDataList.UpdateItem("ANY_DOMAIN", this.radioAnyDomain.Checked);
				base.ItemDataList.UpdateItem("DOMAIN", this.txtDomain.Text);
				base.ItemDataList.UpdateItem("DC_NAME", this.txtDC.Text);

				// A domain is required only when radioDomain is selected. With "any domain" an
				// empty or leftover txtDomain passes.
				if(this.radioDomain.Checked && this.txtDomain.Text.Length == 0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_VALIDATION_NODOMAINSPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// The computer name is required in both domain modes.
				if(this.txtDC.Text.Length == 0)
				{
					if(ShowMessages)
						MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_EX55_STEP2_VALIDATION_NOSERVERSPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				} //if
			}
			catch(Exception e)
			{
				frmException f = new frmException(e, base.Folder.Component);
				f.ShowDialog();
			}

			// ready
			return true;
		}
		#endregion ValidateData


		#region GetPrevStep

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// A new step-1 page is created on each call, and its state comes back only through
				// ItemDataList.
				return new ucStep1_RECIP();
			}
			catch(Exception e)
			{
				frmException f = new frmException(e, base.Folder.Component);
				f.ShowDialog();
			}

			return null;
		}
		#endregion GetPrevStep


		#region GetNextStep

		/// <summary>
		/// Appends one new PP4_RECIPVER row from ItemDataList values, some of them set on earlier
		/// pages (TYPE, PATH, SEARCH_SUB, USE_DEFAULT_DC, archive keys). It returns null on every
		/// path, so no further page follows.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				//... work buffer
				CodeBase.Data4 Data;

				//... fetch the whole versioning table
				Data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				// If opening the table sets a non-zero errorCode, the data-error dialog is shown
				// and nothing is written.
				if(base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError f = new frmDataError(base.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return null;
				}

				//... fields
				Field4 RECIP_IDField = new CodeBase.Field4(Data, "RECIP_ID");
				Field4 TYPEField = new CodeBase.Field4(Data, "TYPE");
				Field4 ENABLEField = new CodeBase.Field4(Data, "ENABLE");
				Field4 ANY_DOMAINField = new CodeBase.Field4(Data, "ANY_DOMAIN");
				Field4 DOMAINField = new CodeBase.Field4(Data, "DOMAIN");
				Field4 DOM_HASHField = new CodeBase.Field4(Data, "DOM_HASH");
				Field4 DOM_AHASHField = new CodeBase.Field4(Data, "DOM_AHASH");
				Field4 HAS_WLDCRDField = new CodeBase.Field4(Data, "HAS_WLDCRD");
				Field4 DOM_REGEXField = new CodeBase.Field4(Data, "DOM_REGEX");
				Field4 DEF_SERVERField = new CodeBase.Field4(Data, "DEF_SERVER");
				Field4 SERVERField = new CodeBase.Field4(Data, "SERVER");
				Field4 PATHField = new CodeBase.Field4(Data, "PATH");
				Field4 SEARCH_SUBField = new CodeBase.Field4(Data, "SEARCH_SUB");
				Field4 ORDER_IDField = new CodeBase.Field4(Data, "ORDER_ID");
				Field4 ARCHIVEField = new CodeBase.Field4(Data, "ARCHIVE");
				Field4 ARCHIVE_IDField = new CodeBase.Field4(Data, "ARCHIVE_ID");
				Field4 ARCH_ALLField = new CodeBase.Field4(Data, "ARCH_ALL");
				Field4 FOLDER_IDField = new CodeBase.Field4(Data, "FOLDER_ID");
				Field4 C_DATEField = new CodeBase.Field4(Data, "C_DATE");
				Field4 C_USERField = new CodeBase.Field4(Data, "C_USER");
				Field4 LM_DATEField = new CodeBase.Field4(Data, "LM_DATE");
				Field4 LM_USERField = new CodeBase.Field4(Data, "LM_USER");

				//... lock table for writing
				Data.lockAll();

				//... add some blank space
				Data.appendStart();
				// The new record buffer is blanked, so any field not assigned below keeps its
				// blank value.
				Data.blank();

				//... allocate PK
				int NextPK = DataUtils.GetNextPKEx(Data, RECIP_IDField.name());
				// Both the RECIP_ID and ORDER_ID values are computed while the lock from lockAll
				// is held.
				int NextOrder = DataUtils.GetNextPKEx(Data, ORDER_IDField.name());

				//... store data
				RECIP_IDField.assignInt(NextPK);
				TYPEField.assignInt(base.ItemDataList.GetItemValueInt("TYPE", 0));
				// New rules always start enabled.
				ENABLEField.assignInt(1);
				if(base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
				{
					ANY_DOMAINField.assignInt(1);
					// The "any domain" case clears every domain-derived column. Strings go in as a
					// lone "\0", and the hash and wildcard flag go in as 0.
					DOMAINField.assign("\0");
					DOM_HASHField.assignInt(0);
					DOM_AHASHField.assign("\0");
					HAS_WLDCRDField.assignInt(0);
					DOM_REGEXField.assign("\0");
				}
				else
				{
					ANY_DOMAINField.assignInt(0);
					DOMAINField.assign(base.ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");
					// DOM_HASH is the GetHashCode of the lower-cased domain, so the same domain in
					// different letter case gives the same value. DOM_AHASH uses the same
					// lower-cased text with MiscUtils.GetAltHashCode.
					DOM_HASHField.assignInt(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
					DOM_AHASHField.assign(MiscUtils.GetAltHashCode(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");
					// Only a domain that MiscUtils.StringHasWildcard accepts gets HAS_WLDCRD=1 and
					// a DOM_REGEX mask. Otherwise DOM_REGEX is written as a lone "\0".
					if(MiscUtils.StringHasWildcard(base.ItemDataList.GetItemValueStr("DOMAIN", "")))
					{
						HAS_WLDCRDField.assignInt(1);
						DOM_REGEXField.assign(MiscUtils.CreateAttachEmailRegexMask(base.ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
					}
					else
					{
						HAS_WLDCRDField.assignInt(0);
						DOM_REGEXField.assign("\0");
					} //if
				} //if
				// USE_DEFAULT_DC is stored as a 1/0 flag here, while SERVER still receives
				// DC_NAME.
				DEF_SERVERField.assignInt(base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? 1 : 0);
				SERVERField.assignUnicode(base.ItemDataList.GetItemValueStr("DC_NAME", ""));
				PATHField.assignUnicode(base.ItemDataList.GetItemValueStr("PATH", ""));
				SEARCH_SUBField.assignInt(base.ItemDataList.GetItemValueBool("SEARCH_SUB", false) ? 1 : 0);
				ORDER_IDField.assignInt(NextOrder);
				ARCHIVEField.assignInt(base.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);
				ARCHIVE_IDField.assignInt(base.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
				// The flag is inverted: ARCHIVE_TRIGGERED true stores 0 and false stores 1.
				// LoadPropertyData reverses this, where ARCH_ALL 0 gives ARCHIVE_TRIGGERED true.
				ARCH_ALLField.assignInt(base.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);
				FOLDER_IDField.assignInt(base.Folder.FolderID);
				// The timestamp is a 14-digit local-time string running from year to seconds,
				// followed by "\0". C_DATE and LM_DATE read the clock separately.
				C_DATEField.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				C_USERField.assignUnicode(base.Folder.Component.Computer.User.Username);
				LM_DATEField.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				LM_USERField.assignUnicode(base.Folder.Component.Computer.User.Username);

				//... write table
				Data.append();

				//... unlock table
				Data.unlock();

				// close table
				Data.close();
			}
			catch(Exception e)
			{
				frmException f = new frmException(e, base.Folder.Component);
				f.ShowDialog();
			}

			return null;
		}
		#endregion GetNextStep


		#region LoadPropertyData

		/// <summary>
		/// Reads the row whose RECIP_ID matches ItemIdentifier and copies its columns into
		/// ItemDataList. Local values are stored only after the table is closed, and the archive
		/// keys are written while the row is current.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				// The progress form is closed on the not-found path and at the end of the try.
				ProgressFormEx Progress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				//... general
				string NAMEProp = "";
				string DESCProp = "";
				bool ANY_DOMAINProp = false;
				string DOMAINProp = "";
				string DC_NAMEProp = "";
				bool ENABLEDProp = false;
				string C_DATEProp = "";
				string C_USERProp = "";
				string LM_DATEProp = "";
				string LM_USERProp = "";

				//... work buffer
				CodeBase.Data4 Data;

				//... fetch the whole versioning table
				Data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if(base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError f = new frmDataError(base.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return false;
				}

				//... fields
				Field4 RECIP_IDField = new CodeBase.Field4(Data, "RECIP_ID");
				Field4 TYPEField = new CodeBase.Field4(Data, "TYPE");
				Field4 ENABLEField = new CodeBase.Field4(Data, "ENABLE");
				Field4 ANY_DOMAINField = new CodeBase.Field4(Data, "ANY_DOMAIN");
				Field4 DOMAINField = new CodeBase.Field4(Data, "DOMAIN");
				Field4 SERVERField = new CodeBase.Field4(Data, "SERVER");
				Field4 ORDER_IDField = new CodeBase.Field4(Data, "ORDER_ID");
				Field4 ARCHIVEField = new CodeBase.Field4(Data, "ARCHIVE");
				Field4 ARCHIVE_IDField = new CodeBase.Field4(Data, "ARCHIVE_ID");
				Field4 ARCH_ALLField = new CodeBase.Field4(Data, "ARCH_ALL");
				Field4 FOLDER_IDField = new CodeBase.Field4(Data, "FOLDER_ID");
				Field4 C_DATEField = new CodeBase.Field4(Data, "C_DATE");
				Field4 C_USERField = new CodeBase.Field4(Data, "C_USER");
				Field4 LM_DATEField = new CodeBase.Field4(Data, "LM_DATE");
				Field4 LM_USERField = new CodeBase.Field4(Data, "LM_USER");

				//... create query object
				CodeBase.Relate4set Relate4Query = new CodeBase.Relate4set(Data);

				//... query row(s) with given pkid
				int ItemPKID;
				// A non-numeric identifier leaves ItemPKID at 0, so the query becomes
				// "RECIP_ID=0". An identifier of "17" gives "RECIP_ID=17".
				int.TryParse(ItemIdentifier, out ItemPKID);
				Relate4Query.querySet("RECIP_ID=" + ItemPKID.ToString());

				//... fetch result
				Relate4Query.top();
				// eof() returning 0 means top() found a matching row. Only the first match is
				// read.
				if(Relate4Query.eof() == 0)
				{
					// general
					NAMEProp = DOMAINField.str();
					ANY_DOMAINProp = ANY_DOMAINField.getInt() == 1;
					DOMAINProp = DOMAINField.str();
					DC_NAMEProp = SERVERField.str();
					ENABLEDProp = ENABLEField.getInt() == 1;
					C_DATEProp = C_DATEField.str();
					C_USERProp = C_USERField.str();
					LM_DATEProp = LM_DATEField.str();
					LM_USERProp = LM_USERField.str();
					// archiving
					base.ItemDataList.UpdateItem("ENABLE_ARCHIVING", ARCHIVEField.getInt() == 1);
					base.ItemDataList.UpdateItem("ARCHIVE_ID", ARCHIVE_IDField.getInt());
					base.ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", ARCH_ALLField.getInt() == 0);
					// The archive name is looked up separately in PP4_ARCHIVES by the ARCHIVE_ID
					// just read.
					base.ItemDataList.UpdateItem("ARCHIVE_NAME", DataUtils.GetTableValue(base.Folder.Component.Computer.Codebase, "PP4_ARCHIVES",
						"ARCHIVE_ID=" + ARCHIVE_IDField.getInt().ToString(), "NAME"));
				}
				else
				{
					// On the not-found path the method returns before Relate4Query.free and
					// Data.close.
					Progress.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read entry"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				} //if

				// clean up
				Relate4Query.free();
				Data.close();

				//... store read values
				// general
				base.ItemDataList.UpdateItem("PKID", System.Convert.ToInt32(ItemIdentifier));
				base.ItemDataList.UpdateItem("NAME", NAMEProp);
				base.ItemDataList.UpdateItem("DESC", DESCProp);
				base.ItemDataList.UpdateItem("ANY_DOMAIN", ANY_DOMAINProp);
				base.ItemDataList.UpdateItem("DOMAIN", DOMAINProp);
				base.ItemDataList.UpdateItem("DC_NAME", DC_NAMEProp);
				base.ItemDataList.UpdateItem("ENABLED", ENABLEDProp);
				base.ItemDataList.UpdateItem("C_DATE", C_DATEProp);
				base.ItemDataList.UpdateItem("C_USER", C_USERProp);
				base.ItemDataList.UpdateItem("LM_DATE", LM_DATEProp);
				base.ItemDataList.UpdateItem("LM_USER", LM_USERProp);

				Progress.CloseIt();
			}
			catch(Exception e)
			{
				frmException f = new frmException(e, base.Folder.Component);
				f.ShowDialog();
			}

			return true;
		}
		#endregion LoadPropertyData


		#region SavePropertyData

		/// <summary>
		/// Updates the row whose RECIP_ID equals ItemDataList "PKID" (0 if missing) with the
		/// domain, server, archive and last-modified values. It assigns the query's current record
		/// and has no append call. TYPE, ENABLE, PATH, ORDER_ID and the creation columns are left
		/// untouched.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				ProgressFormEx Progress = new ProgressFormEx(base.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				//... work buffer
				CodeBase.Data4 Data;

				//... fetch the whole versioning table
				Data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if(base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError f = new frmDataError(base.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return false;
				}

				//... fields
				Field4 ENABLEField = new CodeBase.Field4(Data, "ENABLE");
				Field4 ANY_DOMAINField = new CodeBase.Field4(Data, "ANY_DOMAIN");
				Field4 DOMAINField = new CodeBase.Field4(Data, "DOMAIN");
				Field4 DOM_HASHField = new CodeBase.Field4(Data, "DOM_HASH");
				Field4 DOM_AHASHField = new CodeBase.Field4(Data, "DOM_AHASH");
				Field4 HAS_WLDCRDField = new CodeBase.Field4(Data, "HAS_WLDCRD");
				Field4 DOM_REGEXField = new CodeBase.Field4(Data, "DOM_REGEX");
				Field4 SERVERField = new CodeBase.Field4(Data, "SERVER");
				Field4 ARCHIVEField = new CodeBase.Field4(Data, "ARCHIVE");
				Field4 ARCHIVE_IDField = new CodeBase.Field4(Data, "ARCHIVE_ID");
				Field4 ARCH_ALLField = new CodeBase.Field4(Data, "ARCH_ALL");
				Field4 LM_DATEField = new CodeBase.Field4(Data, "LM_DATE");
				Field4 LM_USERField = new CodeBase.Field4(Data, "LM_USER");

				//... create query object
				CodeBase.Relate4set Relate4Query = new CodeBase.Relate4set(Data);

				//... query row(s) with given pkid
				Relate4Query.querySet("RECIP_ID=" + base.ItemDataList.GetItemValueInt("PKID", 0).ToString());

				//... fetch result
				Relate4Query.top();
				// The table is locked only when a matching row exists. The not-found path frees
				// the query, closes the table and reports a write error.
				if(Relate4Query.eof() == 0)
				{
					//... lock table
					Data.lockAll();

					// store data
					if(base.ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
					{
						ANY_DOMAINField.assignInt(1);
						DOMAINField.assign("\0");
						DOM_HASHField.assignInt(0);
						DOM_AHASHField.assign("\0");
						HAS_WLDCRDField.assignInt(0);
						DOM_REGEXField.assign("\0");
					}
					else
					{
						ANY_DOMAINField.assignInt(0);
						DOMAINField.assign(base.ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");
						DOM_HASHField.assignInt(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
						DOM_AHASHField.assign(MiscUtils.GetAltHashCode(base.ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");
						if(MiscUtils.StringHasWildcard(base.ItemDataList.GetItemValueStr("DOMAIN", "")))
						{
							HAS_WLDCRDField.assignInt(1);
							DOM_REGEXField.assign(MiscUtils.CreateAttachEmailRegexMask(base.ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
						}
						else
						{
							HAS_WLDCRDField.assignInt(0);
							DOM_REGEXField.assign("\0");
						} //if
					} //if
					// With USE_DEFAULT_DC set, SERVER is stored as an empty string and DC_NAME is
					// ignored, unlike GetNextStep, which always stores DC_NAME.
					SERVERField.assignUnicode(base.ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) ? "" : base.ItemDataList.GetItemValueStr("DC_NAME", ""));
					ARCHIVEField.assignInt(base.ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) ? 1 : 0);
					ARCHIVE_IDField.assignInt(base.ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
					ARCH_ALLField.assignInt(base.ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) ? 0 : 1);
					// Only the last-modified columns are refreshed. C_DATE and C_USER keep their
					// creation values.
					LM_DATEField.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					LM_USERField.assignUnicode(base.Folder.Component.Computer.User.Username);

					//... unlock table
					Data.unlock();
				}
				else
				{
					//... clean up
					Relate4Query.free();
					Data.close();

					Progress.CloseIt();

					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write entry"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				} //if

				//... clean up
				Relate4Query.free();
				Data.close();

				//... ready
				Progress.CloseIt();
			}
			catch(Exception e)
			{
				frmException f = new frmException(e, base.Folder.Component);
				f.ShowDialog();
			}

			return true;
		}
		#endregion SavePropertyData


		#region Event handlers

		/// <summary>
		/// Lets the user pick the computer for txtDC from frmSelectComputer.
		/// </summary>
		private void btnDCBrowse_Click(object sender, System.EventArgs e)
		{
			frmSelectComputer Dlg = new frmSelectComputer();

			// The progress form covers only FillComputerList and is closed before the modal dialog
			// opens.
			ProgressFormEx Progress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			Dlg.FillComputerList();
			Progress.CloseIt();

			// Only OK replaces txtDC. Cancel leaves the typed name as it was.
			if(Dlg.ShowDialog(this) == DialogResult.OK)
				this.txtDC.Text = Dlg.ComputerName;
			Dlg.Dispose();
		}

		private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps the domain text box usable only while the specific-domain option is selected.
			this.panelDomain.Enabled = this.radioDomain.Checked;
		}
		#endregion Event handlers


		#region Windows Form Designer generated code

		/// <summary>
		/// Top-docked controls stack in the order their Location values show: caption, domain
		/// choice, computer label, then computer box. The literal texts set here are overwritten in
		/// the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_RECIP_EX55));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.panelDC = new System.Windows.Forms.Panel();
			this.txtDC = new System.Windows.Forms.TextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnDCBrowse = new System.Windows.Forms.Button();
			this.lblComputer = new System.Windows.Forms.Label();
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
			// ucStep2_RECIP_EX55
			// 
			this.Controls.Add(this.panelDC);
			this.Controls.Add(this.lblComputer);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_RECIP_EX55";
			this.Size = new System.Drawing.Size(348, 240);
			this.panelCaption.ResumeLayout(false);
			this.panelDC.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panelDomain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	}
}
