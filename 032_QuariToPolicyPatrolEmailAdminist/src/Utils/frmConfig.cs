/*
 * Loads, edits and saves two groups of settings for a PP_Computer through its Codebase: the system
 * notification sender and recipients (from, to, cc, bcc), and the rows of the PP4_EXCLUDEPROCESS
 * table, shown as start/end IP pairs in a grid. The constructor reads both into the controls, and
 * btnOK_Click writes both back. The table is saved by emptying it and re-appending every grid row.
 * The browse buttons fill an address box from a user picker, and the test button sends a plain
 * message using the current box values. Most handlers show unexpected exceptions in frmException
 * and leave the dialog open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Management;
using System.Net.Sockets;
using System.Text;
using System.DirectoryServices;

using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmConfig : System.Windows.Forms.Form
	{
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
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Panel panelButtons_sep1;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.TabControl tcMain;
    private System.Windows.Forms.TabPage tabNotifications;
    private System.Windows.Forms.Label lblFrom;
    private System.Windows.Forms.Button btnFrom;
    private System.Windows.Forms.Panel panelFrom;
    private System.Windows.Forms.TextBox txtFrom;
    private System.Windows.Forms.Panel panelSep1;
    private System.Windows.Forms.Label lblTo;
    private System.Windows.Forms.Panel panelTo;
    private System.Windows.Forms.TextBox txtTo;
    private System.Windows.Forms.Button btnTo;
    private System.Windows.Forms.Panel panelSep2;
    private System.Windows.Forms.Label lblCc;
    private System.Windows.Forms.Panel panelCc;
    private System.Windows.Forms.TextBox txtCc;
    private System.Windows.Forms.Button btnCc;
    private System.Windows.Forms.Panel panelSep3;
    private System.Windows.Forms.Label lblBcc;
    private System.Windows.Forms.Panel panelBcc;
    private System.Windows.Forms.TextBox txtBcc;
    private System.Windows.Forms.Button btnBcc;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Button btnTest;
    private System.Windows.Forms.Label lblNotificationsDesc;
    private System.Windows.Forms.TabPage tabExclude;
    private Xceed.Grid.GridControl gridItems;
    private Xceed.Grid.Column colIPStart;
    private Xceed.Grid.Column colIPEnd;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.DataCell celldataRowTemplate1column1;
    private Xceed.Grid.DataCell celldataRowTemplate1column11;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
    private Xceed.Grid.InsertionRow insertionRow1;
    private Xceed.Grid.InsertionCell cellinsertionRow1IP_START;
    private Xceed.Grid.InsertionCell cellinsertionRow1IP_END;
    private System.Windows.Forms.Label lblExcludeDesc;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Supplies the Codebase for every parameter and table access, the component lookup for the
    /// user picker, and the host IP for the test message. It is assigned only after
    /// InitializeComponent and LoadControlSize have run.
    /// </summary>
    private PP_Computer Computer = null;

    /// <summary>
    /// Fills the address boxes before opening the exclusion table, so if that open fails the boxes
    /// are already filled, frmDataError is shown, and the grid stays empty.
    /// </summary>
    public frmConfig(PP_Computer Computer)
    {
      try
      {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        //
        // My Initializations..
        //
        LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
        this.Computer = Computer;

        this.Text = ResourceUtils.GetString("FRMCONFIG_CAPTION");
        lblTitle.Text = ResourceUtils.GetString("FRMCONFIG_CAPTION");
        lblDesc.Text = ResourceUtils.GetString("PPFRMCONFIG_LBLDESC");

        tabNotifications.Text = ResourceUtils.GetString("PPFRMCONFIG_TABSYSNOTIFICATIONS");
        lblNotificationsDesc.Text = ResourceUtils.GetString("PPFRMCONFIG_LBLSYSNOTIFICATIONSDESC");

        lblFrom.Text = ResourceUtils.GetString("FRMCONFIG_LBLFROM");
        btnFrom.Text = ResourceUtils.GetString("BTN_BROWSE");
        lblTo.Text = ResourceUtils.GetString("FRMCONFIG_LBLTO");
        btnTo.Text = ResourceUtils.GetString("BTN_BROWSE");
        lblCc.Text = ResourceUtils.GetString("FRMCONFIG_LBLCC");
        btnCc.Text = ResourceUtils.GetString("BTN_BROWSE");
        lblBcc.Text = ResourceUtils.GetString("FRMCONFIG_LBLBCC");
        btnBcc.Text = ResourceUtils.GetString("BTN_BROWSE");
        btnTest.Text = ResourceUtils.GetString("BTN_TEST");

        // Exclude IP's
        tabExclude.Text = ResourceUtils.GetString("FRMCONFIG_TABEXCLUDEPROCESS");
        lblExcludeDesc.Text = ResourceUtils.GetString("FRMCONFIG_EXCLUDEPROCESS_LBLDESC");
        colIPStart.Title = ResourceUtils.GetString("FRMCONFIG_EXCLUDEPROCESS_COLIPSTART");
        colIPEnd.Title = ResourceUtils.GetString("FRMCONFIG_EXCLUDEPROCESS_COLIPEND");

        btnOK.Text = ResourceUtils.GetString("BTN_OK");
        btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
        btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
        
        //General
        txtFrom.Text = DataUtils.GetSystemParameter(this.Computer.Codebase, "SYS_EMAIL_FROM", "");
        txtTo.Text = DataUtils.GetSystemParameter(this.Computer.Codebase, "SYS_EMAIL_TO", "");
        txtCc.Text = DataUtils.GetSystemParameter(this.Computer.Codebase, "SYS_EMAIL_CC", "");
        txtBcc.Text = DataUtils.GetSystemParameter(this.Computer.Codebase, "SYS_EMAIL_BCC", "");
        
        Data4 table = new Data4(Computer.Codebase, "PP4_EXCLUDEPROCESS");
        // The open is checked through the Codebase error code rather than through the table
        // object.
        if (Computer.Codebase.errorCode != 0)
        {
          frmDataError frmDataError = new frmDataError(Computer.Codebase);
          frmDataError.ShowDialog();
          frmDataError.Dispose();
          return;
        }

        Field4 ipStart = new Field4(table, "START");
        Field4 ipStartHelp = new Field4(table, "START_HELP");

        Field4 ipEnd = new Field4(table, "END");
        Field4 ipEndHelp = new Field4(table, "END_HELP");

        Field4 isRange = new Field4(table, "IS_RANGE");

        // top() moves to the first record and the loop stops once eof() turns nonzero after
        // skip(1). Each record becomes exactly one grid row, and an empty table leaves the grid
        // empty.
        table.top();
        while (table.eof() == 0)
        {
          Xceed.Grid.DataRow row = gridItems.DataRows.AddNew();

          // Only START and END are read back. The helper fields and IS_RANGE are bound here but
          // recomputed on save.
          row.Cells["IP_START"].Value = ipStart.str().ToString();
          row.Cells["IP_END"].Value = ipEnd.str().ToString();

          // Commits the new row so it counts in gridItems.DataRows, which btnOK_Click iterates.
          row.EndEdit();

          table.skip(1);
        }

        // The table is closed after the read, and btnOK_Click opens it again for writing.
        table.close();
      }
      catch (Exception ex)
      {
        frmException frmException = new frmException(ex, this.Computer);
        frmException.ShowDialog();
        return;
      }
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
    {
      // Saves the window size on disposing, matching the LoadControlSize call in the constructor,
      // and does so before the child components are disposed.
      try
      {
        if (disposing)
        {
          LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

          if (components != null) 
            components.Dispose();
        }
        base.Dispose(disposing);
      }
      catch (Exception ex)
      {
        frmException frmException = new frmException(ex, Computer);
        frmException.ShowDialog();
        return;
      }
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmConfig));
      this.panelTop = new System.Windows.Forms.Panel();
      this.lblTitle = new System.Windows.Forms.Label();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelCaption_sep1 = new System.Windows.Forms.Panel();
      this.panelCaption_sep2 = new System.Windows.Forms.Panel();
      this.panelClient = new System.Windows.Forms.Panel();
      this.tcMain = new System.Windows.Forms.TabControl();
      this.tabNotifications = new System.Windows.Forms.TabPage();
      this.panel3 = new System.Windows.Forms.Panel();
      this.btnTest = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panelBcc = new System.Windows.Forms.Panel();
      this.txtBcc = new System.Windows.Forms.TextBox();
      this.btnBcc = new System.Windows.Forms.Button();
      this.lblBcc = new System.Windows.Forms.Label();
      this.panelSep3 = new System.Windows.Forms.Panel();
      this.panelCc = new System.Windows.Forms.Panel();
      this.txtCc = new System.Windows.Forms.TextBox();
      this.btnCc = new System.Windows.Forms.Button();
      this.lblCc = new System.Windows.Forms.Label();
      this.panelSep2 = new System.Windows.Forms.Panel();
      this.panelTo = new System.Windows.Forms.Panel();
      this.txtTo = new System.Windows.Forms.TextBox();
      this.btnTo = new System.Windows.Forms.Button();
      this.lblTo = new System.Windows.Forms.Label();
      this.panelSep1 = new System.Windows.Forms.Panel();
      this.panelFrom = new System.Windows.Forms.Panel();
      this.txtFrom = new System.Windows.Forms.TextBox();
      this.btnFrom = new System.Windows.Forms.Button();
      this.lblFrom = new System.Windows.Forms.Label();
      this.lblNotificationsDesc = new System.Windows.Forms.Label();
      this.tabExclude = new System.Windows.Forms.TabPage();
      this.gridItems = new Xceed.Grid.GridControl();
      this.colIPStart = new Xceed.Grid.Column();
      this.colIPEnd = new Xceed.Grid.Column();
      this.dataRowTemplate1 = new Xceed.Grid.DataRow();
      this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
      this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
      this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
      this.insertionRow1 = new Xceed.Grid.InsertionRow();
      this.cellinsertionRow1IP_START = new Xceed.Grid.InsertionCell();
      this.cellinsertionRow1IP_END = new Xceed.Grid.InsertionCell();
      this.lblExcludeDesc = new System.Windows.Forms.Label();
      this.panelBottom_sep4 = new System.Windows.Forms.Panel();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.btnOK = new System.Windows.Forms.Button();
      this.panelButtons_sep1 = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnHelp = new System.Windows.Forms.Button();
      this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
      this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
      this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.panelTop.SuspendLayout();
      this.panelClient.SuspendLayout();
      this.tcMain.SuspendLayout();
      this.tabNotifications.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panelBcc.SuspendLayout();
      this.panelCc.SuspendLayout();
      this.panelTo.SuspendLayout();
      this.panelFrom.SuspendLayout();
      this.tabExclude.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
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
      this.panelTop.Size = new System.Drawing.Size(492, 36);
      this.panelTop.TabIndex = 3;
      // 
      // lblTitle
      // 
      this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblTitle.Location = new System.Drawing.Point(32, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(460, 34);
      this.lblTitle.TabIndex = 1;
      this.lblTitle.Text = "FRM_LICENSES_CAPTION";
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
      this.panelCaption_sep1.Size = new System.Drawing.Size(492, 1);
      this.panelCaption_sep1.TabIndex = 2;
      // 
      // panelCaption_sep2
      // 
      this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
      this.panelCaption_sep2.Name = "panelCaption_sep2";
      this.panelCaption_sep2.Size = new System.Drawing.Size(492, 1);
      this.panelCaption_sep2.TabIndex = 3;
      // 
      // panelClient
      // 
      this.panelClient.Controls.Add(this.tcMain);
      this.panelClient.Controls.Add(this.panelBottom_sep4);
      this.panelClient.Controls.Add(this.panelButtons);
      this.panelClient.Controls.Add(this.lblDesc);
      this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelClient.DockPadding.Left = 10;
      this.panelClient.DockPadding.Right = 10;
      this.panelClient.DockPadding.Top = 10;
      this.panelClient.Location = new System.Drawing.Point(0, 36);
      this.panelClient.Name = "panelClient";
      this.panelClient.Size = new System.Drawing.Size(492, 421);
      this.panelClient.TabIndex = 4;
      // 
      // tcMain
      // 
      this.tcMain.Controls.Add(this.tabNotifications);
      this.tcMain.Controls.Add(this.tabExclude);
      this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tcMain.Location = new System.Drawing.Point(10, 42);
      this.tcMain.Name = "tcMain";
      this.tcMain.SelectedIndex = 0;
      this.tcMain.Size = new System.Drawing.Size(472, 343);
      this.tcMain.TabIndex = 0;
      // 
      // tabNotifications
      // 
      this.tabNotifications.Controls.Add(this.panel3);
      this.tabNotifications.Controls.Add(this.panel2);
      this.tabNotifications.Controls.Add(this.panelBcc);
      this.tabNotifications.Controls.Add(this.lblBcc);
      this.tabNotifications.Controls.Add(this.panelSep3);
      this.tabNotifications.Controls.Add(this.panelCc);
      this.tabNotifications.Controls.Add(this.lblCc);
      this.tabNotifications.Controls.Add(this.panelSep2);
      this.tabNotifications.Controls.Add(this.panelTo);
      this.tabNotifications.Controls.Add(this.lblTo);
      this.tabNotifications.Controls.Add(this.panelSep1);
      this.tabNotifications.Controls.Add(this.panelFrom);
      this.tabNotifications.Controls.Add(this.lblFrom);
      this.tabNotifications.Controls.Add(this.lblNotificationsDesc);
      this.tabNotifications.DockPadding.All = 5;
      this.tabNotifications.Location = new System.Drawing.Point(4, 22);
      this.tabNotifications.Name = "tabNotifications";
      this.tabNotifications.Size = new System.Drawing.Size(464, 317);
      this.tabNotifications.TabIndex = 0;
      this.tabNotifications.Text = "notifications";
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.btnTest);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(5, 220);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(454, 21);
      this.panel3.TabIndex = 14;
      this.panel3.Visible = false;
      // 
      // btnTest
      // 
      this.btnTest.BackColor = System.Drawing.SystemColors.Control;
      this.btnTest.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnTest.Location = new System.Drawing.Point(362, 0);
      this.btnTest.Name = "btnTest";
      this.btnTest.Size = new System.Drawing.Size(92, 21);
      this.btnTest.TabIndex = 11;
      this.btnTest.Text = "BTN_TEST";
      this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
      // 
      // panel2
      // 
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(5, 210);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(454, 10);
      this.panel2.TabIndex = 13;
      // 
      // panelBcc
      // 
      this.panelBcc.Controls.Add(this.txtBcc);
      this.panelBcc.Controls.Add(this.btnBcc);
      this.panelBcc.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBcc.Location = new System.Drawing.Point(5, 189);
      this.panelBcc.Name = "panelBcc";
      this.panelBcc.Size = new System.Drawing.Size(454, 21);
      this.panelBcc.TabIndex = 10;
      // 
      // txtBcc
      // 
      this.txtBcc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtBcc.Location = new System.Drawing.Point(0, 0);
      this.txtBcc.Name = "txtBcc";
      this.txtBcc.Size = new System.Drawing.Size(430, 21);
      this.txtBcc.TabIndex = 9;
      this.txtBcc.Text = "";
      // 
      // btnBcc
      // 
      this.btnBcc.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnBcc.Location = new System.Drawing.Point(430, 0);
      this.btnBcc.Name = "btnBcc";
      this.btnBcc.Size = new System.Drawing.Size(24, 21);
      this.btnBcc.TabIndex = 10;
      this.btnBcc.TabStop = false;
      this.btnBcc.Text = "...";
      this.btnBcc.Click += new System.EventHandler(this.btnBcc_Click);
      // 
      // lblBcc
      // 
      this.lblBcc.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblBcc.Location = new System.Drawing.Point(5, 173);
      this.lblBcc.Name = "lblBcc";
      this.lblBcc.Size = new System.Drawing.Size(454, 16);
      this.lblBcc.TabIndex = 9;
      this.lblBcc.Text = "bcc";
      // 
      // panelSep3
      // 
      this.panelSep3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelSep3.Location = new System.Drawing.Point(5, 167);
      this.panelSep3.Name = "panelSep3";
      this.panelSep3.Size = new System.Drawing.Size(454, 6);
      this.panelSep3.TabIndex = 8;
      // 
      // panelCc
      // 
      this.panelCc.Controls.Add(this.txtCc);
      this.panelCc.Controls.Add(this.btnCc);
      this.panelCc.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelCc.Location = new System.Drawing.Point(5, 146);
      this.panelCc.Name = "panelCc";
      this.panelCc.Size = new System.Drawing.Size(454, 21);
      this.panelCc.TabIndex = 7;
      // 
      // txtCc
      // 
      this.txtCc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtCc.Location = new System.Drawing.Point(0, 0);
      this.txtCc.Name = "txtCc";
      this.txtCc.Size = new System.Drawing.Size(430, 21);
      this.txtCc.TabIndex = 7;
      this.txtCc.Text = "";
      // 
      // btnCc
      // 
      this.btnCc.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCc.Location = new System.Drawing.Point(430, 0);
      this.btnCc.Name = "btnCc";
      this.btnCc.Size = new System.Drawing.Size(24, 21);
      this.btnCc.TabIndex = 8;
      this.btnCc.TabStop = false;
      this.btnCc.Text = "...";
      this.btnCc.Click += new System.EventHandler(this.btnCc_Click);
      // 
      // lblCc
      // 
      this.lblCc.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblCc.Location = new System.Drawing.Point(5, 130);
      this.lblCc.Name = "lblCc";
      this.lblCc.Size = new System.Drawing.Size(454, 16);
      this.lblCc.TabIndex = 6;
      this.lblCc.Text = "cc";
      // 
      // panelSep2
      // 
      this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelSep2.Location = new System.Drawing.Point(5, 124);
      this.panelSep2.Name = "panelSep2";
      this.panelSep2.Size = new System.Drawing.Size(454, 6);
      this.panelSep2.TabIndex = 5;
      // 
      // panelTo
      // 
      this.panelTo.Controls.Add(this.txtTo);
      this.panelTo.Controls.Add(this.btnTo);
      this.panelTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTo.Location = new System.Drawing.Point(5, 103);
      this.panelTo.Name = "panelTo";
      this.panelTo.Size = new System.Drawing.Size(454, 21);
      this.panelTo.TabIndex = 4;
      // 
      // txtTo
      // 
      this.txtTo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtTo.Location = new System.Drawing.Point(0, 0);
      this.txtTo.Name = "txtTo";
      this.txtTo.Size = new System.Drawing.Size(430, 21);
      this.txtTo.TabIndex = 5;
      this.txtTo.Text = "";
      // 
      // btnTo
      // 
      this.btnTo.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnTo.Location = new System.Drawing.Point(430, 0);
      this.btnTo.Name = "btnTo";
      this.btnTo.Size = new System.Drawing.Size(24, 21);
      this.btnTo.TabIndex = 6;
      this.btnTo.TabStop = false;
      this.btnTo.Text = "...";
      this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
      // 
      // lblTo
      // 
      this.lblTo.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTo.Location = new System.Drawing.Point(5, 87);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new System.Drawing.Size(454, 16);
      this.lblTo.TabIndex = 3;
      this.lblTo.Text = "to";
      // 
      // panelSep1
      // 
      this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelSep1.Location = new System.Drawing.Point(5, 81);
      this.panelSep1.Name = "panelSep1";
      this.panelSep1.Size = new System.Drawing.Size(454, 6);
      this.panelSep1.TabIndex = 2;
      // 
      // panelFrom
      // 
      this.panelFrom.Controls.Add(this.txtFrom);
      this.panelFrom.Controls.Add(this.btnFrom);
      this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelFrom.Location = new System.Drawing.Point(5, 60);
      this.panelFrom.Name = "panelFrom";
      this.panelFrom.Size = new System.Drawing.Size(454, 21);
      this.panelFrom.TabIndex = 1;
      // 
      // txtFrom
      // 
      this.txtFrom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtFrom.Location = new System.Drawing.Point(0, 0);
      this.txtFrom.Name = "txtFrom";
      this.txtFrom.Size = new System.Drawing.Size(430, 21);
      this.txtFrom.TabIndex = 3;
      this.txtFrom.Text = "";
      // 
      // btnFrom
      // 
      this.btnFrom.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnFrom.Location = new System.Drawing.Point(430, 0);
      this.btnFrom.Name = "btnFrom";
      this.btnFrom.Size = new System.Drawing.Size(24, 21);
      this.btnFrom.TabIndex = 4;
      this.btnFrom.TabStop = false;
      this.btnFrom.Text = "...";
      this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
      // 
      // lblFrom
      // 
      this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblFrom.Location = new System.Drawing.Point(5, 44);
      this.lblFrom.Name = "lblFrom";
      this.lblFrom.Size = new System.Drawing.Size(454, 16);
      this.lblFrom.TabIndex = 0;
      this.lblFrom.Text = "from";
      // 
      // lblNotificationsDesc
      // 
      this.lblNotificationsDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblNotificationsDesc.Location = new System.Drawing.Point(5, 5);
      this.lblNotificationsDesc.Name = "lblNotificationsDesc";
      this.lblNotificationsDesc.Size = new System.Drawing.Size(454, 39);
      this.lblNotificationsDesc.TabIndex = 15;
      this.lblNotificationsDesc.Text = "here you should enter settings for system notifications";
      // 
      // tabExclude
      // 
      this.tabExclude.Controls.Add(this.gridItems);
      this.tabExclude.Controls.Add(this.lblExcludeDesc);
      this.tabExclude.DockPadding.All = 5;
      this.tabExclude.Location = new System.Drawing.Point(4, 22);
      this.tabExclude.Name = "tabExclude";
      this.tabExclude.Size = new System.Drawing.Size(464, 317);
      this.tabExclude.TabIndex = 1;
      this.tabExclude.Text = "exclusions";
      // 
      // gridItems
      // 
      this.gridItems.Columns.Add(this.colIPStart);
      this.gridItems.Columns.Add(this.colIPEnd);
      this.gridItems.DataRowTemplate = this.dataRowTemplate1;
      this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
      this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
      this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
      this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
      this.gridItems.HeaderRows.Add(this.insertionRow1);
      this.gridItems.Location = new System.Drawing.Point(5, 44);
      this.gridItems.Name = "gridItems";
      this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
      this.gridItems.Size = new System.Drawing.Size(454, 268);
      this.gridItems.TabIndex = 10;
      this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
      // 
      // colIPStart
      // 
      this.colIPStart.VisibleIndex = 0;
      this.colIPStart.Width = 120;
      this.colIPStart.Initialize("IP_START", typeof(string));
      // 
      // colIPEnd
      // 
      this.colIPEnd.VisibleIndex = 1;
      this.colIPEnd.Width = 120;
      this.colIPEnd.Initialize("IP_END", typeof(string));
      // 
      // dataRowTemplate1
      // 
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
      this.celldataRowTemplate1column1.Initialize("IP_START");
      this.celldataRowTemplate1column11.Initialize("IP_END");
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
      this.columnManagerRow1.Height = 16;
      this.cellcolumnManagerRow1column1.Initialize("IP_START");
      this.cellcolumnManagerRow1column11.Initialize("IP_END");
      // 
      // insertionRow1
      // 
      this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_START);
      this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_END);
      this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
      this.cellinsertionRow1IP_START.Initialize("IP_START");
      this.cellinsertionRow1IP_END.Initialize("IP_END");
      // 
      // lblExcludeDesc
      // 
      this.lblExcludeDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblExcludeDesc.Location = new System.Drawing.Point(5, 5);
      this.lblExcludeDesc.Name = "lblExcludeDesc";
      this.lblExcludeDesc.Size = new System.Drawing.Size(454, 39);
      this.lblExcludeDesc.TabIndex = 16;
      this.lblExcludeDesc.Text = "here you should enter ips to exclude from all policy patrol processing";
      // 
      // panelBottom_sep4
      // 
      this.panelBottom_sep4.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelBottom_sep4.Location = new System.Drawing.Point(10, 385);
      this.panelBottom_sep4.Name = "panelBottom_sep4";
      this.panelBottom_sep4.Size = new System.Drawing.Size(472, 8);
      this.panelBottom_sep4.TabIndex = 23;
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.btnOK);
      this.panelButtons.Controls.Add(this.panelButtons_sep1);
      this.panelButtons.Controls.Add(this.btnCancel);
      this.panelButtons.Controls.Add(this.btnHelp);
      this.panelButtons.Controls.Add(this.panelBottom_Sep1);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(10, 393);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(472, 28);
      this.panelButtons.TabIndex = 8;
      // 
      // btnOK
      // 
      this.btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnOK.Location = new System.Drawing.Point(284, 6);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(92, 22);
      this.btnOK.TabIndex = 5;
      this.btnOK.Text = "BTN_OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // panelButtons_sep1
      // 
      this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelButtons_sep1.Location = new System.Drawing.Point(376, 6);
      this.panelButtons_sep1.Name = "panelButtons_sep1";
      this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
      this.panelButtons_sep1.TabIndex = 7;
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Location = new System.Drawing.Point(380, 6);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(92, 22);
      this.btnCancel.TabIndex = 6;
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
      this.panelBottom_Sep1.Size = new System.Drawing.Size(472, 6);
      this.panelBottom_Sep1.TabIndex = 4;
      // 
      // panelBottom_Sep3
      // 
      this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
      this.panelBottom_Sep3.Name = "panelBottom_Sep3";
      this.panelBottom_Sep3.Size = new System.Drawing.Size(472, 1);
      this.panelBottom_Sep3.TabIndex = 1;
      // 
      // panelBottom_Sep2
      // 
      this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
      this.panelBottom_Sep2.Name = "panelBottom_Sep2";
      this.panelBottom_Sep2.Size = new System.Drawing.Size(472, 1);
      this.panelBottom_Sep2.TabIndex = 0;
      // 
      // lblDesc
      // 
      this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblDesc.Location = new System.Drawing.Point(10, 10);
      this.lblDesc.Name = "lblDesc";
      this.lblDesc.Size = new System.Drawing.Size(472, 32);
      this.lblDesc.TabIndex = 2;
      this.lblDesc.Text = "FRM_LICENSES_LBLDESC";
      // 
      // frmConfig
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(492, 472);
      this.ControlBox = false;
      this.Controls.Add(this.panelClient);
      this.Controls.Add(this.panelTop);
      this.DockPadding.Bottom = 15;
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(500, 480);
      this.Name = "frmConfig";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "FRM_LICENSES_CAPTION";
      this.panelTop.ResumeLayout(false);
      this.panelClient.ResumeLayout(false);
      this.tcMain.ResumeLayout(false);
      this.tabNotifications.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panelBcc.ResumeLayout(false);
      this.panelCc.ResumeLayout(false);
      this.panelTo.ResumeLayout(false);
      this.panelFrom.ResumeLayout(false);
      this.tabExclude.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
      this.panelButtons.ResumeLayout(false);
      this.panelBottom_Sep1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Unlike the To, Cc and Bcc handlers, this one builds the picker with false rather than true.
    /// On OK each selected entry becomes element 1 in quotes followed by element 2 in angle
    /// brackets, and the entries are joined by commas. For example, "Sales" and "s@h" give "Sales"
    /// &lt;s@h&gt;.
    /// </summary>
    private void btnFrom_Click(object sender, System.EventArgs e)
    {
      try
      {
        frmSelectUserEx frm = new frmSelectUserEx(false);
        frm.FillList(Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);

        if (frm.ShowDialog(base.FindForm()) == DialogResult.OK)
        {
          string s = "";
          foreach (string[] arrUser in frm.SelectedUsers)
          {
            if (s.Length > 0)
              s += ",";
            s += "\"" + arrUser[1] + "\" <" + arrUser[2] + ">";
          }
          // Replaces the box contents rather than adding to them. A cancelled picker leaves the
          // box unchanged.
          txtFrom.Text = s;
        }
        // Dispose is reached only when ShowDialog and FillList do not throw.
        frm.Dispose();
      }
      catch (Exception ex)
      {
        frmException frmException = new frmException(ex, Computer);
        frmException.ShowDialog();
        return;
      }
    }

    /// <summary>
    /// Same flow as btnFrom_Click, with the result written to txtTo.
    /// </summary>
    private void btnTo_Click(object sender, System.EventArgs e)
    {
      try
      {
        frmSelectUserEx frm = new frmSelectUserEx(true);
        frm.FillList(Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
            
        if (frm.ShowDialog(base.FindForm()) == DialogResult.OK)
        {
          string s = "";
          foreach (string[] arrUser in frm.SelectedUsers)
          {
            if (s.Length > 0)
              s += ",";
            s += "\"" + arrUser[1] + "\" <" + arrUser[2] + ">";
          }
          txtTo.Text = s;
        }
        frm.Dispose();
      }
      catch (Exception ex)
      {
        frmException frmException = new frmException(ex, Computer);
        frmException.ShowDialog();
        return;
      }
    }

    /// <summary>
    /// Same flow as btnTo_Click, with the result written to txtCc.
    /// </summary>
    private void btnCc_Click(object sender, System.EventArgs e)
    {
      try
      {
        frmSelectUserEx frm = new frmSelectUserEx(true);
        frm.FillList(Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
            
        if (frm.ShowDialog(base.FindForm()) == DialogResult.OK)
        {
          string s = "";
          foreach (string[] arrUser in frm.SelectedUsers)
          {
            if (s.Length > 0)
              s += ",";
            s += "\"" + arrUser[1] + "\" <" + arrUser[2] + ">";
          }
          txtCc.Text = s;
        }
        frm.Dispose();
      }
      catch (Exception ex)
      {
        frmException frmException = new frmException(ex, Computer);
        frmException.ShowDialog();
        return;
      }
    }

    /// <summary>
    /// Same flow as btnTo_Click, with the result written to txtBcc.
    /// </summary>
    private void btnBcc_Click(object sender, System.EventArgs e)
    {
      try
      {
        frmSelectUserEx frm = new frmSelectUserEx(true);
        frm.FillList(Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
            
        if (frm.ShowDialog(base.FindForm()) == DialogResult.OK)
        {
          string s = "";
          foreach (string[] arrUser in frm.SelectedUsers)
          {
            if (s.Length > 0)
              s += ",";
            s += "\"" + arrUser[1] + "\" <" + arrUser[2] + ">";
          }
          txtBcc.Text = s;
        }
        frm.Dispose();
      }
      catch (Exception ex)
      {
        frmException frmException = new frmException(ex, Computer);
        frmException.ShowDialog();
        return;
      }
    }

    /// <summary>
    /// Sends a test message using the values currently in the text boxes, not the saved parameters,
    /// so it can be run before OK. It requires a sender and at least one of To, Cc or Bcc, then
    /// asks for confirmation.
    /// </summary>
    private void btnTest_Click(object sender, System.EventArgs e)
    {
      try
      {
        if (txtFrom.Text.Length == 0)
        {
          MessageBox.Show(this, ResourceUtils.GetString("FRMCONFIG_TESTMESAGE_VALIDATION_NOFROMSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
            MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        // A message with only Bcc filled still passes this check.
        if (txtTo.Text.Length == 0 && txtCc.Text.Length == 0 && txtBcc.Text.Length == 0)
        {
          MessageBox.Show(this, ResourceUtils.GetString("FRMCONFIG_TESTMESAGE_VALIDATION_NORECIPIENTSPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
            MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        if (MessageBox.Show(this, ResourceUtils.GetString("FRMCONFIG_TESTMESAGECONFIRM"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"),
          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          // The progress form is closed on both the success path and the failure path below, so
          // neither path leaves it open.
          ProgressFormEx progressFrm = new ProgressFormEx(this, ResourceUtils.GetString("FRMCONFIG_TESTMESAGE_PROGRESS_SENDINGMESSAGE"), false);

          try
          {
            PPWF_SENDMAILLib.IUtils o = new PPWF_SENDMAILLib.UtilsClass();

            // The port is fixed at 25 and the host is the computer's IP. The subject and body come
            // from resources, and the last argument is an empty string.
            o.SendMailPlain(this.Computer.IP, 25, txtFrom.Text, txtTo.Text, txtCc.Text, txtBcc.Text, ResourceUtils.GetString("FRMCONFIG_TESTMESAGE_SUBJECT"), ResourceUtils.GetString("FRMCONFIG_TESTMESAGE_PLAIN"), "");

            progressFrm.CloseIt();

            MessageBox.Show(this, ResourceUtils.GetString("FRMCONFIG_TESTMESAGE_SUCCESS"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          catch (Exception e1)
          {
            progressFrm.CloseIt();

            // The send failure's message text is passed into the resource string, and the inner
            // catch returns so the outer handler never sees this exception.
            MessageBox.Show(this, ResourceUtils.GetString("FRMCONFIG_TESTMESAGE_ERROR_FAILEDTOSEND", e1.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
        }
      }
      catch (Exception ex)
      {
        frmException frmException = new frmException(ex, Computer);
        frmException.ShowDialog();
        return;
      }
    }

    /// <summary>
    /// Saves both tabs, then closes the dialog with OK. The four address parameters are written
    /// before the table is opened, so if the open fails they stay saved while the dialog stays
    /// open.
    /// </summary>
    private void btnOK_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Commit last insertion row
        if (insertionRow1.IsBeingEdited)
          insertionRow1.EndEdit();

        // General
        DataUtils.SetSystemParameter(Computer.Codebase, "SYS_EMAIL_FROM", txtFrom.Text);
        DataUtils.SetSystemParameter(Computer.Codebase, "SYS_EMAIL_TO", txtTo.Text);
        DataUtils.SetSystemParameter(Computer.Codebase, "SYS_EMAIL_CC", txtCc.Text);
        DataUtils.SetSystemParameter(Computer.Codebase, "SYS_EMAIL_BCC", txtBcc.Text);

        // Exclude IP's
        Data4 table = new Data4(Computer.Codebase, "PP4_EXCLUDEPROCESS");
        if (Computer.Codebase.errorCode != 0)
        {
          frmDataError frmDataError = new frmDataError(Computer.Codebase);
          frmDataError.ShowDialog();
          frmDataError.Dispose();
          return;
        }

        Field4 ipStart = new Field4(table, "START");
        Field4 ipStartHelp = new Field4(table, "START_HELP");

        Field4 ipEnd = new Field4(table, "END");
        Field4 ipEndHelp = new Field4(table, "END_HELP");

        Field4 isRange = new Field4(table, "IS_RANGE");

        // Holds all locks across the zap and the appends, so the table is replaced as one locked
        // operation.
        table.lockAll();

        // Removes every existing record. After the loop the table holds exactly the grid rows that
        // pass the null check.
        table.zap();
        foreach (Xceed.Grid.DataRow row in gridItems.DataRows)
        {
          // A row is skipped if either cell is null. insertionRow1_EndingEdit turns a null end
          // into "", which keeps single-address rows from being dropped here.
          if (row.Cells["IP_START"].Value != null && row.Cells["IP_END"].Value != null)
          {
            // Each record is started, blanked so no old values carry over, filled, and then
            // committed by append().
            table.appendStart();
            table.blank();

            // The text is stored with a trailing null character. The help field holds the same
            // address passed through MiscUtils.FormatDBIP.
            ipStart.assign(row.Cells["IP_START"].Value.ToString() + "\0");
            ipStartHelp.assign(MiscUtils.FormatDBIP(row.Cells["IP_START"].Value.ToString()) + "\0");
            if (row.Cells["IP_END"].Value.ToString().Length > 0)
            {
              ipEnd.assign(row.Cells["IP_END"].Value.ToString() + "\0");
              ipEndHelp.assign(MiscUtils.FormatDBIP(row.Cells["IP_END"].Value.ToString()) + "\0");
              isRange.assignInt(1);
            }
            else
            {
              ipEnd.assign("\0");
              ipEndHelp.assign(MiscUtils.FormatDBIP(row.Cells["IP_START"].Value.ToString()) + "\0");
              isRange.assignInt(0);
            }

            table.append();
          }
        }

        // Pack runs while the locks are still held, and the table is then unlocked and closed.
        table.pack();
        table.unlock();

        table.close();

        // OK is returned only after every write has completed. An exception in any write keeps the
        // form open and shows frmException instead.
        base.DialogResult = DialogResult.OK;
        base.Close();
      }
      catch (Exception ex)
      {
        frmException frmException = new frmException(ex, Computer);
        frmException.ShowDialog();
        return;
      }
    }

    /// <summary>
    /// Cancels commitment of the new row when the start cell is null or empty, so every committed
    /// row has a start address. A missing end is normalised to "" to mark a single address rather
    /// than a range.
    /// </summary>
    private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (insertionRow1.Cells["IP_START"].Value == null)
      {
        e.Cancel = true;
        return;
      }
      if (insertionRow1.Cells["IP_START"].Value.ToString().Length == 0)
      {
        e.Cancel = true;
        return;
      }
      if (insertionRow1.Cells["IP_END"].Value == null)
        insertionRow1.Cells["IP_END"].Value = "";

    }

    /// <summary>
    /// Keys are ignored while the insertion row is being edited, so Delete then acts on the text
    /// being typed. Otherwise Delete removes the selected rows.
    /// </summary>
    private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      try
      {
        if (insertionRow1.IsBeingEdited)
          return;

        if (e.KeyData == Keys.Delete)
        {
          // Always removes index 0, because each Remove shrinks SelectedRows. The loop ends when
          // the selection is empty.
          while (gridItems.SelectedRows.Count > 0)
            gridItems.SelectedRows[0].Remove();
        }
      }
      catch (Exception ex)
      {
        frmException frmException = new frmException(ex, Computer);
        frmException.ShowDialog();
        return;
      }
    }

    /// <summary>
    /// Opens the help page for the active tab: index 0 is notifications and index 1 is exclusions.
    /// Any other index does nothing.
    /// </summary>
    private void btnHelp_Click(object sender, System.EventArgs e)
    {
      switch (tcMain.SelectedIndex)
      {
        case 0:
          HelpUtils.ShowHelp(this, @"SysConfigSystemNotifications.htm");
          return;
        case 1:
          HelpUtils.ShowHelp(this, @"ExcludeIP.htm");
          return;
      }
    }
	}
}
