/*
 * Presents the second of eight rule-wizard steps, where a rule is set to apply to all users or to
 * a listed set, plus a separate list of excluded users. The choices live in the shared
 * ItemDataList: SEL_USERS maps a user id to five strings (name, type text, email, numeric type,
 * path). FillUserList copies that table into the grid, and ValidateData copies the grid back.
 * UpdateRuleDescription calls ValidateData before redrawing, so most UI events resync the data
 * first. In properties mode, LoadPropertyData reads a whole rule and its user, exclusion,
 * condition and action rows into ItemDataList, and SavePropertyData writes them back.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
  using System;
  using System.Collections;
  using System.Windows.Forms;
  using System.ComponentModel;
  using System.Drawing;
  using CodeBase;

  using QuariTo.PolicyPatrol.Email.Administration.Resources;
  using QuariTo.PolicyPatrol.Email.Administration.Utils;

  /// <summary>
  /// Overrides of BaseUCWizard supply the step's captions and navigation (Init, ReInit,
  /// GetNextStep), its data check (ValidateData), the description panel handling and the rule
  /// load/save used in properties mode. Most methods wrap their work in a try block that shows
  /// errors in frmException.
  /// </summary>
  public class ucStep2 : BaseUCWizard
  {
    private PictureBox picCaption;
    /// <summary>
    /// Container for the components created with it (txtRuleDesc and imagelistItems); Dispose
    /// releases it.
    /// </summary>
    private IContainer components;
    private Panel panelCaption;
    /// <summary>
    /// Bottom panel holding the rule description. Its Visible state gates UpdateRuleDescription,
    /// and HideRuleDescription switches it off.
    /// </summary>
    private Panel panelDesc;
    private Panel panelButtons;
    private Button btnNew;
    private Panel panelButton_sep1;
    private Button btnDel;
    private Panel panel1;
    private Splitter splitter1;
    private Panel panelClient;
    /// <summary>
    /// Opens the exclusion dialog. Unlike Add and Remove, it is not enabled or disabled by the
    /// radio buttons.
    /// </summary>
    private Button btnExcept;
    /// <summary>
    /// Read-only grid of the selected users, sorted by NAME. Each row's Tag holds the user id that
    /// keys SEL_USERS.
    /// </summary>
    private Xceed.Grid.GridControl gridItems;
    private Xceed.Grid.Column colName;
    private Xceed.Grid.Column colEmail;
    /// <summary>
    /// Holds the numeric user type as an int. The viewer set in the constructor draws it as an
    /// index into imagelistItems.
    /// </summary>
    private Xceed.Grid.Column colImage;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.DataCell celldataRowTemplate1column1;
    private Xceed.Grid.DataCell celldataRowTemplate1column11;
    private Xceed.Grid.DataCell celldataRowTemplate1column13;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
    private Xceed.Grid.DataCell celldataRowTemplate1column12;
    private Panel panelUserOptions;
    /// <summary>
    /// Its Checked state is the ALL_USERS value that ValidateData stores.
    /// </summary>
    private RadioButton radioAllUsers;
    private RadioButton radioSelUsers;
    private Panel panelUsers;
    private Label lblDesc;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle1;
    private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
    /// <summary>
    /// Hot-track description box filled by RuleDescriptionUtils. SavePropertyData saves its Text as
    /// RULE_DESC, and clicking a range goes to txtRuleDesc_RangeClick.
    /// </summary>
    private QuariTo.PolicyPatrol.UI.resHotTrack txtRuleDesc;
    private Xceed.Grid.Column colType;
    private ImageList imagelistItems;
    /// <summary>
    /// Hidden column that carries the user path, so ValidateData can round-trip it into index 4 of
    /// each SEL_USERS array.
    /// </summary>
    private Xceed.Grid.Column colPath;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
    private Xceed.Grid.DataCell celldataRowTemplate1column14;

    /// <summary>
    /// When true, UpdateRuleDescription runs even while panelDesc is not visible. Init and
    /// SavePropertyData set it around a single call and clear it right after.
    /// </summary>
    bool ForceUpdate = false;

    //-------------------------------------------------------------------------
    public ucStep2()
    {
      // Setup errors are shown with the single-argument frmException; the other handlers pass
      // Folder.Component.
      try
      {
        //---initialize control
        InitializeComponent();

        //---apply saved control layout
        LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

        //---set texts
        this.lblDesc.Text=ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_LBLDESC");
        this.radioAllUsers.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_RADIOALLUSERS");
        this.radioSelUsers.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_RADIOSELUSERS");
        this.colName.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_COLNAME");
        this.colType.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_COLTYPE");
        this.colEmail.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_COLEMAIL");
        // The image column shows the integer in each IMAGE cell as the picture at that index of
        // imagelistItems; FillUserList stores the numeric user type there.
        this.colImage.CellViewer = new Xceed.Grid.ImageViewer(this.imagelistItems);
        this.btnNew.Text = ResourceUtils.GetString("BTN_ADD");
        this.btnDel.Text = ResourceUtils.GetString("BTN_REMOVE");
        this.btnExcept.Text = ResourceUtils.GetString("BTN_EXCEPT");
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError);
        exForm.ShowDialog();
      }
    }


    //-------------------------------------------------------------------------
    protected override void Dispose(bool disposing)
    {
      try
      {
        // The layout is saved only on an explicit Dispose, before the child components are
        // released.
        if(disposing)
        {
          //---save current control layout
          QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

          //---clean up
          if(components != null)
          {
            components.Dispose();
          }
        }
        base.Dispose(disposing);
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }


    //-------------------------------------------------------------------------
    public override void Init(out string FormCaption, out string WizardCaption, out Image CaptionImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
    {
      // Fixed position of this page: the form caption resource is formatted with "2" and "8", Back
      // is disabled and Next is enabled.
      StepIndex=2;
      StepCount=8;
      FormCaption=ResourceUtils.GetString("PP4_RULES_WIZARD_CAPTION", StepIndex.ToString(), StepCount.ToString());
      WizardCaption=ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_CAPTION");
      CaptionImage=this.picCaption.Image;
      EnableBack=false;
      EnableNext=true;

      try
      {
        //---restore control status
        if(ItemDataList.GetItemValueBool("ALL_USERS", true)==true)
        {
          // Checking a radio button that was unchecked raises CheckedChanged. Its handler calls
          // UpdateRuleDescription and, through it, ValidateData, which rewrites SEL_USERS from the
          // grid as it stands. In this branch the grid is not filled first.
          this.radioAllUsers.Checked=true;
        }
        else
        {
          // FillUserList must run before radioSelUsers is checked. The CheckedChanged handler can
          // call ValidateData, which rebuilds SEL_USERS from the grid; an empty grid would replace
          // the loaded users with an empty table.
          FillUserList();
          this.radioSelUsers.Checked=true;
        }

        //---force update of rule description
        this.ForceUpdate = true;
        // ForceUpdate makes the description render even when panelDesc reports not visible, for
        // example after HideRuleDescription has hidden it.
        UpdateRuleDescription(false);
        this.ForceUpdate = false;

        //---properties form?
        if(PropertiesMode==true)
        {
          // In properties mode the caption strip is hidden, leaving only the user options and the
          // grid.
          this.panelCaption.Visible=false;
        }
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }

    //-------------------------------------------------------------------------
    public override void ReInit()
    {
      // Repeats Init's restore without returning captions or setting ForceUpdate, so the
      // description refreshes only while panelDesc is visible.
      try
      {
        //---restore control status
        if(ItemDataList.GetItemValueBool("ALL_USERS", true)==true)
        {
          this.radioAllUsers.Checked=true;
        }
        else
        {
          // As in Init, the grid is filled before the radio change, so any ValidateData run by the
          // handler reads the loaded users.
          FillUserList();
          this.radioSelUsers.Checked=true;
        }
        UpdateRuleDescription(false);
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }

    //-------------------------------------------------------------------------
    public override bool ValidateData(bool ShowMessages)
    {
      try
      {
        // SEL_USERS is rebuilt from scratch rather than edited. Each row's Tag becomes the key,
        // and the cells give the five strings in the order FillUserList reads them, with IMAGE
        // holding the numeric type. A repeated Tag makes Hashtable.Add throw, which the catch
        // reports.
        Hashtable htbSelUsers = new Hashtable();
        foreach(Xceed.Grid.DataRow exRow in gridItems.DataRows)
        {
          string[] astrUser = {((Xceed.Grid.CellRow)exRow).Cells["NAME"].Value.ToString(), ((Xceed.Grid.CellRow)exRow).Cells["TYPE"].Value.ToString(), ((Xceed.Grid.CellRow)exRow).Cells["EMAIL"].Value.ToString(), ((Xceed.Grid.CellRow)exRow).Cells["IMAGE"].Value.ToString(),
                       ((Xceed.Grid.CellRow)exRow).Cells["PATH"].Value.ToString()};
          htbSelUsers.Add(exRow.Tag, astrUser);
        }
        // Both items are written before the check below, so even a failing validation leaves
        // ItemDataList matching the grid and the radio buttons.
        ItemDataList.UpdateItem("SEL_USERS", htbSelUsers);
        ItemDataList.UpdateItem("ALL_USERS", this.radioAllUsers.Checked);
        // Validation fails only in selected-users mode with an empty grid. Passing ShowMessages
        // false lets callers such as UpdateRuleDescription sync the data without a message box.
        if(this.radioSelUsers.Checked==true && this.gridItems.DataRows.Count==0)
        {
          if(ShowMessages==true)
          {
            MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_VALIDATION_NOUSERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          return false;
        }
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
      return true;
    }


    //-------------------------------------------------------------------------
    public override BaseUCWizard GetNextStep()
    {
      try
      {
        // Each call creates a new ucStep3. If that throws, the error is shown and null is
        // returned.
        return new ucStep3();
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
      return null;
    }

    #region IDataPanel Member

    //-------------------------------------------------------------------------
    public override void UpdateRuleDescription(bool UpdateOnlyStatus)
    {
      try
      {
        // All work is skipped while the description panel is hidden unless ForceUpdate is set, so
        // ValidateData also runs only under that condition.
        if(this.panelDesc.Visible==true || this.ForceUpdate==true)
        {
          // Syncing first lets the description utilities read SEL_USERS and ALL_USERS as they
          // stand in the grid and the radio buttons.
          ValidateData(false);
          // Passing true refreshes only the status part, as btnDel_Click does once the last row is
          // gone.
          if(UpdateOnlyStatus==false)
          {
            //---update description text
            RuleDescriptionUtils.UpdateRuleDescription(this.txtRuleDesc, ItemDataList);
          }

          //---update status text
          RuleDescriptionUtils.UpdateRuleDescriptionStatus(this.txtRuleDesc, ItemDataList);
        }
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }

    //-------------------------------------------------------------------------
    public override void HideRuleDescription()
    {
      try
      {
        // Once the panel is hidden, UpdateRuleDescription does its work only when ForceUpdate is
        // set.
        this.panelDesc.Visible=false;
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }

    //-------------------------------------------------------------------------
    public override bool LoadPropertyData(string ItemIdentifier)
    {
      // Loading is ordered around the rule row: its flags decide which child tables are read. The
      // order is the rule, users, exclusions, conditions, then secondary actions. Conditions and
      // actions are applied to the Computer's own objects rather than copied into new ones.
      try
      {
        //---create and show wait box
        ProgressFormEx progressForm = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

        //---open rules table
        Data4 dbRules = new Data4(Folder.Component.Computer.Codebase, "PP4_RULES");	
        // Each table open is checked through the shared errorCode. A nonzero code shows
        // frmDataError and returns false.
        if(Folder.Component.Computer.Codebase.errorCode!=0)
        {
          frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
          exFormErr.ShowDialog();
          exFormErr.Dispose();
          return false;
        }
        // Each Field4 reads the named column of whatever record dbRules is positioned on, so the
        // values come from the rule found by the query below.
        Field4 dbRuleId          = new Field4(dbRules, "RULE_ID");
        Field4 dbType            = new Field4(dbRules, "TYPE");
        Field4 dbName            = new Field4(dbRules, "NAME");
        Field4 dbDesc            = new Field4(dbRules, "DESC");
        Field4 dbRuleDesc        = new Field4(dbRules, "RULE_DESC");
        Field4 dbEnabled         = new Field4(dbRules, "ENABLE");
        Field4 dbAllUsers        = new Field4(dbRules, "GLOBAL");
        Field4 dbHasExcludeUsers = new Field4(dbRules, "HAS_EXLUDE");
        Field4 dbProtocol        = new Field4(dbRules, "PROTCOL");
        Field4 dbTrafficIntSent  = new Field4(dbRules, "INT_SENT");
        Field4 dbTrafficIntRec   = new Field4(dbRules, "INT_REC");
        Field4 dbTrafficExtSent  = new Field4(dbRules, "EXT_SENT");
        Field4 dbTrafficExtRec   = new Field4(dbRules, "EXT_REC");
        Field4 dbHasConds        = new Field4(dbRules, "HAS_COND");
        Field4 dbCondsOR         = new Field4(dbRules, "COND_AND");
        Field4 dbHasExcepts      = new Field4(dbRules, "HAS_EXCEPT");
        Field4 dbExceptsOR       = new Field4(dbRules, "EXCEPT_AND");
        Field4 dbUseSchedule     = new Field4(dbRules, "HAS_SCH");
        Field4 dbSchedId         = new Field4(dbRules, "SCH_ID");
        Field4 dbPrimAct         = new Field4(dbRules, "PRI_ACT");
        Field4 dbPrimActData     = new Field4(dbRules, "ACT_DATA");
        Field4 dbHasSecAct       = new Field4(dbRules, "HAS_SECACT");
        Field4 dbProcNext        = new Field4(dbRules, "PROC_NEXT");
        Field4 dbOrderId         = new Field4(dbRules, "ORDER_ID");
        Field4 dbSplitMsg        = new Field4(dbRules, "SPLIT_MSG");
        Field4 dbFolderId        = new Field4(dbRules, "FOLDER_ID");
        Field4 dbCDate           = new Field4(dbRules, "C_DATE");
        Field4 dbCUser           = new Field4(dbRules, "C_USER");
        Field4 dbLMDate          = new Field4(dbRules, "LM_DATE");
        Field4 dbLMUser          = new Field4(dbRules, "LM_USER");

        //---find entry in db
        Relate4set dbRulesKey = new Relate4set(dbRules);
        // ItemIdentifier is appended to the query expression as the rule id. top() moves to the
        // first match, and eof()==0 means a record was found.
        dbRulesKey.querySet("RULE_ID=" + ItemIdentifier);
        dbRulesKey.top();
        if(dbRulesKey.eof()==0)
        {
          ItemDataList.UpdateItem("PKID"        , dbRuleId.getInt());
          ItemDataList.UpdateItem("NAME"        , dbName.str());
          ItemDataList.UpdateItem("DESC"        , dbDesc.str());
          ItemDataList.UpdateItem("RULE_DESC"   , dbRuleDesc.str());

          // TYPE values 0 to 4 map to the five rule kinds; any other value leaves the TYPE item as
          // it was.
          switch(dbType.getInt())
          {
            case 0:
              ItemDataList.UpdateItem("TYPE"    , PP_RuleTypeExEnum.GeneralRule);break;
            case 1:
              ItemDataList.UpdateItem("TYPE"    , PP_RuleTypeExEnum.ContentRule);break;
            case 2:
              ItemDataList.UpdateItem("TYPE"    , PP_RuleTypeExEnum.FileRule);break;
            case 3:
              ItemDataList.UpdateItem("TYPE"    , PP_RuleTypeExEnum.DisclaimerRule);break;
            case 4:
              ItemDataList.UpdateItem("TYPE"    , PP_RuleTypeExEnum.CompressionRule);break;
          }
                    
          // Integer flags become booleans by comparing with 1, so a stored 2, for example, reads
          // as false.
          ItemDataList.UpdateItem("RULE_ENABLE"            , dbEnabled.getInt()         ==1);
          ItemDataList.UpdateItem("ALL_USERS"              , dbAllUsers.getInt()        ==1);
          ItemDataList.UpdateItem("HAS_EXCLUDE_USERS"      , dbHasExcludeUsers.getInt() ==1);
          ItemDataList.UpdateItem("PROTOCOL"               , dbProtocol.getInt());
          ItemDataList.UpdateItem("TRAFFIC_INTSENT"        , dbTrafficIntSent.getInt()  ==1);
          ItemDataList.UpdateItem("TRAFFIC_INTREC"         , dbTrafficIntRec.getInt()   ==1);
          ItemDataList.UpdateItem("TRAFFIC_EXTSENT"        , dbTrafficExtSent.getInt()  ==1);
          ItemDataList.UpdateItem("TRAFFIC_EXTREC"         , dbTrafficExtRec.getInt()   ==1);
          ItemDataList.UpdateItem("HAS_CONDITIONS"         , dbHasConds.getInt()        ==1);
          // The stored columns are AND flags, so the OR items are their inverse: a stored 1 gives
          // CONDITIONS_OR false, and a stored 0 gives true. SavePropertyData writes the inverse
          // back.
          ItemDataList.UpdateItem("CONDITIONS_OR"          , dbCondsOR.getInt()!=0 ? false:true);
          ItemDataList.UpdateItem("HAS_EXCEPTIONS"         , dbHasExcepts.getInt()      ==1);
          ItemDataList.UpdateItem("EXCEPTIONS_OR"          , dbExceptsOR.getInt()!=0 ? false:true);
          ItemDataList.UpdateItem("USE_SCHEDULE"           , dbUseSchedule.getInt()     ==1);
          ItemDataList.UpdateItem("SCHEDULE_ID"            , dbSchedId.getInt());
          ItemDataList.UpdateItem("HAS_SEC_ACTION"         , dbHasSecAct.getInt()       ==1);
          ItemDataList.UpdateItem("RULE_PROCESS_NEXT"      , dbProcNext.getInt()        ==1);
          ItemDataList.UpdateItem("RULE_ORDER_ID"          , dbOrderId.getInt());
          ItemDataList.UpdateItem("SPLIT_MSG"              , dbSplitMsg.getInt()==1);
          ItemDataList.UpdateItem("C_DATE"                 , dbCDate.str());
          ItemDataList.UpdateItem("C_USER"                 , dbCUser.str());
          ItemDataList.UpdateItem("LM_DATE"                , dbLMDate.str());
          ItemDataList.UpdateItem("LM_USER"                , dbLMUser.str());

          //---update primary action from passed data
          BaseAction actSelected = this.Folder.Component.Computer.FindAction(dbPrimAct.getInt());
          // When no action matches the stored number, PRI_ACTION is left unchanged. Otherwise the
          // stored ACT_DATA text is loaded into the found action before it is stored as
          // PRI_ACTION.
          if(actSelected!=null)
          {
            actSelected.UpdateActionData(this.Folder, dbPrimActData.str());
            ItemDataList.UpdateItem("PRI_ACTION", actSelected);
          }
        }
        else
        {
          // For a missing rule, the query and table are released and the wait box is closed before
          // the message, then false is returned.
          dbRulesKey.free();
          dbRules.close();
          progressForm.CloseIt();
          MessageBox.Show(this, ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read rule entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
          return false;
        }
        // The rules table is closed before any child table is opened.
        dbRulesKey.free();
        dbRules.close();

        //---load users
        Hashtable htbSelectedUsers = new Hashtable();
        // Listed users are read only when the rule is not global. SEL_USERS is still written
        // below, as an empty table for global rules.
        if(ItemDataList.GetItemValueBool("ALL_USERS", true)==false)
        {
          Data4 dbUsers = new Data4(Folder.Component.Computer.Codebase, "PP4_USERS");	
          if(Folder.Component.Computer.Codebase.errorCode!=0)
          {
            frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
            exFormErr.ShowDialog();
            exFormErr.Dispose();
            return false;
          }
          Field4 dbUserName        = new Field4(dbUsers, "NAME");
          Field4 dbUserType        = new Field4(dbUsers, "TYPE");
          Field4 dbUserEmail       = new Field4(dbUsers, "EMAIL");
          Field4 dbUserPath        = new Field4(dbUsers, "PATH");
          Relate4set dbUsersKey      = new Relate4set(dbUsers);
          Data4 dbRuleUsers        = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_USERS");	
          if(Folder.Component.Computer.Codebase.errorCode!=0)
          {
            frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
            exFormErr.ShowDialog();
            exFormErr.Dispose();
            return false;
          }
          Field4 dbRUserRuleId     = new Field4(dbRuleUsers, "RULE_ID");
          Field4 dbRUserUserId     = new Field4(dbRuleUsers, "USER_ID");
          Relate4set dbRuleUsersKey  = new Relate4set(dbRuleUsers);
          // PP4_RULE_USERS rows link this rule to user ids. For each link, the user record is
          // looked up in PP4_USERS by USER_ID.
          dbRuleUsersKey.querySet("RULE_ID="+ItemIdentifier);
          dbRuleUsersKey.top();
          while(dbRuleUsersKey.eof()==0)
          {
            dbUsersKey.querySet("USER_ID="+dbRUserUserId.getInt());
            dbUsersKey.top();
            // A link whose USER_ID has no user record is skipped.
            if(dbUsersKey.eof()==0)
            {
              string[] astrUser = new string[5];
              astrUser[0]=dbUserName.str();
              // The type number becomes a display word for index 1, and numbers outside the listed
              // search types show the OTHER text. Index 3 keeps the raw number as text, for
              // example "2"; it later drives the grid image and is saved as USER_TYPE.
              switch(dbUserType.getInt())
              {
                case (int)RED_PPSearchType.USER:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_USER");
                  break;
                case (int)RED_PPSearchType.GROUP:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_GROUP");
                  break;
                case (int)RED_PPSearchType.CONTACT:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_CONTACT");
                  break;
                case (int)RED_PPSearchType.PUBFOLDER:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_PUBFOLDER");
                  break;
                case (int)RED_PPSearchType.DOMAIN:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_DOMAIN");
                  break;
                default:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_OTHER");
                  break;
              }
              astrUser[2]=dbUserEmail.str();
              astrUser[3]=dbUserType.getInt().ToString();
              astrUser[4]=dbUserPath.str();
              // A user linked twice keeps its first entry, which also keeps Hashtable.Add from
              // throwing on the repeated key.
              if(htbSelectedUsers.ContainsKey(dbRUserUserId.getInt())==false)
              {
                htbSelectedUsers.Add(dbRUserUserId.getInt(), astrUser);
              }
            }
            // skip(1) moves to the next matching link row; the loop ends when eof() reports that
            // the last one is passed.
            dbRuleUsersKey.skip(1);
          }
          dbRuleUsersKey.free();
          dbRuleUsers.close();
          dbUsersKey.free();
          dbUsers.close();
        }
        ItemDataList.UpdateItem("SEL_USERS", htbSelectedUsers);

        //---load exception users
        Hashtable htbExceptedUsers = new Hashtable();
        // Excluded users follow the same steps against PP4_RULE_EXCLUDE, gated by the
        // HAS_EXCLUDE_USERS flag loaded above. EXCLUDE_USERS is always written, and is empty when
        // the flag is false.
        if(ItemDataList.GetItemValueBool("HAS_EXCLUDE_USERS", false)==true)
        {
          Data4 dbUsers = new Data4(Folder.Component.Computer.Codebase, "PP4_USERS");	
          if(Folder.Component.Computer.Codebase.errorCode!=0)
          {
            frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
            exFormErr.ShowDialog();
            exFormErr.Dispose();
            return false;
          }
          Field4 dbUserName        = new Field4(dbUsers, "NAME");
          Field4 dbUserType        = new Field4(dbUsers, "TYPE");
          Field4 dbUserEmail       = new Field4(dbUsers, "EMAIL");
          Field4 dbUserPath        = new Field4(dbUsers, "PATH");
          Relate4set dbUsersKey      = new Relate4set(dbUsers);
          Data4 dbExceptUsers       = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE");	
          if(Folder.Component.Computer.Codebase.errorCode!=0)
          {
            frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
            exFormErr.ShowDialog();
            exFormErr.Dispose();
            return false;
          }
          Field4 dbRUserRuleId     = new Field4(dbExceptUsers, "RULE_ID");
          Field4 dbRUserUserId     = new Field4(dbExceptUsers, "USER_ID");
          Relate4set dbExceptUsersKey= new Relate4set(dbExceptUsers);
          dbExceptUsersKey.querySet("RULE_ID="+ItemIdentifier);
          dbExceptUsersKey.top();
          while(dbExceptUsersKey.eof()==0)
          {
            dbUsersKey.querySet("USER_ID="+dbRUserUserId.getInt());
            dbUsersKey.top();
            if(dbUsersKey.eof()==0)
            {
              string[] astrUser = new string[5];
              astrUser[0]=dbUserName.str();
              switch(dbUserType.getInt())
              {
                case (int)RED_PPSearchType.USER:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_USER");
                  break;
                case (int)RED_PPSearchType.GROUP:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_GROUP");
                  break;
                case (int)RED_PPSearchType.CONTACT:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_CONTACT");
                  break;
                case (int)RED_PPSearchType.PUBFOLDER:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_PUBFOLDER");
                  break;
                case (int)RED_PPSearchType.DOMAIN:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_DOMAIN");
                  break;
                default:
                  astrUser[1]=ResourceUtils.GetString("PP4_USERS_TASKPAD_TYPE_OTHER");
                  break;
              }
              astrUser[2]=dbUserEmail.str();
              astrUser[3]=dbUserType.getInt().ToString();
              astrUser[4]=dbUserPath.str();
              if(htbExceptedUsers.ContainsKey(dbRUserUserId.getInt())==false)
              {
                htbExceptedUsers.Add(dbRUserUserId.getInt(), astrUser);
              }
            }
            dbExceptUsersKey.skip(1);
          }
          dbExceptUsersKey.free();
          dbExceptUsers.close();
          dbUsersKey.free();
          dbUsers.close();
        }
        ItemDataList.UpdateItem("EXCLUDE_USERS", htbExceptedUsers);

        //---load and update conditions from db
        if(ItemDataList.GetItemValueBool("HAS_CONDITIONS", false)==true || ItemDataList.GetItemValueBool("HAS_EXCEPTIONS", false)==true)
        {
          // Condition rows are read only when the rule has conditions or exceptions.
          Data4 dbRuleConds        = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS");	
          if(Folder.Component.Computer.Codebase.errorCode!=0)
          {
            frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
            exFormErr.ShowDialog();
            exFormErr.Dispose();
            return false;
          }

          Field4 dbRCondIsExcept   = new Field4(dbRuleConds, "IS_EXCEPT");
          Field4 dbRCondCondId     = new Field4(dbRuleConds, "COND");
          Field4 dbRCondCondData   = new Field4(dbRuleConds, "COND_DATA");
          Relate4set dbRuleCondsKey  = new Relate4set(dbRuleConds);
          dbRuleCondsKey.querySet("RULE_ID="+ItemIdentifier);
          dbRuleCondsKey.top();
          while(dbRuleCondsKey.eof()==0)
          {
            // Each row updates the matching condition object in the Computer's Conditions list in
            // place, and IS_EXCEPT 1 marks the data as an exception. Rows whose COND number
            // matches nothing are ignored.
            BaseCondition condSelected = this.Folder.Component.Computer.FindCondition(dbRCondCondId.getInt());
            if(condSelected!=null)
            {
              condSelected.UpdateConditionData(this.Folder, dbRCondIsExcept.getInt()==1, dbRCondCondData.str());
            }
            dbRuleCondsKey.skip(1);
          }
          dbRuleCondsKey.free();
          dbRuleConds.close();
        }
        // CONDITIONS is set to the whole Conditions collection, including entries that no row
        // touched.
        ItemDataList.UpdateItem("CONDITIONS", this.Folder.Component.Computer.Conditions);


        //---load and update secondary actions from db
        if(ItemDataList.GetItemValueBool("HAS_SEC_ACTION", false)==true)
        {
          Data4 dbRuleActs        = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS");	
          if(Folder.Component.Computer.Codebase.errorCode!=0)
          {
            frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
            exFormErr.ShowDialog();
            exFormErr.Dispose();
            return false;
          }

          Field4 dbRActActId      = new Field4(dbRuleActs, "ACT");
          Field4 dbRActActData    = new Field4(dbRuleActs, "ACT_DATA");
          Field4 dbRActOrderId    = new Field4(dbRuleActs, "ORDER_ID");
          

          Relate4set dbRuleActsKey  = new Relate4set(dbRuleActs);
          dbRuleActsKey.querySet("RULE_ID="+ItemIdentifier);
          dbRuleActsKey.top();
          while(dbRuleActsKey.eof()==0)
          {
            //---find available action
            BaseAction actSelected = this.Folder.Component.Computer.FindAction(dbRActActId.getInt());
            // A stored ORDER_ID of 0 falls back to the action's ConstantNum. An action with
            // ConstantNum 7 and ORDER_ID 0, for example, gets OrderID 7.
            if(actSelected!=null)
            {
              //---update action with order id
              if(dbRActOrderId.getInt()!=0)
              {
                actSelected.OrderID = dbRActOrderId.getInt();
              }
              else
              {
                actSelected.OrderID = actSelected.ConstantNum;
              }

              //---then update action with passed data
              actSelected.UpdateActionData(this.Folder, dbRActActData.str());
            }
            dbRuleActsKey.skip(1);
          }
          dbRuleActsKey.free();
          dbRuleActs.close();
        }
        // As with conditions, ACTIONS is set to the Computer's Actions collection after these
        // updates.
        ItemDataList.UpdateItem("ACTIONS", this.Folder.Component.Computer.Actions);

        //---close and hide wait box
        progressForm.CloseIt();

      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }

      return true;
    }

    //-------------------------------------------------------------------------
    public override bool SavePropertyData()
    {
      // Writing follows a fixed order: refresh the description, open all five tables, derive the
      // flags from in-memory state, update the rule row, then replace each child row set for the
      // rule.
      try
      {
        //---display progress - write DB entry
        ProgressFormEx progressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);	

        //---update rule description display
        this.ForceUpdate = true;
        // With ForceUpdate set, this runs even when the description is hidden. ValidateData
        // therefore syncs SEL_USERS and ALL_USERS from the grid, and txtRuleDesc holds fresh text
        // before RULE_DESC is written from it.
        UpdateRuleDescription(false);
        this.ForceUpdate = false;

        //---open rule table
        Data4 dbRules = new Data4(Folder.Component.Computer.Codebase, "PP4_RULES");	
        if(Folder.Component.Computer.Codebase.errorCode!=0)
        {
          frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
          exFormErr.ShowDialog();
          exFormErr.Dispose();
          return false;
        }
        // Only some of these fields are assigned below; RULE_ID, TYPE, NAME, PROTCOL, ORDER_ID,
        // FOLDER_ID, C_DATE and C_USER are not written by this method.
        Field4 dbRuleId          = new Field4(dbRules, "RULE_ID");
        Field4 dbType            = new Field4(dbRules, "TYPE");
        Field4 dbName            = new Field4(dbRules, "NAME");
        Field4 dbDesc            = new Field4(dbRules, "DESC");
        Field4 dbRuleDesc        = new Field4(dbRules, "RULE_DESC");
        Field4 dbEnabled         = new Field4(dbRules, "ENABLE");
        Field4 dbAllUsers        = new Field4(dbRules, "GLOBAL");
        Field4 dbHasExcludeUsers = new Field4(dbRules, "HAS_EXLUDE");
        Field4 dbProtocol        = new Field4(dbRules, "PROTCOL");
        Field4 dbTrafficIntSent  = new Field4(dbRules, "INT_SENT");
        Field4 dbTrafficIntRec   = new Field4(dbRules, "INT_REC");
        Field4 dbTrafficExtSent  = new Field4(dbRules, "EXT_SENT");
        Field4 dbTrafficExtRec   = new Field4(dbRules, "EXT_REC");
        Field4 dbHasConds        = new Field4(dbRules, "HAS_COND");
        Field4 dbCondsOR         = new Field4(dbRules, "COND_AND");
        Field4 dbHasExcepts      = new Field4(dbRules, "HAS_EXCEPT");
        Field4 dbExceptsOR       = new Field4(dbRules, "EXCEPT_AND");
        Field4 dbUseSchedule     = new Field4(dbRules, "HAS_SCH");
        Field4 dbSchedId         = new Field4(dbRules, "SCH_ID");
        Field4 dbPrimAct         = new Field4(dbRules, "PRI_ACT");
        Field4 dbPrimActData     = new Field4(dbRules, "ACT_DATA");
        Field4 dbHasSecAct       = new Field4(dbRules, "HAS_SECACT");
        Field4 dbProcNext        = new Field4(dbRules, "PROC_NEXT");
        Field4 dbOrderId         = new Field4(dbRules, "ORDER_ID");
        Field4 dbSplitMsg        = new Field4(dbRules, "SPLIT_MSG");
        Field4 dbFolderId        = new Field4(dbRules, "FOLDER_ID");
        Field4 dbCDate           = new Field4(dbRules, "C_DATE");
        Field4 dbCUser           = new Field4(dbRules, "C_USER");
        Field4 dbLMDate          = new Field4(dbRules, "LM_DATE");
        Field4 dbLMUser          = new Field4(dbRules, "LM_USER");

        //---open rule-user table
        Data4 dbRuleUsers        = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_USERS");	
        if(Folder.Component.Computer.Codebase.errorCode!=0)
        {
          frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
          exFormErr.ShowDialog();
          exFormErr.Dispose();
          return false;
        }
        // USER_TYPE and USER_PATH are filled from indexes 3 and 4 of each user array when rows are
        // appended.
        Field4 dbRUserRuleId     = new Field4(dbRuleUsers, "RULE_ID");
        Field4 dbRUserUserType   = new Field4(dbRuleUsers, "USER_TYPE");  
        Field4 dbRUserUserPath   = new Field4(dbRuleUsers, "USER_PATH");  
        Field4 dbRUserUserId     = new Field4(dbRuleUsers, "USER_ID");

        //---open rule exclude table
        Data4 dbExceptUsers        = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_EXCLUDE");	
        if(Folder.Component.Computer.Codebase.errorCode!=0)
        {
          frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
          exFormErr.ShowDialog();
          exFormErr.Dispose();
          return false;
        }
        Field4 dbREUsersRuleId     = new Field4(dbExceptUsers, "RULE_ID");
        Field4 dbREUsersUserType   = new Field4(dbExceptUsers, "USER_TYPE");  
        Field4 dbREUsersUserPath   = new Field4(dbExceptUsers, "USER_PATH");  
        Field4 dbREUsersUserId     = new Field4(dbExceptUsers, "USER_ID");

        //---open rule-condition table
        Data4 dbRuleConds        = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_CONDITIONS");	
        if(Folder.Component.Computer.Codebase.errorCode!=0)
        {
          frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
          exFormErr.ShowDialog();
          exFormErr.Dispose();
          return false;
        }
        Field4 dbRCondsRuleId    = new Field4(dbRuleConds, "RULE_ID");
        Field4 dbRCondsIsExcept  = new Field4(dbRuleConds, "IS_EXCEPT");
        Field4 dbRCondsId        = new Field4(dbRuleConds, "COND");
        Field4 dbRCondsData      = new Field4(dbRuleConds, "COND_DATA");

        //---open rule-action table
        Data4 dbRuleActs        = new Data4(Folder.Component.Computer.Codebase, "PP4_RULE_ACTIONS");	
        if(Folder.Component.Computer.Codebase.errorCode!=0)
        {
          frmDataError exFormErr = new frmDataError(Folder.Component.Computer.Codebase);
          exFormErr.ShowDialog();
          exFormErr.Dispose();
          return false;
        }
        Field4 dbRActsRuleId    = new Field4(dbRuleActs, "RULE_ID");
        Field4 dbRActsOrderId   = new Field4(dbRuleActs, "ORDER_ID");
        Field4 dbRActsId        = new Field4(dbRuleActs, "ACT");
        Field4 dbRActsData      = new Field4(dbRuleActs, "ACT_DATA");



        //---save users
        bool bHasExcludeUsers = ((ItemDataList.GetItemValue("EXCLUDE_USERS", new Hashtable()) as Hashtable).Count>0);

        //---check for control conds
        bool bHasConds    = false;
        bool bHasExcepts  = false;
        // HAS_COND and HAS_EXCEPT come from the condition objects rather than the loaded flags:
        // each is set when any condition has CondSelected or ExceptSelected respectively.
        foreach(BaseCondition condCurr in Folder.Component.Computer.Conditions)
        {
          if(condCurr.CondSelected==true)
          {
            bHasConds=true;
          }
          if(condCurr.ExceptSelected==true)
          {
            bHasExcepts=true;
          }
        }

        //---check for any other action apart from primary one
        bool bHasSecActs = false;
        // A secondary action is any selected action whose Primary is false. The primary action is
        // saved separately from PRI_ACTION.
        foreach(BaseAction actCurr in Folder.Component.Computer.Actions)
        {
          if(actCurr.Primary==false && actCurr.Selected==true)
          {
            bHasSecActs=true;
          }
        }

        //---find primary action
        BaseAction actPrim = (BaseAction)ItemDataList.GetItemValue("PRI_ACTION", null);

		  
        // The rule row is found by the PKID item, which defaults to 0. If no row matches, nothing
        // is written to any table.
        Relate4set dbRuleKey  = new Relate4set(dbRules);
        dbRuleKey.querySet("RULE_ID="+ItemDataList.GetItemValueInt("PKID", 0).ToString());
        dbRuleKey.top();
        if(dbRuleKey.eof()==0)
        {
          // All rule field assignments happen between lockAll and the unlock that follows them.
          dbRules.lockAll();
          dbDesc.assignUnicode(ItemDataList.GetItemValueStr("DESC", ""));
          dbRuleDesc.assignUnicode(this.txtRuleDesc.Text);
          // Booleans are stored as 1 or 0. ALL_USERS defaults to false here when the item is
          // missing.
          dbEnabled.assignInt(ItemDataList.GetItemValueBool("RULE_ENABLE", true)==true?1:0);
          dbAllUsers.assignInt(ItemDataList.GetItemValueBool("ALL_USERS", false)==true?1:0);
          dbHasExcludeUsers.assignInt(bHasExcludeUsers==true?1:0);
          dbTrafficIntSent.assignInt(ItemDataList.GetItemValueBool("TRAFFIC_INTSENT", true)==true?1:0);
          dbTrafficIntRec.assignInt(ItemDataList.GetItemValueBool("TRAFFIC_INTREC", true)==true?1:0);
          dbTrafficExtSent.assignInt(ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT", true)==true?1:0);
          dbTrafficExtRec.assignInt(ItemDataList.GetItemValueBool("TRAFFIC_EXTREC", true)==true?1:0);
          dbHasConds.assignInt(bHasConds==true?1:0);
          // This is the inverse of the load mapping: CONDITIONS_OR true stores 0 in COND_AND, and
          // false stores 1. EXCEPT_AND below works the same way.
          dbCondsOR.assignInt(ItemDataList.GetItemValueBool("CONDITIONS_OR", true)==true?0:1);
          dbHasExcepts.assignInt(bHasExcepts==true?1:0);
          dbExceptsOR.assignInt(ItemDataList.GetItemValueBool("EXCEPTIONS_OR", true)==true?0:1);
          dbUseSchedule.assignInt(ItemDataList.GetItemValueBool("USE_SCHEDULE", false)==true?1:0);
          // SCH_ID is 0 whenever the schedule is off, whatever SCHEDULE_ID holds.
          dbSchedId.assignInt(ItemDataList.GetItemValueBool("USE_SCHEDULE", false)==true?ItemDataList.GetItemValueInt("SCHEDULE_ID", 0):0);
          // actPrim comes from PRI_ACTION with a null default; when that item is not set, the
          // stored primary action is kept.
          if(actPrim!=null)
          {
            dbPrimAct.assignInt(actPrim.ConstantNum);
            dbPrimActData.assignUnicode(actPrim.ActionData);
          }
          dbHasSecAct.assignInt(bHasSecActs==true?1:0);
          dbProcNext.assignInt(ItemDataList.GetItemValueBool("RULE_PROCESS_NEXT", true)==true?1:0);
          dbSplitMsg.assignInt(ItemDataList.GetItemValueBool("SPLIT_MSG", true)==true?1:0);
          // Stores the local time as fourteen digits, year through second with no separators,
          // followed by a NUL character.
          dbLMDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss")+"\0");
          dbLMUser.assignUnicode(Folder.Component.Computer.User.Username);
          dbRules.unlock();

          //---update users: delete all, then add again
          QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.DeleteFromTable(dbRuleUsers, "RULE_ID="+ItemDataList.GetItemValueInt("PKID", 0).ToString(), true);
          // The rule's existing user links were deleted just above, and one row is appended for
          // each SEL_USERS entry, with the key converted to int as USER_ID. For a global rule, the
          // delete leaves no links.
          if(ItemDataList.GetItemValueBool("ALL_USERS", false)==false)
          {
            dbRuleUsers.lockAll();
            foreach(DictionaryEntry dictCurrent in (Hashtable)ItemDataList.GetItemValue("SEL_USERS"))
            {
              string[] astrUserData = (string[])dictCurrent.Value;
              // appendStart and blank prepare an empty record, the assigns fill it, and append
              // adds it; every child table below uses the same pattern.
              dbRuleUsers.appendStart();
              dbRuleUsers.blank();
              dbRUserRuleId.assignInt(ItemDataList.GetItemValueInt("PKID", 0));
              dbRUserUserId.assignInt(System.Convert.ToInt32(dictCurrent.Key));
              dbRUserUserType.assignInt(System.Convert.ToInt32(astrUserData[3]));
              dbRUserUserPath.assignUnicode(astrUserData[4]);
              dbRuleUsers.append();
            }
            dbRuleUsers.unlock();
          }

          //---update excepted users: delete all, then add again
          QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.DeleteFromTable(dbExceptUsers, "RULE_ID="+ItemDataList.GetItemValueInt("PKID", 0).ToString(), true);
          // Exclusion rows are rewritten from EXCLUDE_USERS only when it has entries; otherwise
          // the delete above leaves the rule with none.
          if(bHasExcludeUsers==true)
          {
            dbExceptUsers.lockAll();
            foreach(DictionaryEntry dictCurrent in (Hashtable)ItemDataList.GetItemValue("EXCLUDE_USERS"))
            {
              string[] astrUserData = (string[])dictCurrent.Value;
              dbExceptUsers.appendStart();
              dbExceptUsers.blank();
              dbREUsersRuleId.assignInt(ItemDataList.GetItemValueInt("PKID", 0));
              dbREUsersUserId.assignInt(System.Convert.ToInt32(dictCurrent.Key));
              dbREUsersUserType.assignInt(System.Convert.ToInt32(astrUserData[3]));
              dbREUsersUserPath.assignUnicode(astrUserData[4]);
              dbExceptUsers.append();
            }
            dbExceptUsers.unlock();
          }

          //---update conditions: delete all, then add again
          QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.DeleteFromTable(dbRuleConds, "RULE_ID="+ItemDataList.GetItemValueInt("PKID", 0).ToString(), true);
          // One condition object can produce two rows: IS_EXCEPT 0 with CondConstantNum and
          // ConditionData, and IS_EXCEPT 1 with ExceptConstantNum and ExceptData.
          if(bHasConds==true || bHasExcepts==true)
          {
            dbRuleConds.lockAll();
            foreach(BaseCondition condSelected in Folder.Component.Computer.Conditions)
            {
              if(condSelected.CondSelected==true)
              {
                dbRuleConds.appendStart();
                dbRuleConds.blank();
                dbRCondsRuleId.assignInt(ItemDataList.GetItemValueInt("PKID", 0));
                dbRCondsIsExcept.assignInt(0);
                dbRCondsId.assignInt(condSelected.CondConstantNum);
                dbRCondsData.assignUnicode(condSelected.ConditionData);
                dbRuleConds.append();
              }
              if(condSelected.ExceptSelected==true)
              {
                dbRuleConds.appendStart();
                dbRuleConds.blank();
                dbRCondsRuleId.assignInt(ItemDataList.GetItemValueInt("PKID", 0));
                dbRCondsIsExcept.assignInt(1);
                dbRCondsId.assignInt(condSelected.ExceptConstantNum);
                dbRCondsData.assignUnicode(condSelected.ExceptData);
                dbRuleConds.append();
              }
            }
            dbRuleConds.unlock();
          }


          //---update secondary actions: delete all, then add again
          QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.DeleteFromTable(dbRuleActs, "RULE_ID="+ItemDataList.GetItemValueInt("PKID", 0).ToString(), true);
          // Secondary action rows take ORDER_ID from OrderID, which LoadPropertyData set from the
          // stored value or from ConstantNum.
          if(bHasSecActs==true)
          {
            dbRuleActs.lockAll();
            foreach(BaseAction actSelected in Folder.Component.Computer.Actions)
            {
              if(actSelected.Selected==true && actSelected.Primary==false)
              {
                dbRuleActs.appendStart();
                dbRuleActs.blank();
                dbRActsRuleId.assignInt(ItemDataList.GetItemValueInt("PKID", 0));
                dbRActsOrderId.assignInt(actSelected.OrderID);
                dbRActsId.assignInt(actSelected.ConstantNum);
                dbRActsData.assignUnicode(actSelected.ActionData);
                dbRuleActs.append();
              }
            }
            dbRuleActs.unlock();
          }
        }
        // The tables are closed in reverse order of opening once the rule and its child rows are
        // written.
        dbRuleKey.free();

        dbRuleActs.close();
        dbRuleConds.close();
        dbExceptUsers.close();
        dbRuleUsers.close();
        dbRules.close();
        progressForm.CloseIt();
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
        // Unlike LoadPropertyData, an exception here makes the method return false.
        return false;
      }
      return true;
    }
    #endregion


    //-------------------------------------------------------------------------
    private void FillUserList()
    {
      try
      {
        // When SEL_USERS has never been set, the grid is left with the rows it already has.
        if(ItemDataList.ValueExists("SEL_USERS")==true)
        {
          //---insert all to list
          this.gridItems.BeginInit();
          // The grid is rebuilt from scratch on every call, with BeginInit and EndInit bracketing
          // the rebuild.
          this.gridItems.DataRows.Clear();
          foreach(DictionaryEntry dictCurrent in (Hashtable)ItemDataList.GetItemValue("SEL_USERS"))
          {
            string[] astrUserData = (string[])dictCurrent.Value;
            // Values that are not five-string arrays are skipped; a value that is not a string
            // array at all fails the cast above, and the catch reports it.
            if(astrUserData.Length==5)
            {
              Xceed.Grid.DataRow newRow = this.gridItems.DataRows.AddNew();
              // The numeric type from index 3 goes into IMAGE, so "1" becomes 1 and shows image 1
              // of imagelistItems. A non-numeric string makes Convert.ToInt32 throw.
              newRow.Cells["IMAGE"].Value = System.Convert.ToInt32(astrUserData[3]);
              newRow.Cells["NAME"].Value = astrUserData[0];
              newRow.Cells["TYPE"].Value = astrUserData[1];
              newRow.Cells["EMAIL"].Value = astrUserData[2];
              newRow.Cells["PATH"].Value = astrUserData[4];
              // Tag carries the user id, so ValidateData can rebuild SEL_USERS with the same keys.
              newRow.Tag = dictCurrent.Key;
              newRow.EndEdit();
            }
          }
          // After a refill nothing is selected, so the line below leaves btnDel disabled.
          this.gridItems.SelectedRows.Clear();
          this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Top);
          this.gridItems.EndInit();
        }

        //---update button status
        this.btnDel.Enabled=(this.gridItems.SelectedRows.Count>0);
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }

    //-------------------------------------------------------------------------
    private void btnExcept_Click(object sender, System.EventArgs e)
    {
      try
      {
        // The exclusion dialog starts from the current EXCLUDE_USERS. On OK, its SelectedUsers
        // replaces the item entirely; any other result leaves it unchanged. The description is not
        // refreshed here.
        frmRuleExceptDialog exForm = new frmRuleExceptDialog(Folder);
        // The wait box covers only the filling of the dialog's list and is closed before the modal
        // dialog appears.
        ProgressFormEx progressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
        exForm.FillList((Hashtable)ItemDataList.GetItemValue("EXCLUDE_USERS", new Hashtable()));
        progressForm.CloseIt();
        if(exForm.ShowDialog(this)==DialogResult.OK)
        {
          ItemDataList.UpdateItem("EXCLUDE_USERS", exForm.SelectedUsers);
        }
        exForm.Dispose();
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }

    //-------------------------------------------------------------------------
    private void btnNew_Click(object sender, System.EventArgs e)
    {
      try
      {
        frmRuleSelectUsers exForm = new frmRuleSelectUsers(Folder);
        ProgressFormEx progressForm = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);
        exForm.FillList((Hashtable)ItemDataList.GetItemValue("SEL_USERS", new Hashtable()));
        progressForm.CloseIt();
        if(exForm.ShowDialog(this)==DialogResult.OK)
        {
          // On OK, the chosen users are merged into SEL_USERS: new keys are added, and a key
          // already present keeps its existing array.
          Hashtable htbSelUsers = (Hashtable)ItemDataList.GetItemValue("SEL_USERS", new Hashtable());
          foreach(DictionaryEntry dictCurrent in exForm.SelectedUsers)
          {
            if(htbSelUsers.ContainsKey(dictCurrent.Key)==false)
            {
              htbSelUsers.Add(dictCurrent.Key, dictCurrent.Value);
            }
          }
          ItemDataList.UpdateItem("SEL_USERS", htbSelUsers);
          // The grid is rebuilt from the merged table, and the refresh that follows runs
          // ValidateData, which syncs SEL_USERS back from the new grid.
          FillUserList();
          UpdateRuleDescription(false);
        }
        exForm.Dispose();
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
		}
    //-------------------------------------------------------------------------
    private void btnDel_Click(object sender, System.EventArgs e)
    {
      try
      {
        //---delete selected items from datalist
        while(gridItems.SelectedRows.Count>0)
        {
          // Always removes the first selected row until none remain, since each removal shrinks
          // the SelectedRows collection.
          gridItems.SelectedRows[0].Remove();
        }

        //---update item data
        ValidateData(false);

        //---update last deleted item
        if(gridItems.DataRows.Count==0)
        {
          // Only the status line is refreshed, and only once the last row is gone; other removals
          // leave the description text as it was.
          UpdateRuleDescription(true);
        }
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }

    //-------------------------------------------------------------------------
    private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Remove is enabled only while at least one grid row is selected.
        this.btnDel.Enabled=(this.gridItems.SelectedRows.Count>0);
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }

    //-------------------------------------------------------------------------
    private void txtRuleDesc_RangeClick(object sender, QuariTo.PolicyPatrol.UI.RangeClickEventArgs e)
    {
      // ValidateData runs first, so the dialog for the clicked range sees the current grid and
      // radio state in ItemDataList.
      try
      {
        //---validate first
        ValidateData(false);


        //---now do event
        ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog(this, e);
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }

    //-------------------------------------------------------------------------
    private void radioAllUsers_CheckedChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Both radio buttons are wired to this handler. The grid and Add are active only in
        // selected-users mode, and Remove also needs a selected row, so switching to all users
        // hides the grid and disables both buttons.
        this.gridItems.Visible = this.radioSelUsers.Checked;
        this.btnNew.Enabled    = this.radioSelUsers.Checked;
        this.btnDel.Enabled    = this.radioSelUsers.Checked && (this.gridItems.SelectedRows.Count>0);
        // The refresh also runs ValidateData when it does its work, which stores the new ALL_USERS
        // value.
        UpdateRuleDescription(false);
      }
      catch(Exception excError)
      {
        frmException exForm = new frmException(excError, Folder.Component);
        exForm.ShowDialog();
      }
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// </summary>
    private void InitializeComponent() 
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelCaption = new System.Windows.Forms.Panel();
      this.lblDesc = new System.Windows.Forms.Label();
      this.panelDesc = new System.Windows.Forms.Panel();
      this.txtRuleDesc = new QuariTo.PolicyPatrol.UI.resHotTrack(this.components);
      this.panelClient = new System.Windows.Forms.Panel();
      this.panelUsers = new System.Windows.Forms.Panel();
      this.gridItems = new Xceed.Grid.GridControl();
      this.colName = new Xceed.Grid.Column();
      this.colEmail = new Xceed.Grid.Column();
      this.colImage = new Xceed.Grid.Column();
      this.colType = new Xceed.Grid.Column();
      this.colPath = new Xceed.Grid.Column();
      this.dataRowTemplate1 = new Xceed.Grid.DataRow();
      this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
      this.visualGridElementStyle1 = new Xceed.Grid.VisualGridElementStyle();
      this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
      this.panelUserOptions = new System.Windows.Forms.Panel();
      this.radioSelUsers = new System.Windows.Forms.RadioButton();
      this.radioAllUsers = new System.Windows.Forms.RadioButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.btnExcept = new System.Windows.Forms.Button();
      this.btnNew = new System.Windows.Forms.Button();
      this.panelButton_sep1 = new System.Windows.Forms.Panel();
      this.btnDel = new System.Windows.Forms.Button();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
      this.panelCaption.SuspendLayout();
      this.panelDesc.SuspendLayout();
      this.panelClient.SuspendLayout();
      this.panelUsers.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      this.panelUserOptions.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // picCaption
      // 
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(572, 8);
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
      this.panelCaption.Size = new System.Drawing.Size(516, 32);
      this.panelCaption.TabIndex = 8;
      // 
      // lblDesc
      // 
      this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDesc.Location = new System.Drawing.Point(0, 0);
      this.lblDesc.Name = "lblDesc";
      this.lblDesc.Size = new System.Drawing.Size(516, 32);
      this.lblDesc.TabIndex = 8;
      this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
      // 
      // panelDesc
      // 
      this.panelDesc.BackColor = System.Drawing.SystemColors.Window;
      this.panelDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelDesc.Controls.Add(this.txtRuleDesc);
      this.panelDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelDesc.DockPadding.All = 2;
      this.panelDesc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.panelDesc.Location = new System.Drawing.Point(0, 272);
      this.panelDesc.Name = "panelDesc";
      this.panelDesc.Size = new System.Drawing.Size(516, 100);
      this.panelDesc.TabIndex = 57;
      // 
      // txtRuleDesc
      // 
      this.txtRuleDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtRuleDesc.DetectUrls = false;
      this.txtRuleDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtRuleDesc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtRuleDesc.HLText = "";
      this.txtRuleDesc.Location = new System.Drawing.Point(2, 2);
      this.txtRuleDesc.Name = "txtRuleDesc";
      this.txtRuleDesc.RangeHighlightColor = System.Drawing.SystemColors.WindowText;
      this.txtRuleDesc.RangeHighlightFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.txtRuleDesc.RangeNotSelColor = System.Drawing.Color.Red;
      this.txtRuleDesc.RangeNotSelFont = new System.Drawing.Font("Verdana", 9F);
      this.txtRuleDesc.RangeSelColor = System.Drawing.Color.Blue;
      this.txtRuleDesc.RangeSelFont = new System.Drawing.Font("Verdana", 9F);
      this.txtRuleDesc.SelectBackground = true;
      this.txtRuleDesc.SelectedBackColor = System.Drawing.Color.Silver;
      this.txtRuleDesc.Size = new System.Drawing.Size(508, 92);
      this.txtRuleDesc.TabIndex = 0;
      this.txtRuleDesc.TabStop = false;
      this.txtRuleDesc.Text = "";
      this.txtRuleDesc.RangeClick += new QuariTo.PolicyPatrol.UI.RangeClickEventHandler(this.txtRuleDesc_RangeClick);
      // 
      // panelClient
      // 
      this.panelClient.Controls.Add(this.panelUsers);
      this.panelClient.Controls.Add(this.panelUserOptions);
      this.panelClient.Controls.Add(this.panel1);
      this.panelClient.Controls.Add(this.panelButtons);
      this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelClient.Location = new System.Drawing.Point(0, 32);
      this.panelClient.Name = "panelClient";
      this.panelClient.Size = new System.Drawing.Size(516, 236);
      this.panelClient.TabIndex = 0;
      // 
      // panelUsers
      // 
      this.panelUsers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelUsers.Controls.Add(this.gridItems);
      this.panelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelUsers.Location = new System.Drawing.Point(0, 40);
      this.panelUsers.Name = "panelUsers";
      this.panelUsers.Size = new System.Drawing.Size(516, 170);
      this.panelUsers.TabIndex = 1;
      // 
      // gridItems
      // 
      this.gridItems.AllowCellNavigation = false;
      this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridItems.Columns.Add(this.colName);
      this.gridItems.Columns.Add(this.colEmail);
      this.gridItems.Columns.Add(this.colImage);
      this.gridItems.Columns.Add(this.colType);
      this.gridItems.Columns.Add(this.colPath);
      this.gridItems.DataRowTemplate = this.dataRowTemplate1;
      this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
      this.gridItems.DataRowTemplateStyles.Add(this.visualGridElementStyle2);
      this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
      this.gridItems.GridLineColor = System.Drawing.SystemColors.Window;
      this.gridItems.Location = new System.Drawing.Point(0, 0);
      this.gridItems.Name = "gridItems";
      this.gridItems.ReadOnly = true;
      this.gridItems.RowSelectorPane.Visible = false;
      this.gridItems.Size = new System.Drawing.Size(512, 166);
      this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
      this.gridItems.TabIndex = 56;
      this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
      // 
      // colName
      // 
      this.colName.CanBeGrouped = false;
      this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
      this.colName.Title = "NAME";
      this.colName.VisibleIndex = 1;
      this.colName.Width = 150;
      this.colName.Initialize("NAME", typeof(string));
      // 
      // colEmail
      // 
      this.colEmail.FormatSpecifier = "";
      this.colEmail.SortDirection = Xceed.Grid.SortDirection.None;
      this.colEmail.Title = "EMAIL";
      this.colEmail.VisibleIndex = 3;
      this.colEmail.Width = 200;
      this.colEmail.Initialize("EMAIL", typeof(string));
      // 
      // colImage
      // 
      this.colImage.CanBeSorted = false;
      this.colImage.MaxWidth = 18;
      this.colImage.MinWidth = 18;
      this.colImage.Title = "";
      this.colImage.VisibleIndex = 0;
      this.colImage.Width = 18;
      this.colImage.Initialize("IMAGE", typeof(int));
      // 
      // colType
      // 
      this.colType.VisibleIndex = 2;
      this.colType.Width = 100;
      this.colType.Initialize("TYPE", typeof(string));
      // 
      // colPath
      // 
      this.colPath.Visible = false;
      this.colPath.VisibleIndex = 4;
      this.colPath.Initialize("PATH", typeof(string));
      // 
      // dataRowTemplate1
      // 
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
      this.dataRowTemplate1.ShowTreeLine = true;
      // 
      // celldataRowTemplate1column1
      // 
      this.celldataRowTemplate1column1.Initialize("NAME");
      // 
      // celldataRowTemplate1column11
      // 
      this.celldataRowTemplate1column11.Initialize("EMAIL");
      // 
      // celldataRowTemplate1column13
      // 
      this.celldataRowTemplate1column13.Initialize("IMAGE");
      // 
      // celldataRowTemplate1column12
      // 
      this.celldataRowTemplate1column12.Initialize("TYPE");
      // 
      // celldataRowTemplate1column14
      // 
      this.celldataRowTemplate1column14.Initialize("PATH");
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
      this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.AutoWithoutMinHeight;
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
      this.columnManagerRow1.Height = 16;
      // 
      // cellcolumnManagerRow1column1
      // 
      this.cellcolumnManagerRow1column1.Initialize("NAME");
      // 
      // cellcolumnManagerRow1column11
      // 
      this.cellcolumnManagerRow1column11.Initialize("EMAIL");
      // 
      // cellcolumnManagerRow1column13
      // 
      this.cellcolumnManagerRow1column13.Initialize("IMAGE");
      // 
      // cellcolumnManagerRow1column12
      // 
      this.cellcolumnManagerRow1column12.Initialize("TYPE");
      // 
      // cellcolumnManagerRow1column14
      // 
      this.cellcolumnManagerRow1column14.Initialize("PATH");
      // 
      // panelUserOptions
      // 
      this.panelUserOptions.Controls.Add(this.radioSelUsers);
      this.panelUserOptions.Controls.Add(this.radioAllUsers);
      this.panelUserOptions.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelUserOptions.Location = new System.Drawing.Point(0, 0);
      this.panelUserOptions.Name = "panelUserOptions";
      this.panelUserOptions.Size = new System.Drawing.Size(516, 40);
      this.panelUserOptions.TabIndex = 0;
      // 
      // radioSelUsers
      // 
      this.radioSelUsers.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioSelUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioSelUsers.Location = new System.Drawing.Point(0, 20);
      this.radioSelUsers.Name = "radioSelUsers";
      this.radioSelUsers.Size = new System.Drawing.Size(516, 20);
      this.radioSelUsers.TabIndex = 2;
      this.radioSelUsers.Text = "ONLY THE FOLLOWING USERS";
      this.radioSelUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
      // 
      // radioAllUsers
      // 
      this.radioAllUsers.Dock = System.Windows.Forms.DockStyle.Top;
      this.radioAllUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioAllUsers.Location = new System.Drawing.Point(0, 0);
      this.radioAllUsers.Name = "radioAllUsers";
      this.radioAllUsers.Size = new System.Drawing.Size(516, 20);
      this.radioAllUsers.TabIndex = 1;
      this.radioAllUsers.Text = "ALL USERS";
      this.radioAllUsers.CheckedChanged += new System.EventHandler(this.radioAllUsers_CheckedChanged);
      // 
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 210);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(516, 4);
      this.panel1.TabIndex = 55;
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.btnExcept);
      this.panelButtons.Controls.Add(this.btnNew);
      this.panelButtons.Controls.Add(this.panelButton_sep1);
      this.panelButtons.Controls.Add(this.btnDel);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(0, 214);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(516, 22);
      this.panelButtons.TabIndex = 54;
      // 
      // btnExcept
      // 
      this.btnExcept.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnExcept.Location = new System.Drawing.Point(0, 0);
      this.btnExcept.Name = "btnExcept";
      this.btnExcept.Size = new System.Drawing.Size(92, 22);
      this.btnExcept.TabIndex = 2;
      this.btnExcept.Text = "BTN_EXCEPT";
      this.btnExcept.Click += new System.EventHandler(this.btnExcept_Click);
      // 
      // btnNew
      // 
      this.btnNew.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnNew.Location = new System.Drawing.Point(328, 0);
      this.btnNew.Name = "btnNew";
      this.btnNew.Size = new System.Drawing.Size(92, 22);
      this.btnNew.TabIndex = 0;
      this.btnNew.Text = "BTN_ADD";
      this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
      // 
      // panelButton_sep1
      // 
      this.panelButton_sep1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelButton_sep1.Location = new System.Drawing.Point(420, 0);
      this.panelButton_sep1.Name = "panelButton_sep1";
      this.panelButton_sep1.Size = new System.Drawing.Size(4, 22);
      this.panelButton_sep1.TabIndex = 1;
      // 
      // btnDel
      // 
      this.btnDel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnDel.Location = new System.Drawing.Point(424, 0);
      this.btnDel.Name = "btnDel";
      this.btnDel.Size = new System.Drawing.Size(92, 22);
      this.btnDel.TabIndex = 1;
      this.btnDel.Text = "BTN_REMOVE";
      this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
      // 
      // splitter1
      // 
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitter1.Location = new System.Drawing.Point(0, 268);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(516, 4);
      this.splitter1.TabIndex = 59;
      this.splitter1.TabStop = false;
      // 
      // imagelistItems
      // 
      this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
      this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
      this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
      // 
      // ucStep2
      // 
      this.Controls.Add(this.panelClient);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.panelDesc);
      this.Controls.Add(this.panelCaption);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ucStep2";
      this.Size = new System.Drawing.Size(516, 372);
      this.panelCaption.ResumeLayout(false);
      this.panelDesc.ResumeLayout(false);
      this.panelClient.ResumeLayout(false);
      this.panelUsers.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
      this.panelUserOptions.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
