/*
 * Hosts a rule-condition editor for picking word filters. The editor stores its value as a
 * '|'-separated string: an optional leading "Z" for the zip-archive check box, then numeric filter
 * IDs. SetData parses that string, fills the "selected" grid from the PP4_FILTERS table, and
 * builds a folder tree. Each tree selection refills the "available" grid with that folder's TYPE=1
 * filters, minus those already chosen. The arrow buttons move rows between the two grids. GetData
 * rebuilds the string and a comma-joined description from the selected grid, and several handlers
 * call it back to find the current selection.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;

using Xceed.Utils.Collections;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;

using QuariTo.PolicyPatrol.Email.Administration;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondFileWordInFilter : ucBaseRuleDialog
	{
		/// <summary>
		/// Set by the constructor and kept for the life of the control.
		/// </summary>
		private BaseCondition					Condition = null;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Tree node whose icon was last switched to index 1, so the next selection can reset it to
		/// 0.
		/// </summary>
		private Node							LastSelectedItem = null;
		private System.Windows.Forms.Panel panelAvail;
		private System.Windows.Forms.Label lblAvail;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colAvailName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.Column colAvailDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.GridControl gridAvailable;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private Xceed.Grid.ColumnManagerRow columnManagerRow2;
		private Xceed.Grid.DataRow dataRowTemplate2;
		private Xceed.Grid.Column colSelName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
		private Xceed.Grid.DataCell celldataRowTemplate2column1;
		private Xceed.Grid.Column colSelDesc;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
		private Xceed.Grid.DataCell celldataRowTemplate2column11;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
		private System.Windows.Forms.Panel panelSel;
		private System.Windows.Forms.Label lblSel;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButtonsTop;
		private System.Windows.Forms.Button btnAddOne;
		private System.Windows.Forms.Panel panelButtonsLeft;
		private System.Windows.Forms.Panel panelButtonsRight;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private System.Windows.Forms.Button btnAddAll;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnDelOne;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnDelAll;
		private Xceed.Grid.GridControl gridSelected;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colSelImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
		private Xceed.Grid.DataCell celldataRowTemplate2column12;
		private Xceed.Grid.Column colAvailImage;
		private System.Windows.Forms.ImageList imagelistItems;
		private System.Windows.Forms.Panel panelItemOptions;
		private System.Windows.Forms.Panel panelItemOptionsTop;
		private System.Windows.Forms.Button btnProperties;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnNew;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView treeviewItems;
		private System.Windows.Forms.Panel panelItemOptionsBottom;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ImageList imagelistTree;
		private System.Windows.Forms.Label lblFolders;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.Column colAvailThreshold;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column13;
		private Xceed.Grid.DataCell celldataRowTemplate2column13;
		private Xceed.Grid.Column colSelThreshold;
		private System.Windows.Forms.Button btnNewFolder;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.CheckBox chkZip;
		private System.Windows.Forms.Panel panelNewFolder;
		private System.Windows.Forms.Panel panelNewFolderSep1;
		private System.Windows.Forms.Panel panelNewFolderSep2;
		/// <summary>
		/// Parent folder of the filters component, assigned in SetData; FillFolderList reads its
		/// licence type, and btnNewFolder_Click uses it as the default and as the tree root to
		/// rebuild.
		/// </summary>
		private PP_Folder											Folder = null;

		public ucCondFileWordInFilter(BaseCondition condition ) : base()
		{
			try
			{
				InitializeComponent();
				// Restores a saved size for this control; Dispose saves it again, so the two calls
				// form a pair.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				Condition = condition;

				/*
				 * getting captions
				 */
				lblFolders.Text													= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_LBLFOLDERS");
				lblAvail.Text													= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_LBLAVAILABLE");
				// The IMAGE column holds an int index into imagelistItems; the grid fill code
				// always writes index 0.
				colAvailImage.CellViewer										= new Xceed.Grid.ImageViewer(imagelistItems);
				colAvailName.Title												= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_COLNAME");
				colAvailDesc.Title												= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_COLDESC");
				colAvailThreshold.Title											= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_COLTHRESHOLD");
				colAvailThreshold.NullText										= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_NOTHRESHOLD");
				lblSel.Text														= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_LBLSELECTED");
				colSelImage.CellViewer											= new Xceed.Grid.ImageViewer(imagelistItems);
				colSelName.Title												= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_COLNAME");
				colSelDesc.Title												= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_COLDESC");
				colSelThreshold.Title											= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_COLTHRESHOLD");
				colSelThreshold.NullText										= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_NOTHRESHOLD");
				chkZip.Text														= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_CHKZIP");
				btnNew.Text														= ResourceUtils.GetString("BTN_NEW");
				btnProperties.Text												= ResourceUtils.GetString("BTN_PROPERTIES");
				btnNewFolder.Text												= ResourceUtils.GetString("BTN_NEWFOLDER");

				return;
			}
			catch (Exception ex)
			{
				// Any failure in setup is shown in the exception dialog instead of propagating, so
				// the control may be left partly captioned.
				frmException			f = new frmException(ex);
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
				if (disposing) 
				{
					// Saves the current size only on an explicit dispose, before the child
					// components go away.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException			f = new frmException(ex);
				f.ShowDialog();
			}
		}

		///////////////////////////////////////////////////////////////////////////
		//
		//	CaptionImage
		//
		///////////////////////////////////////////////////////////////////////////
		public override Image										CaptionImage
		{
			get
			{
				// The caption and category images live in hidden design-time picture boxes and are
				// exposed through these overrides.
				return picCaption.Image;
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	CategoryImage
		//
		///////////////////////////////////////////////////////////////////////////
		public override Image										CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	MinimumSize
		//
		///////////////////////////////////////////////////////////////////////////
		public override Size										MinimumSize
		{
			get
			{
				// Fixed lower bound of 600 by 300 pixels, independent of the designer size of 784
				// by 340.
				return new Size(600, 300);
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	SetData
		//
		///////////////////////////////////////////////////////////////////////////
		public override void SetData(PP_Folder Folder, string Data)
		{
			string					strCode;
			string[]				astrCode;
			Hashtable				htSelection;

			// Without the PP4_FILTERS.DLL component nothing is loaded, and both grids and the tree
			// keep whatever they held before.
			PP_Component				compPP4Filters = Folder.Component.Computer.GetComponent("PP4_FILTERS.DLL");
			// An empty string turns the zip check on by default, so a brand-new condition starts
			// with zip checking enabled.
			chkZip.Checked										= Data.Length == 0;
			if (null != compPP4Filters)
			{
				// Must be set before FillFolderList, which reads the licence type through this
				// field.
				this.Folder										= compPP4Filters.ParentFolder;
				gridAvailable.DataRows.Clear();
				gridSelected.DataRows.Clear();
				// Keys are filter IDs as int and values are unused, so the table works as a set;
				// Hashtable.Add throws on a repeated ID, so each ID must appear once.
				htSelection										= new Hashtable();
				if (null != (strCode = Data))
				{
					// Example: "Z|5|12" yields "Z", "5" and "12"; "Z" sets the check box and 5 and
					// 12 go into the set. Empty pieces are skipped, and a non-numeric piece makes
					// Convert.ToInt32 throw.
					astrCode									= strCode.Split(new Char[]{'|'});
					for (int i = 0; i < astrCode.Length; i++)
					{
						if (0 < astrCode[i].Length)
						{
							if (astrCode[i].Equals("Z"))
							{
								chkZip.Checked					= true;
							}
							else
							{
								htSelection.Add(System.Convert.ToInt32(astrCode[i]), null);
							}
						}
					}
				}
				// The selected grid is filled before the tree because selecting a node triggers
				// SelectedItemChanged, which reads the selection back through GetData to exclude
				// those IDs from the available grid.
				FillSelectedItemList(compPP4Filters.ParentFolder, htSelection);
				FillFolderList(compPP4Filters.ParentFolder);
				if (0 < treeviewItems.Items.Count)
				{
					// Selects the root node, whose image index is 2. FillItemList therefore starts
					// with the available grid disabled until the user picks a real folder.
					treeviewItems.SelectedItem					= treeviewItems.Items[0];
				}
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	FillFolderList
		//
		///////////////////////////////////////////////////////////////////////////
		private void FillFolderList(PP_Folder componentFolder)
		{
			// Suspends redraw while the tree is cleared and rebuilt; ResumeUpdate at the end must
			// stay paired with this call.
			treeviewItems.SuspendUpdate();
			treeviewItems.Items.Clear();
			Node				folderNode = new Node();
			folderNode.Text										= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_PREDEFINED_FILTERCAPTION");
			folderNode.Tag										= componentFolder;
			// Image index 2 marks the root. The selection handler never swaps this icon, and
			// FillItemList disables the available grid for any node above index 1.
			folderNode.ImageIndex								= 2;
			treeviewItems.Items.Add(folderNode);
			// The extra predefined node is added only when the licence type is Unknown. It shares
			// the component folder as its Tag, and its caption is what FillItemList checks to keep
			// New Folder disabled.
			if (Folder.Component.Computer.LicenseType == PP_LicenseTypeEnum.Unknown)
			{
				Node			folderPredefined = new Node();
				folderPredefined.Text							= ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_PREDEFINED_FOLDERNAME");
				folderPredefined.Tag							= componentFolder;
				folderPredefined.ImageIndex						= 0;
				folderNode.Items.Add(folderPredefined);
			}
			// Mirrors the component folder's own node hierarchy under the root instead of reusing
			// those nodes, so the original tree is left untouched.
			foreach (Node childNode in componentFolder.FolderNode.Items)
			{
				FillSubFolderList(childNode, folderNode);
			}
			treeviewItems.ResumeUpdate();
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	FillSubFolderList
		//
		///////////////////////////////////////////////////////////////////////////
		private void FillSubFolderList(Node parentNode, Node createUnderNode)
		{
			// Recursive copy: each source node becomes a new node with the same text and Tag, and
			// its children follow depth-first beneath it.
			Node				folderNode = new Node();
			folderNode.Text										= parentNode.Text;
			folderNode.ImageIndex								= 0;
			folderNode.Tag										= parentNode.Tag;
			// A null parent places the copy at the top level of the tree; the calls shown in this
			// file always pass a parent.
			if (null == createUnderNode)
			{
				treeviewItems.Items.Add(folderNode);
			}
			else
			{
				createUnderNode.Items.Add(folderNode);
			}
			foreach (Node childNode in parentNode.Items)
			{
				FillSubFolderList(childNode, folderNode);
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	FillItemList
		//
		///////////////////////////////////////////////////////////////////////////
		private void FillItemList(PP_Folder currentFolder, Hashtable selectedIDs)
		{
			CodeBase.Data4												data;
			PP_FolderRights												rights;

			try
			{
				rights												= currentFolder.GetFolderRights();
				// New needs View and Create rights and a folder whose ParentID is not -1.
				btnNew.Enabled										= rights.View && rights.Create && !(currentFolder.ParentID == -1);
				// New Folder needs Owner rights and is kept off for the predefined node, found by
				// comparing its localised caption.
				btnNewFolder.Enabled								= rights.Owner && 
																		!treeviewItems.SelectedItem.Text.Equals(ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_PREDEFINED_FOLDERNAME"));

				// A folder without View rights, or the root node (image index 2), shows an empty,
				// greyed-out, disabled grid instead of a filter list.
				if (!rights.View || treeviewItems.SelectedItem.ImageIndex > 1)
				{
					gridAvailable.DataRows.Clear();
					gridAvailable.BackColor							= Color.FromKnownColor(KnownColor.Control);
					gridAvailable.Enabled							= false;
				}
				else
				{
					gridAvailable.ResetBackColor();
					gridAvailable.Enabled							= true;

					data											= new CodeBase.Data4(currentFolder.Component.Computer.Codebase, "PP4_FILTERS");
					// The error code is checked after opening the table; on failure the data error
					// dialog is shown and the method returns with the grid enabled but not
					// refilled.
					if (currentFolder.Component.Computer.Codebase.errorCode != 0)
					{
						frmDataError			f = new frmDataError(currentFolder.Component.Computer.Codebase);
						f.ShowDialog();
						f.Dispose();
						return;
					}
					gridAvailable.DataRows.Clear();
					gridAvailable.BeginInit();

					CodeBase.Field4			fieldFltID		= new CodeBase.Field4(data, "FLT_ID");
					CodeBase.Field4			fieldType		= new CodeBase.Field4(data, "TYPE");
					CodeBase.Field4			fieldName		= new CodeBase.Field4(data, "NAME");
					CodeBase.Field4			fieldDesc		= new CodeBase.Field4(data, "DESC");
					CodeBase.Field4			fieldUseScore	= new CodeBase.Field4(data, "USE_SCORE");
					CodeBase.Field4			fieldThreshold	= new CodeBase.Field4(data, "THRESHOLD");
					CodeBase.Field4			fieldFolderID	= new CodeBase.Field4(data, "FOLDER_ID");

					CodeBase.Relate4set		filters	= new CodeBase.Relate4set(data);
					// Builds a CodeBase query that selects only TYPE 1 records of this folder. For
					// example, FolderID 7 gives "FOLDER_ID=7.AND.TYPE=1", and a folder with
					// ParentID -1 is queried as FOLDER_ID 0.
					filters.querySet("FOLDER_ID=" + ((currentFolder.ParentID != -1)?(currentFolder.FolderID + ""):"0") + ".AND.TYPE=1");
					filters.top();
					while (filters.eof() == 0)
					{
						DataRow				dataRow	= null;
						// Filters already chosen in the selected grid are left out, so an ID never
						// shows in both grids at once.
						if (!selectedIDs.ContainsKey(fieldFltID.getInt()))
						{
							dataRow										= gridAvailable.DataRows.AddNew();
							dataRow.Cells["IMAGE"].Value				= 0;
							dataRow.Cells["NAME"].Value					= fieldName.str();
							dataRow.Cells["DESC"].Value					= fieldDesc.str();
							// The threshold is shown only when USE_SCORE is 1; otherwise the cell
							// is null and the column's NullText caption appears.
							if (fieldUseScore.getInt() == 1)
							{
								dataRow.Cells["THRESHOLD"].Value		= fieldThreshold.getInt();
							}
							else
							{
								dataRow.Cells["THRESHOLD"].Value		= null;
							}
							// The row's Tag carries the folder and ID as a string; GetData reads
							// that ID back and the remove buttons compare its folder.
							dataRow.Tag									= new PP_FolderItem(currentFolder, fieldFltID.getInt() + "");
							dataRow.EndEdit();
						}
						filters.skip(1);
					}
					filters.free();
					data.close();
					gridAvailable.EndInit();
					// After the bulk load the width changes by one pixel to force a relayout of
					// the grid, and it grows by one each time the list is refilled.
					gridAvailable.Width								+= 1;
				}
			}
			catch (Exception ex)
			{
				frmException			f = new frmException(ex);
				f.ShowDialog();
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	FillSelectedItemList
		//
		///////////////////////////////////////////////////////////////////////////
		private void FillSelectedItemList(PP_Folder currentFolder, Hashtable selectedIDs)
		{
			CodeBase.Data4												data;

			try
			{
				// Reads the whole table rather than a folder query, because selected filters can
				// come from any folder.
				data													= new CodeBase.Data4(currentFolder.Component.Computer.Codebase, "PP4_FILTERS");
				if (currentFolder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError										f = new frmDataError(currentFolder.Component.Computer.Codebase);
					f.ShowDialog();
					f.Dispose();
					return;
				}
				gridSelected.DataRows.Clear();
				gridSelected.BeginInit();

				CodeBase.Field4			fieldFltID		= new CodeBase.Field4(data, "FLT_ID");
				CodeBase.Field4			fieldType		= new CodeBase.Field4(data, "TYPE");
				CodeBase.Field4			fieldName		= new CodeBase.Field4(data, "NAME");
				CodeBase.Field4			fieldDesc		= new CodeBase.Field4(data, "DESC");
				CodeBase.Field4			fieldUseScore	= new CodeBase.Field4(data, "USE_SCORE");
				CodeBase.Field4			fieldThreshold	= new CodeBase.Field4(data, "THRESHOLD");
				CodeBase.Field4			fieldFolderID	= new CodeBase.Field4(data, "FOLDER_ID");

				data.top();
				while (data.eof() == 0)
				{
					// Only TYPE 1 records whose ID is in the selection set become rows, in table
					// order rather than in the order of the stored string.
					if (fieldType.getInt() == 1)
					{
						DataRow				dataRow	= null;
						if (selectedIDs.ContainsKey(fieldFltID.getInt()))
						{
							dataRow										= gridSelected.DataRows.AddNew();
							dataRow.Cells["IMAGE"].Value				= 0;
							dataRow.Cells["NAME"].Value					= fieldName.str();
							dataRow.Cells["DESC"].Value					= fieldDesc.str();
							if (fieldUseScore.getInt() == 1)
							{
								dataRow.Cells["THRESHOLD"].Value		= fieldThreshold.getInt();
							}
							else
							{
								dataRow.Cells["THRESHOLD"].Value		= null;
							}
							// The Tag's folder is looked up from the record's FOLDER_ID, so a
							// later remove can tell whether the row belongs to the folder shown in
							// the tree.
							dataRow.Tag									= new PP_FolderItem(currentFolder.Component.GetFolder(fieldFolderID.getInt()), fieldFltID.getInt() + "");
							dataRow.EndEdit();
						}
					}
					data.skip(1);
				}
				data.close();
				gridSelected.EndInit();
				gridSelected.Width										+= 1;
			}
			catch (Exception ex)
			{
				frmException			f = new frmException(ex);
				f.ShowDialog();
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	panelButtons_SizeChanged
		//
		///////////////////////////////////////////////////////////////////////////
		private void panelButtons_SizeChanged(object sender, System.EventArgs e)
		{
			// Centres the button stack vertically. For example, a 340-pixel panel gives a
			// 128-pixel top spacer.
			panelButtonsTop.Height									= panelButtons.Height / 2 - 42;
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	ucCondMsgLanguage_Resize
		//
		///////////////////////////////////////////////////////////////////////////
		private void ucCondMsgLanguage_Resize(object sender, System.EventArgs e)
		{
			// Splits the width left over after the buttons evenly between the two grids. At design
			// sizes (264 + 68 + 302 = 634) this gives 634 / 2 − 34 = 283 for the available panel,
			// leaving 283 for the selected one.
			panelAvail.Width										= (panelAvail.Width + panelButtons.Width + panelSel.Width) / 2 - panelButtons.Width / 2;
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	treeviewItems_SelectedItemChanged
		//
		///////////////////////////////////////////////////////////////////////////
		private void treeviewItems_SelectedItemChanged(object sender, System.EventArgs e)
		{
			if (treeviewItems.SelectedItem != null)
			{
				if (LastSelectedItem != null)
				{
					// Resets the previous node to the plain folder icon before the new node gets
					// the open icon (index 1). The root, at index 2, is never recorded here.
					LastSelectedItem.ImageIndex						= 0;
				}
				if (treeviewItems.SelectedItem.ImageIndex < 2)
				{
					treeviewItems.SelectedItem.ImageIndex			= 1;
					LastSelectedItem								= (Node)treeviewItems.SelectedItem;
				}
				string																strData		= "";
				string																strDesc		= null;
				// Reads the current selection back from the selected grid so the refilled
				// available list leaves out what the user has already moved, including unsaved
				// changes.
				GetData(out strData, out strDesc);
				Hashtable											htSelection	= new Hashtable();
				string[]											astrCode	= strData.Split(new Char[]{'|'});
				for (int i = 0; i < astrCode.Length; i++)
				{
					if (astrCode[i].Equals("Z"))
					{
						// A "Z" can only set the box here, never clear it, so the user's unchecked
						// state survives only when GetData omitted the "Z".
						chkZip.Checked								= true;
					}
					else if (0 < astrCode[i].Length)
					{
						htSelection.Add(System.Convert.ToInt32(astrCode[i]), null);
					}
				}
				// The Tag of every node built by FillFolderList is a PP_Folder, which makes this
				// cast hold.
				FillItemList((PP_Folder)treeviewItems.SelectedItem.Tag, htSelection);
			}
			else
			{
				// With no node selected, the available grid is emptied without touching its
				// enabled state.
				gridAvailable.DataRows.Clear();
			}
		}

		/// <summary>
		/// Designer-built layout, from left to right: folder tree with the New Folder button and
		/// zip box, a splitter, the available grid with New and Properties buttons, the arrow
		/// button column, and the selected grid. Double-clicking any available cell runs the
		/// add-one handler, and double-clicking any selected cell runs the remove-one handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondFileWordInFilter));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelAvail = new System.Windows.Forms.Panel();
			this.gridAvailable = new Xceed.Grid.GridControl();
			this.colAvailName = new Xceed.Grid.Column();
			this.colAvailDesc = new Xceed.Grid.Column();
			this.colAvailImage = new Xceed.Grid.Column();
			this.colAvailThreshold = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.lblAvail = new System.Windows.Forms.Label();
			this.panelItemOptions = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnProperties = new System.Windows.Forms.Button();
			this.panelItemOptionsTop = new System.Windows.Forms.Panel();
			this.panelItemOptionsBottom = new System.Windows.Forms.Panel();
			this.column2 = new Xceed.Grid.Column();
			this.gridSelected = new Xceed.Grid.GridControl();
			this.colSelName = new Xceed.Grid.Column();
			this.colSelDesc = new Xceed.Grid.Column();
			this.colSelImage = new Xceed.Grid.Column();
			this.colSelThreshold = new Xceed.Grid.Column();
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate2column13 = new Xceed.Grid.DataCell();
			this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
			this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
			this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow2column13 = new Xceed.Grid.ColumnManagerCell();
			this.panelSel = new System.Windows.Forms.Panel();
			this.lblSel = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnDelAll = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnDelOne = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAddAll = new System.Windows.Forms.Button();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnAddOne = new System.Windows.Forms.Button();
			this.panelButtonsTop = new System.Windows.Forms.Panel();
			this.panelButtonsLeft = new System.Windows.Forms.Panel();
			this.panelButtonsRight = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.treeviewItems = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.imagelistTree = new System.Windows.Forms.ImageList(this.components);
			this.lblFolders = new System.Windows.Forms.Label();
			this.panelNewFolder = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnNewFolder = new System.Windows.Forms.Button();
			this.panelNewFolderSep1 = new System.Windows.Forms.Panel();
			this.panel13 = new System.Windows.Forms.Panel();
			this.chkZip = new System.Windows.Forms.CheckBox();
			this.panelNewFolderSep2 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panelAvail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelItemOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
			this.panelSel.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panelNewFolder.SuspendLayout();
			this.panel13.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(32, 12);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(8, 16);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panelAvail
			// 
			this.panelAvail.Controls.Add(this.gridAvailable);
			this.panelAvail.Controls.Add(this.lblAvail);
			this.panelAvail.Controls.Add(this.panelItemOptions);
			this.panelAvail.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAvail.Location = new System.Drawing.Point(150, 0);
			this.panelAvail.Name = "panelAvail";
			this.panelAvail.Size = new System.Drawing.Size(264, 340);
			this.panelAvail.TabIndex = 18;
			// 
			// gridAvailable
			// 
			this.gridAvailable.AllowCellNavigation = false;
			this.gridAvailable.Columns.Add(this.colAvailName);
			this.gridAvailable.Columns.Add(this.colAvailDesc);
			this.gridAvailable.Columns.Add(this.colAvailImage);
			this.gridAvailable.Columns.Add(this.colAvailThreshold);
			this.gridAvailable.DataRowTemplate = this.dataRowTemplate1;
			this.gridAvailable.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridAvailable.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
			this.gridAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAvailable.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridAvailable.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridAvailable.Location = new System.Drawing.Point(0, 16);
			this.gridAvailable.Name = "gridAvailable";
			this.gridAvailable.ReadOnly = true;
			this.gridAvailable.RowSelectorPane.Visible = false;
			this.gridAvailable.Size = new System.Drawing.Size(264, 294);
			this.gridAvailable.TabIndex = 19;
			this.gridAvailable.SelectedRowsChanged += new System.EventHandler(this.gridAvailable_SelectedRowsChanged);
			// 
			// colAvailName
			// 
			this.colAvailName.VisibleIndex = 1;
			this.colAvailName.Initialize("NAME", typeof(string));
			// 
			// colAvailDesc
			// 
			this.colAvailDesc.VisibleIndex = 2;
			this.colAvailDesc.Width = 200;
			this.colAvailDesc.Initialize("DESC", typeof(string));
			// 
			// colAvailImage
			// 
			this.colAvailImage.CanBeSorted = false;
			this.colAvailImage.Title = "";
			this.colAvailImage.VisibleIndex = 0;
			this.colAvailImage.Width = 18;
			this.colAvailImage.Initialize("IMAGE", typeof(int));
			// 
			// colAvailThreshold
			// 
			this.colAvailThreshold.VisibleIndex = 3;
			this.colAvailThreshold.Width = 75;
			this.colAvailThreshold.Initialize("THRESHOLD", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column11.Initialize("DESC");
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column12.Initialize("IMAGE");
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.btnAddOne_Click);
			this.celldataRowTemplate1column13.Initialize("THRESHOLD");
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
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("DESC");
			this.cellcolumnManagerRow1column12.Initialize("IMAGE");
			this.cellcolumnManagerRow1column13.Initialize("THRESHOLD");
			// 
			// lblAvail
			// 
			this.lblAvail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAvail.Location = new System.Drawing.Point(0, 0);
			this.lblAvail.Name = "lblAvail";
			this.lblAvail.Size = new System.Drawing.Size(264, 16);
			this.lblAvail.TabIndex = 0;
			this.lblAvail.Text = "available filters:";
			// 
			// panelItemOptions
			// 
			this.panelItemOptions.Controls.Add(this.btnNew);
			this.panelItemOptions.Controls.Add(this.panel3);
			this.panelItemOptions.Controls.Add(this.btnProperties);
			this.panelItemOptions.Controls.Add(this.panelItemOptionsTop);
			this.panelItemOptions.Controls.Add(this.panelItemOptionsBottom);
			this.panelItemOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelItemOptions.Location = new System.Drawing.Point(0, 310);
			this.panelItemOptions.Name = "panelItemOptions";
			this.panelItemOptions.Size = new System.Drawing.Size(264, 30);
			this.panelItemOptions.TabIndex = 23;
			// 
			// btnNew
			// 
			this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNew.Enabled = false;
			this.btnNew.Location = new System.Drawing.Point(76, 4);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(92, 22);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "new";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(168, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(4, 22);
			this.panel3.TabIndex = 11;
			// 
			// btnProperties
			// 
			this.btnProperties.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnProperties.Enabled = false;
			this.btnProperties.Location = new System.Drawing.Point(172, 4);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new System.Drawing.Size(92, 22);
			this.btnProperties.TabIndex = 1;
			this.btnProperties.Text = "properties";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// panelItemOptionsTop
			// 
			this.panelItemOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelItemOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelItemOptionsTop.Name = "panelItemOptionsTop";
			this.panelItemOptionsTop.Size = new System.Drawing.Size(264, 4);
			this.panelItemOptionsTop.TabIndex = 9;
			// 
			// panelItemOptionsBottom
			// 
			this.panelItemOptionsBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelItemOptionsBottom.Location = new System.Drawing.Point(0, 26);
			this.panelItemOptionsBottom.Name = "panelItemOptionsBottom";
			this.panelItemOptionsBottom.Size = new System.Drawing.Size(264, 4);
			this.panelItemOptionsBottom.TabIndex = 12;
			// 
			// column2
			// 
			this.column2.VisibleIndex = 2147483647;
			this.column2.Initialize("column2", typeof(string));
			// 
			// gridSelected
			// 
			this.gridSelected.AllowCellNavigation = false;
			this.gridSelected.Columns.Add(this.colSelName);
			this.gridSelected.Columns.Add(this.colSelDesc);
			this.gridSelected.Columns.Add(this.colSelImage);
			this.gridSelected.Columns.Add(this.colSelThreshold);
			this.gridSelected.DataRowTemplate = this.dataRowTemplate2;
			this.gridSelected.DataRowTemplateStyles.Add(this.visualGridElementStyle3);
			this.gridSelected.DataRowTemplateStyles.Add(this.visualGridElementStyle4);
			this.gridSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridSelected.FixedHeaderRows.Add(this.columnManagerRow2);
			this.gridSelected.GridLineColor = System.Drawing.SystemColors.Window;
			this.gridSelected.Location = new System.Drawing.Point(0, 16);
			this.gridSelected.Name = "gridSelected";
			this.gridSelected.ReadOnly = true;
			this.gridSelected.RowSelectorPane.Visible = false;
			this.gridSelected.Size = new System.Drawing.Size(302, 294);
			this.gridSelected.TabIndex = 19;
			this.gridSelected.SelectedRowsChanged += new System.EventHandler(this.gridSelected_SelectedRowsChanged);
			// 
			// colSelName
			// 
			this.colSelName.VisibleIndex = 1;
			this.colSelName.Initialize("NAME", typeof(string));
			// 
			// colSelDesc
			// 
			this.colSelDesc.VisibleIndex = 2;
			this.colSelDesc.Width = 200;
			this.colSelDesc.Initialize("DESC", typeof(string));
			// 
			// colSelImage
			// 
			this.colSelImage.CanBeSorted = false;
			this.colSelImage.Title = "";
			this.colSelImage.VisibleIndex = 0;
			this.colSelImage.Width = 18;
			this.colSelImage.Initialize("IMAGE", typeof(int));
			// 
			// colSelThreshold
			// 
			this.colSelThreshold.VisibleIndex = 3;
			this.colSelThreshold.Width = 75;
			this.colSelThreshold.Initialize("THRESHOLD", typeof(int));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column11);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column12);
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column13);
			this.celldataRowTemplate2column1.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column1.Initialize("NAME");
			this.celldataRowTemplate2column11.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column11.Initialize("DESC");
			this.celldataRowTemplate2column12.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column12.Initialize("IMAGE");
			this.celldataRowTemplate2column13.DoubleClick += new System.EventHandler(this.btnDelOne_Click);
			this.celldataRowTemplate2column13.Initialize("THRESHOLD");
			// 
			// visualGridElementStyle3
			// 
			this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
			// 
			// visualGridElementStyle4
			// 
			this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.AllowColumnReorder = false;
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column13);
			this.columnManagerRow2.Height = 16;
			this.cellcolumnManagerRow2column1.Initialize("NAME");
			this.cellcolumnManagerRow2column11.Initialize("DESC");
			this.cellcolumnManagerRow2column12.Initialize("IMAGE");
			this.cellcolumnManagerRow2column13.Initialize("THRESHOLD");
			// 
			// panelSel
			// 
			this.panelSel.Controls.Add(this.gridSelected);
			this.panelSel.Controls.Add(this.lblSel);
			this.panelSel.Controls.Add(this.panel9);
			this.panelSel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSel.Location = new System.Drawing.Point(482, 0);
			this.panelSel.Name = "panelSel";
			this.panelSel.Size = new System.Drawing.Size(302, 340);
			this.panelSel.TabIndex = 20;
			// 
			// lblSel
			// 
			this.lblSel.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSel.Location = new System.Drawing.Point(0, 0);
			this.lblSel.Name = "lblSel";
			this.lblSel.Size = new System.Drawing.Size(302, 16);
			this.lblSel.TabIndex = 20;
			this.lblSel.Text = "selected filters:";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.panel10);
			this.panel9.Controls.Add(this.panel11);
			this.panel9.Controls.Add(this.panel12);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel9.Location = new System.Drawing.Point(0, 310);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(302, 30);
			this.panel9.TabIndex = 25;
			// 
			// panel10
			// 
			this.panel10.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel10.Location = new System.Drawing.Point(298, 4);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(4, 22);
			this.panel10.TabIndex = 11;
			// 
			// panel11
			// 
			this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(302, 4);
			this.panel11.TabIndex = 9;
			// 
			// panel12
			// 
			this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel12.Location = new System.Drawing.Point(0, 26);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(302, 4);
			this.panel12.TabIndex = 12;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnDelAll);
			this.panelButtons.Controls.Add(this.panel2);
			this.panelButtons.Controls.Add(this.btnDelOne);
			this.panelButtons.Controls.Add(this.panel1);
			this.panelButtons.Controls.Add(this.btnAddAll);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnAddOne);
			this.panelButtons.Controls.Add(this.panelButtonsTop);
			this.panelButtons.Controls.Add(this.panelButtonsLeft);
			this.panelButtons.Controls.Add(this.panelButtonsRight);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtons.Location = new System.Drawing.Point(414, 0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(68, 340);
			this.panelButtons.TabIndex = 21;
			this.panelButtons.SizeChanged += new System.EventHandler(this.panelButtons_SizeChanged);
			// 
			// btnDelAll
			// 
			this.btnDelAll.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDelAll.Enabled = false;
			this.btnDelAll.Location = new System.Drawing.Point(4, 146);
			this.btnDelAll.Name = "btnDelAll";
			this.btnDelAll.Size = new System.Drawing.Size(60, 22);
			this.btnDelAll.TabIndex = 9;
			this.btnDelAll.Text = "<<";
			this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(4, 142);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(60, 4);
			this.panel2.TabIndex = 8;
			// 
			// btnDelOne
			// 
			this.btnDelOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDelOne.Enabled = false;
			this.btnDelOne.Location = new System.Drawing.Point(4, 120);
			this.btnDelOne.Name = "btnDelOne";
			this.btnDelOne.Size = new System.Drawing.Size(60, 22);
			this.btnDelOne.TabIndex = 7;
			this.btnDelOne.Text = "<";
			this.btnDelOne.Click += new System.EventHandler(this.btnDelOne_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(4, 116);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(60, 4);
			this.panel1.TabIndex = 6;
			// 
			// btnAddAll
			// 
			this.btnAddAll.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAddAll.Enabled = false;
			this.btnAddAll.Location = new System.Drawing.Point(4, 94);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size(60, 22);
			this.btnAddAll.TabIndex = 5;
			this.btnAddAll.Text = ">>";
			this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsSep1.Location = new System.Drawing.Point(4, 90);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(60, 4);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnAddOne
			// 
			this.btnAddOne.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAddOne.Enabled = false;
			this.btnAddOne.Location = new System.Drawing.Point(4, 68);
			this.btnAddOne.Name = "btnAddOne";
			this.btnAddOne.Size = new System.Drawing.Size(60, 22);
			this.btnAddOne.TabIndex = 1;
			this.btnAddOne.Text = ">";
			this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
			// 
			// panelButtonsTop
			// 
			this.panelButtonsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop.Location = new System.Drawing.Point(4, 0);
			this.panelButtonsTop.Name = "panelButtonsTop";
			this.panelButtonsTop.Size = new System.Drawing.Size(60, 68);
			this.panelButtonsTop.TabIndex = 0;
			// 
			// panelButtonsLeft
			// 
			this.panelButtonsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelButtonsLeft.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsLeft.Name = "panelButtonsLeft";
			this.panelButtonsLeft.Size = new System.Drawing.Size(4, 340);
			this.panelButtonsLeft.TabIndex = 2;
			// 
			// panelButtonsRight
			// 
			this.panelButtonsRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsRight.Location = new System.Drawing.Point(64, 0);
			this.panelButtonsRight.Name = "panelButtonsRight";
			this.panelButtonsRight.Size = new System.Drawing.Size(4, 340);
			this.panelButtonsRight.TabIndex = 3;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.treeviewItems);
			this.panel4.Controls.Add(this.lblFolders);
			this.panel4.Controls.Add(this.panelNewFolder);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(148, 340);
			this.panel4.TabIndex = 22;
			// 
			// treeviewItems
			// 
			this.treeviewItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeviewItems.ItemsImageList = this.imagelistTree;
			this.treeviewItems.Location = new System.Drawing.Point(0, 16);
			this.treeviewItems.Name = "treeviewItems";
			this.treeviewItems.Size = new System.Drawing.Size(148, 274);
			this.treeviewItems.TabIndex = 0;
			this.treeviewItems.Text = "treeviewItems";
			this.treeviewItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			this.treeviewItems.SelectedItemChanged += new System.EventHandler(this.treeviewItems_SelectedItemChanged);
			// 
			// imagelistTree
			// 
			this.imagelistTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistTree.ImageStream")));
			this.imagelistTree.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// lblFolders
			// 
			this.lblFolders.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolders.Location = new System.Drawing.Point(0, 0);
			this.lblFolders.Name = "lblFolders";
			this.lblFolders.Size = new System.Drawing.Size(148, 16);
			this.lblFolders.TabIndex = 1;
			this.lblFolders.Text = "folders:";
			// 
			// panelNewFolder
			// 
			this.panelNewFolder.Controls.Add(this.panel6);
			this.panelNewFolder.Controls.Add(this.btnNewFolder);
			this.panelNewFolder.Controls.Add(this.panelNewFolderSep1);
			this.panelNewFolder.Controls.Add(this.panel13);
			this.panelNewFolder.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelNewFolder.Location = new System.Drawing.Point(0, 290);
			this.panelNewFolder.Name = "panelNewFolder";
			this.panelNewFolder.Size = new System.Drawing.Size(148, 50);
			this.panelNewFolder.TabIndex = 24;
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel6.Location = new System.Drawing.Point(144, 4);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(4, 22);
			this.panel6.TabIndex = 11;
			// 
			// btnNewFolder
			// 
			this.btnNewFolder.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnNewFolder.Enabled = false;
			this.btnNewFolder.Location = new System.Drawing.Point(0, 4);
			this.btnNewFolder.Name = "btnNewFolder";
			this.btnNewFolder.Size = new System.Drawing.Size(92, 22);
			this.btnNewFolder.TabIndex = 13;
			this.btnNewFolder.Text = "new folder";
			this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
			// 
			// panelNewFolderSep1
			// 
			this.panelNewFolderSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNewFolderSep1.Location = new System.Drawing.Point(0, 0);
			this.panelNewFolderSep1.Name = "panelNewFolderSep1";
			this.panelNewFolderSep1.Size = new System.Drawing.Size(148, 4);
			this.panelNewFolderSep1.TabIndex = 9;
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.chkZip);
			this.panel13.Controls.Add(this.panelNewFolderSep2);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel13.Location = new System.Drawing.Point(0, 26);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(148, 24);
			this.panel13.TabIndex = 14;
			// 
			// chkZip
			// 
			this.chkZip.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkZip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkZip.Location = new System.Drawing.Point(0, 4);
			this.chkZip.Name = "chkZip";
			this.chkZip.Size = new System.Drawing.Size(148, 20);
			this.chkZip.TabIndex = 26;
			this.chkZip.Text = "Check in zip archives";
			// 
			// panelNewFolderSep2
			// 
			this.panelNewFolderSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNewFolderSep2.Location = new System.Drawing.Point(0, 0);
			this.panelNewFolderSep2.Name = "panelNewFolderSep2";
			this.panelNewFolderSep2.Size = new System.Drawing.Size(148, 4);
			this.panelNewFolderSep2.TabIndex = 13;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(148, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(2, 340);
			this.splitter1.TabIndex = 23;
			this.splitter1.TabStop = false;
			// 
			// ucCondFileWordInFilter
			// 
			this.Controls.Add(this.panelSel);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.panelAvail);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel4);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucCondFileWordInFilter";
			this.Size = new System.Drawing.Size(784, 340);
			this.Resize += new System.EventHandler(this.ucCondMsgLanguage_Resize);
			this.panelAvail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelItemOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
			this.panelSel.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panelNewFolder.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	gridAvailable_SelectedRowsChanged
		//
		///////////////////////////////////////////////////////////////////////////
		private void gridAvailable_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			// Add All follows the row count but is re-evaluated only when the selection changes,
			// not when rows are added or removed.
			btnAddOne.Enabled										= gridAvailable.SelectedRows.Count > 0;
			btnAddAll.Enabled										= gridAvailable.DataRows.Count > 0;
			// Properties needs exactly one row, because its handler reads SelectedRows[0].
			btnProperties.Enabled									= gridAvailable.SelectedRows.Count == 1;
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	gridSelected_SelectedRowsChanged
		//
		///////////////////////////////////////////////////////////////////////////
		private void gridSelected_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			btnDelOne.Enabled										= gridSelected.SelectedRows.Count > 0;
			btnDelAll.Enabled										= gridSelected.DataRows.Count > 0;
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	btnAddOne_Click
		//
		///////////////////////////////////////////////////////////////////////////
		private void btnAddOne_Click(object sender, System.EventArgs e)
		{
			DataRow							fromRow;
			DataRow							toRow;
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();

				// Each pass moves the first selected row; removing it from the source grid shrinks
				// SelectedRows, which ends the loop.
				while (0 < gridAvailable.SelectedRows.Count)
				{
					fromRow												= (DataRow)gridAvailable.SelectedRows[0];
					toRow												= gridSelected.DataRows.AddNew();
					// Cells are copied by field name from the available grid's columns; both grids
					// define the same four field names (IMAGE, NAME, DESC, THRESHOLD).
					foreach (Column fromColumn in gridAvailable.Columns)
					{
						toRow.Cells[fromColumn.FieldName].Value			= fromRow.Cells[fromColumn.FieldName].Value;
					}
					// The Tag has to travel with the row, because GetData reads the filter ID from
					// it.
					toRow.Tag												= fromRow.Tag;
					toRow.EndEdit();
					gridAvailable.DataRows.Remove(fromRow);
				}
				// Must stay paired with the BeginInit calls above; an exception skips them and
				// goes straight to the error dialog.
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception ex)
			{
				frmException			f = new frmException(ex);
				f.ShowDialog();
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	btnAddAll_Click
		//
		///////////////////////////////////////////////////////////////////////////
		private void btnAddAll_Click(object sender, System.EventArgs e)
		{
			DataRow							fromRow;
			DataRow							toRow;
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();
				// Moves every available row, whether selected or not, always taking index 0 until
				// the grid is empty.
				while (0 < gridAvailable.DataRows.Count)
				{
					fromRow												= (DataRow)gridAvailable.DataRows[0];
					toRow												= gridSelected.DataRows.AddNew();
					foreach (Column fromColumn in gridAvailable.Columns)
					{
						toRow.Cells[fromColumn.FieldName].Value			= fromRow.Cells[fromColumn.FieldName].Value;
					}
					toRow.Tag												= fromRow.Tag;
					toRow.EndEdit();
					gridAvailable.DataRows.Remove(fromRow);
				}
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception ex)
			{
				frmException			f = new frmException(ex);
				f.ShowDialog();
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	btnDelOne_Click
		//
		///////////////////////////////////////////////////////////////////////////
		private void btnDelOne_Click(object sender, System.EventArgs e)
		{
			DataRow							fromRow;
			DataRow							toRow;
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();
				while (gridSelected.SelectedRows.Count > 0)
				{
					// The row goes back to the available grid only when that grid is enabled and
					// shows the folder the row came from; otherwise it is dropped, and it
					// reappears once its own folder is selected again.
					bool					blnIsItemIDInFilterGrid = true;

					fromRow												= (DataRow)gridSelected.SelectedRows[0];

					if (gridAvailable.Enabled)
					{
						PP_FolderItem		objFolderItem = (PP_FolderItem)fromRow.Tag;
						// Compares folder IDs rather than folder objects, because the row's folder
						// may have been looked up separately in FillSelectedItemList.
						if (treeviewItems.SelectedItem != null &&
							objFolderItem.Folder.FolderID == ((PP_Folder)(treeviewItems.SelectedItem).Tag).FolderID)
						{
							blnIsItemIDInFilterGrid						= false;
						}
					}

					if (blnIsItemIDInFilterGrid == false)
					{
						toRow												= gridAvailable.DataRows.AddNew();
						foreach (Column fromColumn in gridAvailable.Columns)
						{
							toRow.Cells[fromColumn.FieldName].Value			= fromRow.Cells[fromColumn.FieldName].Value;
						}
						toRow.Tag												= fromRow.Tag;
						toRow.EndEdit();
					}
					// Removing the row from the selected grid is what ends the loop, whether or
					// not a copy was made.
					gridSelected.DataRows.Remove(fromRow);
				}
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception ex)
			{
				frmException			f = new frmException(ex);
				f.ShowDialog();
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	btnDelAll_Click
		//
		///////////////////////////////////////////////////////////////////////////
		private void btnDelAll_Click(object sender, System.EventArgs e)
		{
			DataRow							fromRow;
			DataRow							toRow;
			try
			{
				gridAvailable.BeginInit();
				gridSelected.BeginInit();
				// Same rule as the single remove, applied to every selected-grid row: rows from
				// other folders are simply removed.
				while (gridSelected.DataRows.Count > 0)
				{
					bool					blnIsItemIDInFilterGrid = true;
					fromRow												= (DataRow)gridSelected.DataRows[0];

					if (gridAvailable.Enabled)
					{
						PP_FolderItem		objFolderItem = (PP_FolderItem)fromRow.Tag;
						if (treeviewItems.SelectedItem != null &&
							objFolderItem.Folder.FolderID == ((PP_Folder)(treeviewItems.SelectedItem).Tag).FolderID)
						{
							blnIsItemIDInFilterGrid						= false;
						}
					}

					if (blnIsItemIDInFilterGrid == false)
					{
						toRow												= gridAvailable.DataRows.AddNew();
						foreach (Column fromColumn in gridAvailable.Columns)
						{
							toRow.Cells[fromColumn.FieldName].Value			= fromRow.Cells[fromColumn.FieldName].Value;
						}
						toRow.Tag												= fromRow.Tag;
						toRow.EndEdit();
					}
					gridSelected.DataRows.Remove(fromRow);
				}
				gridAvailable.EndInit();
				gridSelected.EndInit();
			}
			catch (Exception ex)
			{
				frmException			f = new frmException(ex);
				f.ShowDialog();
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	btnNew_Click
		//
		///////////////////////////////////////////////////////////////////////////
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			PP_Folder											currentFolder;
			string												strData;
			Hashtable											htSelection;
			string[]											astrCode;

			try
			{
				if (treeviewItems.SelectedItem != null)
				{
					currentFolder									= (PP_Folder)treeviewItems.SelectedItem.Tag;
					// The wizard is asked for a "WORD" item. The grid is refreshed only when it
					// returns true, using the current selection so new filters appear without
					// duplicating chosen ones.
					if (currentFolder != null && currentFolder.NewItemWizard("WORD"))
					{
						strData											= "";
						string											strDesc = null;
						GetData(out strData, out strDesc);
						htSelection										= new Hashtable();
						astrCode										= strData.Split(new Char[]{'|'});
						for (int i = 0; i < astrCode.Length; i++)
						{
							if (astrCode[i].Equals("Z"))
							{
								chkZip.Checked							= true;
							}
							else if (0 < astrCode[i].Length)
							{
								htSelection.Add(System.Convert.ToInt32(astrCode[i]), null);
							}
						}
						FillItemList(currentFolder, htSelection);
					}
				}
			}
			catch (Exception ex)
			{
				frmException			f = new frmException(ex);
				f.ShowDialog();
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	btnProperties_Click
		//
		///////////////////////////////////////////////////////////////////////////
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
			PP_Component									compPP4Filters;
			Control[]										ctlPages;
			string											strData;
			Hashtable										htSelection;
			string[]										astrCode;

			try
			{
				if (gridAvailable.SelectedRows.Count == 1 && treeviewItems.SelectedItem != null)
				{
					// Looks up the filters component through the selected folder's computer rather
					// than through the Folder field.
					compPP4Filters								= ((PP_Folder)treeviewItems.SelectedItem.Tag).Component.Computer.GetComponent("PP4_FILTERS.DLL");
					if (compPP4Filters != null)
					{
						if (null != (ctlPages = compPP4Filters.ComponentDescriptor.GetItemPropertyPages("WORD")))
						{
							// Edits the single selected available row, passing its ID from the Tag
							// and its NAME cell as the title. A true result means the item
							// changed, so the list is reloaded.
							if (compPP4Filters.ParentFolder.ItemProperties(FindForm(), ctlPages, ((PP_FolderItem)((DataRow)gridAvailable.SelectedRows[0]).Tag).ID, ((DataRow)gridAvailable.SelectedRows[0]).Cells["NAME"].Value.ToString()))
							{
								strData									= "";
								string									strDesc = null;
								GetData(out strData, out strDesc);
								htSelection								= new Hashtable();
								astrCode								= strData.Split(new Char[]{'|'});
								for (int i = 0; i < astrCode.Length; i++)
								{
									if (astrCode[i].Equals("Z"))
									{
										chkZip.Checked					= true;
									}
									else if (0 < astrCode[i].Length)
									{
										htSelection.Add(System.Convert.ToInt32(astrCode[i]), null);
									}
								}
								FillItemList((PP_Folder)treeviewItems.SelectedItem.Tag, htSelection);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException			f = new frmException(ex);
				f.ShowDialog();
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	btnNewFolder_Click
		//
		///////////////////////////////////////////////////////////////////////////
		private void btnNewFolder_Click(object sender, System.EventArgs e)
		{
			// Starts from the Folder field and uses the selected tree folder instead when there is
			// one.
			PP_Folder									currentFolder = Folder;
			if (treeviewItems.SelectedItem != null)
			{
				currentFolder							= (PP_Folder)treeviewItems.SelectedItem.Tag;
			}
			if (currentFolder.CreateSubFolder())
			{
				// Rebuilds the entire tree from the component folder so the new subfolder appears;
				// the tree selection is not restored by this call.
				FillFolderList(Folder);
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	GetData
		//
		///////////////////////////////////////////////////////////////////////////
		public override void GetData(out string Data, out string Description)
		{
			Data												= "";
			Description											= "";

			// "Z" is written first, which is the position SetData and the handlers look for it in.
			// Example: box checked with rows 5 and 12 gives "Z|5|12"; box unchecked gives "5|12";
			// no rows and unchecked gives "".
			if (chkZip.Checked)
			{
				Data											+= "Z";
			}
			foreach (DataRow selectedRow in gridSelected.DataRows)
			{
				if (0 < Data.Length)
				{
					Data										+= "|";
				}
				Data											+= ((PP_FolderItem)selectedRow.Tag).ID;
				if (0 < Description.Length)
				{
					Description									+= ",";
				}
				// The description joins the NAME cells with commas and no spaces, in grid row
				// order, for example "A,B".
				Description										+= selectedRow.Cells["NAME"].Value.ToString();
			}
		}
		///////////////////////////////////////////////////////////////////////////
		//
		//	ValidateSelection
		//
		///////////////////////////////////////////////////////////////////////////
		public override bool ValidateSelection(bool ShowMessage)
		{
			// At least one selected filter is required; the zip check box alone does not count.
			// The message box is shown only when the caller asks for it.
			if (gridSelected.DataRows.Count == 0)
			{
				if (ShowMessage)
				{
					MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_CONDITIONS_FRMFILEWORDPHRASE_VALIDATION_NOOPTIONSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				return false;
			}
			return true;
		}
	}
}
