/*
 * Lets the user pick a domain scope (any domain or one named domain), a domain controller (the
 * default one or a named one), a directory path and whether sub-containers are searched. All of
 * these values live in ItemDataList, which every method here reads or writes. Init copies
 * ItemDataList into the controls, and ValidateData copies them back before it checks the required
 * fields. In the wizard, GetNextStep then appends a new row to the PP4_RECIPVER table. In
 * properties mode, LoadPropertyData fills ItemDataList from an existing row, and SavePropertyData
 * later rewrites that row, found through the PKID item that the load stored.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;

using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step that Init reports as step 2 of 2; GetPrevStep leads back to ucStep1_RECIP, and
	/// GetNextStep writes the row rather than returning another step.
	/// </summary>
	public class ucStep2_RECIP_AD : BaseUCWizard
	{
		#region ▪ WINDOWS FORM DESIGNER VARIABLES ▪
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private PictureBox picCaption;
		private Panel panelCaption;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.RadioButton radioDefaultDC;
		private System.Windows.Forms.RadioButton radioOtherDC;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox txtDC;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnDCBrowse;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.CheckBox chkSearchSub;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Button btnPathBrowse;
		private System.Windows.Forms.TextBox txtPath;
		/// <summary>
		/// Holds txtDC and its browse button; it starts disabled and is enabled only while
		/// radioOtherDC is checked, through radioOtherDC_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.Panel panelDC;
		private System.Windows.Forms.RadioButton radioAnyDomain;
		private System.Windows.Forms.RadioButton radioDomain;
		private System.Windows.Forms.Panel panel7;
		/// <summary>
		/// Holds txtDomain; it starts disabled and is enabled only while radioDomain is checked,
		/// through radioDomain_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.Panel panelDomain;
		private System.Windows.Forms.TextBox txtDomain;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblDesc;
		/// <summary>
		/// Designer container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion ▪ WINDOWS FORM DESIGNER VARIABLES ▪

		#region ▪ PUBLIC INTERFACE ▪

		#region CONSTRUCTION
		
		/// <summary>
		/// Builds the controls, restores the saved size, then swaps the designer placeholder texts
		/// for localized strings; any exception is shown in a dialog instead of being thrown, so
		/// construction still completes.
		/// </summary>
		public ucStep2_RECIP_AD()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// load the size
				Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// The designer's placeholder caption is replaced here; the same BTN_BROWSE string
				// is used for both browse buttons.
				lblDesc.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_LBLDESC");
				
				radioAnyDomain.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_RADIOANYDOMAIN");
				radioDomain.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_RADIODOMAIN");
				
				radioDefaultDC.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_RADIODEFAULTSERVER");
				radioOtherDC.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_RADIOOTHERSERVER");
				
				btnDCBrowse.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");
				
				lblPath.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_LBLPATH");
				
				btnPathBrowse.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");
				
				chkSearchSub.Text = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_CHKSEARCHSUBCONTAINERS");
			}
			catch (Exception e)
			{
				Utils.frmException fe = new Utils.frmException(e);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The size is saved only on an explicit dispose, mirroring the LoadControlSize
				// call in the constructor, so a finalizer pass does not write layout data.
				if( disposing )
				{
					// save the size
					Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					
					if(components != null)
					{
						components.Dispose();
					}
				}
				// base.Dispose sits inside the try, so a failure there is reported through the
				// same dialog.
				base.Dispose( disposing );
			}
			catch (Exception e)
			{
				Utils.frmException fe = new Utils.frmException(e, Folder.Component);
				fe.ShowDialog();
			}
		}
		
		#endregion CONSTRUCTION

		#region INITIALISATION
		
		/// <summary>
		/// initializes the form
		/// </summary>
		/// <param name="FormCaption">the caption for the form</param>
		/// <param name="WizardCaption">the caption for the wizard step</param>
		/// <param name="CaptionImage">the image at the top of the caption</param>
		/// <param name="StepIndex">the current step</param>
		/// <param name="StepCount">the number of steps in the wizard</param>
		/// <param name="EnableBack">enable/disable the back button</param>
		/// <param name="EnableNext">enable/disable the next button</param>
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// StepIndex equals StepCount, so this is the final step; the form caption resource is
			// formatted with "2" and "2".
			StepIndex = 2;
			StepCount = 2;
			FormCaption = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_CAPTION", StepIndex.ToString(), StepCount.ToString());
			WizardCaption = Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_CAPTION");
			// Only the image is taken from picCaption; the picture box itself is designed as
			// invisible.
			CaptionImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			// Setting a radio's Checked unchecks its sibling and raises CheckedChanged, which
			// enables or disables the matching text panel, so the panels follow the restored
			// state.
			try
			{
				// domain
				if (ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
				{
					radioAnyDomain.Checked = true;
				}
				else
				{
					radioDomain.Checked = true;
					txtDomain.Text = ItemDataList.GetItemValueStr("DOMAIN", "");
				}

				if (ItemDataList.GetItemValueBool("USE_DEFAULT_DC", true))
				{
					radioDefaultDC.Checked = true;
				}
				else
				{
					radioOtherDC.Checked = true;
					txtDC.Text = ItemDataList.GetItemValueStr("DC_NAME", "");
				}

				// path
				txtPath.Text = ItemDataList.GetItemValueStr("PATH", "");

				// search sub-containers
				chkSearchSub.Checked = ItemDataList.GetItemValueBool("SEARCH_SUB", true);
				
				// In properties mode the step description panel is hidden, leaving only the input
				// controls.
				if(PropertiesMode == true)
					panelCaption.Visible = false;
			}
			catch (Exception e)
			{
				Utils.frmException fe = new Utils.frmException(e, Folder.Component);
				fe.ShowDialog();
			}
		}

		#endregion INITIALISATION

		#region VALIDATION
		
		/// <summary>
		/// to perform form data validation
		/// </summary>
		/// <param name="ShowMessages">display validation messages</param>
		/// <returns>validation result - true=success, false=failure</returns>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// All values are written to ItemDataList before any check runs, so a failed
				// validation still keeps what the user typed; DOMAIN and DC_NAME are stored even
				// when their radio is not selected.
				ItemDataList.UpdateItem("ANY_DOMAIN", radioAnyDomain.Checked);
				ItemDataList.UpdateItem("DOMAIN", txtDomain.Text);
				ItemDataList.UpdateItem("USE_DEFAULT_DC", radioDefaultDC.Checked);
				ItemDataList.UpdateItem("DC_NAME", txtDC.Text);
				ItemDataList.UpdateItem("PATH", txtPath.Text);
				ItemDataList.UpdateItem("SEARCH_SUB", chkSearchSub.Checked);

				// Checks run in order (domain, then controller, then path), and the first failure
				// returns false with one message at most; only an empty string fails, so
				// whitespace passes.
				if (radioDomain.Checked && txtDomain.Text.Length == 0)
				{
					// With ShowMessages false the check is silent and only the return value
					// reports the failure.
					if (ShowMessages)
					{
						MessageBox.Show(this,
							Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_VALIDATION_NODOMAINSPECIFIED"),
							Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}
					return false;
				}

				if (radioOtherDC.Checked && txtDC.Text.Length == 0)
				{
					if (ShowMessages)
					{
						MessageBox.Show(this,
							Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_VALIDATION_NOSERVERSPECIFIED"),
							Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}
					return false;
				}

				// The path is required in every case, unlike the domain and controller, which are
				// required only when their specific option is chosen.
				if (txtPath.Text.Length == 0)
				{
					if (ShowMessages)
					{
						MessageBox.Show(this,
							Resources.ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_RECIP_AD_STEP2_VALIDATION_NOPATHSPECIFIED"),
							Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							MessageBoxButtons.OK,
							MessageBoxIcon.Information);
					}
					return false;
				}
			}
			catch (Exception e)
			{
				Utils.frmException fe = new Utils.frmException(e, Folder.Component);
				fe.ShowDialog();
			}

			return true;
		}

		#endregion VALIDATION

		#region FORM HANDLING
		
		/// <summary>
		/// gets the control containing the previous step
		/// </summary>
		/// <returns>Return a UserControl containing the previous step.</returns>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// A new ucStep1_RECIP is created on each back navigation.
				return new ucStep1_RECIP();
			}
			catch (Exception e)
			{
				Utils.frmException fe = new Utils.frmException(e, Folder.Component);
				fe.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// gets the control containing the next step
		/// </summary>
		/// <returns>Return null.</returns>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// The table is opened through the shared Codebase object, and success is judged by
				// its errorCode after construction rather than by an exception.
				Data4 myPROFILESTable = new Data4(Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError fde = new Utils.frmDataError(Folder.Component.Computer.Codebase);
					fde.ShowDialog();
					fde.Dispose();
					// On an open failure the error dialog is shown and no row is written.
					return null;
				}

				// data fields
				Field4 f_RECIP_ID = new Field4(myPROFILESTable, "RECIP_ID");
				Field4 f_TYPE = new Field4(myPROFILESTable, "TYPE");
				Field4 f_ENABLE = new Field4(myPROFILESTable, "ENABLE");
				Field4 f_ANY_DOMAIN = new Field4(myPROFILESTable, "ANY_DOMAIN");
				Field4 f_DOMAIN = new Field4(myPROFILESTable, "DOMAIN");
				Field4 f_DOM_HASH = new Field4(myPROFILESTable, "DOM_HASH");
				Field4 f_DOM_AHASH = new Field4(myPROFILESTable, "DOM_AHASH");
				Field4 f_HAS_WLDCRD = new Field4(myPROFILESTable, "HAS_WLDCRD");
				Field4 f_DOM_REGEX = new Field4(myPROFILESTable, "DOM_REGEX");
				Field4 f_DEF_SERVER = new Field4(myPROFILESTable, "DEF_SERVER");
				Field4 f_SERVER = new Field4(myPROFILESTable, "SERVER");
				Field4 f_PATH = new Field4(myPROFILESTable, "PATH");
				Field4 f_SEARCH_SUB = new Field4(myPROFILESTable, "SEARCH_SUB");
				Field4 f_ORDER_ID = new Field4(myPROFILESTable, "ORDER_ID");
				Field4 f_ARCHIVE = new Field4(myPROFILESTable, "ARCHIVE");
				Field4 f_ARCHIVE_ID = new Field4(myPROFILESTable, "ARCHIVE_ID");
				Field4 f_ARCH_ALL = new Field4(myPROFILESTable, "ARCH_ALL");
				Field4 f_FOLDER_ID = new Field4(myPROFILESTable, "FOLDER_ID");
				Field4 f_C_DATE = new Field4(myPROFILESTable, "C_DATE");
				Field4 f_C_USER = new Field4(myPROFILESTable, "C_USER");
				Field4 f_LM_DATE = new Field4(myPROFILESTable, "LM_DATE");
				Field4 f_LM_USER = new Field4(myPROFILESTable, "LM_USER");

				// The whole table is locked before the next key values are computed, so both
				// numbers are taken while the lock is held, and the new record buffer is blanked
				// before any field is assigned.
				myPROFILESTable.lockAll();
				myPROFILESTable.appendStart();
				myPROFILESTable.blank();

				// RECIP_ID and ORDER_ID each get the next value from their own column, so a new
				// entry is placed after the existing ones in order.
				int PKID = Utils.DataUtils.GetNextPKEx(myPROFILESTable, f_RECIP_ID.name());
				int ORDER_ID = Utils.DataUtils.GetNextPKEx(myPROFILESTable, f_ORDER_ID.name());

				f_RECIP_ID.assignInt(PKID);
				// TYPE comes from ItemDataList with a default of 0 and is not set by this step;
				// new entries are always created enabled.
				f_TYPE.assignInt(ItemDataList.GetItemValueInt("TYPE", 0));
				f_ENABLE.assignInt(1);
				// For "any domain", every domain-related field is cleared: strings get a single
				// "\x0" and the numeric hash and wildcard flag get 0.
				if(ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
				{
					f_ANY_DOMAIN.assignInt(1);
					f_DOMAIN.assign("\x0");
					f_DOM_HASH.assignInt(0);
					f_DOM_AHASH.assign("\x0");
					f_HAS_WLDCRD.assignInt(0);
					f_DOM_REGEX.assign("\x0");
				}
				else
				{
					f_ANY_DOMAIN.assignInt(0);
					// String fields written with assign have "\x0" appended after the value, while
					// the assignUnicode fields below get the value alone.
					f_DOMAIN.assign(ItemDataList.GetItemValueStr("DOMAIN", "") + "\x0");
					// DOM_HASH is the .NET hash of the lower-cased domain, and DOM_AHASH is the
					// GetAltHashCode result of the same lower-cased text, so "Mail.Example" and
					// "mail.example" store the same hashes.
					f_DOM_HASH.assignInt(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
					f_DOM_AHASH.assign(Utils.MiscUtils.GetAltHashCode(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\x0");
					// The wildcard test and the regex mask use the domain as typed, not
					// lower-cased; without a wildcard, DOM_REGEX is left empty and HAS_WLDCRD is
					// 0.
					if(Utils.MiscUtils.StringHasWildcard(ItemDataList.GetItemValueStr("DOMAIN", "")) == true)
					{
						f_HAS_WLDCRD.assignInt(1);
						f_DOM_REGEX.assign(Utils.MiscUtils.CreateAttachEmailRegexMask(ItemDataList.GetItemValueStr("DOMAIN", "")) + "\x0");
					}
					else
					{
						f_HAS_WLDCRD.assignInt(0);
						f_DOM_REGEX.assign("\x0");
					}
				}
				// Booleans are stored as 1 or 0; the false defaults here apply only if
				// ValidateData has not stored the items.
				f_DEF_SERVER.assignInt(ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) == true ? 1 : 0);
				// The controller name is written as it stands even when the default controller is
				// selected; SavePropertyData instead writes an empty name in that case.
				f_SERVER.assignUnicode(ItemDataList.GetItemValueStr("DC_NAME", ""));
				f_PATH.assignUnicode(ItemDataList.GetItemValueStr("PATH", ""));
				f_SEARCH_SUB.assignInt(ItemDataList.GetItemValueBool("SEARCH_SUB", false) == true ? 1 : 0);
				f_ORDER_ID.assignInt(ORDER_ID);
				// The archive values come from ItemDataList and are not edited on this step.
				f_ARCHIVE.assignInt(ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) == true ? 1 : 0);
				f_ARCHIVE_ID.assignInt(ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
				// ARCH_ALL is stored inverted: ARCHIVE_TRIGGERED true gives 0 and false gives 1,
				// and LoadPropertyData maps 0 back to true.
				f_ARCH_ALL.assignInt(ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) == true ? 0 : 1);
				// The row is tied to the folder this step belongs to.
				f_FOLDER_ID.assignInt(Folder.FolderID);
				// Timestamps are stored as 14-digit yyyyMMddHHmmss text; the creation and
				// modification stamps come from separate DateTime.Now calls, so they can differ by
				// a second.
				f_C_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\x0");
				f_C_USER.assignUnicode(Folder.Component.Computer.User.Username);
				f_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\x0");
				f_LM_USER.assignUnicode(Folder.Component.Computer.User.Username);

				// append commits the filled buffer as a new record; the table is then unlocked and
				// closed.
				myPROFILESTable.append();

				myPROFILESTable.unlock();
				myPROFILESTable.close();
			}
			catch (Exception e)
			{
				Utils.frmException fe = new Utils.frmException(e, Folder.Component);
				fe.ShowDialog();
			}
			// Returns null both after a successful append and after a reported error.
			return null;
		}
		#endregion FORM HANDLING

		#region ITEM MANAGEMENT
		
		/// <summary>
		/// event that occurs when there is a request to load the property data
		/// </summary>
		/// <param name="ItemIdentifier">identification of the property to load</param>
		/// <returns>if you wish the item to be added to the folder browser</returns>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			// The locals collect one row's values first, and ItemDataList is filled with them only
			// after the row has been read and the table closed.
			Utils.ProgressFormEx frmPro;
			string tempName = "";
			string tempDesc = "";

			bool checkAnyDomain = false;
			string textDomain = "";
			bool checkUseDefaultDC = false;
			string textDomainController = "";

			string textPath = "";
			bool checkSearchSub = false;
			bool checkEnabled = false;
			string tempCreated = "";
			string tempCreatedBy = "";
			string tempLastModified = "";
			string tempLastModifiedBy = "";

			try
			{
				// The progress form is closed before the "not found" message box and at the end of
				// a successful load.
				frmPro = new Utils.ProgressFormEx(Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
				
				Data4 myPROFILESTable = new Data4(Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError fde = new Utils.frmDataError(Folder.Component.Computer.Codebase);
					fde.ShowDialog();
					fde.Dispose();
					return false;
				}

				// data fields
				Field4 f_RECIP_ID = new Field4(myPROFILESTable, "RECIP_ID");
				Field4 f_TYPE = new Field4(myPROFILESTable, "TYPE");
				Field4 f_ENABLE = new Field4(myPROFILESTable, "ENABLE");
				Field4 f_ANY_DOMAIN = new Field4(myPROFILESTable, "ANY_DOMAIN");
				Field4 f_DOMAIN = new Field4(myPROFILESTable, "DOMAIN");
				Field4 f_DEF_SERVER = new Field4(myPROFILESTable, "DEF_SERVER");
				Field4 f_SERVER = new Field4(myPROFILESTable, "SERVER");
				Field4 f_PATH = new Field4(myPROFILESTable, "PATH");
				Field4 f_SEARCH_SUB = new Field4(myPROFILESTable, "SEARCH_SUB");
				Field4 f_ORDER_ID = new Field4(myPROFILESTable, "ORDER_ID");
				Field4 f_ARCHIVE = new Field4(myPROFILESTable, "ARCHIVE");
				Field4 f_ARCHIVE_ID = new Field4(myPROFILESTable, "ARCHIVE_ID");
				Field4 f_ARCH_ALL = new Field4(myPROFILESTable, "ARCH_ALL");
				Field4 f_FOLDER_ID = new Field4(myPROFILESTable, "FOLDER_ID");
				Field4 f_C_DATE = new Field4(myPROFILESTable, "C_DATE");
				Field4 f_C_USER = new Field4(myPROFILESTable, "C_USER");
				Field4 f_LM_DATE = new Field4(myPROFILESTable, "LM_DATE");
				Field4 f_LM_USER = new Field4(myPROFILESTable, "LM_USER");

				// query for filter data
				Relate4set rel = new Relate4set(myPROFILESTable);
				// The filter is built by text concatenation, so an identifier of "42" gives the
				// query "RECIP_ID=42"; only the first matching row (after top) is read.
				rel.querySet("RECIP_ID=" + ItemIdentifier);
				rel.top();
				// eof() returning 0 means top() found a matching row.
				if(rel.eof() == 0)
				{
					// The item's display name is taken from the DOMAIN field.
					tempName = f_DOMAIN.str();
					checkAnyDomain = f_ANY_DOMAIN.getInt() == 1 ? true : false;
					textDomain = f_DOMAIN.str();
					checkUseDefaultDC = f_DEF_SERVER.getInt() == 1 ? true : false;
					textDomainController = f_SERVER.str();
					textPath = f_PATH.str();
					checkSearchSub = f_SEARCH_SUB.getInt() == 1 ? true : false;
					checkEnabled = f_ENABLE.getInt() == 1 ? true : false;
					tempCreated = f_C_DATE.str();
					tempCreatedBy = f_C_USER.str();
					tempLastModified = f_LM_DATE.str();
					tempLastModifiedBy = f_LM_USER.str();

					// The archive settings go straight into ItemDataList, and ARCHIVE_NAME is
					// looked up in PP4_ARCHIVES by the stored ARCHIVE_ID.
					ItemDataList.UpdateItem("ENABLE_ARCHIVING", f_ARCHIVE.getInt() == 1 ? true : false);
					ItemDataList.UpdateItem("ARCHIVE_ID", f_ARCHIVE_ID.getInt());
					ItemDataList.UpdateItem("ARCHIVE_TRIGGERED", f_ARCH_ALL.getInt() == 0 ? true : false);
					ItemDataList.UpdateItem("ARCHIVE_NAME", Utils.DataUtils.GetTableValue(Folder.Component.Computer.Codebase, "PP4_ARCHIVES", "ARCHIVE_ID=" + f_ARCHIVE_ID.getInt().ToString(), "NAME"));
				}
				else
				{
					frmPro.CloseIt();
					MessageBox.Show(this,
						Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read entry"),
						Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return false;
				}
				// The relation is freed before the table is closed, both here and in
				// SavePropertyData.
				rel.free();
				myPROFILESTable.close();

				// save info in our list
				ItemDataList.UpdateItem("PKID", System.Convert.ToInt32(ItemIdentifier));
				ItemDataList.UpdateItem("NAME", tempName);
				// DESC is always stored as an empty string, because tempDesc is never assigned.
				ItemDataList.UpdateItem("DESC", tempDesc);
				ItemDataList.UpdateItem("ANY_DOMAIN", checkAnyDomain);
				ItemDataList.UpdateItem("DOMAIN", textDomain);
				ItemDataList.UpdateItem("USE_DEFAULT_DC", checkUseDefaultDC);
				ItemDataList.UpdateItem("DC_NAME", textDomainController);
				ItemDataList.UpdateItem("PATH", textPath);
				ItemDataList.UpdateItem("SEARCH_SUB", checkSearchSub);
				// ENABLED is the key name in ItemDataList, while the column written on creation is
				// ENABLE.
				ItemDataList.UpdateItem("ENABLED", checkEnabled);
				ItemDataList.UpdateItem("C_DATE", tempCreated);
				ItemDataList.UpdateItem("C_USER", tempCreatedBy);
				ItemDataList.UpdateItem("LM_DATE", tempLastModified);
				ItemDataList.UpdateItem("LM_USER", tempLastModifiedBy);

				frmPro.CloseIt();
			}
			catch (Exception e)
			{
				Utils.frmException fe = new Utils.frmException(e, Folder.Component);
				fe.ShowDialog();
			}
			return true;
		}
		
		/// <summary>
		/// event that occurs when there is a request to save the property data
		/// </summary>
		/// <returns>is the save operation successful</returns>
		public override bool SavePropertyData()
		{
			Utils.ProgressFormEx frmPro;
			try
			{
				// Unlike the load progress form, this one is given the hosting form as its owner.
				frmPro = new Utils.ProgressFormEx(FindForm(), Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				Data4 myPROFILESTable = new Data4(Folder.Component.Computer.Codebase, "PP4_RECIPVER");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					Utils.frmDataError fde = new Utils.frmDataError(Folder.Component.Computer.Codebase);
					fde.ShowDialog();
					fde.Dispose();
					return false;
				}

				// data fields
				Field4 f_ENABLE = new Field4(myPROFILESTable, "ENABLE");
				Field4 f_ANY_DOMAIN = new Field4(myPROFILESTable, "ANY_DOMAIN");
				Field4 f_DOMAIN = new Field4(myPROFILESTable, "DOMAIN");
				Field4 f_DOM_HASH = new Field4(myPROFILESTable, "DOM_HASH");
				Field4 f_DOM_AHASH = new Field4(myPROFILESTable, "DOM_AHASH");
				Field4 f_HAS_WLDCRD = new Field4(myPROFILESTable, "HAS_WLDCRD");
				Field4 f_DOM_REGEX = new Field4(myPROFILESTable, "DOM_REGEX");
				Field4 f_DEF_SERVER = new Field4(myPROFILESTable, "DEF_SERVER");
				Field4 f_SERVER = new Field4(myPROFILESTable, "SERVER");
				Field4 f_PATH = new Field4(myPROFILESTable, "PATH");
				Field4 f_SEARCH_SUB = new Field4(myPROFILESTable, "SEARCH_SUB");
				Field4 f_ARCHIVE = new Field4(myPROFILESTable, "ARCHIVE");
				Field4 f_ARCHIVE_ID = new Field4(myPROFILESTable, "ARCHIVE_ID");
				Field4 f_ARCH_ALL = new Field4(myPROFILESTable, "ARCH_ALL");
				Field4 f_LM_DATE = new Field4(myPROFILESTable, "LM_DATE");
				Field4 f_LM_USER = new Field4(myPROFILESTable, "LM_USER");

				// query for filter data
				Relate4set rel = new Relate4set(myPROFILESTable);
				// The row is found through the PKID item, so LoadPropertyData must run first; with
				// the empty default the query becomes "RECIP_ID=" and the not-found branch
				// follows.
				rel.querySet("RECIP_ID=" + ItemDataList.GetItemValueStr("PKID", ""));
				rel.top();
				if(rel.eof() == 0)
				{
					// Only the editable fields of the current row are overwritten; RECIP_ID, TYPE,
					// ORDER_ID, FOLDER_ID and the creation stamp stay as created.
					myPROFILESTable.lockAll();

					// The domain fields are derived in the same way as in GetNextStep.
					if(ItemDataList.GetItemValueBool("ANY_DOMAIN", true))
					{
						f_ANY_DOMAIN.assignInt(1);
						f_DOMAIN.assign("\x0");
						f_DOM_HASH.assignInt(0);
						f_DOM_AHASH.assign("\x0");
						f_HAS_WLDCRD.assignInt(0);
						f_DOM_REGEX.assign("\x0");
					}
					else
					{
						f_ANY_DOMAIN.assignInt(0);
						f_DOMAIN.assign(ItemDataList.GetItemValueStr("DOMAIN", "") + "\x0");
						f_DOM_HASH.assignInt(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower().GetHashCode());
						f_DOM_AHASH.assign(Utils.MiscUtils.GetAltHashCode(ItemDataList.GetItemValueStr("DOMAIN", "").ToLower()) + "\x0");
						if(Utils.MiscUtils.StringHasWildcard(ItemDataList.GetItemValueStr("DOMAIN", "")) == true)
						{
							f_HAS_WLDCRD.assignInt(1);
							f_DOM_REGEX.assign(Utils.MiscUtils.CreateAttachEmailRegexMask(ItemDataList.GetItemValueStr("DOMAIN", "")) + "\x0");
						}
						else
						{
							f_HAS_WLDCRD.assignInt(0);
							f_DOM_REGEX.assign("\x0");
						}
					}
					f_DEF_SERVER.assignInt(ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) == true ? 1 : 0);
					// When the default controller is used, the stored server name is cleared
					// rather than keeping a stale name.
					f_SERVER.assignUnicode(ItemDataList.GetItemValueBool("USE_DEFAULT_DC", false) == true ? "" : ItemDataList.GetItemValueStr("DC_NAME", ""));
					f_PATH.assignUnicode(ItemDataList.GetItemValueStr("PATH", ""));
					f_SEARCH_SUB.assignInt(ItemDataList.GetItemValueBool("SEARCH_SUB", false) == true ? 1 : 0);
					f_ARCHIVE.assignInt(ItemDataList.GetItemValueBool("ENABLE_ARCHIVING", false) == true ? 1 : 0);
					f_ARCHIVE_ID.assignInt(ItemDataList.GetItemValueInt("ARCHIVE_ID", 0));
					f_ARCH_ALL.assignInt(ItemDataList.GetItemValueBool("ARCHIVE_TRIGGERED", false) == true ? 0 : 1);
					// Only the last-modified stamp and user are refreshed on save.
					f_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\x0");
					f_LM_USER.assignUnicode(Folder.Component.Computer.User.Username);

					myPROFILESTable.unlock();
				}
				else
				{
					// On the not-found path, resources are released and the progress form is
					// closed before the error is shown and false is returned.
					rel.free();
					myPROFILESTable.close();

					frmPro.CloseIt();
					MessageBox.Show(this,
						Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write entry"),
						Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return false;
				}
				rel.free();
				myPROFILESTable.close();

				frmPro.CloseIt();
			}
			catch (Exception e)
			{
				Utils.frmException fe = new Utils.frmException(e, Folder.Component);
				fe.ShowDialog();
			}
			
			return true;
		}
		
		#endregion ITEM MANAGEMENT
		
		#endregion

		#region ▪ EVENT HANDLERS ▪

		#region CONTROLS

		/// <summary>
		/// Keeps the controller box and its browse button usable only while the named-controller
		/// option is selected.
		/// </summary>
		private void radioOtherDC_CheckedChanged(object sender, System.EventArgs e)
		{
			panelDC.Enabled = radioOtherDC.Checked;
		}

		private void btnDCBrowse_Click(object sender, System.EventArgs e)
		{
			// The controller list is read while a progress form is shown, and that form is closed
			// before the selection dialog opens.
			Utils.frmSelectComputer frmSelectComputer = new Utils.frmSelectComputer();
			Utils.ProgressFormEx fpPro = new Utils.ProgressFormEx(Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			frmSelectComputer.ReadDomainControllerComputerList();
			fpPro.CloseIt();
			// txtDC changes only when the dialog returns OK; the dialog is disposed in either
			// case.
			if (frmSelectComputer.ShowDialog(this) == DialogResult.OK)
			{
				txtDC.Text = frmSelectComputer.ComputerName;
			}
			frmSelectComputer.Dispose();
		}

		private void btnPathBrowse_Click(object sender, System.EventArgs e)
		{
			// display the dialog
			Utils.frmBrowseForADRoot frmBrowseForADRoot = new Utils.frmBrowseForADRoot(radioOtherDC.Checked ? txtDC.Text : "", "", "");
			Utils.ProgressFormEx fpPro = new Utils.ProgressFormEx(Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
			frmBrowseForADRoot.FillADList();
			fpPro.CloseIt();
			if (frmBrowseForADRoot.ShowDialog(this) == DialogResult.OK)
			{
				// The chosen root node replaces the path text only when the dialog returns OK.
				txtPath.Text = frmBrowseForADRoot.RootNode;
			}
			frmBrowseForADRoot.Dispose();
		}

		/// <summary>
		/// Keeps the domain text box usable only while the specific-domain option is selected.
		/// </summary>
		private void radioDomain_CheckedChanged(object sender, System.EventArgs e)
		{
			panelDomain.Enabled = radioDomain.Checked;
		}

		#endregion CONTROLS

		#endregion ▪ EVENT HANDLERS ▪

		#region ▪ WINDOWS FORM DESIGNER GENERATED CODE ▪

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_RECIP_AD));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.radioDefaultDC = new System.Windows.Forms.RadioButton();
			this.radioOtherDC = new System.Windows.Forms.RadioButton();
			this.panelDC = new System.Windows.Forms.Panel();
			this.txtDC = new System.Windows.Forms.TextBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnDCBrowse = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblPath = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.btnPathBrowse = new System.Windows.Forms.Button();
			this.chkSearchSub = new System.Windows.Forms.CheckBox();
			this.radioAnyDomain = new System.Windows.Forms.RadioButton();
			this.radioDomain = new System.Windows.Forms.RadioButton();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panelDomain = new System.Windows.Forms.Panel();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelDC.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel8.SuspendLayout();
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
			this.panelCaption.Size = new System.Drawing.Size(472, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(472, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// radioDefaultDC
			// 
			this.radioDefaultDC.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDefaultDC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDefaultDC.Location = new System.Drawing.Point(0, 96);
			this.radioDefaultDC.Name = "radioDefaultDC";
			this.radioDefaultDC.Size = new System.Drawing.Size(472, 20);
			this.radioDefaultDC.TabIndex = 1;
			this.radioDefaultDC.Text = "use default domain controller";
			// 
			// radioOtherDC
			// 
			this.radioOtherDC.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioOtherDC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioOtherDC.Location = new System.Drawing.Point(0, 116);
			this.radioOtherDC.Name = "radioOtherDC";
			this.radioOtherDC.Size = new System.Drawing.Size(472, 20);
			this.radioOtherDC.TabIndex = 2;
			this.radioOtherDC.Text = "use the following domain controller:";
			this.radioOtherDC.CheckedChanged += new System.EventHandler(this.radioOtherDC_CheckedChanged);
			// 
			// panelDC
			// 
			this.panelDC.Controls.Add(this.txtDC);
			this.panelDC.Controls.Add(this.panel4);
			this.panelDC.Controls.Add(this.panel3);
			this.panelDC.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDC.Enabled = false;
			this.panelDC.Location = new System.Drawing.Point(0, 136);
			this.panelDC.Name = "panelDC";
			this.panelDC.Size = new System.Drawing.Size(472, 24);
			this.panelDC.TabIndex = 3;
			// 
			// txtDC
			// 
			this.txtDC.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDC.Location = new System.Drawing.Point(12, 0);
			this.txtDC.Name = "txtDC";
			this.txtDC.Size = new System.Drawing.Size(436, 21);
			this.txtDC.TabIndex = 0;
			this.txtDC.Text = "";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(12, 24);
			this.panel4.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btnDCBrowse);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(448, 0);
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
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 160);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(472, 4);
			this.panel5.TabIndex = 15;
			// 
			// lblPath
			// 
			this.lblPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPath.Location = new System.Drawing.Point(0, 164);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(472, 16);
			this.lblPath.TabIndex = 4;
			this.lblPath.Text = "path:";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.txtPath);
			this.panel6.Controls.Add(this.panel8);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 180);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(472, 24);
			this.panel6.TabIndex = 5;
			// 
			// txtPath
			// 
			this.txtPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPath.Location = new System.Drawing.Point(0, 0);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(448, 21);
			this.txtPath.TabIndex = 1;
			this.txtPath.Text = "";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.btnPathBrowse);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel8.Location = new System.Drawing.Point(448, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(24, 24);
			this.panel8.TabIndex = 0;
			// 
			// btnPathBrowse
			// 
			this.btnPathBrowse.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnPathBrowse.Location = new System.Drawing.Point(0, 0);
			this.btnPathBrowse.Name = "btnPathBrowse";
			this.btnPathBrowse.Size = new System.Drawing.Size(24, 21);
			this.btnPathBrowse.TabIndex = 0;
			this.btnPathBrowse.Text = "...";
			this.btnPathBrowse.Click += new System.EventHandler(this.btnPathBrowse_Click);
			// 
			// chkSearchSub
			// 
			this.chkSearchSub.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkSearchSub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSearchSub.Location = new System.Drawing.Point(0, 204);
			this.chkSearchSub.Name = "chkSearchSub";
			this.chkSearchSub.Size = new System.Drawing.Size(472, 20);
			this.chkSearchSub.TabIndex = 6;
			this.chkSearchSub.Text = "search sub-containers";
			// 
			// radioAnyDomain
			// 
			this.radioAnyDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioAnyDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioAnyDomain.Location = new System.Drawing.Point(0, 0);
			this.radioAnyDomain.Name = "radioAnyDomain";
			this.radioAnyDomain.Size = new System.Drawing.Size(472, 19);
			this.radioAnyDomain.TabIndex = 0;
			this.radioAnyDomain.Text = "any domain";
			// 
			// radioDomain
			// 
			this.radioDomain.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioDomain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioDomain.Location = new System.Drawing.Point(0, 19);
			this.radioDomain.Name = "radioDomain";
			this.radioDomain.Size = new System.Drawing.Size(472, 19);
			this.radioDomain.TabIndex = 1;
			this.radioDomain.Text = "the following domain:";
			this.radioDomain.CheckedChanged += new System.EventHandler(this.radioDomain_CheckedChanged);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.panelDomain);
			this.panel7.Controls.Add(this.radioDomain);
			this.panel7.Controls.Add(this.radioAnyDomain);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 32);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(472, 64);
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
			this.panelDomain.Size = new System.Drawing.Size(472, 21);
			this.panelDomain.TabIndex = 2;
			// 
			// txtDomain
			// 
			this.txtDomain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDomain.Location = new System.Drawing.Point(12, 0);
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.Size = new System.Drawing.Size(460, 21);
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
			// ucStep2_RECIP_AD
			// 
			this.Controls.Add(this.chkSearchSub);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panelDC);
			this.Controls.Add(this.radioOtherDC);
			this.Controls.Add(this.radioDefaultDC);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_RECIP_AD";
			this.Size = new System.Drawing.Size(472, 324);
			this.panelCaption.ResumeLayout(false);
			this.panelDC.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panelDomain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion ▪ WINDOWS FORM DESIGNER GENERATED CODE ▪
	}
}
