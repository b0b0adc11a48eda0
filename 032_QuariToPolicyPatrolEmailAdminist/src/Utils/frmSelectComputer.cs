/*
 * Shows a dialog that lists computers read from Active Directory over LDAP in a single-select
 * grid, and returns the chosen name through ComputerName. The caller fills the grid by calling
 * FillComputerList, ReadDomainControllerComputerList or ReadExchangeComputerList. Each of these
 * clears the grid, gets a naming context from rootDSE through GetNamingContext or
 * GetConfigNamingContext, searches beneath it and adds one NAME/IMAGE row per match. OK starts
 * disabled and is switched on or off whenever the grid selection changes. Clicking OK or
 * double-clicking a cell sets DialogResult.OK and closes the form. Keys typed in the grid go to a
 * GridSearch over NAME, and control sizes are loaded at construction and saved at disposal.
 */
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.DirectoryServices;   // DS API's
using System.ComponentModel;

using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.Utils;
using Xceed.Grid.Editors;
using Xceed.Grid.Collections;

using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;    // Resources


namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Dialog that lets the user pick a computer from the directory.
	/// </summary>
	public class frmSelectComputer : System.Windows.Forms.Form
    {
        //*************************************************************************************************
        //
        // * Variable Declaration
        //
        //*************************************************************************************************
        
        #region Declarations
        
        // * Controls
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelCaption_Sep1;
        private System.Windows.Forms.Panel panelCaption_Sep2;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panelButtons_sep1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel panelBottom_Sep1;
        private System.Windows.Forms.Panel panelBottom_Sep3;
        private System.Windows.Forms.Panel panelBottom_Sep2;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panelClientBottom;
    
        
        // * Gird
        private ColumnManagerRow columnManagerRow1;
        private DataRow dataRowTemplate1;
        private Column colName;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        private DataCell celldataRowTemplate1column1;
        private Column colImage;
        private ColumnManagerCell cellcolumnManagerRow1column11;
        private DataCell celldataRowTemplate1column11;
        /// <summary>
        /// Holds the row icons. The IMAGE cell holds an integer index into this list, and the
        /// loaders always store 0, the first image.
        /// </summary>
        private System.Windows.Forms.ImageList imagelistItems;
        private VisualGridElementStyle visualGridElementStyle1;
        private VisualGridElementStyle visualGridElementStyle2;
        private GridControl gridItems;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Created on the first key press in the grid and kept for later keystrokes, so every
        /// keystroke goes to the same GridSearch instance.
        /// </summary>
        private GridSearch gridSearch = null;

        //*************************************************************************************************
        //
        // * Constructors
        //
        //*************************************************************************************************

		#region Constructors

		public frmSelectComputer()
		{
            // Any failure during setup is shown in frmException instead of being thrown, so the
            // form can still be returned with only part of its text set.
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // Restores the stored control size. Dispose saves it again through
                // SaveControlSize, so a size the user changes carries over to the next time the
                // dialog opens.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                // Set localized strings
                this.Text = ResourceUtils.GetString("FRMBROWSEFORCOMPUTER_CAPTION");
                this.lblTitle.Text = ResourceUtils.GetString("FRMBROWSEFORCOMPUTER_CAPTION");
                this.lblDesc.Text = ResourceUtils.GetString("FRMBROWSEFORCOMPUTER_LBLDESC");

                // The IMAGE column holds integers, and this viewer draws each one as the image at
                // that index in imagelistItems.
                this.colImage.CellViewer = new ImageViewer(this.imagelistItems);
                this.colName.Title = ResourceUtils.GetString("FRMBROWSEFORCOMPUTER_COLNAME");
                // Gives the name column the rest of the grid width. With the designer's grid width
                // of 292 and the image column's 18, this gives 292 - (18 + 40) = 234.
                this.colName.Width = this.gridItems.Width - (colImage.Width + 40);

                this.btnOK.Text = ResourceUtils.GetString("BTN_OK");
                this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                this.btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
            }
            catch(Exception e)
            {
                frmException f = new frmException(e);
                f.ShowDialog();
            }
		}
		
		#endregion
        
        //*************************************************************************************************
        //
        // * Public Methods
        //
        //*************************************************************************************************

        #region Methods
        
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Runs only on an explicit dispose and before base.Dispose, while the form and
                    // its controls still exist to be measured.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch(Exception e)
            {
                frmException f = new frmException(e);
                f.ShowDialog();
            }
        }

        // * Properties

        public string ComputerName
        {
            get
            {
                // The grid allows only one selected row, so index 0 is the whole selection.
                if (gridItems.SelectedRows.Count > 0)
                {
                    // Returns the NAME cell of that row as text. With no row selected the property
                    // returns an empty string, never null.
                    return ((DataRow)this.gridItems.SelectedRows[0] as DataRow).Cells["NAME"].Value.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Fills the grid with all computers found in the local domain.
        /// </summary>
        public void FillComputerList()
        {
            string strNamingContext = "";
            DirectorySearcher ds = null;
            DirectoryEntry de = null;
            SearchResultCollection search = null;

            // The inner catch swallows every error from the lookup, the search and the grid
            // updates, so the grid just keeps whatever rows were added. The outer catch only sees
            // errors thrown from the finally block.
            try
            {
                try
                {
                    strNamingContext = GetNamingContext();
                    // The grid is cleared before the null check, so a failed context lookup leaves
                    // the list empty rather than stale.
                    this.gridItems.DataRows.Clear();
                    
                    // If naming context is null, return
                    if (strNamingContext == null)
                    {
                        return;
                    }

                    // * Fill computer list
                    de = new DirectoryEntry();
                    de.Path = "LDAP://" + strNamingContext;

                    ds = new DirectorySearcher();
                    ds.SearchRoot = de;
                    // A non-zero PageSize makes DirectorySearcher use paged results, so large
                    // domains are returned across several pages.
                    ds.PageSize = 1000;
                    ds.SearchScope = System.DirectoryServices.SearchScope.Subtree;
                    // No Filter is set, so the default filter matches every object under the root.
                    // Only objectClass and cn come back, and computers are picked out on the
                    // client in the loop below.
                    ds.PropertiesToLoad.Add("objectClass");
                    ds.PropertiesToLoad.Add("cn");
                    search = ds.FindAll();

                    // Holds back grid updates until EndInit, which the finally block calls on
                    // every path.
                    this.gridItems.BeginInit();
                    
                    foreach (SearchResult result in search)
                    {
                        // Lets the window repaint and handle input while a long result set is
                        // enumerated. Other events, such as button clicks, can therefore run while
                        // rows are still being added.
                        Application.DoEvents();
                        
                        // objectClass is multi-valued, and its last value is the object's most
                        // specific class. A computer object ends with "computer", while a user
                        // object ends with "user" and is skipped. The comparison is ordinal and
                        // case-sensitive.
                        if (result.Properties.Contains("objectClass") && result.Properties.Contains("cn") &&
                            result.Properties["objectClass"][result.Properties["objectClass"].Count - 1].ToString().Equals("computer"))
                        {
                            // AddNew opens a new row, and EndEdit below commits it once both cells
                            // are set.
                            DataRow row = this.gridItems.DataRows.AddNew();
                            row.Cells["IMAGE"].Value = 0;
                            row.Cells["NAME"].Value = result.Properties["cn"][0].ToString();
                            row.EndEdit();
                        }
                    }

                }
                catch
                {
                }
                finally
                {
                    // The results, entry and searcher are released here whether the search
                    // succeeded, threw or returned early.
                    if (search != null)
                    {
                        search.Dispose();
                    }

                    
                    if (de != null)
                    {
                        de.Close();
                        de.Dispose();
                    }

                    if (ds != null)
                    {
                        ds.Dispose();
                    }

                    this.gridItems.EndInit();


                }
            }
            catch(Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
        }
        
        /// <summary>
        /// Reads a list of all computers in the domain controller OU
        /// </summary>
        public void ReadDomainControllerComputerList()
        {
            DirectorySearcher ds = null;
            DirectoryEntry de = null;
            SearchResultCollection search = null;

            // Called outside the try. GetNamingContext handles its own errors and returns null
            // when rootDSE cannot be read.
            string strNamingContext = GetNamingContext();

            // There is no catch here, unlike FillComputerList. LDAP and grid errors reach the
            // caller after the finally block has disposed everything and ended the grid update.
            try
            {
                this.gridItems.DataRows.Clear();

                // If naming context is null, return
                if (strNamingContext == null)
                {
                    return;
                }


                de = new DirectoryEntry();
                de.Path = "LDAP://OU=Domain Controllers," + strNamingContext;

                ds = new DirectorySearcher();
                ds.SearchRoot = de;
                ds.PageSize = 100000;
                ds.SearchScope = System.DirectoryServices.SearchScope.Subtree;
                ds.PropertiesToLoad.Add("objectClass");
                ds.PropertiesToLoad.Add("cn");
                search = ds.FindAll();

                this.gridItems.BeginInit();

                foreach (SearchResult result in search)
                {
                    Application.DoEvents();

                    // Uses the same last-class test as FillComputerList. On strings, == is the
                    // same ordinal, case-sensitive comparison as Equals.
                    if (result.Properties.Contains("objectClass") && result.Properties.Contains("cn") &&
                        result.Properties["objectClass"][result.Properties["objectClass"].Count - 1].ToString() == "computer")
                    {
                        DataRow row = this.gridItems.DataRows.AddNew();
                        row.Cells["IMAGE"].Value = 0;
                        row.Cells["NAME"].Value = result.Properties["cn"][0].ToString();
                        row.EndEdit();
                    }
                }

            }
            finally
            {
                if (search != null)
                {
                    search.Dispose();
                }


                if (de != null)
                {
                    de.Close();
                    de.Dispose();
                }

                if (ds != null)
                {
                    ds.Dispose();
                }

                this.gridItems.EndInit();


            }
        }

        /// <summary>
        /// Reads a list of all Exchange servers in the configuration naming context
        /// </summary>
        public void ReadExchangeComputerList()
        {
            DirectorySearcher ds = null;
            DirectoryEntry de = null;
            SearchResultCollection search = null;

            // Uses the configuration partition rather than the domain partition, because Exchange
            // server objects are stored there.
            string strConfigNamingContext = GetConfigNamingContext();

            try
            {
                this.gridItems.DataRows.Clear();

                // If naming context is null, return
                if (strConfigNamingContext == null)
                {
                    return;
                }

                de = new DirectoryEntry();
                de.Path = "LDAP://CN=Microsoft Exchange,CN=Services," + strConfigNamingContext;

                ds = new DirectorySearcher();
                ds.SearchRoot = de;
                ds.PageSize = 100000;
                ds.SearchScope = System.DirectoryServices.SearchScope.Subtree;
                // This filter runs on the server, so the loop only has to reject matches whose
                // most specific class is the server-policy class.
                ds.Filter = "(objectClass=msExchExchangeServer)";
                ds.PropertiesToLoad.Add("objectClass");
                ds.PropertiesToLoad.Add("cn");
                search = ds.FindAll();

                this.gridItems.BeginInit();

                foreach (SearchResult result in search)
                {
                    Application.DoEvents();
                    
                    // Inverts the other loaders' test: a row is added unless the last objectClass
                    // value is msExchExchangeServerPolicy.
                    if (result.Properties.Contains("objectClass") && result.Properties.Contains("cn") &&
                        !result.Properties["objectClass"][result.Properties["objectClass"].Count-1].ToString().Equals("msExchExchangeServerPolicy"))
                    {
                        DataRow row = this.gridItems.DataRows.AddNew();
                        row.Cells["IMAGE"].Value = 0;
                        row.Cells["NAME"].Value = result.Properties["cn"][0].ToString();
                        row.EndEdit();

                        // Yields to the message loop a second time after each added row, so the
                        // grid repaints as servers appear.
                        Application.DoEvents();
                    }
                }

            }
            finally
            {
                if (search != null)
                {
                    search.Dispose();
                }


                if (de != null)
                {
                    de.Close();
                    de.Dispose();
                }

                if (ds != null)
                {
                    ds.Dispose();
                }

                this.gridItems.EndInit();
            }
        }

        /// <summary>
        /// Gets the naming context from the root domain (so the local domain)
        /// </summary>
        public static string GetNamingContext()
        {
            // Starts as an empty string. If the outer catch runs, the method returns "" rather
            // than null, and callers' null checks do not stop on that value.
            string domain ="";
            DirectoryEntry rootDSE = null;

            try
            {
                rootDSE = new DirectoryEntry();
                try
                {
                    rootDSE.Path = "LDAP://rootDSE";
                    // Reading Properties binds to rootDSE, so an unreachable domain throws here.
                    // defaultNamingContext is the distinguished name of the domain, for example
                    // "DC=corp,DC=local".
                    domain = rootDSE.Properties["defaultNamingContext"][0].ToString();
                }
                catch
                {
                    // null tells callers that no domain could be read. The finally block still
                    // closes the entry before the method returns.
                    return null;
                }
                finally
                {
                    if (rootDSE != null)
                    {
                        rootDSE.Close();
                        rootDSE.Dispose();
                    }
                }
            }
            catch(Exception e)
            {
                frmException f = new frmException(e);
                f.ShowDialog();
            }
            return domain;
        }

        /// <summary>
        /// Gets the configurationnaming context from the root domain (so the local domain)
        /// </summary>
        public static string GetConfigNamingContext()
        {
            // Unlike GetNamingContext, this method shows no error dialog. Any failure while
            // binding or reading returns null.
            string domain ="";
            DirectoryEntry rootDSE = new DirectoryEntry();

            try
            {
                rootDSE.Path = "LDAP://rootDSE";
                // configurationNamingContext is the forest's configuration partition, for example
                // "CN=Configuration,DC=corp,DC=local".
                domain = rootDSE.Properties["configurationNamingContext"][0].ToString();
            }
            catch
            {
                return null;
            }
            finally
            {
                if (rootDSE != null)
                {
                    rootDSE.Close();
                    rootDSE.Dispose();
                }
            }
            return domain;
        }

        #endregion

        //*************************************************************************************************
        //
        // * Event Handling Methods
        //
        //************************************************************************************************
        
        #region Events

        // * Grid

        private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The designer starts OK disabled, and this handler keeps it in step with the
                // selection, so OK is usable only while a row is selected.
                if(gridItems.SelectedRows.Count == 0)
                {
                    this.btnOK.Enabled = false;
                }
                else
                {
                    this.btnOK.Enabled = true;
                }
            }
            catch(Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
        }
        
        // * Buttons
        
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Double-clicking either data cell also runs this handler, so the selection is
                // checked again here.
                if (gridItems.SelectedRows.Count == 0)
                {
                    return;
                }

                // Setting DialogResult is what makes ShowDialog return OK. The caller reads
                // ComputerName after that.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch(Exception ex)
            {
                frmException f = new frmException(ex);
                f.ShowDialog();
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the dialog's own help topic, with this form passed as the owner.
            HelpUtils.ShowHelp(this, "SelectComputer.htm");
        }

        #endregion

        //*************************************************************************************************
        //
        // * Windows Generated Code
        //
        //************************************************************************************************

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectComputer));
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colName = new Xceed.Grid.Column();
            this.colImage = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.panelClientBottom = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtons_sep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.panelCaption.SuspendLayout();
            this.panelClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelBottom_Sep1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.White;
            this.panelCaption.Controls.Add(this.lblTitle);
            this.panelCaption.Controls.Add(this.pictureBox1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep2);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(312, 36);
            this.panelCaption.TabIndex = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(280, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "PP30_UTILS_FRMBROWSEFORCOMPUTER_CAPTION";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panelCaption_Sep1
            // 
            this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
            this.panelCaption_Sep1.Name = "panelCaption_Sep1";
            this.panelCaption_Sep1.Size = new System.Drawing.Size(312, 1);
            this.panelCaption_Sep1.TabIndex = 2;
            // 
            // panelCaption_Sep2
            // 
            this.panelCaption_Sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_Sep2.Name = "panelCaption_Sep2";
            this.panelCaption_Sep2.Size = new System.Drawing.Size(312, 1);
            this.panelCaption_Sep2.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.gridItems);
            this.panelClient.Controls.Add(this.panelClientBottom);
            this.panelClient.Controls.Add(this.lblDesc);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 36);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(312, 282);
            this.panelClient.TabIndex = 6;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colImage);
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
            this.gridItems.Size = new System.Drawing.Size(292, 208);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                              this.colName});
            this.gridItems.TabIndex = 0;
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
            // 
            // colName
            // 
            this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 200;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // colImage
            // 
            this.colImage.CanBeSorted = false;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnOK_Click);
            this.celldataRowTemplate1column1.Initialize("NAME");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnOK_Click);
            this.celldataRowTemplate1column11.Initialize("IMAGE");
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
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("NAME");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("IMAGE");
            // 
            // panelClientBottom
            // 
            this.panelClientBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelClientBottom.Location = new System.Drawing.Point(10, 250);
            this.panelClientBottom.Name = "panelClientBottom";
            this.panelClientBottom.Size = new System.Drawing.Size(292, 4);
            this.panelClientBottom.TabIndex = 52;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(10, 10);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(292, 32);
            this.lblDesc.TabIndex = 37;
            this.lblDesc.Text = "PP30_UTILS_FRMBROWSEFORCOMPUTER_LBLDESC";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtons_sep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.panelBottom_Sep1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 254);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(292, 28);
            this.panelButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(104, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtons_sep1
            // 
            this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons_sep1.Location = new System.Drawing.Point(196, 6);
            this.panelButtons_sep1.Name = "panelButtons_sep1";
            this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
            this.panelButtons_sep1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(200, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 22);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "BTN_CANCEL";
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
            this.panelBottom_Sep1.Size = new System.Drawing.Size(292, 6);
            this.panelBottom_Sep1.TabIndex = 3;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(292, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(292, 1);
            this.panelBottom_Sep2.TabIndex = 0;
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // frmSelectComputer
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 333);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelCaption);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "frmSelectComputer";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PP30_UTILS_FRMBROWSEFORCOMPUTER_CAPTION";
            this.panelCaption.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Created on first use with the grid and its NAME column, so the search matches typed
            // characters against computer names.
            if (gridSearch == null)
            {
                 gridSearch = new GridSearch(this.gridItems, "NAME");
            }

            // Each typed character is passed on by itself, and GridSearch decides how characters
            // combine and which row to move to.
            gridSearch.DoSearch(e.KeyChar);

        }

	}
}
