/*
 * Lists a folder's message events in a grid, newest first, capped by the "show the last" combo,
 * and lets users with edit rights add a row's email address or IP to filter tables.
 * UpdateInformation reads either the Codebase table PP4_MSGEVENTS or, when SYS_HISTORY_USE_ADO is
 * "1", an Access history database through a local or remoted Monitoring object. In the Codebase
 * path the SORT_ID of record 1 is kept in gridEvents.Tag, so refreshTimer_Tick can append only
 * newer records. UpdateSecurity sets the pause tool that UpdateInformation reads to start the
 * timer. The timer and combo handler skip their work while the inherited Loading flag is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Remoting.Channels;
using System.Xml;

using CodeBase;

using Xceed.Grid;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Summary description for TaskPad.
    /// </summary>
    public class ucDefTaskpad : ucBaseTaskpad
    {
        /// <summary>
        /// Container for the toolbars, menu bars, image list and timer created in
        /// InitializeComponent; Dispose disposes it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region MEMBERS

        #region DECLARATIONS
        private Panel panelTop;
        internal Label lblCaption;
        internal PictureBox picCaption;
        private Panel panelTopLine;
        /// <summary>
        /// Hidden toolbar that only holds the tools; UpdateToolbar adds each of its items to the
        /// toolbar passed in by the host, where their Click handlers still point at this control.
        /// </summary>
        private SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolFolderProperties;
        /// <summary>
        /// Hidden menu bar; the items of contextMenuParent are handed to the host's context menu by
        /// UpdateContextMenu.
        /// </summary>
        private Xceed.SmartUI.Controls.MenuBar.SmartMenuBar contextMenuBar;
        private Xceed.SmartUI.Controls.MenuBar.MainMenuItem contextMenuParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuComponentProperties;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle3;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle4;
        /// <summary>
        /// Row icons drawn by the ImageViewer on colEventImage from the integer IMAGE cell, so an
        /// event code or a DefConstants.ICON value picks the picture shown.
        /// </summary>
        private System.Windows.Forms.ImageList imagelistItems;
        private System.Windows.Forms.Panel panelEvents;
        /// <summary>
        /// Event grid, sorted descending on DATE by InitializeComponent. Its Tag holds the last
        /// SORT_ID read from record 1 of PP4_MSGEVENTS, and stays null until the Codebase path of
        /// UpdateInformation has run.
        /// </summary>
        private Xceed.Grid.GridControl gridEvents;
        private Xceed.Grid.Column colDateEvent;
        private Xceed.Grid.Column colTextEvent;
        private Xceed.Grid.Column colEventImage;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.DataCell dataCell1;
        private Xceed.Grid.DataCell dataCell2;
        private Xceed.Grid.DataCell dataCell6;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle5;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle6;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle7;
        private Xceed.Grid.VisualGridElementStyle visualGridElementStyle8;
        private Xceed.Grid.ColumnManagerRow columnManagerRow4;
        private Xceed.Grid.ColumnManagerCell columnManagerCell3;
        private Xceed.Grid.ColumnManagerCell columnManagerCell4;
        private Xceed.Grid.ColumnManagerCell columnManagerCell8;
        private System.Windows.Forms.Panel panelLeft2;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelWelcome;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelMessages;
        private System.Windows.Forms.Label lblShowLast;
        /// <summary>
        /// Holds the row cap as text. The list offers 50 to 1000, but any text that Convert.ToInt32
        /// accepts passes comboShowLast_Validating.
        /// </summary>
        private System.Windows.Forms.ComboBox comboShowLast;
        private System.Windows.Forms.Label lblShowLastEvents;
        private System.Windows.Forms.Label lblEvents;
        /// <summary>
        /// Hidden column; only the sender verification callout event fills it, and a non-empty
        /// value lets ShowItemContextMenu offer the email blacklist item.
        /// </summary>
        private Xceed.Grid.Column colEmail;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow4column1;
        private Xceed.Grid.DataCell celldataRow1column1;
        /// <summary>
        /// Hidden column filled from EVENTDA2 for IP range, DNS blacklist, several verification
        /// events and the callout event; a non-empty value enables the IP blacklist menu item.
        /// </summary>
        private Xceed.Grid.Column colIP;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow4column11;
        private Xceed.Grid.DataCell celldataRow1column11;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Hidden menu bar used as an anchor: ShowItemContextMenu gives it zero size, moves it to
        /// the click point and opens contextMenuItemParent from there.
        /// </summary>
        private SmartMenuBar contextMenuBarItems;
        /// <summary>
        /// Popup whose items (blacklist email, blacklist IP, a separator, details, a separator,
        /// refresh) make up the row context menu.
        /// </summary>
        private PopupMenuItem contextMenuItemParent;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuItemRefresh;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuDetails;
        private SeparatorTool separatorTool1;
        private Tool toolRefresh;
        /// <summary>
        /// Pause toggle for automatic refresh. The timer runs only while this tool is unchecked and
        /// visible; UpdateSecurity checks and hides it when SYS_HISTORY_AUTOUPDATE is not 1.
        /// </summary>
        private CheckTool chkPasueAutoUpdate;
        /// <summary>
        /// Fires every 5000 ms, as set in InitializeComponent, and calls refreshTimer_Tick; Leaving
        /// stops it and a completed UpdateInformation can restart it.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuBlacklistIP;
        private Xceed.SmartUI.Controls.MenuBar.MenuItem contextMenuBlacklistEmail;
        private SeparatorMenuItem contextMenuItemSep2;
        private SeparatorMenuItem contextMenuItemSep1;
        #endregion
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Builds the controls, restores the saved size, keeps the status-bar handler used by
        /// UpdateStatusbar, and replaces placeholder texts with resource strings. Any exception is
        /// shown in an frmException dialog instead of leaving the constructor, so the control is
        /// still created.
        /// </summary>
        public ucDefTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler)
        {
            try
            {
                InitializeComponent();
                // Restores the size that Dispose stores through LayoutUtils.SaveControlSize for
                // this assembly.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                // UpdateStatusbar invokes this delegate for every progress message, so it has to
                // be set before UpdateInformation runs.
                StatusBarEvent = StatusbarEventHandler;

                #region caption
                lblCaption.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LBLCAPTION");
                #endregion
                #region desc
                lblDesc.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LBLDESC");
                #endregion
                #region tab captions
                lblEvents.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT");
                lblShowLast.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LBLSHOWLAST");
                lblShowLastEvents.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LBLSHOWLASTEVENTS");
                #endregion
                #region grid
                // The image column renders the integer IMAGE cell through imagelistItems instead
                // of printing the number.
                this.colEventImage.CellViewer = new ImageViewer(this.imagelistItems);
                this.colDateEvent.Title = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_COLDATE");
                this.colTextEvent.Title = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_COLMESSAGE");
                #endregion
                #region context menu
                contextMenuComponentProperties.Text = ResourceUtils.GetString("ALLFORMS_MENU_COMPONENTPROPERTIES");
                contextMenuDetails.Text = ResourceUtils.GetString("ALLFORMS_MENU_DETAILS");
                contextMenuItemRefresh.Text = ResourceUtils.GetString("ALLFORMS_MENU_REFRESH");
                contextMenuBlacklistEmail.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_MENU_ADDEMAILTOBLACKLIST");
                contextMenuBlacklistIP.Text = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_MENU_ADDIPTOBLACKLIST");
                #endregion

                // Restores the per-user row cap, 100 when the registry holds no ShowLastEvents
                // value; comboShowLast_Validated writes it back.
                comboShowLast.Text = RegUtils.GetPPCurrentUserInt("ShowLastEvents", 100).ToString();                
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex);
                ex.ShowDialog();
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
                    // Stores the current size before the child components are disposed, so the
                    // constructor's LayoutUtils.LoadControlSize can restore it next time.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Reloads the folder rights, shows the folder properties tool only to the owner, empties
        /// the grid and sets up the pause tool from SYS_HISTORY_AUTOUPDATE, default 1. The Rights
        /// value set here is read later by PoppingContextMenu, ShowItemContextMenu and the
        /// blacklist handlers.
        /// </summary>
        public override void UpdateSecurity()
        {
            try
            {
                Rights = Folder.GetFolderRights();

                this.toolFolderProperties.Visible = Rights.Owner;

                // Rows are cleared here, so the grid stays empty until UpdateInformation fills it
                // again.
                this.gridEvents.DataRows.Clear();

                if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_HISTORY_AUTOUPDATE", 1) == 1)
                {
                    this.chkPasueAutoUpdate.Checked = false;
                    this.chkPasueAutoUpdate.Visible = true;
                }
                else
                {
                    // With auto update off the tool is checked and hidden, so the expression
                    // !Checked && Visible that enables refreshTimer is false and the timer never
                    // starts.
                    this.chkPasueAutoUpdate.Checked = true;
                    this.chkPasueAutoUpdate.Visible = false;
                }
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Adds each tool of the hidden smartToolBar1 (folder properties, separator, refresh,
        /// pause) to the host toolbar, so clicks there reach this control's handlers.
        /// </summary>
        public override void UpdateToolbar(SmartToolBar toolbar)
        {
            try
            {
                for (int i = 0; i < smartToolBar1.Items.Count; i++)
                {
                    toolbar.Items.Add(smartToolBar1.Items[i]);
                }
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Replaces the host context menu's items with those of contextMenuParent; as built in
        /// InitializeComponent that is the component properties item alone.
        /// </summary>
        public override void UpdateContextMenu(PopupMenuItem contextMenu)
        {
            try
            { 
                contextMenu.Items.Clear();
                for (int i = 0; i < contextMenuParent.Items.Count; i++)
                {
                    contextMenu.Items.Add(contextMenuParent.Items[i]);
                }
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Called before the host context menu opens; hides component properties for anyone but the
        /// owner, using Rights from UpdateSecurity.
        /// </summary>
        public override void PoppingContextMenu()
        {
            try
            { 
                contextMenuComponentProperties.Visible = this.Rights.Owner;
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Stops automatic refresh when the user leaves this pad; a later completed
        /// UpdateInformation turns the timer back on.
        /// </summary>
        public override void Leaving()
        {
            try
            {
                refreshTimer.Enabled = false;
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Refills the grid from the event history. Loading is set first so the timer and combo
        /// handler stay idle, and the grid is held in BeginInit while rows are added. Each return
        /// path, early or final, calls EndInit, clears the status bar and resets Loading. Only a
        /// full run reaches the step that re-enables refreshTimer.
        /// </summary>
        public override void UpdateInformation()
        {
            try
            {
                this.Loading = true;

                                #region caption
                // The caption shows the folder name, replacing the resource caption set in the
                // constructor.
                lblCaption.Text = Folder.Name;
                #endregion

                this.gridEvents.DataRows.Clear();

                gridEvents.BeginInit();

                // Progress starts at 0 percent with the reading-list message.
                this.UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGLIST"), 0);

                // Any value other than "1", including the default "0" used when the parameter is
                // missing, selects the Codebase table.
                if (!(DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, 
                    "SYS_HISTORY_USE_ADO", "0").Equals("1")))
                {
                    Data4 MsgEvents = new Data4(Folder.Component.Computer.Codebase, "PP4_MSGEVENTS");

                    // A failed open is reported from the Codebase error state. It ends the grid's
                    // init state and resets Loading before returning.
                    if (!(Folder.Component.Computer.Codebase.errorCode == 0))
                    {
                        frmDataError dataerror = new frmDataError(Folder.Component.Computer.Codebase);
                        dataerror.ShowDialog();
                        dataerror.Dispose();

                        gridEvents.EndInit();

                        this.gridEvents.Width += 1;

                        UpdateStatusbar("", 0);

                        Loading = false;

                        return;
                    }

                    // Each Field4 binds to a column of the open table and reads whichever record
                    // the table is positioned on after a move.
                    Field4 fldSortId = new Field4(MsgEvents, "SORT_ID");
                    Field4 fldDateYear = new Field4(MsgEvents, "DATEYEAR");
                    Field4 fldDateMonth = new Field4(MsgEvents, "DATEMONTH");
                    Field4 fldDateDay = new Field4(MsgEvents, "DATEDAY");
                    Field4 fldDateHour = new Field4(MsgEvents, "DATEHOUR");
                    Field4 fldDateMin = new Field4(MsgEvents, "DATEMIN");
                    Field4 fldDateSec = new Field4(MsgEvents, "DATESEC");
                    Field4 fldCode = new Field4(MsgEvents, "EVENTCODE");
                    Field4 fldType = new Field4(MsgEvents, "EVENTTYPE");
                    Field4 fldStr1 = new Field4(MsgEvents, "EVENTDA1");
                    Field4 fldStr2 = new Field4(MsgEvents, "EVENTDA2");
                    Field4 fldStr3 = new Field4(MsgEvents, "EVENTDA3");
                    Field4 fldName1 = new Field4(MsgEvents, "EVENTDN1");
                    Field4 fldName2 = new Field4(MsgEvents, "EVENTDN2");
                    Field4 fldName3 = new Field4(MsgEvents, "EVENTDN3");
                    Field4 fldIsError = new Field4(MsgEvents, "ISERROR");
                    Field4 fldError = new Field4(MsgEvents, "ERROR");

                    // Positions on record 1, whose SORT_ID marks the newest write position that
                    // refreshTimer_Tick tracks.
                    MsgEvents.go(1);

                    // Stored before the sorted walk; refreshTimer_Tick compares it with the
                    // current value of record 1 to detect and fetch newer records.
                    this.gridEvents.Tag = fldSortId.getInt();

                    Relate4set MsgEventSet = new Relate4set(MsgEvents);

                    // The relation set keeps only records with DATE>0 and orders them by DATE, so
                    // bottom() lands on the newest event and skip(-1) moves to older ones.
                    MsgEventSet.querySet("DATE>0");

                    MsgEventSet.sortSet("DATE");

                    // Rows are read only when bottom() returns 0; otherwise the code goes straight
                    // to freeing the set and closing the table.
                    if (MsgEventSet.bottom() == 0)
                    {
                        MsgEventSet.count();

                        // ShowLast comes from the combo text already checked by
                        // comboShowLast_Validating. Because the loop is a do-while, one row is
                        // added even when ShowLast is 0 or negative; with 100 and 250 matching
                        // records it stops after 100 rows.
                        int ShowLast = Convert.ToInt32(comboShowLast.Text);
                        int ShowCount = 0;

                        do
                        {
                            // Checked on each pass after Application.DoEvents has let the user
                            // switch away; leaving frees the set and closes the table before the
                            // same cleanup as the other exits.
                            if (this.LeftControl)
                            {
                                MsgEventSet.free();
                                MsgEvents.close();
                                gridEvents.EndInit();

                                this.gridEvents.Width += 1;

                                UpdateStatusbar("", 0);

                                Loading = false;
                                
                                return;
                            }

                            // Any exception while filling this row, such as a DateTime with an
                            // out-of-range month, is swallowed. ShowCount still counts the record,
                            // so the cap counts records read, not rows filled.
                            try
                            {
                                // AddNew creates a row from the dataRow1 template with DATE, TEXT,
                                // IMAGE, EMAIL and IP cells.
                                DataRow dr = this.gridEvents.DataRows.AddNew();

                                // IMAGE first receives the raw event code, so the icon follows the
                                // code unless a case below overrides it with a DefConstants.ICON
                                // value.
                                dr.Cells["IMAGE"].Value = fldCode.getInt();
                                // The timestamp is stored as six integer fields; the DateTime
                                // constructor throws if any is out of range, for example a month
                                // of 0.
                                dr.Cells["DATE"].Value = new DateTime(
                                    fldDateYear.getInt(),
                                    fldDateMonth.getInt(),
                                    fldDateDay.getInt(),
                                    fldDateHour.getInt(),
                                    fldDateMin.getInt(),
                                    fldDateSec.getInt());

                                // The event code picks the message text. Codes with subtypes
                                // switch again on EVENTTYPE, and a subtype with no case leaves
                                // TEXT unset. Message arguments come only from EVENTDA1 and
                                // EVENTDA2.
                                switch (fldCode.getInt())
                                {
                                    #region EVENT_CODE_KASPERSKYOPERATION
                                    case DefConstants.EVENT_CODE_KASPERSKYOPERATION:
                                        switch (fldType.getInt())
                                        {
                                            case DefConstants.EVENT_TYPE_KASPERSKYINIT:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITSUCCESS");
                                                break;

                                            case DefConstants.EVENT_TYPE_KASPERSKYVIRUSFOUND:
                                                // The arguments go in the order EVENTDA2, EVENTDA1,
                                                // the reverse of the other two-argument messages;
                                                // the ADO and timer paths pass them the same way.
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_VIRUSFOUND", fldStr2.str(), fldStr1.str());
                                                break;

                                            case DefConstants.EVENT_TYPE_KASPERSKYSUSPICIOUSFOUND:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SUSPICIOUSFOUND", fldStr1.str());
                                                break;
                                        }

                                        break;
                                    #endregion

                                    #region EVENT_CODE_KASPERSKYERROR
                                    case DefConstants.EVENT_CODE_KASPERSKYERROR:
                                        switch (fldType.getInt())
                                        {
                                            // Five error subtypes share the init-failure message
                                            // with EVENTDA1 as its argument.
                                            case DefConstants.EVENT_TYPE_KASPERSKYINITFAIL:
                                            case DefConstants.EVENT_TYPE_KASPERSKYERROFFIRE:
                                            case DefConstants.EVENT_TYPE_KASPERSKYEIKAR:
                                            case DefConstants.EVENT_TYPE_KASPERSKYEIKAV:
                                            case DefConstants.EVENT_TYPE_KASPERSKYEIKACE:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITFAIL", fldStr1.str());
                                                break;

                                            case DefConstants.EVENT_TYPE_KASPERSKYSCANFAIL:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SCANFAIL", fldStr1.str());
                                                break;
                                        }
                                        break;
                                    #endregion

                                    #region EVENT_CODE_KASPERSKYUPDATE
                                    // Update events are judged by the ISERROR field instead of
                                    // EVENTTYPE: 0 gives the success icon and text, anything else
                                    // the failure ones.
                                    case DefConstants.EVENT_CODE_KASPERSKYUPDATE:
                                        if (fldIsError.getInt() == 0)
                                        {
                                            dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.KASPERSKYUPDATEOK);
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATESUCCESS");
                                        }
                                        else
                                        {
                                            dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.KASPERSKYUPDATE);
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATEFAIL");
                                        }
                                        break;
                                    #endregion

                                    #region EVENT_CODE_AGENT
                                    case DefConstants.EVENT_CODE_AGENT:
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_AGENTTRIGGERED", fldStr1.str());
                                        break;
                                    #endregion

                                    #region EVENT_CODE_IPBLACKLIST
                                    case DefConstants.EVENT_CODE_IPRANGE:
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPRANGE", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                        // The IP cell is filled from EVENTDA2, which later enables
                                        // the IP blacklist item in ShowItemContextMenu.
                                        dr.Cells["IP"].Value = fldStr2.str();
                                        break;
                                    #endregion

                                    #region EVENT_CODE_DNSBLACKLIST
                                    case DefConstants.EVENT_CODE_DNSBLACKLIST:
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_DNSBL", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                        dr.Cells["IP"].Value = fldStr2.str();
                                        break;
                                    #endregion

                                    #region EVENT_CODE_BLACKLIST
                                    // Both blacklist subtypes show EVENTDA2 in their message,
                                    // where the ADO path shows EVENTDA1.
                                    case DefConstants.EVENT_CODE_BLACKLIST:
                                        switch (fldType.getInt())
                                        {
                                            case DefConstants.EVENT_TYPE_EMAILBLACKLIST:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_BLACKLIST", fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;

                                            case DefConstants.EVENT_TYPE_IPBLACKLIST:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPBLACKLIST", fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                        }
                                        break;
                                    #endregion

                                    #region EVENT_CODE_VERIFICATION
                                    // Recipient, harvest, SPF and empty-sender subtypes set the IP
                                    // cell from EVENTDA2; the DNS lookup subtype leaves it empty.
                                    case DefConstants.EVENT_CODE_VERIFICATION:
                                        switch (fldType.getInt())
                                        {
                                            case DefConstants.EVENT_TYPE_RCPTVERIFICATION:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_RECIPVERTRIGGERED", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                dr.Cells["IP"].Value = fldStr2.str();
                                                break;
                                            case DefConstants.EVENT_TYPE_HARVESTVERIFICATION:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_HARVESTTRIGGERED", fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                dr.Cells["IP"].Value = fldStr2.str();
                                                break;
                                            case DefConstants.EVENT_TYPE_SNDRVERIFICATIONDNSLOOKUP:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERDNSLOOKUP", fldStr1.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                            case DefConstants.EVENT_TYPE_SNDRVERIFICATIONSPFLOOKUP:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERSPFLOOKUP", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                dr.Cells["IP"].Value = fldStr2.str();
                                                break;
                                            case DefConstants.EVENT_TYPE_SNDRVERIFICATIONSENDEREMPTY:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDEREMAILEMPTY", fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                dr.Cells["IP"].Value = fldStr2.str();
                                                break;
                                        }
                                        break;
                                    #endregion

                                    #region EVENT_CODE_SNDRCHLLNG
                                    case DefConstants.EVENT_CODE_SNDRCHLLNG:
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_CHALLENGERESPONSEACCEPT", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                        break;
                                    #endregion

                                    #region EVENT_CODE_SPAMREPORT
                                    case DefConstants.EVENT_CODE_SPAMREPORT:
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SPAMREPORTSENT"); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                        break;
                                    #endregion

                                    #region EVENT_CODE_GENERALERROR
                                    case DefConstants.EVENT_CODE_GENERALERROR:
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_GENERALERROR", fldStr1.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                        break;
                                    #endregion

                                    #region EVENT_CODE_AP_UPDATE
                                    case DefConstants.EVENT_CODE_AP_UPDATE:
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", fldStr1.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                        break;
                                    #endregion

                                    #region EVENT_CODE_DCC_UPDATE
                                    case DefConstants.EVENT_CODE_DCC_UPDATE:
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", fldStr1.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                        break;
                                    #endregion

                                    #region EVENT_CODE_LICENSE
                                    case DefConstants.EVENT_CODE_LICENSE:
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LICENSEMESSAGE", fldStr1.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                        break;
                                    #endregion

                                    #region EVENT_CODE_SENDERVERIFICATIONCALLOUT
                                    // The only case that fills EMAIL, from EVENTDA1, together with
                                    // IP from EVENTDA2, so both blacklist items can appear for
                                    // this row.
                                    case DefConstants.EVENT_CODE_SENDERVERIFICATIONCALLOUT:
                                        dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.SENDERCALLOUTREJECT);
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERCALLOUT_REJECT", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                        dr.Cells["EMAIL"].Value = fldStr1.str();
                                        dr.Cells["IP"].Value = fldStr2.str();
                                        break;
                                    #endregion

                                    #region DEFAULT
                                    // Unknown codes get the UNKNOWN icon and a generic message
                                    // built from EVENTDA1 and EVENTDA2.
                                    default:
                                        dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.UNKNOWN);
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UNKNOWN_EVENT", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                        break;
                                    #endregion
                                }

                                // EndEdit commits the row begun by AddNew.
                                dr.EndEdit();
                            }
                            catch
                            {
                            }

                            // Counted after the row, so the first status message reads 1 of
                            // ShowLast.
                            ShowCount++;

                            this.UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGMESSAGES",
                                ShowCount.ToString(), 
                                ShowLast.ToString()), MiscUtils.GetPercentage(ShowCount, ShowLast));

                            // DoEvents keeps the UI responsive and lets LeftControl change before
                            // the next pass. The loop ends once ShowLast records are counted or
                            // skip(-1) toward older records returns 4.
                            Application.DoEvents();

                        } while (ShowLast > ShowCount && 4 != MsgEventSet.skip(-1));
                    }

                    // Set and table are released here both after reading and when bottom() found
                    // nothing.
                    MsgEventSet.free();
                    MsgEvents.close();
                }
                else //ADO connection
                {
                    // ADO path: the history folder comes from the local registry or, for a remote
                    // computer, from that computer's registry through GetPPStringEx.
                    string reg_path = "";
                    if (Folder.Component.Computer.IsLocal)
                        reg_path = RegUtils.GetPPString("HistoryPath");
                    else
                        reg_path = RegUtils.GetPPStringEx(Folder.Component.Computer, "HistoryPath");

                    // An empty path ends the load with an error message in the else branch below.
                    if (reg_path.Length > 0)
                    {
                        Monitoring objRemoteMonitor = null;
                        IChannel objChannel = null;
                        string ErrMessage = "";

                        // A local computer gets an in-process Monitoring object; a remote one gets
                        // a proxy plus the channel that is closed after reading.
                        if (Folder.Component.Computer.IsLocal)
                        {
                            objRemoteMonitor = new Monitoring();
                        }
                        else
                        {
                            if (!RemotingUtils.GetRemoteMonitorObject(Folder.Component.Computer.IP,
                                Folder.Component.Computer.RemotePort,
                                out objRemoteMonitor,
                                out objChannel,
                                out ErrMessage))
                            {
                                MessageBox.Show(this, ResourceUtils.GetString("REMOTING_ERR_FAILEDTOCONNECT",
                                    Folder.Component.Computer.IP, ErrMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                                gridEvents.EndInit();

                                this.gridEvents.Width += 1;

                                UpdateStatusbar("", 0);

                                Loading = false;

                                return;
                            }
                        }

                        // SYS_HISTORY_CONNECTION, when set, takes the place of the default Jet OLE
                        // DB connection to PP4_History.mdb in the history folder.
                        string sConnection =
                            DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, "SYS_HISTORY_CONNECTION",
                             "Provider=Microsoft.JET.OLEDB.4.0;Data Source=" + MiscUtils.MskePathFilename(reg_path, "PP4_History.mdb"));

                        // EnumerateItemsAccess has to succeed before counting and reading; on
                        // failure its ErrMessage is shown and the load ends.
                        if (objRemoteMonitor.EnumerateItemsAccess(sConnection, out ErrMessage))
                        {
                            int ItemCount = 0;
                            int ShowedItems = 0;

                            if (objRemoteMonitor.GetItemCountAccess("EVENTS", out ItemCount, out ErrMessage))
                            {
                                // Clamps the count to the combo value: 1200 events with 500
                                // selected gives 500, while 30 events gives 30.
                                ItemCount = (ItemCount > 
                                    Convert.ToInt32(comboShowLast.Text)) ? Convert.ToInt32(comboShowLast.Text) : ItemCount;

                                #region variables

                                string     szDatetime = "";
                                DateTime   dDatetime =  DateTime.Now;

                                int        iEventCode = 0;
                                int        iEventType = 0;
                                string     szEventDA1 = "";
                                string     szEventDA2 = "";
                                string     szEventDA3 = "";
                                int        iEventDN1 = 0;
                                int        iEventDN2 = 0;
                                int        iEventDN3 = 0;
                                int        iErrCode = 0;
                                string     szErrorMessage = "";

                                // True only for the first GetNextEventAccess call; it is cleared
                                // once the first event has been accepted.
                                bool       bIsFirst = true;

                                #endregion

                                // Reads events one at a time until the source reports no more or
                                // the check below has shown ItemCount rows. Rows arrive in the
                                // order the Monitoring object returns them, and the grid's
                                // descending DATE sort orders them for display.
                                while (objRemoteMonitor.GetNextEventAccess(bIsFirst, out szDatetime, out dDatetime,
                                    out iEventCode, out iEventType, out szEventDA1, out szEventDA2, out szEventDA3,
                                    out iEventDN1, out iEventDN2, out iEventDN3, out iErrCode, out szErrorMessage, out ErrMessage))
                                {
                                    // With an ItemCount of 0 the first event is read and then
                                    // discarded here.
                                    if (ShowedItems >= ItemCount) break;

                                    bIsFirst = false;

                                    try
                                    {
                                        DataRow dr = this.gridEvents.DataRows.AddNew();

                                        // As in the Codebase path, IMAGE starts as the event code;
                                        // DATE is parsed from the string form by
                                        // MiscUtils.ConvertDateStringToDate.
                                        dr.Cells["IMAGE"].Value = iEventCode;
                                        dr.Cells["DATE"].Value = MiscUtils.ConvertDateStringToDate(szDatetime);

                                        // This switch sets no IP or EMAIL cell, so
                                        // ShowItemContextMenu hides both blacklist items for these
                                        // rows. A callout code falls to the default case, and
                                        // update events are judged by the returned error code.
                                        switch (iEventCode)
                                        {
                                            #region EVENT_CODE_KASPERSKYOPERATION
                                            case DefConstants.EVENT_CODE_KASPERSKYOPERATION:
                                                switch (iEventType)
                                                {
                                                    case DefConstants.EVENT_TYPE_KASPERSKYINIT:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITSUCCESS");
                                                        break;

                                                    case DefConstants.EVENT_TYPE_KASPERSKYVIRUSFOUND:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_VIRUSFOUND", szEventDA2, szEventDA1);
                                                        break;

                                                    case DefConstants.EVENT_TYPE_KASPERSKYSUSPICIOUSFOUND:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SUSPICIOUSFOUND", szEventDA1);
                                                        break;
                                                }

                                                break;
                                            #endregion

                                            #region EVENT_CODE_KASPERSKYERROR
                                            case DefConstants.EVENT_CODE_KASPERSKYERROR:
                                                switch (iEventType)
                                                {
                                                    case DefConstants.EVENT_TYPE_KASPERSKYINITFAIL:
                                                    case DefConstants.EVENT_TYPE_KASPERSKYERROFFIRE:
                                                    case DefConstants.EVENT_TYPE_KASPERSKYEIKAR:
                                                    case DefConstants.EVENT_TYPE_KASPERSKYEIKAV:
                                                    case DefConstants.EVENT_TYPE_KASPERSKYEIKACE:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITFAIL", szEventDA1);
                                                        break;

                                                    case DefConstants.EVENT_TYPE_KASPERSKYSCANFAIL:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SCANFAIL", szEventDA1);
                                                        break;
                                                }
                                                break;
                                            #endregion

                                            #region EVENT_CODE_KASPERSKYUPDATE
                                            case DefConstants.EVENT_CODE_KASPERSKYUPDATE:
                                                if (iErrCode == 0)
                                                {
                                                    dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.KASPERSKYUPDATEOK);
                                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATESUCCESS");
                                                }
                                                else
                                                {
                                                    dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.KASPERSKYUPDATE);
                                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATEFAIL");
                                                }
                                                break;
                                            #endregion

                                            #region EVENT_CODE_AGENT
                                            case DefConstants.EVENT_CODE_AGENT:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_AGENTTRIGGERED", szEventDA1);
                                                break;
                                            #endregion

                                            #region EVENT_CODE_IPBLACKLIST
                                            case DefConstants.EVENT_CODE_IPRANGE:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPRANGE", szEventDA1, szEventDA2); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                            #endregion

                                            #region EVENT_CODE_DNSBLACKLIST
                                            case DefConstants.EVENT_CODE_DNSBLACKLIST:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_DNSBL", szEventDA1, szEventDA2); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                            #endregion

                                            #region EVENT_CODE_BLACKLIST
                                            // Single-argument blacklist and harvest messages here
                                            // take EVENTDA1, where the Codebase path passes
                                            // EVENTDA2.
                                            case DefConstants.EVENT_CODE_BLACKLIST:
                                                switch (iEventType)
                                                {
                                                    case DefConstants.EVENT_TYPE_EMAILBLACKLIST:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_BLACKLIST", szEventDA1); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                        break;

                                                    case DefConstants.EVENT_TYPE_IPBLACKLIST:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPBLACKLIST", szEventDA1); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                        break;
                                                }
                                                break;
                                            #endregion

                                            #region EVENT_CODE_VERIFICATION
                                            case DefConstants.EVENT_CODE_VERIFICATION:
                                                switch (iEventType)
                                                {
                                                    case DefConstants.EVENT_TYPE_RCPTVERIFICATION:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_RECIPVERTRIGGERED", szEventDA1, szEventDA2); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                        break;
                                                    case DefConstants.EVENT_TYPE_HARVESTVERIFICATION:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_HARVESTTRIGGERED", szEventDA1); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                        break;
                                                    case DefConstants.EVENT_TYPE_SNDRVERIFICATIONDNSLOOKUP:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERDNSLOOKUP", szEventDA1); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                        break;
                                                    case DefConstants.EVENT_TYPE_SNDRVERIFICATIONSPFLOOKUP:
                                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERSPFLOOKUP", szEventDA1, szEventDA2); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                        break;
                                                }
                                                break;
                                            #endregion

                                            #region EVENT_CODE_SNDRCHLLNG
                                            case DefConstants.EVENT_CODE_SNDRCHLLNG:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_CHALLENGERESPONSEACCEPT", szEventDA1, szEventDA2); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                            #endregion

                                            #region EVENT_CODE_SPAMREPORT
                                            case DefConstants.EVENT_CODE_SPAMREPORT:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SPAMREPORTSENT"); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                            #endregion

                                            #region EVENT_CODE_GENERALERROR
                                            case DefConstants.EVENT_CODE_GENERALERROR:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_GENERALERROR", szEventDA1); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                            #endregion

                                            #region EVENT_CODE_AP_UPDATE
                                            case DefConstants.EVENT_CODE_AP_UPDATE:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", szEventDA1); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                            #endregion

                                            #region EVENT_CODE_DCC_UPDATE
                                            case DefConstants.EVENT_CODE_DCC_UPDATE:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", szEventDA1); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                            #endregion

                                            #region EVENT_CODE_LICENSE
                                            case DefConstants.EVENT_CODE_LICENSE:
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LICENSEMESSAGE", szEventDA1); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                            #endregion

                                            #region DEFAULT
                                            default:
                                                dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.UNKNOWN);
                                                dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UNKNOWN_EVENT", szEventDA1, szEventDA2); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                                break;
                                            #endregion
                                        }

                                        dr.EndEdit();
                                    }
                                    catch
                                    {
                                    }

                                    // The text shows ShowedItems before the increment and the
                                    // percentage uses it after, so for the first event the text
                                    // says 0 while the percentage is computed from 1 of ItemCount.
                                    this.UpdateStatusbar(ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_PROGRESS_READINGMESSAGES",
                                        ShowedItems.ToString(), ItemCount.ToString()), MiscUtils.GetPercentage(++ShowedItems, ItemCount));

                                    Application.DoEvents();

                                    // Checked after DoEvents, so switching away ends the load with
                                    // the same cleanup as the other exits.
                                    if (this.LeftControl)
                                    {
                                        gridEvents.EndInit();

                                        this.gridEvents.Width += 1;

                                        UpdateStatusbar("", 0);

                                        Loading = false;

                                        return;
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOGETMESSAGECOUNT",
                                    ErrMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                                gridEvents.EndInit();

                                this.gridEvents.Width += 1;

                                UpdateStatusbar("", 0);

                                Loading = false;

                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOENUMERATEMESSAGES",
                                ErrMessage), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                            gridEvents.EndInit();

                            this.gridEvents.Width += 1;

                            UpdateStatusbar("", 0);

                            Loading = false;

                            return;
                        }

                        // The channel exists only for a remote computer and is closed once reading
                        // has finished.
                        if (objChannel != null)
                        {
                            RemotingUtils.CloseMonitoringObject(objChannel, out ErrMessage);
                        }
                    }
                    else
                    {
                        // No history folder is configured: show the error and end the load.
                        MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_ERROR_FAILEDTOGETPATH"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                        gridEvents.EndInit();

                        this.gridEvents.Width += 1;

                        UpdateStatusbar("", 0);

                        Loading = false;

                        return;
                    }
                }

                // Normal end for both paths: leave init mode, clear any selection, reset the
                // status bar and Loading, then run the timer only if the pause tool is unchecked
                // and visible.
                gridEvents.EndInit();

                this.gridEvents.Width += 1;
                this.gridEvents.SelectedRows.Clear();

                UpdateStatusbar("", 0);

                Loading = false;

                this.refreshTimer.Enabled = !this.chkPasueAutoUpdate.Checked && this.chkPasueAutoUpdate.Visible;
            }
            catch (Exception Ex)
            {
                // The init cleanup runs only while Loading is still true, so an exception after
                // the normal reset does not call EndInit a second time.
                if (Loading)
                {
                    gridEvents.EndInit();

                    this.gridEvents.Width += 1;

                    UpdateStatusbar("", 0);

                    Loading = false;
                }

                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Sends text and progress to the host through the StatusBarEvent delegate from the
        /// constructor, with this control as sender; the loaders pass an empty text and 0 when they
        /// finish.
        /// </summary>
        private void UpdateStatusbar(string text, int progress)
        {
            try
            {
                StatusBarEvent.DynamicInvoke(new object[] { this, new PP_StatusBarUpdateEventArgs(text, progress) });
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Shared by the toolbar tool and the menu item, so Rights.Owner is checked again here.
        /// When ComponentProperties returns true the caption is re-read from Folder.Name.
        /// </summary>
        private void contextMenuComponentProperties_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                if (this.Rights.Owner)
                {
                    if (Folder.Component.ComponentProperties())
                    {
                        this.lblCaption.Text = Folder.Name;
                    }
                }
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
        }
        
        /// <summary>
        /// Ctrl+A selects every data row between BeginInit and EndInit; the Apps key opens the row
        /// menu at the grid's Left and Top. Wired to the grid and to the DATE, TEXT and IMAGE cell
        /// templates.
        /// </summary>
        private void gridItems_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
                {
                    gridEvents.BeginInit();

                    this.gridEvents.SelectedRows.Clear();

                    foreach (DataRow dr in gridEvents.DataRows)
                    {
                        gridEvents.SelectedRows.Add(dr);
                    }

                    gridEvents.EndInit();
                }
                else if (e.KeyCode == Keys.Apps) // Context-Menu
                {
                    ShowItemContextMenu(sender, new Point(gridEvents.Left, gridEvents.Top));
                }
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the row menu on right-button release only; the point is relative to the sender, a
        /// cell or the grid.
        /// </summary>
        private void gridItems_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Right) return;

                ShowItemContextMenu(sender, new Point(e.X, e.Y));
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Positions and opens the row context menu. For a cell sender the clicked row becomes the
        /// only selected and current row, and the point is mapped from cell to screen to this
        /// control; otherwise it is mapped from the grid. Item visibility is recomputed from the
        /// first selected row and Rights.Edit each time.
        /// </summary>
        private void ShowItemContextMenu(object sender, Point pt)
        {
            try
            {
                if (sender is DataCell)
                {
                    DataCell cell = (DataCell)sender;

                    this.gridEvents.SelectedRows.Clear();
                    this.gridEvents.SelectedRows.Add(cell.ParentRow);
                    this.gridEvents.CurrentRow = cell.ParentRow;

                    pt = cell.PointToScreen(pt);
                    pt = PointToClient(pt);
                }
                else
                {
                    pt = gridEvents.PointToScreen(pt);
                    pt = this.PointToClient(pt);
                }

                // The hidden bar is parented to this control and reduced to zero size, so what
                // opens at the mapped point is the drop-down of contextMenuItemParent.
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

                // Details and its separator are hidden every time this menu opens.
                this.contextMenuItemSep1.Visible = false;
                this.contextMenuDetails.Visible = false;

                bool IsIP = false;

                // A row counts as having an IP only when the cell value is non-null and its text
                // is non-empty; with no selection neither blacklist item is shown.
                if (gridEvents.SelectedRows.Count > 0 && ((DataRow)(gridEvents.SelectedRows[0]) as DataRow).Cells["IP"].Value != null &&
                    ((DataRow)(gridEvents.SelectedRows[0]) as DataRow).Cells["IP"].Value.ToString().Length > 0)
                {
                    IsIP = true;
                }

                // The IP blacklist item needs both an IP in the first selected row and edit
                // rights.
                this.contextMenuBlacklistIP.Visible = (IsIP && this.Rights.Edit);

                bool IsEmail = false;

                if (gridEvents.SelectedRows.Count > 0 && ((DataRow)(gridEvents.SelectedRows[0]) as DataRow).Cells["EMAIL"].Value != null &&
                    ((DataRow)(gridEvents.SelectedRows[0]) as DataRow).Cells["EMAIL"].Value.ToString().Length > 0)
                {
                    IsEmail = true;
                }

                this.contextMenuBlacklistEmail.Visible = (IsEmail && this.Rights.Edit);

                // The separator after the blacklist items shows only when at least one of them
                // does.
                this.contextMenuItemSep2.Visible = (this.contextMenuBlacklistEmail.Visible || this.contextMenuBlacklistIP.Visible);

                contextMenuItemParent.OpenDropDown();
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// Nudges the width after a re-sort, as UpdateInformation does after each EndInit.
        /// </summary>
        private void gridEvents_Sorted(object sender, EventArgs e)
        {
            this.gridEvents.Width += 1;
        }

        /// <summary>
        /// Opens frmDetails for a single selected row whose Tag holds an XmlDocument; any other
        /// selection does nothing. A progress form is shown while the dialog is built and closed
        /// before it is displayed.
        /// </summary>
        private void contextMenuDetails_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (gridEvents.SelectedRows.Count == 1 &&
                    ((DataRow)(gridEvents.SelectedRows[0]) as DataRow).Tag is XmlDocument)
            {
                ProgressFormEx progformex = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

                XmlDocument[] messageinformation = { (XmlDocument)(((DataRow)((gridEvents.SelectedRows)[0]) as DataRow).Tag) };

                frmDetails f = new frmDetails(messageinformation);
                progformex.CloseIt();
                f.ShowDialog(this.FindForm());
            }
        }

        /// <summary>
        /// After a valid value is entered, stores it per user and reloads the grid; nothing happens
        /// while Loading is set.
        /// </summary>
        private void comboShowLast_Validated(object sender, EventArgs e)
        {
            if (!this.Loading)
            {
                RegUtils.SetPPCurrentUserString("ShowLastEvents", comboShowLast.Text);

                UpdateInformation();
            }
        }

        /// <summary>
        /// Cancels when Convert.ToInt32 cannot parse the text, such as "abc", an empty text or a
        /// value beyond Int32, so focus stays in the combo; negative numbers pass.
        /// </summary>
        private void comboShowLast_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int tmp = Convert.ToInt32(comboShowLast.Text);
            }
            catch
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shared by the refresh tool and menu item: reloads the whole grid.
        /// </summary>
        private void contextMenuItemRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                UpdateInformation();
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
        }

        /// <summary>
        /// For users with edit rights, adds the EMAIL of each selected row to filter 1000001 in
        /// PP4_FILTER_ELEMS. Addresses already covered, per ExistsInFilter, are collected one per
        /// line into a message shown at the end. The progress form advances once per row and can be
        /// cancelled between rows.
        /// </summary>
        private void contextMenuBlacklistEmail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (this.Rights.Edit)
            {
                ProgressFormEx ef = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), this.gridEvents.SelectedRows.Count, true);

                string szNotAddedEmails = "";

                // The table stays open for all selected rows and is closed once after the loop.
                Data4 datatable_elems = new Data4(Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");

                foreach (DataRow dr in gridEvents.SelectedRows)
                {
                    // Adds 100 ms per selected row, so ten rows take at least one second.
                    System.Threading.Thread.Sleep(100);

                    bool Exists = false;
                    // No try block here, unlike the IP handler. Rows without an EMAIL value are
                    // skipped.
                    if (dr.Cells["EMAIL"].Value != null && dr.Cells["EMAIL"].Value.ToString().Length > 0)
                        AddEmailToFilter(datatable_elems, dr.Cells["EMAIL"].Value.ToString(), 1000001, out Exists);

                    // Exists is only set by AddEmailToFilter, so rows without an address never
                    // appear in the not-added list.
                    if (Exists)
                    {
                        if (szNotAddedEmails.Length > 0) szNotAddedEmails += "\r\n";

                        szNotAddedEmails += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_EXISTS", dr.Cells["EMAIL"].Value.ToString());
                    }

                    // StepStatus advances the progress by one row; Cancel is checked after each
                    // row and stops before the next.
                    ef.StepStatus();
                    if (ef.Cancel)
                        break;
                }

                // The table is closed and the progress form removed before any result message,
                // also after cancelling.
                datatable_elems.close();

                ef.CloseIt();

                if (szNotAddedEmails.Length > 0)
                {
                    MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_EMAILNOTADDED_RESULT", szNotAddedEmails), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Same flow as the email handler, for the IP cell, filter 1000003 and table PP4_IP_RANGES.
        /// Addresses that MiscUtils.IsInternalIP reports as internal are listed instead of added.
        /// </summary>
        private void contextMenuBlacklistIP_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (this.Rights.Edit)
            {
                ProgressFormEx ef = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_ADDINGADDRESSTOFILTER"), this.gridEvents.SelectedRows.Count, true);

                string szNotAddedIPs = "";

                Data4 datatable_elems = new Data4(Folder.Component.Computer.Codebase, "PP4_IP_RANGES");
                
                foreach (DataRow dr in gridEvents.SelectedRows)
                {
                    System.Threading.Thread.Sleep(100);

                    try
                    {
                        // A row without an IP value throws on ToString, and the empty catch below
                        // skips it without a message.
                        string szIP = dr.Cells["IP"].Value.ToString();
                        bool Exists = false;

                        if (!MiscUtils.IsInternalIP(szIP))
                        {
                            AddIPToFilter(datatable_elems, szIP, 1000003, out Exists);

                            if (Exists)
                            {
                                if (szNotAddedIPs.Length > 0) szNotAddedIPs += "\r\n";

                                szNotAddedIPs += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_EXISTS", szIP);
                            }
                        }
                        else
                        {
                            // Internal addresses are listed as not added with their own message
                            // text.
                            if (szNotAddedIPs.Length > 0) szNotAddedIPs += "\r\n";

                            szNotAddedIPs += ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_INTERNAL", szIP);
                        }
                    }
                    catch { }

                    ef.StepStatus();
                    if (ef.Cancel)
                        break;
                }

                datatable_elems.close();

                ef.CloseIt();

                if (szNotAddedIPs.Length > 0)
                {
                    MessageBox.Show(this, ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_IPNOTADDED_RESULT", szNotAddedIPs), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Reads the pause tool after the click: when auto update is active the grid reloads at
        /// once, then the timer is started or stopped to match.
        /// </summary>
        private void chkPasueAutoUpdate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (!this.chkPasueAutoUpdate.Checked && this.chkPasueAutoUpdate.Visible)
                UpdateInformation();

            this.refreshTimer.Enabled = !this.chkPasueAutoUpdate.Checked && this.chkPasueAutoUpdate.Visible;
        }

        /// <summary>
        /// On each tick, appends the records written since the stored SORT_ID and trims the grid
        /// back to the row cap. Does nothing while a load runs, before a Codebase load has set
        /// gridEvents.Tag, or in ADO mode; for returns inside the try the finally block resets
        /// Loading.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            if (this.Loading) return;
            if (this.gridEvents.Tag == null) return;

            Loading = true;

            try
            {
                if (DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase, 
                    "SYS_HISTORY_USE_ADO", "0").Equals("1"))
                    return;

                Data4 MsgEvents = new Data4(Folder.Component.Computer.Codebase, "PP4_MSGEVENTS");

                if (!(Folder.Component.Computer.Codebase.errorCode == 0))
                {
                    frmDataError dataerror = new frmDataError(Folder.Component.Computer.Codebase);
                    dataerror.ShowDialog();
                    dataerror.Dispose();
                    return;
                }

                Field4 fldSortId = new Field4(MsgEvents, "SORT_ID");
                Field4 fldDateYear = new Field4(MsgEvents, "DATEYEAR");
                Field4 fldDateMonth = new Field4(MsgEvents, "DATEMONTH");
                Field4 fldDateDay = new Field4(MsgEvents, "DATEDAY");
                Field4 fldDateHour = new Field4(MsgEvents, "DATEHOUR");
                Field4 fldDateMin = new Field4(MsgEvents, "DATEMIN");
                Field4 fldDateSec = new Field4(MsgEvents, "DATESEC");
                Field4 fldCode = new Field4(MsgEvents, "EVENTCODE");
                Field4 fldType = new Field4(MsgEvents, "EVENTTYPE");
                Field4 fldStr1 = new Field4(MsgEvents, "EVENTDA1");
                Field4 fldStr2 = new Field4(MsgEvents, "EVENTDA2");
                Field4 fldStr3 = new Field4(MsgEvents, "EVENTDA3");
                Field4 fldName1 = new Field4(MsgEvents, "EVENTDN1");
                Field4 fldName2 = new Field4(MsgEvents, "EVENTDN2");
                Field4 fldName3 = new Field4(MsgEvents, "EVENTDN3");
                Field4 fldIsError = new Field4(MsgEvents, "ISERROR");
                Field4 fldError = new Field4(MsgEvents, "ERROR");

                // Record 1 holds the current SORT_ID, read the same way as in UpdateInformation.
                MsgEvents.go(1);

                int iLastSortedID = Convert.ToInt32(this.gridEvents.Tag);
                int iCurrentSortedID = fldSortId.getInt();

                // Nothing is added when the SORT_ID matches the stored one.
                if (iLastSortedID != iCurrentSortedID)
                {
                    // Snapshot of the rows before new ones are added, in descending sort order;
                    // its last entries are the rows the trim step removes.
                    Xceed.Grid.Collections.ReadOnlyDataRowList rodrl = this.gridEvents.GetSortedDataRows(true); // Descending Sort

                    bool SelectFirstRow = false;

                    // The view returns to the top afterwards only if the top sorted row is also
                    // the first visible row, or if no row is current.
                    if (this.gridEvents.DataRows.Count > 0 && this.gridEvents.CurrentRow != null &&
                        rodrl.Count > 0 && rodrl[0].Index == (this.gridEvents.FirstVisibleRow as DataRow).Index)
                    {
                        SelectFirstRow = true;
                    }

                    if (this.gridEvents.CurrentRow == null) SelectFirstRow = true;  // select also first row by default

                    // Walks record numbers from the stored SORT_ID up to, but not including, the
                    // current one, wrapping after the last record to 2 so record 1 is not read as
                    // an event. With recCount 10, stored 9 and current 3, records 9, 10 and 2 are
                    // added.
                    do
                    {                        
                        MsgEvents.go(iLastSortedID);

                        try
                        {
                            // Rows are built with the same mapping from event code and type to
                            // icon, text, EMAIL and IP as in the Codebase path of
                            // UpdateInformation.
                            DataRow dr = this.gridEvents.DataRows.AddNew();

                            dr.Cells["IMAGE"].Value = fldCode.getInt();
                            dr.Cells["DATE"].Value = new DateTime(
                                fldDateYear.getInt(),
                                fldDateMonth.getInt(),
                                fldDateDay.getInt(),
                                fldDateHour.getInt(),
                                fldDateMin.getInt(),
                                fldDateSec.getInt());

                            switch (fldCode.getInt())
                            {
                                #region EVENT_CODE_KASPERSKYOPERATION
                                case DefConstants.EVENT_CODE_KASPERSKYOPERATION:
                                    switch (fldType.getInt())
                                    {
                                        case DefConstants.EVENT_TYPE_KASPERSKYINIT:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITSUCCESS");
                                            break;

                                        case DefConstants.EVENT_TYPE_KASPERSKYVIRUSFOUND:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_VIRUSFOUND", fldStr2.str(), fldStr1.str());
                                            break;

                                        case DefConstants.EVENT_TYPE_KASPERSKYSUSPICIOUSFOUND:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SUSPICIOUSFOUND", fldStr1.str());
                                            break;
                                    }
                                    break;
                                #endregion

                                #region EVENT_CODE_KASPERSKYERROR
                                case DefConstants.EVENT_CODE_KASPERSKYERROR:
                                    switch (fldType.getInt())
                                    {
                                        case DefConstants.EVENT_TYPE_KASPERSKYINITFAIL:
                                        case DefConstants.EVENT_TYPE_KASPERSKYERROFFIRE:
                                        case DefConstants.EVENT_TYPE_KASPERSKYEIKAR:
                                        case DefConstants.EVENT_TYPE_KASPERSKYEIKAV:
                                        case DefConstants.EVENT_TYPE_KASPERSKYEIKACE:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_INITFAIL", fldStr1.str());
                                            break;

                                        case DefConstants.EVENT_TYPE_KASPERSKYSCANFAIL:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SCANFAIL", fldStr1.str());
                                            break;
                                    }
                                    break;
                                #endregion

                                #region EVENT_CODE_KASPERSKYUPDATE
                                case DefConstants.EVENT_CODE_KASPERSKYUPDATE:
                                    if (fldIsError.getInt() == 0)
                                    {
                                        dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.KASPERSKYUPDATEOK);
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATESUCCESS");
                                    }
                                    else
                                    {
                                        dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.KASPERSKYUPDATE);
                                        dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATEFAIL");
                                    }
                                    break;
                                #endregion

                                #region EVENT_CODE_AGENT
                                case DefConstants.EVENT_CODE_AGENT:
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_AGENTTRIGGERED", fldStr1.str());
                                    break;
                                #endregion

                                #region EVENT_CODE_IPBLACKLIST
                                case DefConstants.EVENT_CODE_IPRANGE:
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPRANGE", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                    dr.Cells["IP"].Value = fldStr2.str();
                                    break;
                                #endregion

                                #region EVENT_CODE_DNSBLACKLIST
                                case DefConstants.EVENT_CODE_DNSBLACKLIST:
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_DNSBL", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                    dr.Cells["IP"].Value = fldStr2.str();
                                    break;
                                #endregion

                                #region EVENT_CODE_BLACKLIST
                                case DefConstants.EVENT_CODE_BLACKLIST:
                                    switch (fldType.getInt())
                                    {
                                        case DefConstants.EVENT_TYPE_EMAILBLACKLIST:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_BLACKLIST", fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                            break;

                                        case DefConstants.EVENT_TYPE_IPBLACKLIST:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_IPBLACKLIST", fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                            break;
                                    }
                                    break;
                                #endregion

                                #region EVENT_CODE_VERIFICATION
                                case DefConstants.EVENT_CODE_VERIFICATION:
                                    switch (fldType.getInt())
                                    {
                                        case DefConstants.EVENT_TYPE_RCPTVERIFICATION:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_RECIPVERTRIGGERED", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                            dr.Cells["IP"].Value = fldStr2.str();
                                            break;
                                        case DefConstants.EVENT_TYPE_HARVESTVERIFICATION:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_HARVESTTRIGGERED", fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                            dr.Cells["IP"].Value = fldStr2.str();
                                            break;
                                        case DefConstants.EVENT_TYPE_SNDRVERIFICATIONDNSLOOKUP:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERDNSLOOKUP", fldStr1.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                            break;
                                        case DefConstants.EVENT_TYPE_SNDRVERIFICATIONSPFLOOKUP:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERSPFLOOKUP", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                            dr.Cells["IP"].Value = fldStr2.str();
                                            break;
                                        case DefConstants.EVENT_TYPE_SNDRVERIFICATIONSENDEREMPTY:
                                            dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDEREMAILEMPTY", fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                            dr.Cells["IP"].Value = fldStr2.str();
                                            break;
                                    }
                                    break;
                                #endregion

                                #region EVENT_CODE_SNDRCHLLNG
                                case DefConstants.EVENT_CODE_SNDRCHLLNG:
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_CHALLENGERESPONSEACCEPT", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                    break;
                                #endregion

                                #region EVENT_CODE_SPAMREPORT
                                case DefConstants.EVENT_CODE_SPAMREPORT:
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SPAMREPORTSENT"); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                    break;
                                #endregion

                                #region EVENT_CODE_GENERALERROR
                                case DefConstants.EVENT_CODE_GENERALERROR:
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_GENERALERROR", fldStr1.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                    break;
                                #endregion

                                #region EVENT_CODE_AP_UPDATE
                                case DefConstants.EVENT_CODE_AP_UPDATE:
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", fldStr1.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                    break;
                                #endregion

                                #region EVENT_CODE_DCC_UPDATE
                                case DefConstants.EVENT_CODE_DCC_UPDATE:
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UPDATEMESSAGE", fldStr1.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                    break;
                                #endregion

                                #region EVENT_CODE_LICENSE
                                case DefConstants.EVENT_CODE_LICENSE:
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LICENSEMESSAGE", fldStr1.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                    break;
                                #endregion

                                #region EVENT_CODE_SENDERVERIFICATIONCALLOUT
                                case DefConstants.EVENT_CODE_SENDERVERIFICATIONCALLOUT:
                                    dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.SENDERCALLOUTREJECT);
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERCALLOUT_REJECT", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                    dr.Cells["EMAIL"].Value = fldStr1.str();
                                    dr.Cells["IP"].Value = fldStr2.str();
                                    break;
                                #endregion

                                #region DEFAULT
                                default:
                                    dr.Cells["IMAGE"].Value = Convert.ToInt32(DefConstants.ICON.UNKNOWN);
                                    dr.Cells["TEXT"].Value = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_UNKNOWN_EVENT", fldStr1.str(), fldStr2.str()); //#EVENTCODE #EVENTTYPE #EVENTDA1 #EVENTDA2
                                    break;
                                #endregion
                            }

                            dr.EndEdit();
                        }
                        catch
                        {
                        }

                        // Wrap rule for the walk: at or beyond recCount the next number is 2,
                        // otherwise it moves on by one.
                        if (iLastSortedID >= MsgEvents.recCount())
                            iLastSortedID = 2;
                        else
                            iLastSortedID++;

                    } while (iLastSortedID != iCurrentSortedID);

                    // Drops rows from the oldest end of the snapshot until the grid holds no more
                    // than the "show the last" count. Each snapshot row is removed at most once.
                    if (rodrl.Count > 0)
                    {
                        int iShowLast = Convert.ToInt32(comboShowLast.Text);
                        // With 100 rows, a cap of 100 and 3 new rows, the grid holds 103 and the
                        // loop removes rodrl[99], rodrl[98] and rodrl[97].
                        int iRemove = rodrl.Count - 1;

                        while (this.gridEvents.DataRows.Count > iShowLast && iRemove >= 0)
                        {
                            this.gridEvents.DataRows.Remove(rodrl[iRemove--]);
                        }
                    }

                    // Scrolls to the top so the newly added rows are in view when the user was
                    // already looking at the top.
                    if (SelectFirstRow)
                        this.gridEvents.Scroll(ScrollDirection.Top);

                    // The new SORT_ID becomes the baseline for the next tick.
                    this.gridEvents.Tag = iCurrentSortedID;
                }

                MsgEvents.close();
            }
            catch (Exception Ex)
            {
                frmException ex = new frmException(Ex, Folder.Component);
                ex.ShowDialog();
            }
            finally
            {
                this.Loading = false;
            }
        }

        /// <summary>
        /// Appends one filter element for EmailAddress unless ExistsInFilter finds it or its domain
        /// under FilterID, in which case Exists is set and nothing is written. The append runs
        /// between lockAll and unlock, starting from a blank record.
        /// </summary>
        private void AddEmailToFilter(Data4 table_elems, string EmailAddress, int FilterID, out bool Exists)
        {
            Exists = false;

            if (!ExistsInFilter(table_elems, EmailAddress, FilterID))
            {
                Field4 fld_FilterID = new Field4(table_elems, "FLT_ID");
                Field4 fld_Data = new Field4(table_elems, "DATA");
                Field4 fld_Data2 = new Field4(table_elems, "DATA2");
                Field4 fld_DataRegex = new Field4(table_elems, "DATA_REGEX");
                Field4 fld_HashData = new Field4(table_elems, "DATA_HASH");
                Field4 fld_HashData2 = new Field4(table_elems, "DATA_HASH2");
                Field4 fld_AltHashData = new Field4(table_elems, "ALT_HASH");
                Field4 fld_AltHashData2 = new Field4(table_elems, "ALT_HASH2");
                Field4 fld_CaseSensitive = new Field4(table_elems, "CASE_SENS");
                Field4 fld_MultiCount = new Field4(table_elems, "MULTI_CNT");
                Field4 fld_IsRegex = new Field4(table_elems, "IS_REGEX");
                Field4 fld_HasWildcard = new Field4(table_elems, "HAS_WLDCRD");
                Field4 fld_Score = new Field4(table_elems, "SCORE");

                table_elems.lockAll();
                table_elems.appendStart();
                table_elems.blank();

                fld_FilterID.assignInt(FilterID);
                // DATA holds the lower-case address as Unicode and DATA2 as plain text; DATA2 is
                // what ExistsInFilter seeks through TAG_DATA2.
                fld_Data.assignUnicode(EmailAddress.ToLower());
                fld_Data2.assign(EmailAddress.ToLower());
                // Two hash pairs are stored, GetHashCode and MiscUtils.GetAltHashCode, each of the
                // address as given and in lower case; the alt hashes are written with a trailing
                // "\0".
                fld_HashData.assignInt(EmailAddress.GetHashCode());
                fld_HashData2.assignInt(EmailAddress.ToLower().GetHashCode());
                fld_AltHashData.assign(MiscUtils.GetAltHashCode(EmailAddress) + "\0");
                fld_AltHashData2.assign(MiscUtils.GetAltHashCode(EmailAddress.ToLower()) + "\0");
                fld_CaseSensitive.assignInt(0);
                fld_MultiCount.assignInt(0);
                fld_IsRegex.assignInt(0);
                fld_Score.assignInt(0);

                // Addresses with wildcards get a regex mask from
                // MiscUtils.CreateAttachEmailRegexMask in DATA_REGEX and HAS_WLDCRD set to 1;
                // others get an empty mask and 0.
                bool Wildcard = MiscUtils.StringHasWildcard(EmailAddress);
                fld_HasWildcard.assignInt((Wildcard ? 1 : 0));

                if (Wildcard)
                {
                    string szMask = MiscUtils.CreateAttachEmailRegexMask(EmailAddress);

                    fld_DataRegex.assignUnicode(szMask);
                }
                else
                {
                    fld_DataRegex.assignUnicode("");
                }

                table_elems.append();
                table_elems.unlock();
            }
            else
            {
                Exists = true;
            }
        }

        /// <summary>
        /// Seeks the lower-case address in the TAG_DATA2 order, then the address's domain from
        /// MiscUtils.GetEmailDomain. A hit counts only when FLT_ID equals FilterID and deleted() is
        /// 0; hits for other filters or deleted records send the loop on to the next seek.
        /// </summary>
        private bool ExistsInFilter(Data4 table_elems, string EmailAddress, int FilterID)
        {
            Field4 fld_FilterID = new Field4(table_elems, "FLT_ID");
            Tag4 tag_data2 = new Tag4(table_elems, "TAG_DATA2");

            table_elems.select(tag_data2);

            while (table_elems.seekNext(EmailAddress.ToLower()) == 0)
            {
                if (fld_FilterID.getInt() == FilterID)
                {
                    if (table_elems.deleted() != 0)
                        continue;

                    return true;
                }
            }

            // Because the domain is checked as well, an address whose domain is already in the
            // filter is reported as existing and is not added.
            while (table_elems.seekNext(MiscUtils.GetEmailDomain(EmailAddress.ToLower())) == 0) // Servername or Domain
            {
                if (fld_FilterID.getInt() == FilterID)
                {
                    if (table_elems.deleted() != 0)
                        continue;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Appends a single-address range: START holds the address, START_HELP and END_HELP both
        /// hold it formatted by MiscUtils.FormatDBIP, END stays empty and IS_RANGE is 0. Equal
        /// bounds let ExistsInIPFilter find the entry again.
        /// </summary>
        private void AddIPToFilter(Data4 table_elems, string IPAddress, int FilterID, out bool Exists)
        {
            Exists = false;

            if (!ExistsInIPFilter(table_elems, IPAddress, FilterID))
            {
                Field4 fld_FilterID = new Field4(table_elems, "IPACT_ID");
                Field4 fld_Start = new Field4(table_elems, "START");
                Field4 fld_StartHelp = new Field4(table_elems, "START_HELP");
                Field4 fld_End = new Field4(table_elems, "END");
                Field4 fld_EndHelp = new Field4(table_elems, "END_HELP");
                Field4 fld_IsRange = new Field4(table_elems, "IS_RANGE");

                table_elems.lockAll();
                table_elems.appendStart();
                table_elems.blank();

                fld_FilterID.assignInt(FilterID);
                fld_Start.assign(IPAddress + "\0");
                fld_StartHelp.assign(MiscUtils.FormatDBIP(IPAddress) + "\0");
                fld_End.assign("" + "\0");
                fld_EndHelp.assign(MiscUtils.FormatDBIP(IPAddress) + "\0");
                fld_IsRange.assignInt(0);

                table_elems.append();
                table_elems.unlock();
            }
            else
            {
                Exists = true;
            }
        }

        /// <summary>
        /// Builds an xBase query for entries of FilterID whose START_HELP to END_HELP range
        /// contains the formatted address, so an address inside an existing range counts as
        /// present. The set is freed before returning.
        /// </summary>
        private bool ExistsInIPFilter(Data4 table_elems, string IPAddress, int FilterID)
        {
            bool exists = false;

            Relate4set set_dataelems = new Relate4set(table_elems);

            set_dataelems.querySet("IPACT_ID=" + FilterID.ToString() + 
                ".AND.START_HELP<=" + MiscUtils.FormatDBIP(IPAddress) +
                ".AND.END_HELP>=" + MiscUtils.FormatDBIP(IPAddress));
            set_dataelems.top();

            // eof() is 0 only when top() found a matching record.
            if (set_dataelems.eof() == 0)
            {
                exists = true;
            }
            set_dataelems.free();

            return exists;
        }

        private void toolHelp_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
        }

        private void menuHelp_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucDefTaskpad));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelTopLine = new System.Windows.Forms.Panel();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolFolderProperties = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.chkPasueAutoUpdate = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
            this.contextMenuBar = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuParent = new Xceed.SmartUI.Controls.MenuBar.MainMenuItem("contextMenuParent");
            this.contextMenuComponentProperties = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuComponentProperties");
            this.visualGridElementStyle3 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle4 = new Xceed.Grid.VisualGridElementStyle();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelEvents = new System.Windows.Forms.Panel();
            this.gridEvents = new Xceed.Grid.GridControl();
            this.colDateEvent = new Xceed.Grid.Column();
            this.colTextEvent = new Xceed.Grid.Column();
            this.colEventImage = new Xceed.Grid.Column();
            this.colEmail = new Xceed.Grid.Column();
            this.colIP = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.dataCell6 = new Xceed.Grid.DataCell();
            this.celldataRow1column1 = new Xceed.Grid.DataCell();
            this.celldataRow1column11 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle5 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle6 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow4 = new Xceed.Grid.ColumnManagerRow();
            this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell4 = new Xceed.Grid.ColumnManagerCell();
            this.columnManagerCell8 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow4column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow4column11 = new Xceed.Grid.ColumnManagerCell();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMessages = new System.Windows.Forms.Panel();
            this.lblShowLast = new System.Windows.Forms.Label();
            this.comboShowLast = new System.Windows.Forms.ComboBox();
            this.lblShowLastEvents = new System.Windows.Forms.Label();
            this.lblEvents = new System.Windows.Forms.Label();
            this.visualGridElementStyle7 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle8 = new Xceed.Grid.VisualGridElementStyle();
            this.panelLeft2 = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelWelcome = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.contextMenuBarItems = new Xceed.SmartUI.Controls.MenuBar.SmartMenuBar(this.components);
            this.contextMenuItemParent = new Xceed.SmartUI.Controls.MenuBar.PopupMenuItem("contextMenuItemParent");
            this.contextMenuBlacklistEmail = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuBlacklistEmail");
            this.contextMenuBlacklistIP = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuBlacklistIP");
            this.contextMenuItemSep2 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuDetails = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuDetails");
            this.contextMenuItemSep1 = new Xceed.SmartUI.Controls.MenuBar.SeparatorMenuItem();
            this.contextMenuItemRefresh = new Xceed.SmartUI.Controls.MenuBar.MenuItem("contextMenuItemRefresh");
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).BeginInit();
            this.panelEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow4)).BeginInit();
            this.panelMessages.SuspendLayout();
            this.panelWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelTop.Controls.Add(this.lblCaption);
            this.panelTop.Controls.Add(this.picCaption);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 75);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(568, 36);
            this.panelTop.TabIndex = 12;
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCaption.Location = new System.Drawing.Point(32, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(536, 36);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "PP30_FILTERS_TASKPAD_LBLCAPTION";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.UseMnemonic = false;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(32, 36);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // panelTopLine
            // 
            this.panelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopLine.Location = new System.Drawing.Point(0, 111);
            this.panelTopLine.Name = "panelTopLine";
            this.panelTopLine.Size = new System.Drawing.Size(568, 4);
            this.panelTopLine.TabIndex = 26;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new object[] {
																this.toolFolderProperties,
																this.separatorTool1,
																this.toolRefresh,
																this.chkPasueAutoUpdate});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 48);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(568, 27);
            this.smartToolBar1.TabIndex = 28;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            this.smartToolBar1.Visible = false;
            // 
            // toolFolderProperties
            // 
            this.toolFolderProperties.Image = ((System.Drawing.Image)(resources.GetObject("toolFolderProperties.Image")));
            this.toolFolderProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // toolRefresh
            // 
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
            // 
            // chkPasueAutoUpdate
            // 
            this.chkPasueAutoUpdate.Image = ((System.Drawing.Image)(resources.GetObject("chkPasueAutoUpdate.Image")));
            this.chkPasueAutoUpdate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.chkPasueAutoUpdate_Click);
            // 
            // contextMenuBar
            // 
            this.contextMenuBar.Items.AddRange(new object[] {
																this.contextMenuParent});
            this.contextMenuBar.Location = new System.Drawing.Point(0, 24);
            this.contextMenuBar.Name = "contextMenuBar";
            this.contextMenuBar.Size = new System.Drawing.Size(568, 24);
            this.contextMenuBar.TabIndex = 30;
            this.contextMenuBar.Text = "contextMenuBar";
            this.contextMenuBar.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
            this.contextMenuBar.Visible = false;
            // 
            // contextMenuParent
            // 
            this.contextMenuParent.Items.AddRange(new object[] {
																   this.contextMenuComponentProperties});
            this.contextMenuParent.Text = "contextMenuParent";
            // 
            // contextMenuComponentProperties
            // 
            this.contextMenuComponentProperties.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuComponentProperties.Image")));
            this.contextMenuComponentProperties.Text = "contextMenuComponentProperties";
            this.contextMenuComponentProperties.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuComponentProperties_Click);
            // 
            // visualGridElementStyle3
            // 
            this.visualGridElementStyle3.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle4
            // 
            this.visualGridElementStyle4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // panelEvents
            // 
            this.panelEvents.Controls.Add(this.gridEvents);
            this.panelEvents.Controls.Add(this.panel1);
            this.panelEvents.Controls.Add(this.panelMessages);
            this.panelEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEvents.Location = new System.Drawing.Point(12, 165);
            this.panelEvents.Name = "panelEvents";
            this.panelEvents.Size = new System.Drawing.Size(548, 243);
            this.panelEvents.TabIndex = 61;
            // 
            // gridEvents
            // 
            this.gridEvents.AllowCellNavigation = false;
            this.gridEvents.Columns.Add(this.colDateEvent);
            this.gridEvents.Columns.Add(this.colTextEvent);
            this.gridEvents.Columns.Add(this.colEventImage);
            this.gridEvents.Columns.Add(this.colEmail);
            this.gridEvents.Columns.Add(this.colIP);
            this.gridEvents.DataRowTemplate = this.dataRow1;
            this.gridEvents.DataRowTemplateStyles.Add(this.visualGridElementStyle5);
            this.gridEvents.DataRowTemplateStyles.Add(this.visualGridElementStyle6);
            this.gridEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEvents.FixedHeaderRows.Add(this.columnManagerRow4);
            this.gridEvents.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridEvents.Location = new System.Drawing.Point(0, 23);
            this.gridEvents.Name = "gridEvents";
            this.gridEvents.RowSelectorPane.Visible = false;
            this.gridEvents.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridEvents.ShowTreeLines = false;
            this.gridEvents.Size = new System.Drawing.Size(548, 220);
            this.gridEvents.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                               this.colDateEvent});
            this.gridEvents.TabIndex = 62;
            this.gridEvents.UIStyle = Xceed.Grid.UIStyle.UIStyle.OfficeXP;
            this.gridEvents.Sorted += new System.EventHandler(this.gridEvents_Sorted);
            this.gridEvents.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.gridEvents.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            // 
            // colDateEvent
            // 
            this.colDateEvent.FormatSpecifier = "g";
            this.colDateEvent.SortDirection = Xceed.Grid.SortDirection.Descending;
            this.colDateEvent.VisibleIndex = 1;
            this.colDateEvent.Width = 120;
            this.colDateEvent.Initialize("DATE", typeof(System.DateTime));
            // 
            // colTextEvent
            // 
            this.colTextEvent.SortDirection = Xceed.Grid.SortDirection.None;
            this.colTextEvent.VisibleIndex = 2;
            this.colTextEvent.Width = 300;
            this.colTextEvent.Initialize("TEXT", typeof(string));
            // 
            // colEventImage
            // 
            this.colEventImage.SortDirection = Xceed.Grid.SortDirection.None;
            this.colEventImage.Title = "";
            this.colEventImage.VisibleIndex = 0;
            this.colEventImage.Width = 18;
            this.colEventImage.Initialize("IMAGE", typeof(int));
            // 
            // colEmail
            // 
            this.colEmail.Visible = false;
            this.colEmail.VisibleIndex = 3;
            this.colEmail.Initialize("EMAIL", typeof(string));
            // 
            // colIP
            // 
            this.colIP.Visible = false;
            this.colIP.VisibleIndex = 4;
            this.colIP.Initialize("IP", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.CanBeCurrent = true;
            this.dataRow1.Cells.Add(this.dataCell1);
            this.dataRow1.Cells.Add(this.dataCell2);
            this.dataRow1.Cells.Add(this.dataCell6);
            this.dataRow1.Cells.Add(this.celldataRow1column1);
            this.dataRow1.Cells.Add(this.celldataRow1column11);
            this.dataRow1.ShowPlusMinus = Xceed.Grid.ShowPlusMinus.CurrentAndHover;
            // 
            // dataCell1
            // 
            this.dataCell1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.dataCell1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.dataCell1.Initialize("DATE");
            // 
            // dataCell2
            // 
            this.dataCell2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.dataCell2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.dataCell2.Initialize("TEXT");
            // 
            // dataCell6
            // 
            this.dataCell6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyUp);
            this.dataCell6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridItems_MouseUp);
            this.dataCell6.Initialize("IMAGE");
            // 
            // celldataRow1column1
            // 
            this.celldataRow1column1.Initialize("EMAIL");
            // 
            // celldataRow1column11
            // 
            this.celldataRow1column11.Initialize("IP");
            // 
            // visualGridElementStyle5
            // 
            this.visualGridElementStyle5.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle6
            // 
            this.visualGridElementStyle6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // columnManagerRow4
            // 
            this.columnManagerRow4.Cells.Add(this.columnManagerCell3);
            this.columnManagerRow4.Cells.Add(this.columnManagerCell4);
            this.columnManagerRow4.Cells.Add(this.columnManagerCell8);
            this.columnManagerRow4.Cells.Add(this.cellcolumnManagerRow4column1);
            this.columnManagerRow4.Cells.Add(this.cellcolumnManagerRow4column11);
            this.columnManagerRow4.Height = 16;
            // 
            // columnManagerCell3
            // 
            this.columnManagerCell3.Initialize("DATE");
            // 
            // columnManagerCell4
            // 
            this.columnManagerCell4.Initialize("TEXT");
            // 
            // columnManagerCell8
            // 
            this.columnManagerCell8.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow4column1
            // 
            this.cellcolumnManagerRow4column1.Initialize("EMAIL");
            // 
            // cellcolumnManagerRow4column11
            // 
            this.cellcolumnManagerRow4column11.Initialize("IP");
            // 
            // comboShowLast
            // 
            this.comboShowLast.Items.AddRange(new object[] {
															   "50",
															   "100",
															   "250",
															   "500",
															   "1000"});
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(548, 2);
            this.panel1.TabIndex = 67;
            // 
            // panelMessages
            // 
            this.panelMessages.Controls.Add(this.lblShowLast);
            this.panelMessages.Controls.Add(this.comboShowLast);
            this.panelMessages.Controls.Add(this.lblShowLastEvents);
            this.panelMessages.Controls.Add(this.lblEvents);
            this.panelMessages.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMessages.Location = new System.Drawing.Point(0, 0);
            this.panelMessages.Name = "panelMessages";
            this.panelMessages.Size = new System.Drawing.Size(548, 21);
            this.panelMessages.TabIndex = 63;
            // 
            // lblShowLast
            // 
            this.lblShowLast.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblShowLast.Location = new System.Drawing.Point(328, 0);
            this.lblShowLast.Name = "lblShowLast";
            this.lblShowLast.Size = new System.Drawing.Size(100, 21);
            this.lblShowLast.TabIndex = 62;
            this.lblShowLast.Text = "show the last";
            this.lblShowLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboShowLast
            // 
            this.comboShowLast.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboShowLast.Location = new System.Drawing.Point(428, 0);
            this.comboShowLast.Name = "comboShowLast";
            this.comboShowLast.Size = new System.Drawing.Size(64, 21);
            this.comboShowLast.TabIndex = 61;
            this.comboShowLast.Text = "100";
            this.comboShowLast.Validating += new System.ComponentModel.CancelEventHandler(this.comboShowLast_Validating);
            this.comboShowLast.Validated += new System.EventHandler(this.comboShowLast_Validated);
            // 
            // lblShowLastEvents
            // 
            this.lblShowLastEvents.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblShowLastEvents.Location = new System.Drawing.Point(492, 0);
            this.lblShowLastEvents.Name = "lblShowLastEvents";
            this.lblShowLastEvents.Size = new System.Drawing.Size(56, 21);
            this.lblShowLastEvents.TabIndex = 63;
            this.lblShowLastEvents.Text = "messages";
            this.lblShowLastEvents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEvents
            // 
            this.lblEvents.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEvents.Location = new System.Drawing.Point(0, 0);
            this.lblEvents.Name = "lblEvents";
            this.lblEvents.Size = new System.Drawing.Size(168, 21);
            this.lblEvents.TabIndex = 60;
            this.lblEvents.Text = "messages:";
            this.lblEvents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // visualGridElementStyle7
            // 
            this.visualGridElementStyle7.BackColor = System.Drawing.Color.White;
            // 
            // visualGridElementStyle8
            // 
            this.visualGridElementStyle8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            // 
            // panelLeft2
            // 
            this.panelLeft2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft2.Location = new System.Drawing.Point(0, 115);
            this.panelLeft2.Name = "panelLeft2";
            this.panelLeft2.Size = new System.Drawing.Size(12, 293);
            this.panelLeft2.TabIndex = 63;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(560, 115);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(8, 293);
            this.panelRight.TabIndex = 64;
            // 
            // panelWelcome
            // 
            this.panelWelcome.Controls.Add(this.lblDesc);
            this.panelWelcome.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelWelcome.Location = new System.Drawing.Point(12, 115);
            this.panelWelcome.Name = "panelWelcome";
            this.panelWelcome.Size = new System.Drawing.Size(548, 50);
            this.panelWelcome.TabIndex = 65;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(548, 50);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "PP30_FILTERS_TASKPAD_LBLDESC";
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDesc.UseMnemonic = false;
            // 
            // contextMenuBarItems
            // 
            this.contextMenuBarItems.Items.AddRange(new object[] {
																	 this.contextMenuItemParent});
            this.contextMenuBarItems.Location = new System.Drawing.Point(0, 0);
            this.contextMenuBarItems.Name = "contextMenuBarItems";
            this.contextMenuBarItems.Size = new System.Drawing.Size(568, 24);
            this.contextMenuBarItems.TabIndex = 73;
            this.contextMenuBarItems.Text = "contextMenuBarItems";
            this.contextMenuBarItems.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
            this.contextMenuBarItems.Visible = false;
            // 
            // contextMenuItemParent
            // 
            this.contextMenuItemParent.Items.AddRange(new object[] {
																	   this.contextMenuBlacklistEmail,
																	   this.contextMenuBlacklistIP,
																	   this.contextMenuItemSep2,
																	   this.contextMenuDetails,
																	   this.contextMenuItemSep1,
																	   this.contextMenuItemRefresh});
            this.contextMenuItemParent.Text = "contextMenuItemParent";
            // 
            // contextMenuBlacklistEmail
            // 
            this.contextMenuBlacklistEmail.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuBlacklistEmail.Image")));
            this.contextMenuBlacklistEmail.Text = "contextMenuBlacklistEmail";
            this.contextMenuBlacklistEmail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuBlacklistEmail_Click);
            // 
            // contextMenuBlacklistIP
            // 
            this.contextMenuBlacklistIP.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuBlacklistIP.Image")));
            this.contextMenuBlacklistIP.Text = "contextMenuBlacklistIP";
            this.contextMenuBlacklistIP.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuBlacklistIP_Click);
            // 
            // contextMenuDetails
            // 
            this.contextMenuDetails.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDetails.Image")));
            this.contextMenuDetails.Text = "contextMenuDetails";
            this.contextMenuDetails.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuDetails_Click);
            // 
            // contextMenuItemRefresh
            // 
            this.contextMenuItemRefresh.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuItemRefresh.Image")));
            this.contextMenuItemRefresh.Text = "contextMenuItemRefresh";
            this.contextMenuItemRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.contextMenuItemRefresh_Click);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 5000;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // ucDefTaskpad
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelEvents);
            this.Controls.Add(this.panelWelcome);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft2);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.smartToolBar1);
            this.Controls.Add(this.contextMenuBar);
            this.Controls.Add(this.contextMenuBarItems);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucDefTaskpad";
            this.Size = new System.Drawing.Size(568, 408);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar)).EndInit();
            this.panelEvents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow4)).EndInit();
            this.panelMessages.ResumeLayout(false);
            this.panelWelcome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBarItems)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
