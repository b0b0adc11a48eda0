/*
 * Handles the detail side of the tasklist and the edits it makes to filter lists. When a node is
 * picked in treeviewItems, the dynamic detail tabs in tsDetails are rebuilt. Each new tab carries
 * a text, HTML or RTF viewer control in its Tag, and tsDetails_SelectedItemChanged moves that
 * control into panelMessageDetails. For a grid row it opens the context menu, showing only the
 * entries the current Rights allow. It also adds e-mail addresses or IP addresses to CodeBase
 * filter tables, checking for an existing entry first. LoadRedoMessage copies a raw message stream
 * into a RedoMessage4 object and decodes any TNEF content.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.Utils.Collections;
using Xceed.Grid;
using CDO;
using ADODB;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Utils.DataAccess;
using QuariTo.PolicyPatrol.Email.Administration.Structures;
using QuariTo.PolicyPatrol.Email.Administration;
using PP4_RedoLib;

// ***********************************************************
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ucDefTasklist : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseTasklist
	{
		//
		// EVENTS
		//

        #region event handlers

        private void treeviewItems_SelectedItemChanged(object sender, EventArgs e)
        {
            // The whole rebuild is guarded by one handler: any exception shows a localized error
            // box, and the finally block restores the cursor even after the early return below.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // DoEvents lets the wait cursor appear before the stream reads below, which can be
                // slow.
                Application.DoEvents();

                // loop thru tabs and remove all trace of dynamically created bodypartcontrols
                // unlocalized TAGS ok, same are used for HTML and RTF tabs
                for (int i = 0; i < tsDetails.Items.Count; i++)
                {
                    // Only tabs whose Tag is one of the three detail viewers and whose AlwaysShow
                    // is false are removed; all other tabs stay. The i-- is needed because
                    // RemoveAt shifts the next tab into slot i. For example, with two removable
                    // tabs at 0 and 1, removing slot 0 moves the second tab to 0, and i becomes -1
                    // and then 0, so it is still checked.
                    if (tsDetails.Items[i].Tag is ucMessageDetailsHTML)
                    {
                        if (!(tsDetails.Items[i].Tag as ucMessageDetailsHTML).AlwaysShow)
                        {
                            tsDetails.Items.RemoveAt(i);
                            i--;
                        }
                    }
                    else if (tsDetails.Items[i].Tag is ucMessageDetailsRTF)
                    {
                        if (!(tsDetails.Items[i].Tag as ucMessageDetailsRTF).AlwaysShow)
                        {
                            tsDetails.Items.RemoveAt(i);
                            i--;
                        }
                    }
                    else if (tsDetails.Items[i].Tag is ucMessageDetailsText)
                    {
                        if (!(tsDetails.Items[i].Tag as ucMessageDetailsText).AlwaysShow)
                        {
                            tsDetails.Items.RemoveAt(i);
                            i--;
                        }
                    }
                }

                // select first remaining tab and exit if no selection has been made
                if (treeviewItems.SelectedItem == null)
                {
                    // With nothing selected, only the tabs kept by the loop above remain, and the
                    // first of them is shown.
                    tsDetails.Items.SelectFirstItem();
                    return;
                }

                // was it an IBodyPart object that was selected
                if (treeviewItems.SelectedItem.Tag is CDO.IBodyPart)
                {
                    CDO.IBodyPart bp = (CDO.IBodyPart)treeviewItems.SelectedItem.Tag;

                    // add tab for bodypart headers
                    Tab bodypartheaders = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HEADERS"), 6);
                    // Every new tab is inserted at index 0, so the tab inserted last ends up
                    // leftmost. Here the headers tab goes in first and therefore stays to the
                    // right of any body tabs added after it.
                    string headers = ExtractBodypartHeaders(bp.GetStream());
                    bodypartheaders.Tag = new ucMessageDetailsText(headers, false);
                    tsDetails.Items.Insert(0, bodypartheaders);

                    // if HTML -> add tab for body content
                    if (bp.ContentMediaType.ToLower().Equals("text/html"))
                    {
                        // test if tabs should be swapped ...
                        try
                        {
                            // html in bodypart
                            if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MONITORING_FOLDER_HTMLTABFIRST", 0) == 1)
                            {
                                // The decoded stream is switched to text before ReadText(-1),
                                // which reads all of the remaining content as one string. The same
                                // string feeds both the preview and the source viewer.
                                ADODB.Stream msg = bp.GetDecodedContentStream();
                                msg.Type = StreamTypeEnum.adTypeText;
                                string messageBody = msg.ReadText(-1);

                                // add tab for html source
                                Tab htmlSource = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTMLSOURCE"), 7);
                                htmlSource.Tag = new ucMessageDetailsText(messageBody, false);
                                tsDetails.Items.Insert(0, htmlSource);

                                // add tab for html preview
                                Tab html = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"), 8);
                                html.Tag = new ucMessageDetailsHTML(messageBody, treeviewItems, false);
                                tsDetails.Items.Insert(0, html);
                            }
                            // normal
                            else
                            {
                                ADODB.Stream msg = bp.GetDecodedContentStream();
                                msg.Type = StreamTypeEnum.adTypeText;
                                string messageBody = msg.ReadText(-1);

                                // add tab for html preview
                                Tab html = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"), 8);
                                html.Tag = new ucMessageDetailsHTML(messageBody, treeviewItems, false);
                                tsDetails.Items.Insert(0, html);

                                // add tab for html source
                                Tab htmlSource = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTMLSOURCE"), 7);
                                htmlSource.Tag = new ucMessageDetailsText(messageBody, false);
                                tsDetails.Items.Insert(0, htmlSource);
                            }
                        }
                        catch
                        {}
                    }
                    // else if TEXT -> add tab for body content
                    else if (bp.ContentMediaType.ToLower().Equals("text/plain"))
                    {
                        try
                        {
                            // Plain-text parts get a single tab. Media types other than text/html
                            // and text/plain get only the headers tab.
                            ADODB.Stream msg = bp.GetDecodedContentStream();
                            msg.Type = StreamTypeEnum.adTypeText;
                            string messageBody = msg.ReadText(-1);

                            Tab plaintext = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_PLAINTEXT"), 9);
                            plaintext.Tag = new ucMessageDetailsText(messageBody, false);
                            tsDetails.Items.Insert(0, plaintext);
                        }
                        catch
                        {}
                    }
                }
                // else if an IMessage object
                else if (treeviewItems.SelectedItem.Tag is CDO.IMessage)
                {
                    // A whole message shows only the headers of its root body part; no body tabs
                    // are added for it.
                    CDO.IMessage msg = (CDO.IMessage)treeviewItems.SelectedItem.Tag;
                    CDO.IBodyPart bp = msg.BodyPart;

                    //headers
                    Tab bodypartheaders = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HEADERS"), 6);
                    string headers = ExtractBodypartHeaders(bp.GetStream());
                    bodypartheaders.Tag = new ucMessageDetailsText(headers, false);
                    tsDetails.Items.Insert(0, bodypartheaders);
                }
                // else if an ITnefObject object
                else if (treeviewItems.SelectedItem.Tag is PP4_RedoLib.ITnefObject4)
                {
                    PP4_RedoLib.ITnefObject4 tnefObj = (PP4_RedoLib.ITnefObject4)treeviewItems.SelectedItem.Tag;
                    // BelongsTo is cast to a CDO body part, so the headers shown are those of the
                    // part that contains the TNEF data.
                    CDO.IBodyPart bp = (CDO.IBodyPart)tnefObj.BelongsTo;

                    //headers
                    Tab bodypartheaders = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HEADERS"), 6);
                    string headers = ExtractBodypartHeaders(bp.GetStream());

                    // replace content type with decoded content type
                    headers = headers.Replace("application/x-pptnf", "application/ms-tnef");
                    bodypartheaders.Tag = new ucMessageDetailsText(headers, false);
                    tsDetails.Items.Insert(0, bodypartheaders);
                }
                // else if an ITnefProperty object
                else if (treeviewItems.SelectedItem.Tag is PP4_RedoLib.ITnefProperty4)
                {
                    PP4_RedoLib.ITnefProperty4 tnefProp = (PP4_RedoLib.ITnefProperty4)treeviewItems.SelectedItem.Tag;
                    // Only the first value of the property is displayed. A property with no values
                    // adds no tab.
                    PP4_RedoLib.ITnefPropertyValues4 tnefValues = (PP4_RedoLib.ITnefPropertyValues4)tnefProp.Children;

                    // skip if no values
                    if (tnefValues.Count > 0)
                    {
                        PP4_RedoLib.ITnefPropertyValue4 tnefValue = tnefValues[0];
                        // DecodedValue is cast to a byte array, and only its first
                        // DecodedValueLength bytes are turned into text using the system default
                        // ANSI code page.
                        byte[] buf = (byte[])tnefValue.DecodedValue;

                        // RTF body?
                        string val = System.Text.Encoding.Default.GetString(buf, 0, tnefValue.DecodedValueLength); 

                        // RTF body -> add RTF bodypart tab
                        if (val.ToLower().StartsWith("{\\rtf"))
                        {
                            Tab rtf = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_RTF"), 8);
                            rtf.Tag = new ucMessageDetailsRTF(val, false);
                            tsDetails.Items.Insert(0, rtf);
                        }
                        // HTML body -> add HTML bodypart tabs
                        else
                        {
                            // The ordering is the same as in the body-part branch. There is no
                            // local try here, so a failure goes to the outer handler and its error
                            // box.
                            if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MONITORING_FOLDER_HTMLTABFIRST", 0) == 1)
                            {
                                // add tab for html source
                                Tab htmlSource = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTMLSOURCE"), 7);
                                htmlSource.Tag = new ucMessageDetailsText(val, false);
                                tsDetails.Items.Insert(0, htmlSource);

                                // add tab for html preview
                                Tab html = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"), 8);
                                html.Tag = new ucMessageDetailsHTML(val, treeviewItems, false);
                                tsDetails.Items.Insert(0, html);
                            }
                            else
                            {
                                // add tab for html preview
                                Tab html = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTML"), 8);
                                html.Tag = new ucMessageDetailsHTML(val, treeviewItems, false);
                                tsDetails.Items.Insert(0, html);

                                // add tab for html source
                                Tab htmlSource = new Tab(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_TABS_HTMLSOURCE"), 7);
                                htmlSource.Tag = new ucMessageDetailsText(val, false);
                                tsDetails.Items.Insert(0, htmlSource);
                            }
                        }
                    }
                }

                // The first tab in the strip is selected, which after the inserts above is the
                // most recently inserted one.
                tsDetails.Items.SelectFirstItem();
            }
            catch (Exception ex)
            {
                // The exception message is passed into the localized text as its argument.
                MessageBox.Show(this.FindForm(),	// owner window for modal dialog
                    ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTDISPLAYBODYPARTDETAILS", ex.Message),	// message
                    ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),	// title
                    MessageBoxButtons.OK,	// OK button only
                    MessageBoxIcon.Error);	// Error image
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the viewer control held in the selected tab's Tag, or clears the panel when no tab
        /// is selected. Every tab's Tag must be a Control; otherwise the cast throws and the
        /// exception dialog is shown.
        /// </summary>
        private void tsDetails_SelectedItemChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (tsDetails.SelectedItem != null)
                {
                    // The new control is added before the old ones are removed, so it sits last in
                    // the collection and survives the loop that removes from index 0 until one
                    // control remains. If the same control is already there, adding it again keeps
                    // it as the single entry. Printing is enabled only while a tab is selected.
                    panelMessageDetails.Controls.Add((System.Windows.Forms.Control)tsDetails.SelectedItem.Tag);
                    while (panelMessageDetails.Controls.Count > 1)
                        panelMessageDetails.Controls.RemoveAt(0);
                }
                else
                {
                    panelMessageDetails.Controls.Clear();
                }
                // enable printing if a bodypart is selected
                toolPrint.Enabled = (tsDetails.SelectedItem != null);
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex, Folder.Component);
                dlg.ShowDialog();
            }
        }

        // force regeneration of scrollbar after sort
        private void gridItems_Sorted(object sender, System.EventArgs e)
        {
            // Each sort widens the grid by one pixel; the width is never reset, so it grows by one
            // with every sort.
            gridItems.Width += 1;
        }

        #endregion

		//
		// PRIVATE METHODS
		//

        #region statusbar
		private void	UpdateStatusbar(string text, int progress)
		{
			try
			{
				// The status text and progress value are wrapped in PP_StatusBarUpdateEventArgs,
				// with this control as the sender. Any exception from the invocation is shown in
				// the exception dialog rather than passed to the caller.
				StatusBarEvent.DynamicInvoke(new object[] {this, new PP_StatusBarUpdateEventArgs(text, progress)});
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
		}
		#endregion statusbar

		#region check for duplicate names
		/// <summary>
		/// The comparison is case-insensitive through ToUpper, and ExcludeRow is skipped so that a
		/// row being renamed does not match itself. Passing null for ExcludeRow checks every row.
		/// If a cell value is null, ToString throws, the dialog is shown and false is returned.
		/// </summary>
		private		bool	NameExistsInGrid(string Name, Xceed.Grid.DataRow ExcludeRow)
		{
			try
			{
				// loop thru all items except the ExcludeRow, return true if there is a duplicate entry
				foreach (Xceed.Grid.DataRow item in gridItems.DataRows)
				{
					if (!item.Equals(ExcludeRow) && item.Cells["NAME"].Value.ToString().ToUpper().Equals(Name.ToUpper()))
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex, Folder.Component);
				dlg.ShowDialog();
			}
			return false;
		}
		#endregion check for duplicate names
		
		#region contextmenu

		/// <summary>
		/// The point arrives relative to the sender, either a grid cell or the grid itself. It is
		/// converted to screen coordinates and then to this control's client coordinates, because
		/// the menu bar is placed inside this control.
		/// </summary>
		private		void	ShowItemContextMenu(object sender, System.Drawing.Point pt)
		{
			try
			{
				if (sender is Xceed.Grid.DataCell)
				{
					Xceed.Grid.DataCell currentCell = (Xceed.Grid.DataCell)sender;
					gridItems.CurrentRow = currentCell.ParentRow;

					// make sure that the row clicked is selected( which will unselect any others)
					if (!gridItems.SelectedRows.Contains(gridItems.CurrentRow))
					{
						gridItems.SelectedRows.Clear();
						gridItems.SelectedRows.Add(currentCell.ParentRow);
					}
					pt = currentCell.PointToScreen(pt);
					pt = base.PointToClient(pt);
				}
				else
				{
					pt = gridItems.PointToScreen(pt);
					pt = base.PointToClient(pt);
				}

				// now adjust context menu items
				contextMenuItemDeliver.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Create;
				contextMenuItemMove.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Delete;
				contextMenuItemDelete.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Delete;
				contextMenuItemSep1.Visible = (gridItems.SelectedRows.Count > 0) && (Rights.Delete || Rights.Create);

				contextMenuItemWhitelist.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
                contextMenuItemIPWhitelist.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				contextMenuItemBlacklist.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
                contextMenuItemIPBlacklist.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;
				contextMenuItemSep2.Visible = (gridItems.SelectedRows.Count > 0) && Rights.Edit;

				contextMenuItemSep4.Visible = (gridItems.SelectedRows.Count == 1) && Rights.Edit;
				contextMenuItemDetails.Visible = (gridItems.SelectedRows.Count == 1) && Rights.Edit;
				
				// now show context menu
				contextMenuBarItems.Parent = this;
				contextMenuBarItems.Dock = DockStyle.None;
				contextMenuBarItems.Left = 0;
				contextMenuBarItems.Top = 0;
				contextMenuBarItems.Width = 0;
				contextMenuBarItems.Height = 0;
				contextMenuItemParent.FitHeightToLayout = false;
				contextMenuItemParent.FitWidthToLayout = false;
				contextMenuItemParent.Visible = false;
				contextMenuBarItems.Left = pt.X;
				contextMenuBarItems.Top = pt.Y;
				
				contextMenuItemParent.OpenDropDown();
			}
			catch (Exception ex)
			{
				frmException dlg = new frmException(ex);
				dlg.ShowDialog();
			}
		}
		#endregion contextmenu
	
		#region moves an email to the filter

		private	void	AddEmailToFilter(CodeBase.Data4 table_elems, string EmailAddress, int FilterID, out bool Exists)
		{
            Exists = false;

            // The table is written only when ExistsInFilter finds no matching live entry for this
            // filter. Otherwise Exists comes back true and nothing is written.
            if (!ExistsInFilter(table_elems, EmailAddress, FilterID))
            {
                CodeBase.Field4 fltid				= new CodeBase.Field4(table_elems, "FLT_ID");
                CodeBase.Field4 val					= new CodeBase.Field4(table_elems, "DATA");
                CodeBase.Field4 val_help			= new CodeBase.Field4(table_elems, "DATA2");
                CodeBase.Field4 val_regex			= new CodeBase.Field4(table_elems, "DATA_REGEX");
                CodeBase.Field4 val_hash			= new CodeBase.Field4(table_elems, "DATA_HASH");
                CodeBase.Field4 val_hash2			= new CodeBase.Field4(table_elems, "DATA_HASH2");
                CodeBase.Field4 val_alt_hash		= new CodeBase.Field4(table_elems, "ALT_HASH");
                CodeBase.Field4 val_alt_hash2		= new CodeBase.Field4(table_elems, "ALT_HASH2");
                CodeBase.Field4 case_sens			= new CodeBase.Field4(table_elems, "CASE_SENS");
                CodeBase.Field4 multi_cnt			= new CodeBase.Field4(table_elems, "MULTI_CNT");
                CodeBase.Field4 is_regex			= new CodeBase.Field4(table_elems, "IS_REGEX");
                CodeBase.Field4 has_wildcard		= new CodeBase.Field4(table_elems, "HAS_WLDCRD");
                CodeBase.Field4 score				= new CodeBase.Field4(table_elems, "SCORE");

                // The table is locked before appendStart and unlocked only after append completes.
                // blank clears the record buffer so that fields not assigned below are written
                // empty.
                table_elems.lockAll();
                table_elems.appendStart();
                table_elems.blank();

                // calculate data we want to insert
                fltid.assignInt(FilterID);
                // DATA and DATA2 both hold the lowercased address. DATA2 is the field behind the
                // TAG_DATA2 index that ExistsInFilter searches with a lowercased key.
                val.assignUnicode(EmailAddress.ToLower());
                val_help.assign(EmailAddress.ToLower());
                // The two hash fields differ only in case: the first hashes the address as given,
                // the second its lowercase form, and the same applies to the alternate hashes. The
                // alternate hashes are written as null-terminated strings.
                val_hash.assignInt(EmailAddress.GetHashCode());
                val_hash2.assignInt(EmailAddress.ToLower().GetHashCode());
                val_alt_hash.assign(MiscUtils.GetAltHashCode(EmailAddress) + "\0");
                val_alt_hash2.assign(MiscUtils.GetAltHashCode(EmailAddress.ToLower()) + "\0");
                case_sens.assignInt(0);
                multi_cnt.assignInt(0);
                is_regex.assignInt(0);
                score.assignInt(0);
                // A wildcard address gets a regex mask in DATA_REGEX and HAS_WLDCRD set to 1. Any
                // other address stores an empty mask and 0.
                bool hasWildcard = MiscUtils.StringHasWildcard(EmailAddress);
                has_wildcard.assignInt(hasWildcard ? 1 : 0);
                if (hasWildcard)
                {
                    string mask = MiscUtils.CreateAttachEmailRegexMask(EmailAddress);
                    val_regex.assignUnicode(mask);
                }
                else
                {
                    val_regex.assignUnicode("");
                }

                table_elems.append();
                table_elems.unlock();
            }
            else
            {
                Exists = true;
            }
		}

        private bool ExistsInFilter(CodeBase.Data4 table_elems, string EmailAddress, int FilterID)
        {
            // The TAG_DATA2 index is selected so that seekNext looks up the lowercased key. Each
            // call that returns 0 lands on a further record with that key. A match counts only if
            // it belongs to FilterID and is not marked deleted.
            CodeBase.Field4 fltid = new CodeBase.Field4(table_elems, "FLT_ID");
            CodeBase.Tag4 tblelemvaltag = new CodeBase.Tag4(table_elems, "TAG_DATA2");
            table_elems.select(tblelemvaltag);

            // check for full email address
            while (table_elems.seekNext(EmailAddress.ToLower()) == 0)
            {
                if (fltid.getInt() == FilterID
                    && table_elems.deleted() == 0)
                {
                    return true;
                }
            }

            // check for domain only
            while (table_elems.seekNext(MiscUtils.GetEmailDomain(EmailAddress.ToLower())) == 0)
            {
                if (fltid.getInt() == FilterID
                    && table_elems.deleted() == 0)
                {
                    return true;
                }
            }

            return false;
        }

        private void AddIPToFilter(CodeBase.Data4 table_elems, string IPAddress, int FilterID, out bool Exists)
        {
            Exists = false;

            if (!ExistsInIPFilter(table_elems, IPAddress, FilterID))
            {
                // A single address is stored as a degenerate range. START holds the raw address
                // and END is empty, while START_HELP and END_HELP both hold the FormatDBIP form
                // used for comparisons, and IS_RANGE is 0.
                CodeBase.Field4 f_fltid = new CodeBase.Field4(table_elems, "IPACT_ID");
                CodeBase.Field4 f_data1 = new CodeBase.Field4(table_elems, "START");
                CodeBase.Field4 f_data1_help = new CodeBase.Field4(table_elems, "START_HELP");
                CodeBase.Field4 f_data2 = new CodeBase.Field4(table_elems, "END");
                CodeBase.Field4 f_data2_help = new CodeBase.Field4(table_elems, "END_HELP");
                CodeBase.Field4 f_is_range = new CodeBase.Field4(table_elems, "IS_RANGE");

                table_elems.lockAll();
                table_elems.appendStart();
                table_elems.blank();

                // prepare data
                f_fltid.assignInt(FilterID);
                f_data1.assign(IPAddress + "\0");
                f_data1_help.assign(MiscUtils.FormatDBIP(IPAddress) + "\0");
                f_data2.assign("\0");
                f_data2_help.assign(MiscUtils.FormatDBIP(IPAddress) + "\0");
                f_is_range.assignInt(0);

                table_elems.append();
                table_elems.unlock();
            }
            else
            {
                Exists = true;
            }
        }

        private bool ExistsInIPFilter(CodeBase.Data4 table_elems, string IPAddress, int FilterID)
        {
            bool BoolReturn = false;
            CodeBase.Relate4set relSet = new CodeBase.Relate4set(table_elems);

            // query for single IP filters
            relSet.querySet("IPACT_ID=" + FilterID + ".AND.START_HELP<=" + MiscUtils.FormatDBIP(IPAddress) + ".AND.END_HELP>=" + MiscUtils.FormatDBIP(IPAddress));

            relSet.top();
            if (relSet.eof() == 0)
            {
                BoolReturn = true;
            }

            // free relate set
            relSet.free();

            return BoolReturn;
        }

        /// <summary>
        /// Returns true and a decoded RedoMessage4 on success. On failure it shows an error box and
        /// returns false, and redoMessage may then still hold the object created before the
        /// failure, so callers should rely on the return value.
        /// </summary>
        private bool LoadRedoMessage(MemoryStream stm, out PP4_RedoLib.IRedoMessage4 redoMessage)
        {
            redoMessage = null;

            try
            {
                redoMessage = new PP4_RedoLib.RedoMessage4Class();
                CDO.IMessage msg = (CDO.IMessage)redoMessage.CdoMessage;

                // Copy message to CDO.Message
                ADODB.Stream iMsgStm = msg.GetStream();
                iMsgStm.Type = StreamTypeEnum.adTypeText;

                // The stream is set to text only so that Charset can be assigned, then switched
                // back to binary so the raw bytes below are written unchanged.
                iMsgStm.Charset = "Windows-1252";
                iMsgStm.Type = StreamTypeEnum.adTypeBinary;
                long RowsRead = 30000;

                do
                {
                    // Each chunk is the smaller of 30000 bytes and what is left of the stream. For
                    // example, 70000 bytes remaining are written as 30000, 30000 and 10000.
                    // Copying starts at the stream's current position, and because this is a
                    // do-while loop, a stream already at its end still writes one zero-length
                    // chunk.
                    long nSize = (stm.Length - stm.Position > RowsRead) ? RowsRead : stm.Length - stm.Position;
                    Byte[] Buffer = new Byte[nSize];

                    stm.Read(Buffer, 0, (int)nSize);
                    iMsgStm.Write(Buffer);
                }
                while (stm.Position < stm.Length);

                // The written bytes are flushed before the TNEF check, which reads the message
                // through the CDO object.
                iMsgStm.Flush();
                iMsgStm = null;

                // TNEF decoding runs only when CheckForTnef sets HasTnef. The attachment structure
                // is built in either case before success is reported.
                redoMessage.CheckForTnef();
                if (redoMessage.HasTnef)
                {
                    redoMessage.DecodeTnef();
                }
                redoMessage.CreateAttachmentStructure(true, false);
                return true;
            }
            catch (Exception ex)
            {
                // The exception message is passed into the localized text as its argument.
                MessageBox.Show(this.FindForm(),	// owner window for modal dialog
                    ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOLOADMESSAGESTREAM", ex.Message),	// message
                    ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),	// title
                    MessageBoxButtons.OK,	// OK button only
                    MessageBoxIcon.Error);	// Error image
            }

            return false;
        }
		#endregion moves an email to the filter
	}
}
// ***********************************************************
