/*
 * Shows the license serial numbers stored in the PP4_LICENSES table of a computer, checks each one
 * with the license validator and lists the results in a grid, where the user can add or remove
 * serials. The constructor only sets up text and columns; the grid stays empty until a caller runs
 * the public FillList. FillList first calls FillLicenseList to reload the serial list field, then
 * validates each serial and builds one row per serial. Add and Remove change the table, set
 * bHasChanged and refill the grid. OK rereads the table, works out the overall license state and
 * writes it onto the Computer object. Every handler catches its own exceptions and shows them in
 * frmException.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using PP4_LicVerLib;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmLicenses : System.Windows.Forms.Form
	{
		#region Components

		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelBottom_sep4;
		private System.Windows.Forms.Panel panelLicButtons;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Panel panelLic_buttons_sep1;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Panel panelItems_sep1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.Button btnClose;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colSerial;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colProduct;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colUserCount;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private Xceed.Grid.Column colExpires;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
		private Xceed.Grid.DataCell celldataRowTemplate1column15;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;

		#endregion

		#region Declarations

		/// <summary>
		/// Target computer: its Codebase handle opens every table used here, and btnClose writes
		/// the computed license state back onto it. It is set only after InitializeComponent and
		/// the layout load, so an exception in either one passes null to frmException.
		/// </summary>
		private PP_Computer Computer = null;
		/// <summary>
		/// Serials read from PP4_LICENSES with dashes removed, rebuilt on every FillList call. The
		/// locals named Licenses in FillList, btnAdd_Click and btnClose_Click hide this field,
		/// which is why FillList reads it through this.Licenses.
		/// </summary>
		private ArrayList Licenses = null;

		#endregion

		#region Constructor\Destructor

		public frmLicenses(PP_Computer Computer)
		{
			try 
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// load sizing info
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				this.Computer = Computer;

				Licenses = new ArrayList();
				this.Text = ResourceUtils.GetString("FRM_LICENSES_CAPTION");
				lblTitle.Text = Resources.ResourceUtils.GetString("FRM_LICENSES_CAPTION");
				lblDesc.Text = Resources.ResourceUtils.GetString("FRM_LICENSES_LBLDESC");

				// The IMAGE column holds an int that the viewer uses as an index into
				// imagelistItems; FillList stores 0 for a license the validator reports as
				// evaluation and 1 otherwise.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);
				colSerial.Title = Resources.ResourceUtils.GetString("FRM_LICENSES_COLSERIAL");
				colProduct.Title = Resources.ResourceUtils.GetString("FRM_LICENSES_COLPRODUCT");
				colType.Title = Resources.ResourceUtils.GetString("FRM_LICENSES_COLTYPE");
				colUserCount.Title = Resources.ResourceUtils.GetString("FRM_LICENSES_COLUSERS");
				colExpires.Title = Resources.ResourceUtils.GetString("FRM_LICENSES_COLEXPIRES");

				btnAdd.Text = Resources.ResourceUtils.GetString("BTN_ADD");
				btnRemove.Text = Resources.ResourceUtils.GetString("BTN_REMOVE");
				btnClose.Text = Resources.ResourceUtils.GetString("BTN_OK");
				btnHelp.Text = Resources.ResourceUtils.GetString("BTN_HELP");
			} 
			catch (Exception ex) 
			{
				frmException f = new frmException(ex, this.Computer);
				f.ShowDialog();
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Sizing is saved and components disposed only on an explicit Dispose, not from
				// the finalizer path, while base.Dispose runs in both cases.
				if( disposing )
				{
					// save sizing info
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException f= new frmException(ex, Computer);
				f.ShowDialog();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Uses this form as the progress window's owner; btnAdd_Click and btnRemove_Click call it
		/// after changing the table so the grid shows the new contents.
		/// </summary>
		private void FillList() 
		{
			FillList(this);
		}

		public void FillList(System.Windows.Forms.Form ParentForm)
		{
			try 
			{
                ProgressFormEx progress = new ProgressFormEx(ParentForm,
                    ResourceUtils.GetString("FRM_LICENSES_PROGRESS_READINGLICENSES"), false);

				// Existing rows are cleared first, so repeated calls rebuild the grid instead of
				// adding duplicate rows.
				gridItems.DataRows.Clear();
				FillLicenseList();
				// A fresh collection gets every serial from the reloaded field, in table order, so
				// index i below matches both the validator call and get_Serial(i).
				PP4_LicVerLib.PP4_Licenses Licenses = new PP4_LicVerLib.PP4_LicensesClass();
				foreach (string Serial in this.Licenses) 
					Licenses.AddSerial(Serial);

				PP4_LicVerLib.IValidator Validator = new PP4_LicVerLib.ValidatorClass();

				// The validator takes the license index as a short, so the loop counter is a short
				// too.
				for (short i = 0; i < Licenses.Count; i++) 
				{
					// Defaults used when validation throws: AppType "" falls to the unknown
					// product, and LicenseType -1 matches no case below, which leaves TYPE,
					// USER_COUNT and EXPIRES empty while the row is still added.
					bool bEval = false;
					string AppType = "";
					short LicenseType = -1;
					int UserCount = 0;
					string ExpirationDate = "";
					try 
					{
						bool bFSO, bNS;
						Validator.ValidateLicense(Licenses, i, out bEval, out AppType, out LicenseType, out UserCount, out ExpirationDate, out bFSO, out bNS);
					}
					catch 
					{
						bEval = false;
					}

					DataRow newRow = gridItems.DataRows.AddNew();
					// Tag keeps the serial as the collection returns it, and btnRemove_Click uses
					// it in its query; the SERIAL cell gets the formatted form for display only.
					newRow.Tag = Licenses.get_Serial(i);

					((CellRow)newRow).Cells["IMAGE"].Value = (bEval ? 0 : 1);
					((CellRow)newRow).Cells["SERIAL"].Value = MiscUtils.FormatSerialNumber(Licenses.get_Serial(i));
	
					// AppType is trimmed before matching, so trailing spaces from the validator
					// still pick the right product text.
					switch (AppType.Trim()) 
					{
						case PP4_LicVerLib.ValidatorConstants.APPTYPE_PPA :
							((CellRow)newRow).Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLARCHIVER");
							break;

						case PP4_LicVerLib.ValidatorConstants.APPTYPE_PPD :
							((CellRow)newRow).Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLDISCLAIMERS");
							break;

						case PP4_LicVerLib.ValidatorConstants.APPTYPE_PPS :
							((CellRow)newRow).Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLANTISPAM");
							break;

						case PP4_LicVerLib.ValidatorConstants.APPTYPE_PPZ :
							((CellRow)newRow).Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLZIP");
							break;

						case PP4_LicVerLib.ValidatorConstants.APPTYPE_PPE :
							((CellRow)newRow).Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_POLICYPATROLENTERPRISE");
							break;

						default :
							((CellRow)newRow).Cells["PRODUCT"].Value = ResourceUtils.GetString("FRM_LICENSES_APPTYPE_UNKNOWN");
							break;
					}

					// Evaluation rows always show unlimited users plus the expiry date.
					// Production, additional-users and not-for-resale rows show the user count and
					// never expire. Promotion rows show the count and the date. A count of -1
					// means unlimited: UserCount 50 shows "50", and -1 shows the unlimited text.
					switch (LicenseType) 
					{
						case (short) PP4_LicVerLib.ValidatorConstants.ELicenseType.ELT_EVALUATION:
							((CellRow)newRow).Cells["TYPE"].Value = ResourceUtils.GetString("FRM_LICENSES_LICTYPE_EVALUATION");
							((CellRow)newRow).Cells["USER_COUNT"].Value = ResourceUtils.GetString("FRM_LICENSES_UNLIMITEDUSERS");
							((CellRow)newRow).Cells["EXPIRES"].Value = ExpirationDate;
							break;

						case (short)PP4_LicVerLib.ValidatorConstants.ELicenseType.ELT_PRODUCTION:
							((CellRow)newRow).Cells["TYPE"].Value = ResourceUtils.GetString("FRM_LICENSES_LICTYPE_PRODUCTION");
							((CellRow)newRow).Cells["USER_COUNT"].Value = (UserCount != -1 ? UserCount.ToString() : ResourceUtils.GetString("FRM_LICENSES_UNLIMITEDUSERS"));
							((CellRow)newRow).Cells["EXPIRES"].Value = ResourceUtils.GetString("FRM_LICENSES_LICENSENEVEREXPIRE");
							break;

						case (short)PP4_LicVerLib.ValidatorConstants.ELicenseType.ELT_ADDITIONAL_USERS:
							((CellRow)newRow).Cells["TYPE"].Value = ResourceUtils.GetString("FRM_LICENSES_LICTYPE_ADDITIONALUSERS");
							((CellRow)newRow).Cells["USER_COUNT"].Value = (UserCount != -1 ? UserCount.ToString() : ResourceUtils.GetString("FRM_LICENSES_UNLIMITEDUSERS"));
							((CellRow)newRow).Cells["EXPIRES"].Value = ResourceUtils.GetString("FRM_LICENSES_LICENSENEVEREXPIRE");
							break;

						case (short)PP4_LicVerLib.ValidatorConstants.ELicenseType.ELT_NOTFORRESALE:
							((CellRow)newRow).Cells["TYPE"].Value = ResourceUtils.GetString("FRM_LICENSES_LICTYPE_NOTFORRESALE");
							((CellRow)newRow).Cells["USER_COUNT"].Value = (UserCount != -1 ? UserCount.ToString() : ResourceUtils.GetString("FRM_LICENSES_UNLIMITEDUSERS"));
							((CellRow)newRow).Cells["EXPIRES"].Value = ResourceUtils.GetString("FRM_LICENSES_LICENSENEVEREXPIRE");
							break;

						case (short)PP4_LicVerLib.ValidatorConstants.ELicenseType.ELT_PROMOTION:
							((CellRow)newRow).Cells["TYPE"].Value = ResourceUtils.GetString("FRM_LICENSES_LICTYPE_PROMOTION");
							((CellRow)newRow).Cells["USER_COUNT"].Value = (UserCount != -1 ? UserCount.ToString() : ResourceUtils.GetString("FRM_LICENSES_UNLIMITEDUSERS"));
							((CellRow)newRow).Cells["EXPIRES"].Value = ExpirationDate;
							break;
					}

					((CellRow)newRow).EndEdit();
				}

                progress.CloseIt();
			} 
			catch (Exception ex) 
			{
				frmException f = new frmException(ex, Computer);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// True once Add or Remove has changed the table during this form's life; nothing resets
		/// it.
		/// </summary>
		public bool HasChanged
		{
			get 
			{
				return bHasChanged;
			}
		}

		#endregion

		#region Declarations

		bool bHasChanged = false;

		#endregion

		#region Private Methods

		/// <summary>
		/// Reloads the Licenses field from PP4_LICENSES and leaves the table closed; an exception
		/// is reported and the list keeps whatever was read before it.
		/// </summary>
		private void FillLicenseList() 
		{
			try 
			{
				// Clearing first keeps serials from piling up across repeated FillList calls.
				Licenses.Clear();					// let's always start from scratch

                Data4 dataLic = new Data4(Computer.Codebase, "PP4_LICENSES");
                Field4 fldSerial = new Field4(dataLic, "SERIAL");
                // No index is selected, so top and skip(1) walk the records in physical order
                // until eof returns nonzero.
                dataLic.top();								// no index
                while (dataLic.eof() == 0) 
                { 
                    // Dashes are stripped, so a stored "ABCD-EFGH" becomes "ABCDEFGH" in the list.
                    Licenses.Add(fldSerial.str().Replace("-", ""));
                    dataLic.skip(1);
                }
                dataLic.close();
			} 
			catch (Exception ex) 
			{
				frmException f = new frmException(ex, Computer);
				f.ShowDialog();
			}
		}

		#endregion

		#region Event Handlers

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try 
			{
				// Remove is enabled only while a row is selected; the designer starts it disabled.
				btnRemove.Enabled = (gridItems.SelectedRows.Count > 0);
			} 
			catch (Exception ex) 
			{
				frmException f = new frmException(ex, Computer);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Add flow: get a serial, reject it if it is already stored, validate it alone, confirm
		/// and wipe the table if its product differs from the computer's current one, append it,
		/// reset the expiry notification flags and refill the grid.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try 
			{
				frmAddLicense f = new frmAddLicense();
				if (f.ShowDialog(this) == DialogResult.OK) 
				{
					// The duplicate check compares the serial exactly as entered against the
					// SERIAL field.
					if (DataUtils.RowExistsInTable(Computer.Codebase, "PP4_LICENSES", "SERIAL='" + f.SerialNumber + "'")) 
					{
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_LICENSEALREADYEXISTS"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// first verify the license itself
                    ProgressFormEx progress = new ProgressFormEx(this,
                        ResourceUtils.GetString("FRM_LICENSES_PROGRESS_READINGLICENSES"), false);

					// A single-serial collection, so the new serial is validated at index 0
					// without the stored ones.
					PP4_LicVerLib.PP4_Licenses Licenses = new PP4_LicVerLib.PP4_LicensesClass();
					Licenses.AddSerial(f.SerialNumber);

					PP4_LicVerLib.Validator Validator = new PP4_LicVerLib.ValidatorClass();

					bool bValid = false;
					string AppType = "";
					short LicenseType = 0;
					int UserCount = 0;
					string ExpirationDate = null;
					bool bFSO = false, bNS = false;
					Validator.ValidateLicense(Licenses, 0, out bValid, out AppType, out LicenseType, out UserCount, out ExpirationDate, out bFSO, out bNS);

                    progress.CloseIt();

					if (!bValid) 
					{
						System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_INVALIDLICENSE"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// now see if that license matches this product
					bool bReplaceProduct = false;
					switch (AppType) 
					{
						case PP4_LicVerLib.ValidatorConstants.APPTYPE_PPA :
							bReplaceProduct = (Computer.LicenseType != PP_LicenseTypeEnum.Archiving);
							break;

						case PP4_LicVerLib.ValidatorConstants.APPTYPE_PPD :
							bReplaceProduct = (Computer.LicenseType != PP_LicenseTypeEnum.Disclaimers);
							break;

						case PP4_LicVerLib.ValidatorConstants.APPTYPE_PPZ :
							bReplaceProduct = (Computer.LicenseType != PP_LicenseTypeEnum.Zip);
							break;

						case PP4_LicVerLib.ValidatorConstants.APPTYPE_PPS :
							bReplaceProduct = (Computer.LicenseType != PP_LicenseTypeEnum.AntiSpam);
							break;

						case PP4_LicVerLib.ValidatorConstants.APPTYPE_PPE :
							bReplaceProduct = (Computer.LicenseType != PP_LicenseTypeEnum.Enterprise);
							break;
					}

					if (bReplaceProduct) 
					{
						if (System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_LICENSETYPECHANGE_CONFIRM"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) 
						{
							// zap removes every record and pack compacts the file, so the new
							// serial becomes the only license stored.
							Data4 dLicenses = new Data4(Computer.Codebase, "PP4_LICENSES");
							dLicenses.zap();
				            dLicenses.pack();
				            dLicenses.close();
						}
						else 
						{
							return;
						}
					}

					Data4 data = new Data4(Computer.Codebase, "PP4_LICENSES");
					Field4 fld = new Field4(data, "SERIAL");

					// The table is locked before appendStart, blank clears the new record's
					// fields, assign sets SERIAL, and append writes the record; close then ends
					// the table handle.
					data.lockAll();
					data.appendStart();
					data.blank();
					fld.assign(f.SerialNumber + "\0");

					data.append();
					data.close();

					bHasChanged = true;

                    // reset notification flags, in case the new license is a valid one
                    RegUtils.SetPPString("WeekNotificationSent", "0");
                    RegUtils.SetPPString("DayNotificationSent", "0");
                    RegUtils.SetPPString("ExpiredNotificationSent", "0");

					FillList();
				}
				f.Dispose();
			}
			catch (Exception ex) 
			{
				frmException f = new frmException(ex, Computer);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Asks for confirmation using the formatted SERIAL cell of the first selected row, then
		/// deletes the PP4_LICENSES record whose SERIAL equals that row's Tag and refills the grid.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if ((gridItems.SelectedRows.Count > 0) && (System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_REMOVELICENSEQUESTION", ((CellRow)((DataRow)gridItems.SelectedRows[0])).Cells["SERIAL"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)) 
				{
					// Set before the lookup, so it becomes true even when no record matches the
					// Tag.
					bHasChanged = true;

					Data4 data = new Data4(Computer.Codebase, "PP4_LICENSES");
					Field4 fld = new Field4(data, "SERIAL");

					Relate4set rel = new Relate4set(data);
					rel.querySet("SERIAL='" + gridItems.SelectedRows[0].Tag.ToString() + "'");
					rel.top();

					// eof() == 0 means the query found a record; deleteRec marks it and pack
					// physically removes it under the table lock.
					if (rel.eof() == 0) 
					{
						data.lockAll();
						data.deleteRec();
						data.pack();
						data.unlock();
					}

					data.close();

					FillList();
				}
			} 
			catch (Exception ex) 
			{
				frmException f = new frmException(ex, Computer);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Builds the license state from the table as it stands now. btnClose has DialogResult OK,
		/// so a modal form still closes after this handler returns, including after the early
		/// return when there is no valid license.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try 
			{
	            ProgressFormEx progress = new ProgressFormEx(this,
                    ResourceUtils.GetString("FRM_LICENSES_PROGRESS_READINGLICENSES"), false);

				try 
				{
					var LicenseList = new ArrayList();
					PP4_LicVerLib.PP4_Licenses Licenses = new PP4_LicVerLib.PP4_LicensesClass();
					PP4_LicVerLib.Validator Validator = new PP4_LicVerLib.ValidatorClass();

	                Data4 dataLic = new Data4(Computer.Codebase, "PP4_LICENSES");
	                Field4 fldSerial = new Field4(dataLic, "SERIAL");
	                dataLic.top();
	                while (dataLic.eof() == 0) 
	                { 
						// Serials go in as stored, dashes included, unlike FillLicenseList; the
						// same string goes to both the validator collection and the list given to
						// Computer.
						Licenses.AddSerial(fldSerial.str());
						LicenseList.Add(fldSerial.str());
	                    dataLic.skip(1);
	                }
	                dataLic.close();

					// With no serials the validator is not called: the computer is marked as
					// unlicensed with a zero user count, and LicenseType keeps its old value.
					if (LicenseList.Count == 0) 
					{
						Computer.LicenseList = LicenseList;
						Computer.HasValidLicense = false;
                        Computer.LicenseUserCountEx = 0;
					}
					else 
					{
						var bValidLic = false;
						var nCount = 0;
						var sType = "";

						Boolean dummy3, dummy4, dummy5;
						// AnyValidLicense reports over all serials together; only validity,
						// product code and user count are used, and an unrecognised code maps to
						// Unknown.
						Validator.AnyValidLicense(Licenses, out bValidLic, out sType, out nCount, out dummy3, out dummy4, out dummy5);

						switch (sType) 
						{
							case ValidatorConstants.APPTYPE_PPA :
								Computer.LicenseType = PP_LicenseTypeEnum.Archiving;
								break;

							case ValidatorConstants.APPTYPE_PPD :
								Computer.LicenseType = PP_LicenseTypeEnum.Disclaimers;
								break;

							case ValidatorConstants.APPTYPE_PPS :
								Computer.LicenseType = PP_LicenseTypeEnum.AntiSpam;
								break;

							case ValidatorConstants.APPTYPE_PPZ :
								Computer.LicenseType = PP_LicenseTypeEnum.Zip;
								break;

							case ValidatorConstants.APPTYPE_PPE :
								Computer.LicenseType = PP_LicenseTypeEnum.Enterprise;
								break;

							default :
								Computer.LicenseType = PP_LicenseTypeEnum.Unknown;
								break;
						}
					
						Computer.LicenseList = LicenseList;
						Computer.HasValidLicense = bValidLic;
						Computer.LicenseUserCountEx = nCount;

					}
				}
				catch 
				{
                    // Any failure while reading or validating leaves the computer unlicensed with
                    // a zero count, which leads into the no-valid-license message below.
                    Computer.HasValidLicense = false;
					Computer.LicenseUserCountEx = 0;
				}
			
				// Without a valid license the progress window is closed before the message, and
				// the method returns before ForceLicenseCheck is set.
				if (!Computer.HasValidLicense) 
				{
                    progress.CloseIt();
					System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("FRM_LICENSES_NOVALIDLICENSE"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			
				Data4 custData = new Data4(Computer.Codebase, "PP4_USERS");
				// The PP4_USERS record count is the number of users compared with the licensed
				// count.
				int nRecs = custData.recCount();
				custData.close();
				// A count of -1 means unlimited and skips the check. With a count of 25 and 30
				// user records the message reports 25 and 30. It is only a warning, and the method
				// then carries on.
				if ((Computer.LicenseUserCountEx < nRecs) && (Computer.LicenseUserCountEx != -1)) 
				{
                    // The progress window is hidden while the message box is up and shown again
                    // afterwards, so it does not cover the message.
                    progress.Hide();
					System.Windows.Forms.MessageBox.Show(this, 
						ResourceUtils.GetString("FRM_LICENSES_NOTENOGUHLICENSES", Computer.LicenseUserCountEx.ToString(), nRecs.ToString()),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    progress.Show();
				}

                // A local computer gets the flag through the plain registry helper; a remote one
                // goes through the overload that takes the Computer object.
                if (Computer.IsLocal) 
                    RegUtils.SetPPString("ForceLicenseCheck", "1");
                else 
                    RegUtils.SetPPStringEx(Computer, "ForceLicenseCheck", "1");

                progress.CloseIt();
			}
			catch (Exception ex) 
			{
				frmException f = new frmException(ex, Computer);
				f.ShowDialog();
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help page for this form.
			HelpUtils.ShowHelp(this, "Licenses.htm");
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLicenses));
			this.panelTop = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colImage = new Xceed.Grid.Column();
			this.colSerial = new Xceed.Grid.Column();
			this.colProduct = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colUserCount = new Xceed.Grid.Column();
			this.colExpires = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.panelLicButtons = new System.Windows.Forms.Panel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.panelLic_buttons_sep1 = new System.Windows.Forms.Panel();
			this.btnRemove = new System.Windows.Forms.Button();
			this.panelItems_sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_sep4 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panelTop.SuspendLayout();
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelLicButtons.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.White;
			this.panelTop.Controls.Add(this.lblTitle);
			this.panelTop.Controls.Add(this.picCaption);
			this.panelTop.Controls.Add(this.panelCaption_sep1);
			this.panelTop.Controls.Add(this.panelCaption_sep2);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(776, 36);
			this.panelTop.TabIndex = 3;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(744, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PP30_COMPUTERPAD_FRM_LICENSES_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(0, 0);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 34);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(776, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(776, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.gridItems);
			this.panelClient.Controls.Add(this.panelLicButtons);
			this.panelClient.Controls.Add(this.panelBottom_sep4);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Controls.Add(this.lblDesc);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(776, 272);
			this.panelClient.TabIndex = 4;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colSerial);
			this.gridItems.Columns.Add(this.colProduct);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colUserCount);
			this.gridItems.Columns.Add(this.colExpires);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridItems.Location = new System.Drawing.Point(10, 42);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.Size = new System.Drawing.Size(756, 170);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colProduct});
			this.gridItems.TabIndex = 0;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
            this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(System.Int32));
			// 
			// colSerial
			// 
			this.colSerial.CanBeSorted = false;
			this.colSerial.VisibleIndex = 1;
			this.colSerial.Width = 200;
            this.colSerial.Initialize("SERIAL", typeof(System.String));
			// 
			// colProduct
			// 
			this.colProduct.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colProduct.VisibleIndex = 2;
			this.colProduct.Width = 200;
            this.colProduct.Initialize("PRODUCT", typeof(System.String));
			// 
			// colType
			// 
			this.colType.VisibleIndex = 3;
            this.colType.Initialize("TYPE", typeof(System.String));
			// 
			// colUserCount
			// 
			this.colUserCount.VisibleIndex = 4;
            this.colUserCount.Initialize("USER_COUNT", typeof(System.String));
			// 
			// colExpires
			// 
			this.colExpires.VisibleIndex = 5;
			this.colExpires.Initialize("EXPIRES", typeof(System.String));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("SERIAL");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.Initialize("PRODUCT");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.Initialize("TYPE");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("USER_COUNT");
			// 
			// celldataRowTemplate1column15
			// 
			this.celldataRowTemplate1column15.Initialize("EXPIRES");
			// 
			// visualGridElementStyle1
			// 
			this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle2
			// 
			this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("SERIAL");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("PRODUCT");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("TYPE");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("USER_COUNT");
			// 
			// cellcolumnManagerRow1column15
			// 
			this.cellcolumnManagerRow1column15.Initialize("EXPIRES");
			// 
			// panelLicButtons
			// 
			this.panelLicButtons.Controls.Add(this.btnAdd);
			this.panelLicButtons.Controls.Add(this.panelLic_buttons_sep1);
			this.panelLicButtons.Controls.Add(this.btnRemove);
			this.panelLicButtons.Controls.Add(this.panelItems_sep1);
			this.panelLicButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelLicButtons.Location = new System.Drawing.Point(10, 212);
			this.panelLicButtons.Name = "panelLicButtons";
			this.panelLicButtons.Size = new System.Drawing.Size(756, 24);
			this.panelLicButtons.TabIndex = 1;
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(568, 2);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(92, 22);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "BTN_ADD";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// panelLic_buttons_sep1
			// 
			this.panelLic_buttons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelLic_buttons_sep1.Location = new System.Drawing.Point(660, 2);
			this.panelLic_buttons_sep1.Name = "panelLic_buttons_sep1";
			this.panelLic_buttons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelLic_buttons_sep1.TabIndex = 13;
			// 
			// btnRemove
			// 
			this.btnRemove.BackColor = System.Drawing.SystemColors.Control;
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemove.Enabled = false;
			this.btnRemove.Location = new System.Drawing.Point(664, 2);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(92, 22);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "BTN_REMOVE";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// panelItems_sep1
			// 
			this.panelItems_sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelItems_sep1.Location = new System.Drawing.Point(0, 0);
			this.panelItems_sep1.Name = "panelItems_sep1";
			this.panelItems_sep1.Size = new System.Drawing.Size(756, 2);
			this.panelItems_sep1.TabIndex = 11;
			// 
			// panelBottom_sep4
			// 
			this.panelBottom_sep4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom_sep4.Location = new System.Drawing.Point(10, 236);
			this.panelBottom_sep4.Name = "panelBottom_sep4";
			this.panelBottom_sep4.Size = new System.Drawing.Size(756, 8);
			this.panelBottom_sep4.TabIndex = 23;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnClose);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 244);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(756, 28);
			this.panelButtons.TabIndex = 8;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.Control;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnClose.Location = new System.Drawing.Point(664, 6);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(92, 22);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "BTN_OK";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 6);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 22);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelBottom_Sep1
			// 
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(756, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(756, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(756, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDesc.Location = new System.Drawing.Point(10, 10);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(756, 32);
			this.lblDesc.TabIndex = 2;
			this.lblDesc.Text = "PP30_COMPUTERPAD_FRM_LICENSES_LBLDESC";
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// frmLicenses
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(776, 323);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelTop);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "frmLicenses";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_LICENSES_CAPTION";
			this.panelTop.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelLicButtons.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
