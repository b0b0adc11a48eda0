/*
 * Loads rule records from the PP4_RULES table into a check-box grid and returns the checked ones
 * as a table of rule id to name. The caller calls FillList first, may preset check marks through
 * the SelectedRules setter, shows the dialog, then reads SelectedRules. OK will not close the
 * dialog while no row is checked. Window size is loaded from LayoutUtils after the controls are
 * built and saved back when the form is disposed. Key presses in the grid go to a GridSearch over
 * the NAME column, which is created on first use.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Dialog for selecting rules by check box.
	/// </summary>
	public class frmSelectRulesCheck : System.Windows.Forms.Form
	{
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imagelistUsers;
    private System.Windows.Forms.Panel panelBottom_Sep1;
    private System.Windows.Forms.Panel panelBottom_Sep3;
    private System.Windows.Forms.Panel panelBottom_Sep2;
    private System.Windows.Forms.Panel panelClient;
    private System.Windows.Forms.Panel panelSep1;
    private System.Windows.Forms.Panel panelButtons;
    private System.Windows.Forms.Panel panelButton_sep1;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.DataCell celldataRowTemplate1column11;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
    private Xceed.Grid.Column colName;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
    private Xceed.Grid.Column colCheck;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
    private Xceed.Grid.DataCell celldataRowTemplate1column1;
    private System.Windows.Forms.Button btnSelAll;
		private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnSelNone;
    private Xceed.Grid.GridControl gridItems;
    /// <summary>
    /// Stays null until the first key press in the grid.
    /// </summary>
    GridSearch gridSearch = null;

		public frmSelectRulesCheck()
		{
      try
      {
        Xceed.Grid.Licenser.LicenseKey = @"XXXXX-XXXXX-XXXXX-XXXX";

        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        // Runs after InitializeComponent, so the controls it sizes already exist.
        LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

        //
        //  Language stuff
        //
        Text = ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTRULESCHECK_CAPTION");
        colName.Title = ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTRULESCHECK_COLRULENAME");
        btnOK.Text = ResourceUtils.GetString("BTN_OK");
        btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
        btnSelAll.Text = ResourceUtils.GetString("BTN_SELALL");
        btnSelNone.Text = ResourceUtils.GetString("BTN_SELNONE");
      }
      catch(Exception ex)
      {
        frmException frm = new frmException(ex);
        frm.ShowDialog();
      }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
    protected override void Dispose(bool disposing)
		{
      try
      {
        if (disposing)
        {
          // Runs only on an explicit dispose, before base.Dispose tears down the controls.
          LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
          if(components != null)
          {
            components.Dispose();
          }
        }
        base.Dispose(disposing);
      }
      catch(Exception ex)
      {
        frmException frm = new frmException(ex);
        frm.ShowDialog();
      }
		}


    public System.Collections.Hashtable SelectedRules
    {
      get
      {
        try
        {
          // Keys are the row Tags, which FillList sets to the RULE_ID ints, and values are the row
          // names. For example, checked row 3 "A" and unchecked row 5 "B" give {3: "A"}. If two
          // rows share an id, the first one kept wins. On an exception this returns null after the
          // error dialog is shown.
          System.Collections.Hashtable htReturn = new System.Collections.Hashtable();

          foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
          {
            // Every row gets a bool CHECK value when FillList adds it, so this cast relies on rows
            // being added only there.
            if ((bool)((CellRow)row).Cells["CHECK"].Value)
            {
              if (!htReturn.ContainsKey(((GridElement)row).Tag))
              {
                htReturn.Add(((GridElement)row).Tag, ((CellRow)row).Cells["NAME"].Value.ToString());
              }
            }
          }
          return htReturn;
        }
        catch(Exception ex)
        {
          frmException frm = new frmException(ex);
          frm.ShowDialog();
        }
        return null;
      }
      set
      {
        foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
        {
          // An empty table checks every row. Otherwise only rows whose Tag is a key are checked,
          // and all others are cleared. Hashtable compares keys with Equals, so keys must be boxed
          // ints: a long 3 does not match the int 3. The setter has no try block, so its errors
          // reach the caller.
          if (value.Count == 0 || value.ContainsKey(((GridElement)row).Tag))
          {
            ((CellRow)row).Cells["CHECK"].Value = true;
          }
          else
          {
            ((CellRow)row).Cells["CHECK"].Value = false;
          }
        }
      }
    }

    public bool AllRulesSelected
    {
      get
      {
        // Returns true when no row is unchecked, which includes an empty grid.
        foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
        {
          if (!(bool)((CellRow)row).Cells["CHECK"].Value)
          {
            return false;
          }
        }
        return true;
      }
    }

    public void FillList(PP_Folder Folder, bool ShowUsersWithEmailOnly)
    {
      try
      {
        // Old rows are cleared before opening the table, so a data error leaves the grid empty.
        this.gridItems.DataRows.Clear();
        CodeBase.Data4 Table;
        Table = new CodeBase.Data4(Folder.Component.Computer.Codebase, @"PP4_RULES");
        if (Folder.Component.Computer.Codebase.errorCode != 0)
        {
          frmDataError frm = new frmDataError(Folder.Component.Computer.Codebase);
          frm.ShowDialog();
          frm.Dispose();
          return;
        }

        // Row inserts are batched between BeginInit and the EndInit below.
        this.gridItems.BeginInit();

        CodeBase.Field4 fieldId = new CodeBase.Field4(Table,"RULE_ID");
        CodeBase.Field4 fieldType = new CodeBase.Field4(Table,"TYPE");
        CodeBase.Field4 fieldName = new CodeBase.Field4(Table,"NAME");

        // eof() returns 0 while a record is current. Without skip(1) the loop would never advance.
        Table.top();
        while (Table.eof() == 0)
        {
          // Each new row starts unchecked. Callers preset check marks afterwards through
          // SelectedRules.
          Xceed.Grid.DataRow row = this.gridItems.DataRows.AddNew();
          ((CellRow)row).Cells["CHECK"].Value = false;
          ((CellRow)row).Cells["NAME"].Value = fieldName.str().Trim();
          ((GridElement)row).Tag = fieldId.getInt();

          ((CellRow)row).EndEdit();
          Table.skip(1);
        }
        Table.close();
        // After loading, no row is highlighted and the list is scrolled to its first row.
        this.gridItems.SelectedRows.Clear();
        this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Top);

        this.gridItems.EndInit();
      }
      catch(Exception ex)
      {
        frmException frm = new frmException(ex);
        frm.ShowDialog();
      }
    }

    private void btnSelAll_Click(object sender, System.EventArgs e)
    {
      // Toggles every row's CHECK cell inside one BeginInit and EndInit batch.
      this.gridItems.BeginInit();
      foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
      {
        ((CellRow)row).Cells["CHECK"].Value = true;
      }
      this.gridItems.EndInit();
    }

    private void btnSelNone_Click(object sender, System.EventArgs e)
    {
      this.gridItems.BeginInit();
      foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
      {
        ((CellRow)row).Cells["CHECK"].Value = false;
      }
      this.gridItems.EndInit();
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      // An empty selection shows an information message and leaves the dialog open. Cancel needs
      // no handler because its DialogResult is set in InitializeComponent.
      if (SelectedRules.Count == 0)
      {
        System.Windows.Forms.MessageBox.Show(this, ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTRULESCHECK_ERR_NORULESELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      else
      {
        // Setting DialogResult before Close makes ShowDialog return OK.
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
      }
    }

    #region PADDING WINDOWS FORM CODE GOES HERE

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectRulesCheck));
      this.panelClient = new System.Windows.Forms.Panel();
      this.gridItems = new Xceed.Grid.GridControl();
      this.colName = new Xceed.Grid.Column();
      this.colCheck = new Xceed.Grid.Column();
      this.dataRowTemplate1 = new Xceed.Grid.DataRow();
      this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
      this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
      this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
      this.panelSep1 = new System.Windows.Forms.Panel();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.btnSelNone = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnOK = new System.Windows.Forms.Button();
      this.panelButton_sep1 = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnSelAll = new System.Windows.Forms.Button();
      this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
      this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
      this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
      this.imagelistUsers = new System.Windows.Forms.ImageList(this.components);
      this.panelClient.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      this.panelButtons.SuspendLayout();
      this.panelBottom_Sep1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelClient
      // 
      this.panelClient.Controls.Add(this.gridItems);
      this.panelClient.Controls.Add(this.panelSep1);
      this.panelClient.Controls.Add(this.panelButtons);
      this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelClient.DockPadding.Left = 10;
      this.panelClient.DockPadding.Right = 10;
      this.panelClient.DockPadding.Top = 10;
      this.panelClient.Location = new System.Drawing.Point(0, 0);
      this.panelClient.Name = "panelClient";
      this.panelClient.Size = new System.Drawing.Size(412, 378);
      this.panelClient.TabIndex = 3;
      // 
      // gridItems
      // 
      this.gridItems.Columns.Add(this.colName);
      this.gridItems.Columns.Add(this.colCheck);
      this.gridItems.DataRowTemplate = this.dataRowTemplate1;
      this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
      this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
      this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
      this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
      this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
      this.gridItems.HideSelection = true;
      this.gridItems.Location = new System.Drawing.Point(10, 10);
      this.gridItems.Name = "gridItems";
      this.gridItems.ReadOnly = true;
      this.gridItems.RowSelectorPane.Visible = false;
      this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
      this.gridItems.SingleClickEdit = true;
      this.gridItems.Size = new System.Drawing.Size(392, 334);
      this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                                                                      this.colName});
      this.gridItems.SynchronizeDetailGrids = false;
      this.gridItems.TabIndex = 0;
      this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
      // 
      // colName
      // 
      this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
      this.colName.VisibleIndex = 1;
      this.colName.Width = 250;
      this.colName.Initialize("NAME", typeof(string));
      // 
      // colCheck
      // 
      this.colCheck.ReadOnly = false;
      this.colCheck.Title = "";
      this.colCheck.VisibleIndex = 0;
      this.colCheck.Width = 20;
      this.colCheck.Initialize("CHECK", typeof(bool));
      // 
      // dataRowTemplate1
      // 
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
      // 
      // celldataRowTemplate1column11
      // 
      this.celldataRowTemplate1column11.CanBeCurrent = false;
      this.celldataRowTemplate1column11.Initialize("NAME");
      // 
      // celldataRowTemplate1column1
      // 
      this.celldataRowTemplate1column1.Initialize("CHECK");
      // 
      // visualGridElementStyle1
      // 
      this.visualGridElementStyle1.BackColor = System.Drawing.Color.White;
      // 
      // visualGridElementStyle2
      // 
      this.visualGridElementStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
      // 
      // columnManagerRow1
      // 
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
      this.columnManagerRow1.Height = 16;
      // 
      // cellcolumnManagerRow1column11
      // 
      this.cellcolumnManagerRow1column11.CanBeCurrent = false;
      this.cellcolumnManagerRow1column11.Initialize("NAME");
      // 
      // cellcolumnManagerRow1column1
      // 
      this.cellcolumnManagerRow1column1.Initialize("CHECK");
      // 
      // panelSep1
      // 
      this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelSep1.Location = new System.Drawing.Point(10, 344);
      this.panelSep1.Name = "panelSep1";
      this.panelSep1.Size = new System.Drawing.Size(392, 6);
      this.panelSep1.TabIndex = 8;
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.btnSelNone);
      this.panelButtons.Controls.Add(this.panel1);
      this.panelButtons.Controls.Add(this.btnOK);
      this.panelButtons.Controls.Add(this.panelButton_sep1);
      this.panelButtons.Controls.Add(this.btnCancel);
      this.panelButtons.Controls.Add(this.btnSelAll);
      this.panelButtons.Controls.Add(this.panelBottom_Sep1);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(10, 350);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(392, 28);
      this.panelButtons.TabIndex = 1;
      // 
      // btnSelNone
      // 
      this.btnSelNone.BackColor = System.Drawing.SystemColors.Control;
      this.btnSelNone.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnSelNone.Location = new System.Drawing.Point(96, 6);
      this.btnSelNone.Name = "btnSelNone";
      this.btnSelNone.Size = new System.Drawing.Size(92, 22);
      this.btnSelNone.TabIndex = 6;
      this.btnSelNone.Text = "BTN_SELNONE";
      this.btnSelNone.Click += new System.EventHandler(this.btnSelNone_Click);
      // 
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel1.Location = new System.Drawing.Point(92, 6);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(4, 22);
      this.panel1.TabIndex = 5;
      // 
      // btnOK
      // 
      this.btnOK.BackColor = System.Drawing.SystemColors.Control;
      this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnOK.Location = new System.Drawing.Point(204, 6);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(92, 22);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "BTN_OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // panelButton_sep1
      // 
      this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelButton_sep1.Location = new System.Drawing.Point(296, 6);
      this.panelButton_sep1.Name = "panelButton_sep1";
      this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
      this.panelButton_sep1.TabIndex = 2;
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Location = new System.Drawing.Point(300, 6);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(92, 22);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "BTN_CANCEL";
      // 
      // btnSelAll
      // 
      this.btnSelAll.BackColor = System.Drawing.SystemColors.Control;
      this.btnSelAll.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnSelAll.Location = new System.Drawing.Point(0, 6);
      this.btnSelAll.Name = "btnSelAll";
      this.btnSelAll.Size = new System.Drawing.Size(92, 22);
      this.btnSelAll.TabIndex = 2;
      this.btnSelAll.Text = "BTN_SELALL";
      this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
      // 
      // panelBottom_Sep1
      // 
      this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
      this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
      this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
      this.panelBottom_Sep1.Name = "panelBottom_Sep1";
      this.panelBottom_Sep1.Size = new System.Drawing.Size(392, 6);
      this.panelBottom_Sep1.TabIndex = 4;
      // 
      // panelBottom_Sep3
      // 
      this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
      this.panelBottom_Sep3.Name = "panelBottom_Sep3";
      this.panelBottom_Sep3.Size = new System.Drawing.Size(392, 1);
      this.panelBottom_Sep3.TabIndex = 1;
      // 
      // panelBottom_Sep2
      // 
      this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
      this.panelBottom_Sep2.Name = "panelBottom_Sep2";
      this.panelBottom_Sep2.Size = new System.Drawing.Size(392, 1);
      this.panelBottom_Sep2.TabIndex = 0;
      // 
      // imagelistUsers
      // 
      this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
      this.imagelistUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistUsers.ImageStream")));
      this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
      // 
      // frmSelectRulesCheck
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(412, 393);
      this.ControlBox = false;
      this.Controls.Add(this.panelClient);
      this.DockPadding.Bottom = 15;
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(420, 300);
      this.Name = "frmSelectRulesCheck";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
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
      if (this.gridSearch == null)
      {
        // Created once on the first key press and reused for every later one.
        gridSearch = new GridSearch(this.gridItems, "NAME");
      }
      this.gridSearch.DoSearch(e.KeyChar);
    }
	}

}
