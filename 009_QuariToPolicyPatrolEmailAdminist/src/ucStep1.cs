/*
 * Provides one wizard step, a user control, that gathers a file extension, a description and a
 * list of comma-separated byte-value maps, and stores them in the CodeBase tables PP4_ATTACH_TYPES
 * and PP4_ATTACH_TYPE_MAPS. The constructor builds, sizes and localizes the controls, and Init
 * reports captions and button states to the hosting wizard. In create mode, ValidateData checks
 * the input and GetNextStep then appends one type record plus one map record per grid row, linked
 * by the new type ID. In properties mode, LoadPropertyData fills the controls from an existing
 * type and records its PKID in ItemDataList, which SavePropertyData later reads to update the
 * description and rebuild the maps. Most methods catch exceptions and show them in frmException
 * instead of passing them on.
 */
using System;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Attachment type wizard step.
	/// </summary>
	public class ucStep1 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblExt;
		private System.Windows.Forms.TextBox txtExt;
		private System.Windows.Forms.Panel panelExt;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colMap;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private System.Windows.Forms.Label lblExtDesc;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblMaps;
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1MAP;
		/// <summary>
		/// Grid of map strings; each data row holds one "MAP" cell, and rows are added through
		/// insertionRow1 or by LoadPropertyData.
		/// </summary>
		private Xceed.Grid.GridControl gridMaps;
		private System.Windows.Forms.TextBox txtExtDesc;
		private System.Windows.Forms.Label lblDesc;

		#region Constructor/Destructor
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public ucStep1()
		{
			// An exception here is shown in a dialog and construction still finishes, so the
			// control may be left partly localized.
			try 
			{	
				InitializeComponent();

				// Load control size.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Localize content of control.
				lblDesc.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_LBLDESC");
				lblExt.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_LBLEXT");
				lblExtDesc.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_LBLEXTDESC");
				lblMaps.Text = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_LBLMAPS");
				// The grid column header is localized like the labels, through its Title rather
				// than Text.
				colMap.Title = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_COLMAP");
			}
			catch (Exception ex)
			{
				// Show exception form.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up selected resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Any exception during disposal is reported in a dialog and not rethrown.
			try 
			{
				if (disposing) 
				{
					// Save control width and height.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}

				// base.Dispose runs after the size is saved, so the saved size is read while the
				// control is still alive.
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				// Show exception form.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}
		}

		#endregion

		#region Step functions

		/// <summary>
		/// Returns init parameters.
		/// </summary>
		/// <param name="FormCaption">Caption of form.</param>
		/// <param name="WizardCaption">Caption of wizard step.</param>
		/// <param name="CaptionImage">Image of wizard step.</param>
		/// <param name="StepIndex">Index of wizard step.</param>
		/// <param name="StepCount">Number of wizard steps.</param>
		/// <param name="EnableBack">Enable back button?</param>
		/// <param name="EnableNext">Enable next button?</param>
		public override void Init(out string FormCaption, out string WizardCaption, out System.Drawing.Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Init output parameters.
			StepIndex = 1;
			// With StepIndex and StepCount both 1, the caption is formatted as step 1 of 1, which
			// matches GetNextStep returning null on every path.
			StepCount = 1;
			FormCaption = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_CAPTION", new string[] {StepIndex.ToString(), StepCount.ToString()});
			WizardCaption = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_CAPTION");
			// The image comes from the hidden picCaption box, which exists only to carry this
			// resource.
			CaptionImage = picCaption.Image;
			// Back is off because this is the first and only step.
			EnableBack = false;
			EnableNext = true;

			try
			{
				// Init UC in properties mode.
				if(base.PropertiesMode == true)
				{
					// Disable ext management controls.
					txtExt.Enabled	= false;
					panelCaption.Visible = false;
				}
			}
			catch (Exception ex)
			{
				// Show exception form.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Validates data.
		/// </summary>
		/// <param name="ShowMessages">Show error messages (if exist).</param>
		/// <returns>True - datas are valid, false - exist unvalid data.</returns>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Commits a map still being typed in the insertion row, or lets
				// insertionRow1_EndingEdit reject it, before the rows are counted and checked
				// below.
				if (insertionRow1.IsBeingEdited) insertionRow1.EndEdit();

				// Validate ext.
				if(txtExt.Text.Length == 0)
				{
					// With ShowMessages false the method only reports the result, so callers can
					// check silently.
					if(ShowMessages == true)
					{
						System.Windows.Forms.MessageBox.Show(this, 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_VALIDATION_NOEXT"), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Information);
					}

					return false;
				}

				// Validate maps.
				if(gridMaps.DataRows.Count == 0)
				{
					if(ShowMessages == true)
					{
						System.Windows.Forms.MessageBox.Show(this, 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_VALIDATION_NOMAP"), 
							QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
							System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Information);
					}

					return false;
				}

				foreach(Xceed.Grid.DataRow dr in gridMaps.DataRows)
				{
					// Each row is checked in grid order, and the first bad map stops validation
					// and is named in the message.
					if(ValidateAttachmentMap(dr.Cells["MAP"].Value.ToString()) == false)
					{
						if(ShowMessages == true)
						{
							System.Windows.Forms.MessageBox.Show(this, 
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_ATTACHMAPS_WIZARD_STEP1_VALIDATION_INVALIDMAP", dr.Cells["MAP"].Value.ToString()), 
								QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
								System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Information);
						}

						return false;
					}
				}
			}
			catch (Exception ex)
			{
				// Show exception form.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				// After an exception has been shown, control continues to the return below.
				f.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Validates attachment map (checks only ASCII codes 0-255 - that is all).
		/// </summary>
		/// <param name="Map">Attachment map string.</param>
		/// <returns>Returns true if valid, otherwise false.</returns>
		private bool ValidateAttachmentMap(string Map)
		{
			// A map is a comma-separated list of byte values, each written in decimal or with a 0x
			// hex prefix; for example "0x4D,90" parses to 77 and 90 and passes.
			string[] values = Map.Split(",".ToCharArray());
			foreach(string value in values)
			{
				try
				{
					int dec = 0;
					// The prefix test is case-insensitive, so "0X4D" also takes the hex branch.
					if (value.ToLower().StartsWith("0x"))
					{
						// Substring(2) drops the "0x" so that only the hex digits are parsed in
						// base 16.
						dec = Convert.ToInt32(value.Substring(2), 16);
					}
					else
					{
						// An empty piece, as in "1,,2", makes Convert.ToInt32 throw, and the catch
						// below turns that into false.
						dec = Convert.ToInt32(value);
					}
					// Only values above 255 are rejected here; for example "300" fails, while
					// "0xFF" (255) passes.
					if (dec > 255) return false;
				}
				catch
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Proceed with action and return control to next wizard step.
		/// </summary>
		/// <returns>Instance of BaseUCWizard containing next wizard step (or null if this is the last step).</returns>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Each table open is followed by a check of the shared Codebase errorCode; on
				// failure the data error form is shown and the step returns null without writing
				// anything.
				CodeBase.Data4 attachTypes = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_ATTACH_TYPES");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return null;
				}
				CodeBase.Field4 fATT_TYP_ID = new CodeBase.Field4(attachTypes, "ATT_TYP_ID");
				CodeBase.Field4 fEXT = new CodeBase.Field4(attachTypes, "EXT");
				CodeBase.Field4 fEXT_HASH = new CodeBase.Field4(attachTypes, "EXT_HASH");
				CodeBase.Field4 fDESC = new CodeBase.Field4(attachTypes, "DESC");
				CodeBase.Field4 fC_DATE = new CodeBase.Field4(attachTypes, "C_DATE");
				CodeBase.Field4 fC_USER = new CodeBase.Field4(attachTypes, "C_USER");
				CodeBase.Field4 fLM_DATE = new CodeBase.Field4(attachTypes, "LM_DATE");
				CodeBase.Field4 fLM_USER = new CodeBase.Field4(attachTypes, "LM_USER");

				// Get next PK for type.
				int typeID = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetNextPKEx(attachTypes, fATT_TYP_ID.name());

				// Add attach type.
				attachTypes.lockAll();                 
				attachTypes.appendStart();
				// blank() clears the new record buffer so that fields not assigned below start
				// empty.
				attachTypes.blank();
				fATT_TYP_ID.assignInt(typeID);
				// The extension is stored lowercased and ends in "\0", the same form
				// SavePropertyData and the map field use for plain strings. Unicode fields take
				// "\0\0".
				fEXT.assign(txtExt.Text.ToLower() + "\0");
				// EXT_HASH is the .NET string.GetHashCode of the same lowercased text, so any
				// lookup by hash must compute it identically.
				fEXT_HASH.assignInt(txtExt.Text.ToLower().GetHashCode());
				fDESC.assignUnicode(txtExtDesc.Text + "\0\0");
				// Timestamps use the 14-character form yyyyMMddHHmmss; for example 5 March,
				// 14:07:09 becomes "…0305140709" after the year. Creation and last-modified values
				// are both set to now.
				fC_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fC_USER.assignUnicode(base.Folder.Component.Computer.User.Username);
				fLM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fLM_USER.assignUnicode(base.Folder.Component.Computer.User.Username);
				attachTypes.append();
				attachTypes.unlock();
				// The type table is closed before the maps table is opened, so only one of the two
				// is held open at a time.
				attachTypes.close();

				// Open table.
				CodeBase.Data4 attachTypeMaps = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_ATTACH_TYPE_MAPS");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return null;
				}
				CodeBase.Field4 fATT_MAP_ID = new CodeBase.Field4(attachTypeMaps, "ATT_MAP_ID");
				CodeBase.Field4 fATT_TYP_ID2 = new CodeBase.Field4(attachTypeMaps, "ATT_TYP_ID");
				CodeBase.Field4 fMAP = new CodeBase.Field4(attachTypeMaps, "MAP");

				// Add attachment maps.
				attachTypeMaps.lockAll();
				// Each grid row becomes one map record with its own primary key from GetNextPKEx,
				// all pointing to the typeID created above.
				foreach(Xceed.Grid.DataRow dr in gridMaps.DataRows)
				{
 					// Get next PK for attachment map.
					int mapID = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetNextPKEx(attachTypeMaps, fATT_MAP_ID.name());

					// Add map.
					attachTypeMaps.appendStart();
					attachTypeMaps.blank();
					fATT_MAP_ID.assignInt(mapID);
					fATT_TYP_ID2.assignInt(typeID);
					fMAP.assign(dr.Cells["MAP"].Value.ToString() + "\0");
					attachTypeMaps.append();
				}
				attachTypeMaps.unlock();
				attachTypeMaps.close();
			}
			catch (Exception ex)
			{
				// Show exception form.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}

			// Every path returns null, so the wizard treats this as its last step whether the save
			// succeeded or not.
			return null;
		}

		/// <summary>
		/// Loads property data.
		/// </summary>
		/// <param name="ItemIdentifier">Item identifier.</param>
		/// <returns>True - done, false - error.</returns>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try 
			{
				// Open tables.
				CodeBase.Data4 attachTypes = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_ATTACH_TYPES");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return false;
				}
				CodeBase.Data4 attachTypeMaps = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_ATTACH_TYPE_MAPS");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return false;
				}
										
				CodeBase.Field4 fTYP_ID = new CodeBase.Field4(attachTypes, "ATT_TYP_ID");
				CodeBase.Field4 fEXT = new CodeBase.Field4(attachTypes, "EXT");
				CodeBase.Field4 fEXT_HASH = new CodeBase.Field4(attachTypes, "EXT_HASH");
				CodeBase.Field4 fDESC = new CodeBase.Field4(attachTypes, "DESC");
				CodeBase.Field4 fC_DATE = new CodeBase.Field4(attachTypes, "C_DATE");
				CodeBase.Field4 fC_USER = new CodeBase.Field4(attachTypes, "C_USER");
				CodeBase.Field4 fLM_DATE = new CodeBase.Field4(attachTypes, "LM_DATE");
				CodeBase.Field4 fLM_USER = new CodeBase.Field4(attachTypes, "LM_USER");

				CodeBase.Field4 fMAP_ID = new CodeBase.Field4(attachTypeMaps, "ATT_MAP_ID");
				CodeBase.Field4 fTYP_ID2 = new CodeBase.Field4(attachTypeMaps, "ATT_TYP_ID");
				CodeBase.Field4 fMAP = new CodeBase.Field4(attachTypeMaps, "MAP");

				// Each relation set filters its table on ATT_TYP_ID equal to ItemIdentifier, which
				// is pasted into the query text, so the identifier must be a valid numeric
				// expression.
				CodeBase.Relate4set attachTypesSet = new CodeBase.Relate4set(attachTypes);
				CodeBase.Relate4set attachTypeMapsSet = new CodeBase.Relate4set(attachTypeMaps);
				attachTypesSet.querySet("ATT_TYP_ID=" + ItemIdentifier);
				attachTypeMapsSet.querySet("ATT_TYP_ID=" + ItemIdentifier);
				
				// Load data of attachment type.
				attachTypesSet.top();
				// eof() of 0 means the query matched a type record. With no match the controls
				// stay empty and the method still returns true.
				if (attachTypesSet.eof() == 0)
				{
					// Ext.
					txtExt.Text	= fEXT.str();
					// Desc.
					txtExtDesc.Text	= fDESC.str();

					// Item datalist.
					base.ItemDataList.UpdateItem("PKID", ItemIdentifier);
					base.ItemDataList.UpdateItem("C_DATE", fC_DATE.str());
					base.ItemDataList.UpdateItem("C_USER", fC_USER.str());
					base.ItemDataList.UpdateItem("LM_DATE", fLM_DATE.str());
					base.ItemDataList.UpdateItem("LM_USER", fLM_USER.str());

					// Load maps.
					attachTypeMapsSet.top();
					while (attachTypeMapsSet.eof() == 0)
					{
						// Create new row in grid and set value;
						Xceed.Grid.DataRow dr = gridMaps.DataRows.AddNew();
						dr.Cells["MAP"].Value = fMAP.str();
						// The row's Tag keeps the stored map ID. Saving does not use it, because
						// it deletes and recreates all maps.
						dr.Tag = fMAP_ID.getInt();
						dr.EndEdit();
						// Advances to the next map matching the query until eof ends the loop.
						attachTypeMapsSet.skip(1);
					}
					attachTypeMapsSet.free();
				}
				attachTypesSet.free();

				// Close tables.
				attachTypes.close();
				attachTypeMaps.close();
			}
			catch (Exception ex)
			{
				// Show exception form.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Saves property data.
		/// </summary>
		/// <returns>True - done, false - error.</returns>
		public override bool SavePropertyData()
		{
			try 
			{
				// Open table.
				CodeBase.Data4 attachTypes = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_ATTACH_TYPES");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return false;
				}

				CodeBase.Field4 fTYP_ID = new CodeBase.Field4(attachTypes, "ATT_TYP_ID");
				CodeBase.Field4 fEXT = new CodeBase.Field4(attachTypes, "EXT");
				CodeBase.Field4 fEXT_HASH = new CodeBase.Field4(attachTypes, "EXT_HASH");
				CodeBase.Field4 fDESC = new CodeBase.Field4(attachTypes, "DESC");
				CodeBase.Field4 fC_DATE = new CodeBase.Field4(attachTypes, "C_DATE");
				CodeBase.Field4 fC_USER = new CodeBase.Field4(attachTypes, "C_USER");
				CodeBase.Field4 fLM_DATE = new CodeBase.Field4(attachTypes, "LM_DATE");
				CodeBase.Field4 fLM_USER = new CodeBase.Field4(attachTypes, "LM_USER");
				CodeBase.Relate4set attachTypesSet = new CodeBase.Relate4set(attachTypes);
				// The record is found again by the PKID that LoadPropertyData stored, so
				// LoadPropertyData must have run first.
				attachTypesSet.querySet("ATT_TYP_ID=" + base.ItemDataList.GetItemValueStr("PKID"));

				// Update attachment type.
				attachTypesSet.top();
				if (attachTypesSet.eof() == 0)
				{
					// The description and last-modified fields are assigned while the table is
					// locked.
					attachTypes.lockAll();
					// Desc.
					fDESC.assignUnicode(txtExtDesc.Text + "\0\0");
					// LM.
					fLM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					fLM_USER.assignUnicode(base.Folder.Component.Computer.User.Username);
					attachTypes.unlock();

					// Open table.
					CodeBase.Data4 attachTypeMaps = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, "PP4_ATTACH_TYPE_MAPS");
					if (base.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError(base.Folder.Component.Computer.Codebase);
						f.ShowDialog();
						f.Dispose();
						return false;
					}
					CodeBase.Field4 fATT_MAP_ID = new CodeBase.Field4(attachTypeMaps, "ATT_MAP_ID");
					CodeBase.Field4 fATT_TYP_ID = new CodeBase.Field4(attachTypeMaps, "ATT_TYP_ID");
					CodeBase.Field4 fMAP = new CodeBase.Field4(attachTypeMaps, "MAP");
					
					// Delete all old attachment maps.
					QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.DeleteFromTable(attachTypeMaps, "ATT_TYP_ID=" + base.ItemDataList.GetItemValueStr("PKID"), true);

					// Save attachment maps.
					foreach(Xceed.Grid.DataRow dr in gridMaps.DataRows)
					{
						// Get next map PK.
						int mapPK = QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetNextPKEx(attachTypeMaps, fATT_MAP_ID.name());

						// Add.
						attachTypeMaps.appendStart();
						attachTypeMaps.blank();
						fATT_MAP_ID.assignInt(mapPK);
						// The parent ID is read from ItemDataList as an int, matching the
						// ATT_TYP_ID used in the delete filter above.
						fATT_TYP_ID.assignInt(base.ItemDataList.GetItemValueInt("PKID"));
						fMAP.assign(dr.Cells["MAP"].Value.ToString() + "\0");
						attachTypeMaps.append();
					}
					attachTypeMaps.unlock();
					attachTypeMaps.close();
				}
				attachTypesSet.free();

				// Close table.				
				attachTypes.close();
			}
			catch (Exception ex)
			{
				// Show exception form.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}

			return true;
		}

		#endregion

		#region Events

		/// <summary>
		/// Cancels committing the insertion row when its MAP cell is null or empty, so blank maps
		/// never become data rows.
		/// </summary>
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (insertionRow1.Cells["MAP"].Value == null)
			{
				e.Cancel = true;
			}
			else
			{
				if (insertionRow1.Cells["MAP"].Value.ToString().Length == 0)
				{
					e.Cancel = true;
				}
			}		
		}

		private void gridMaps_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Delete selected rows on DelKey.
				if(e.KeyData == System.Windows.Forms.Keys.Delete && insertionRow1.IsBeingEdited == false)
				{
					// The first selected row is removed each time because every Remove shrinks
					// SelectedRows until it is empty.
					while(gridMaps.SelectedRows.Count > 0)
					{
						gridMaps.SelectedRows[0].Remove();
					}
				}
			}
			catch (Exception ex)
			{
				// Show exception form.
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmException f = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex, base.Folder.Component);
				f.ShowDialog();
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblDesc = new System.Windows.Forms.Label();
			this.panelExt = new System.Windows.Forms.Panel();
			this.txtExt = new System.Windows.Forms.TextBox();
			this.lblExt = new System.Windows.Forms.Label();
			this.lblExtDesc = new System.Windows.Forms.Label();
			this.gridMaps = new Xceed.Grid.GridControl();
			this.colMap = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1MAP = new Xceed.Grid.InsertionCell();
			this.txtExtDesc = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblMaps = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.panelExt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridMaps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(252, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelCaption
			// 
			this.panelCaption.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.picCaption,
																					   this.lblDesc});
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(376, 32);
			this.panelCaption.TabIndex = 8;
			// 
			// lblDesc
			// 
			this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDesc.Location = new System.Drawing.Point(0, 0);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(376, 32);
			this.lblDesc.TabIndex = 8;
			this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
			// 
			// panelExt
			// 
			this.panelExt.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txtExt,
																				   this.lblExt});
			this.panelExt.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelExt.Location = new System.Drawing.Point(0, 32);
			this.panelExt.Name = "panelExt";
			this.panelExt.Size = new System.Drawing.Size(376, 40);
			this.panelExt.TabIndex = 0;
			// 
			// txtExt
			// 
			this.txtExt.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtExt.Location = new System.Drawing.Point(0, 16);
			this.txtExt.MaxLength = 15;
			this.txtExt.Name = "txtExt";
			this.txtExt.Size = new System.Drawing.Size(376, 21);
			this.txtExt.TabIndex = 0;
			this.txtExt.Text = "";
			// 
			// lblExt
			// 
			this.lblExt.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblExt.Location = new System.Drawing.Point(0, 0);
			this.lblExt.Name = "lblExt";
			this.lblExt.Size = new System.Drawing.Size(376, 16);
			this.lblExt.TabIndex = 0;
			this.lblExt.Text = "extension:";
			// 
			// lblExtDesc
			// 
			this.lblExtDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblExtDesc.Location = new System.Drawing.Point(0, 72);
			this.lblExtDesc.Name = "lblExtDesc";
			this.lblExtDesc.Size = new System.Drawing.Size(376, 16);
			this.lblExtDesc.TabIndex = 10;
			this.lblExtDesc.Text = "description:";
			// 
			// gridMaps
			// 
			this.gridMaps.Columns.Add(this.colMap);
			this.gridMaps.DataRowTemplate = this.dataRowTemplate1;
			this.gridMaps.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridMaps.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridMaps.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridMaps.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridMaps.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridMaps.HeaderRows.Add(this.insertionRow1);
			this.gridMaps.Location = new System.Drawing.Point(0, 148);
			this.gridMaps.Name = "gridMaps";
			this.gridMaps.Size = new System.Drawing.Size(376, 176);
			this.gridMaps.TabIndex = 11;
			this.gridMaps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMaps_KeyDown);
			// 
			// colMap
			// 
			this.colMap.VisibleIndex = 0;
			this.colMap.Width = 200;
			this.colMap.Initialize("MAP", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("MAP");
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
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("MAP");
			// 
			// insertionRow1
			// 
			this.insertionRow1.Cells.Add(this.cellinsertionRow1MAP);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			// 
			// cellinsertionRow1MAP
			// 
			this.cellinsertionRow1MAP.Initialize("MAP");
			// 
			// txtExtDesc
			// 
			this.txtExtDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtExtDesc.Location = new System.Drawing.Point(0, 88);
			this.txtExtDesc.MaxLength = 100;
			this.txtExtDesc.Multiline = true;
			this.txtExtDesc.Name = "txtExtDesc";
			this.txtExtDesc.Size = new System.Drawing.Size(376, 40);
			this.txtExtDesc.TabIndex = 2;
			this.txtExtDesc.Text = "";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 128);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(376, 4);
			this.panel1.TabIndex = 13;
			// 
			// lblMaps
			// 
			this.lblMaps.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblMaps.Location = new System.Drawing.Point(0, 132);
			this.lblMaps.Name = "lblMaps";
			this.lblMaps.Size = new System.Drawing.Size(376, 16);
			this.lblMaps.TabIndex = 14;
			this.lblMaps.Text = "maps:";
			// 
			// ucStep1
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gridMaps,
																		  this.lblMaps,
																		  this.panel1,
																		  this.txtExtDesc,
																		  this.lblExtDesc,
																		  this.panelExt,
																		  this.panelCaption});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)(0)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(376, 324);
			this.panelCaption.ResumeLayout(false);
			this.panelExt.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridMaps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
