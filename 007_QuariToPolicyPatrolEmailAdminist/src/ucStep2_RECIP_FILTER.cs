/*
 * A wizard step and property page that pairs a recipient domain rule (any domain, or one named
 * domain) with an email filter and stores the pair as a row of the PP4_RECIPVER table. Init fills
 * the controls from the shared ItemDataList, and ValidateData copies them back into it and checks
 * them. In wizard mode GetNextStep appends a new row built from ItemDataList, including keys such
 * as TYPE, DC_NAME and ARCHIVE_ID that this class reads but never writes. In property mode
 * LoadPropertyData copies an existing row into ItemDataList under the same keys that Init reads,
 * and SavePropertyData writes the edited values back to that row, located by the PKID key.
 * btnFilter_Click is the only place in this class that puts a filter ID into txtFilter.Tag from
 * the UI.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucStep2_RECIP_FILTER : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panelDC;
		/// <summary>
		/// Text shows the chosen filter's name, while Tag holds its ID. ValidateData and
		/// GetNextStep store the ID as PATH, so Tag rather than Text decides whether a filter has
		/// been chosen.
		/// </summary>
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panelDomain;
		private System.Windows.Forms.TextBox txtDomain;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioDomain;
		private System.Windows.Forms.RadioButton radioAnyDomain;
		private System.Windows.Forms.Label lblDesc;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep2_RECIP_FILTER()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Restores the control size that Dispose saves through
				// LayoutUtils.SaveControlSize, keyed by this assembly and this control.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
			
				lblDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_LBLDESC");
				radioAnyDomain.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_RADIOANYDOMAIN");
				radioDomain.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_RADIODOMAIN");
				lblFilter.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_LBLFILTER");
				btnFilter.Text = ResourceUtils.GetString("BTN_BROWSE");
			}
			catch (Exception ex)
			{
				// Any failure while building the step, including a missing resource string, is
				// shown in the exception dialog instead of being rethrown, so the control can be
				// created with partly set captions.
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// Saves the current size before the components are released, so the next
					// construction can restore it through LoadControlSize.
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
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Handles the initialization code of the step
		/// </summary>
		/// <param name="FormCaption">The caption of the wizard form</param>
		/// <param name="WizardCaption">The caption string for this wizard step</param>
		/// <param name="CaptionImage">The image to be displayed with the caption</param>
		/// <param name="StepIndex">The index of the current step</param>
		/// <param name="StepCount">The number of steps for this wizard</param>
		/// <param name="EnableBack">Flag to enable the "Back" button</param>
		/// <param name="EnableNext">Flag to enable the "Next" button</param>
		public override void Init(out String FormCaption, out String WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// This is the last of two steps, so the caption resource gets the arguments {"2",
			// "2"}.
			StepIndex = 2;
			StepCount = 2;
			FormCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_CAPTION", new string[] {StepIndex.ToString(), StepCount.ToString()});
			WizardCaption = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_CAPTION");
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			// The out parameters are all assigned above the try block, so they have values even if
			// loading the data throws.
			try
			{
				// load the data
				if (ItemDataList.GetItemValueBool("ANY_DOMAIN", true) == true)
					radioAnyDomain.Checked = true;
				else
				{
					// ANY_DOMAIN defaults to true, so a fresh wizard with no stored value starts
					// with the any-domain option checked and the domain box left empty.
					radioDomain.Checked = true;
					txtDomain.Text = ItemDataList.GetItemValueStr("DOMAIN", "");
				}
				txtFilter.Text = ItemDataList.GetItemValueStr("FILTER_NAME", "");
				// Tag is set only when a PATH entry exists, so in a new wizard it stays null until
				// a filter is picked through the browse button, and ValidateData rejects the step
				// until then.
				if (ItemDataList.ValueExists("PATH") == true)
					txtFilter.Tag = ItemDataList.GetItemValueStr("PATH", "");

				// In property mode the control is hosted without the wizard header, so the caption
				// panel is hidden.
				if (this.PropertiesMode == true)
				{
					panelCaption.Visible = false;
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Handles the validation of entered data in the step
		/// </summary>
		/// <param name="ShowMessages">Flag that tells if a messagebox shall be showed when the validation fails</param>
		/// <returns>true=validation succeeded, false=failed</returns>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// The controls are copied into ItemDataList before any check runs, so the values
				// are kept even when validation fails and the user stays on the step.
				ItemDataList.UpdateItem("ANY_DOMAIN", radioAnyDomain.Checked);
				ItemDataList.UpdateItem("DOMAIN", txtDomain.Text);
				ItemDataList.UpdateItem("PATH", txtFilter.Tag);
				ItemDataList.UpdateItem("FILTER_NAME", txtFilter.Text);

				// An empty domain is rejected only when the specific-domain option is checked.
				// With any domain checked, the text is stored but not used when the row is
				// written.
				if (radioDomain.Checked == true && txtDomain.Text.Length == 0)
				{
					if (ShowMessages==true) MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_VALIDATION_NODOMAINSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

					return false;
				}
				// A null Tag means no filter has been chosen. An empty Text alone is not checked.
				if (txtFilter.Tag == null)
				{
					if (ShowMessages==true) MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_FILE_STEP2_VALIDATION_NOFILTERSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

					return false;
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Retrieves the Wizard step that shall be displayed when the Back button is pressed
		/// </summary>
		/// <returns>The BaseUCWizard object of the step to display</returns>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// The previous step is always a new ucStep1_RECIP instance, so that page is
				// rebuilt from ItemDataList and not reused.
				return new ucStep1_RECIP();
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Retrieves the Wizard step that shall be displayed when the Next button is pressed
		/// </summary>
		/// <returns>The BaseUCWizard object of the step to display</returns>
		public override BaseUCWizard GetNextStep()
		{
			try
			{	
				// Opens the table through the Codebase shared by the computer object. The library
				// reports failure through errorCode instead of an exception, so the code tests it
				// right after opening.
				CodeBase.Data4 dataFile = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if (Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					frmDataError frmEx = new frmDataError(Folder.Component.Computer.Codebase);
					frmEx.ShowDialog();
					frmEx.Dispose();

					return null;
				}
	
				CodeBase.Field4 fRECIP_ID = new CodeBase.Field4(dataFile, "RECIP_ID");
				CodeBase.Field4 fTYPE = new CodeBase.Field4(dataFile, "TYPE");
				CodeBase.Field4 fENABLE = new CodeBase.Field4(dataFile, "ENABLE");
				CodeBase.Field4 fANY_DOMAIN = new CodeBase.Field4(dataFile, "ANY_DOMAIN");
				CodeBase.Field4 fDOMAIN = new CodeBase.Field4(dataFile, "DOMAIN");
				CodeBase.Field4 fDOM_HASH = new CodeBase.Field4(dataFile, "DOM_HASH");
				CodeBase.Field4 fDOM_AHASH = new CodeBase.Field4(dataFile, "DOM_AHASH");
				CodeBase.Field4 fHAS_WLDCRD = new CodeBase.Field4(dataFile, "HAS_WLDCRD");
				CodeBase.Field4 fDOM_REGEX = new CodeBase.Field4(dataFile, "DOM_REGEX");
				CodeBase.Field4 fDEF_SERVER = new CodeBase.Field4(dataFile, "DEF_SERVER");
				CodeBase.Field4 fSERVER = new CodeBase.Field4(dataFile, "SERVER");
				CodeBase.Field4 fPATH = new CodeBase.Field4(dataFile, "PATH");
				CodeBase.Field4 fSEARCH_SUB = new CodeBase.Field4(dataFile, "SEARCH_SUB");
				CodeBase.Field4 fORDER_ID = new CodeBase.Field4(dataFile, "ORDER_ID");
				CodeBase.Field4 fARCHIVE = new CodeBase.Field4(dataFile, "ARCHIVE");
				CodeBase.Field4 fARCHIVE_ID = new CodeBase.Field4(dataFile, "ARCHIVE_ID");
				CodeBase.Field4 fARCH_ALL = new CodeBase.Field4(dataFile, "ARCH_ALL");
				CodeBase.Field4 fFOLDER_ID = new CodeBase.Field4(dataFile, "FOLDER_ID");
				CodeBase.Field4 fC_DATE = new CodeBase.Field4(dataFile, "C_DATE");
				CodeBase.Field4 fC_USER = new CodeBase.Field4(dataFile, "C_USER");
				CodeBase.Field4 fLM_DATE = new CodeBase.Field4(dataFile, "LM_DATE");
				CodeBase.Field4 fLM_USER = new CodeBase.Field4(dataFile, "LM_USER");

				// The whole file is locked before the key values are computed and the row is
				// appended, so the IDs read by GetNextPKEx and the append happen under one lock.
				// The lock is released right after append.
				dataFile.lockAll();
				dataFile.appendStart();
				dataFile.blank();

				// Both the record ID and the ordering value come from DataUtils.GetNextPKEx, each
				// computed on its own column of this table.
				int itemID = DataUtils.GetNextPKEx(dataFile, fRECIP_ID.name());
				int orderID = DataUtils.GetNextPKEx(dataFile, fORDER_ID.name());

				fRECIP_ID.assignInt(itemID);

				fTYPE.assignInt(ItemDataList.GetItemValueInt("TYPE", 0));
				fENABLE.assignInt(1);
				// With any domain, all domain-related columns get neutral values: a lone
				// terminator for the strings and 0 for the hash and the wildcard flag.
				if (ItemDataList.GetItemValueBool("ANY_DOMAIN", true) == true)
				{
					fANY_DOMAIN.assignInt(1);
					fDOMAIN.assign("\0");
					fDOM_HASH.assignInt(0);
					fDOM_AHASH.assign("\0");
					fHAS_WLDCRD.assignInt(0);
					fDOM_REGEX.assign("\0");
				}
				else
				{
					fANY_DOMAIN.assignInt(0);
					// The domain is stored as typed, but both hashes are taken from the lowercased
					// text. "Mail.Example.com" and "mail.example.com" therefore get the same
					// DOM_HASH, which is the .NET string hash stored as an int.
					fDOMAIN.assign(ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");
					fDOM_HASH.assignInt(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
					fDOM_AHASH.assign(MiscUtils.GetAltHashCode(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");
					// Only a domain that contains a wildcard gets a regular expression mask. For a
					// plain domain, DOM_REGEX stays empty and HAS_WLDCRD is 0.
					if (MiscUtils.StringHasWildcard(ItemDataList.GetItemValueStr("DOMAIN", "")) == true)
					{
						fHAS_WLDCRD.assignInt(1);
						fDOM_REGEX.assign(MiscUtils.CreateAttachEmailRegexMask(ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
					}
					else
					{
						fHAS_WLDCRD.assignInt(0);
						fDOM_REGEX.assign("\0");
					}
				}
				// DEF_SERVER, SERVER, SEARCH_SUB, TYPE and the archive keys are not set anywhere
				// in this class. They come from whatever earlier filled ItemDataList, and the
				// defaults shown here apply when they are missing.
				fDEF_SERVER.assignInt((ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false)==true)?1:0);
				fSERVER.assignUnicode(ItemDataList.GetItemValueStr("DC_NAME", ""));
				fPATH.assignUnicode(ItemDataList.GetItemValueStr("PATH", ""));
				fSEARCH_SUB.assignInt((ItemDataList.GetItemValueBool("SEARCH_SUB", false)==true)?1:0);
				fORDER_ID.assignInt(orderID);

				fARCHIVE.assignInt((ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false)==true)?1:0);
				fARCHIVE_ID.assignInt(ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
				// The flag is inverted. ARCHIVE_TRIGGERED true is stored as ARCH_ALL 0, and false
				// or missing is stored as 1. LoadPropertyData reverses this with getInt() == 0.
				fARCH_ALL.assignInt((ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false)==true)?0:1);

				fFOLDER_ID.assignInt(this.Folder.FolderID);

				// Creation and last-modified stamps use the same 14-digit local year-to-second
				// format, followed by the terminator.
				fC_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fC_USER.assignUnicode(this.Folder.Component.Computer.User.Username);
				fLM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fLM_USER.assignUnicode(this.Folder.Component.Computer.User.Username);
				dataFile.append();

				dataFile.unlock();
				dataFile.close();
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}

			// Null is returned after the row has been appended, and also when an error dialog was
			// shown, so no further step follows this one.
			return null;
		}

		/// <summary>
		/// Handles the initialization of the wizard object for the property mode
		/// </summary>
		/// <param name="ItemIdentifier">The unique ID of the folder item</param>
		/// <returns>true=success, false=error</returns>
		public override bool LoadPropertyData(String ItemIdentifier)
		{
			try
			{
				// The progress form is closed explicitly on the success path and on the not-found
				// path.
				ProgressFormEx frmPrgs = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				string itemName = "";
				string itemDesc = "";
				bool anyDomain = false;
				string domain = "";
				string pathID = "";
				bool enabled = false;
				string CDATE = "";
				string CUSER = "";
				string LDATE = "";
				string LUSER = "";

				CodeBase.Data4 dataFile = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if (Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					frmDataError frmEx = new frmDataError(Folder.Component.Computer.Codebase);
					frmEx.ShowDialog();
					frmEx.Dispose();

					return false;
				}
	
				CodeBase.Field4 fRECIP_ID = new CodeBase.Field4(dataFile, "RECIP_ID");
				CodeBase.Field4 fTYPE = new CodeBase.Field4(dataFile, "TYPE");
				CodeBase.Field4 fENABLE = new CodeBase.Field4(dataFile, "ENABLE");
				CodeBase.Field4 fANY_DOMAIN = new CodeBase.Field4(dataFile, "ANY_DOMAIN");
				CodeBase.Field4 fDOMAIN = new CodeBase.Field4(dataFile, "DOMAIN");
				CodeBase.Field4 fPATH = new CodeBase.Field4(dataFile, "PATH");
				CodeBase.Field4 fORDER_ID = new CodeBase.Field4(dataFile, "ORDER_ID");
				CodeBase.Field4 fARCHIVE = new CodeBase.Field4(dataFile, "ARCHIVE");
				CodeBase.Field4 fARCHIVE_ID = new CodeBase.Field4(dataFile, "ARCHIVE_ID");
				CodeBase.Field4 fARCH_ALL = new CodeBase.Field4(dataFile, "ARCH_ALL");
				CodeBase.Field4 fFOLDER_ID = new CodeBase.Field4(dataFile, "FOLDER_ID");
				CodeBase.Field4 fC_DATE = new CodeBase.Field4(dataFile, "C_DATE");
				CodeBase.Field4 fC_USER = new CodeBase.Field4(dataFile, "C_USER");
				CodeBase.Field4 fLM_DATE = new CodeBase.Field4(dataFile, "LM_DATE");
				CodeBase.Field4 fLM_USER = new CodeBase.Field4(dataFile, "LM_USER");

				CodeBase.Relate4set myRelate = new CodeBase.Relate4set(dataFile);
				// The item identifier is concatenated straight into the query, so ItemIdentifier
				// "12" gives "RECIP_ID=12". It must be a plain number.
				myRelate.querySet("RECIP_ID=" + ItemIdentifier);
				myRelate.top();
				// eof() returning 0 means the query positioned on a matching record. Only the
				// first match is read.
				if (myRelate.eof() == 0)		// had position
				{
					// The display name is taken from the DOMAIN column, so an any-domain entry,
					// stored with an empty domain, gets an empty name.
					itemName = fDOMAIN.str();
					anyDomain = fANY_DOMAIN.getInt() == 1;
					domain = fDOMAIN.str();
					pathID = fPATH.str();
					enabled = fENABLE.getInt() == 1;
					CDATE = fC_DATE.str();
					CUSER = fC_USER.str();
					LDATE = fLM_DATE.str();
					LUSER = fLM_USER.str();
					ItemDataList.UpdateItem("ENABLE_ARCHIVING", fARCHIVE.getInt() == 1);
					ItemDataList.UpdateItem("ARCHIVE_ID", fARCHIVE_ID.getInt());
					// ARCH_ALL 0 maps back to ARCHIVE_TRIGGERED true, mirroring the inversion done
					// when the row is written.
					ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", fARCH_ALL.getInt() == 0);
					// The archive name is looked up in PP4_ARCHIVES by the stored ARCHIVE_ID.
					ItemDataList.UpdateItem("ARCHIVE_NAME", DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_ARCHIVES", "ARCHIVE_ID=" + fARCHIVE_ID.getInt().ToString(), "NAME"));
				}
				else
				{
					frmPrgs.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}
				myRelate.free();
				dataFile.close();

				// load the general data
				ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
				ItemDataList.UpdateItem("NAME", itemName);
				ItemDataList.UpdateItem("DESC", itemDesc);
				ItemDataList.UpdateItem("ANY_DOMAIN", anyDomain);
				ItemDataList.UpdateItem("DOMAIN", domain);
				// PATH is trimmed before use, both here and in the filter-name lookup. The lookup
				// uses PATH as FLT_ID in PP4_FILTERS, so Init shows the filter's name and keeps
				// its ID in Tag.
				ItemDataList.UpdateItem("PATH", pathID.Trim());
				ItemDataList.UpdateItem("FILTER_NAME", DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_FILTERS", "FLT_ID=" + pathID.Trim(), "NAME"));
				ItemDataList.UpdateItem("ENABLED", enabled);
				ItemDataList.UpdateItem("C_DATE", CDATE);
				ItemDataList.UpdateItem("C_USER", CUSER);
				ItemDataList.UpdateItem("LM_DATE", LDATE);
				ItemDataList.UpdateItem("LM_USER", LUSER);

				frmPrgs.CloseIt();
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Handles the saving of the properties in the Wizard object
		/// </summary>
		/// <returns>true=success, false=error</returns>
		public override bool SavePropertyData()
		{
			try 
			{
				// Unlike LoadPropertyData, the progress form here is owned by the hosting form.
				ProgressFormEx frmPrgs = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				CodeBase.Data4 dataFile = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if (Folder.Component.Computer.Codebase.errorCode != 0) 
				{
					frmDataError frmEx = new frmDataError(Folder.Component.Computer.Codebase);
					frmEx.ShowDialog();
					frmEx.Dispose();

					return false;
				}
	
				CodeBase.Field4 fENABLE = new CodeBase.Field4(dataFile, "ENABLE");
				CodeBase.Field4 fANY_DOMAIN = new CodeBase.Field4(dataFile, "ANY_DOMAIN");
				CodeBase.Field4 fDOMAIN = new CodeBase.Field4(dataFile, "DOMAIN");
				CodeBase.Field4 fDOM_HASH = new CodeBase.Field4(dataFile, "DOM_HASH");
				CodeBase.Field4 fDOM_AHASH = new CodeBase.Field4(dataFile, "DOM_AHASH");
				CodeBase.Field4 fHAS_WLDCRD = new CodeBase.Field4(dataFile, "HAS_WLDCRD");
				CodeBase.Field4 fDOM_REGEX = new CodeBase.Field4(dataFile, "DOM_REGEX");
				CodeBase.Field4 fPATH = new CodeBase.Field4(dataFile, "PATH");
				CodeBase.Field4 fARCHIVE = new CodeBase.Field4(dataFile, "ARCHIVE");
				CodeBase.Field4 fARCHIVE_ID = new CodeBase.Field4(dataFile, "ARCHIVE_ID");
				CodeBase.Field4 fARCH_ALL = new CodeBase.Field4(dataFile, "ARCH_ALL");
				CodeBase.Field4 fLM_DATE = new CodeBase.Field4(dataFile, "LM_DATE");
				CodeBase.Field4 fLM_USER = new CodeBase.Field4(dataFile, "LM_USER");

				CodeBase.Relate4set myRelate = new CodeBase.Relate4set(dataFile);
				// The row is found again by the PKID that LoadPropertyData stored. GetItemValueStr
				// turns the stored int back into text for the query.
				myRelate.querySet("RECIP_ID=" + ItemDataList.GetItemValueStr("PKID", ""));
				myRelate.top();
				if (myRelate.eof() == 0)		// had position
				{
					// Fields are assigned on the record found by the query while the file is
					// locked. ENABLE, SERVER and the creation columns are opened or left untouched
					// here.
					dataFile.lockAll();

					// The domain columns are rebuilt with the same rules as in GetNextStep, so
					// hashes and the regex mask stay consistent with the domain text after an
					// edit.
					if (ItemDataList.GetItemValueBool("ANY_DOMAIN", true) == true)
					{
						fANY_DOMAIN.assignInt(1);
						fDOMAIN.assign("\0");
						fDOM_HASH.assignInt(0);
						fDOM_AHASH.assign("\0");
						fHAS_WLDCRD.assignInt(0);
						fDOM_REGEX.assign("\0");
					}
					else
					{
						fANY_DOMAIN.assignInt(0);
						fDOMAIN.assign(ItemDataList.GetItemValueStr("DOMAIN", "") + "\0");
						fDOM_HASH.assignInt(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
						fDOM_AHASH.assign(MiscUtils.GetAltHashCode(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\0");
						if (MiscUtils.StringHasWildcard(ItemDataList.GetItemValueStr("DOMAIN", "")) == true)
						{
							fHAS_WLDCRD.assignInt(1);
							fDOM_REGEX.assign(MiscUtils.CreateAttachEmailRegexMask(ItemDataList.GetItemValueStr("DOMAIN", "")) + "\0");
						}
						else
						{
							fHAS_WLDCRD.assignInt(0);
							fDOM_REGEX.assign("\0");
						}
					}
					fPATH.assignUnicode(ItemDataList.GetItemValueStr("PATH", ""));

					fARCHIVE.assignInt((ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false)==true)?1:0);
					fARCHIVE_ID.assignInt(ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
					fARCH_ALL.assignInt((ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false)==true)?0:1);

					// Only the last-modified stamp and user are refreshed. C_DATE and C_USER keep
					// the values from creation.
					fLM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					fLM_USER.assignUnicode(this.Folder.Component.Computer.User.Username);
					dataFile.unlock();
				}
				else
				{
					// On the not-found path the query and file are released before the message
					// box, and false tells the caller that nothing was written.
					myRelate.free();
					dataFile.close();
					frmPrgs.CloseIt();
					MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					
					return false;			
				}
				myRelate.free();
				dataFile.close();

				frmPrgs.CloseIt();
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex, this.Folder.Component);
				frmEx.ShowDialog();
			}

			return true;
		}

		#region event handling code 
		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The filter picker is offered only when the PP4_FILTERS.DLL component is present
				// on this computer. Otherwise the click does nothing.
				PP_Component objComponent = this.Folder.Component.Computer.FindComponent("PP4_FILTERS.DLL");
				if (objComponent != null) 
				{
					frmSelectFilter frmSF = new frmSelectFilter("EMAIL");
					// The list is filled from the filter component's parent folder, starting at
					// level 0, with the "EMAIL" category passed to the picker.
					frmSF.FillList(objComponent.ParentFolder, 0);
		
					// Name and ID are updated only on OK, so cancelling keeps the previous choice,
					// or keeps Tag null if none was made.
					if (frmSF.ShowDialog(this) == DialogResult.OK) 
					{
						this.txtFilter.Text = frmSF.SelectedName;
						this.txtFilter.Tag = frmSF.SelectedID;
					}

					frmSF.Dispose();
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}
		#endregion

		private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			// The domain box can be edited only while the specific-domain option is checked.
			// Switching back keeps the typed text, but once ANY_DOMAIN is true it is not written
			// to the table.
			this.panelDomain.Enabled = this.radioDomain.Checked;
		}
	}
}
