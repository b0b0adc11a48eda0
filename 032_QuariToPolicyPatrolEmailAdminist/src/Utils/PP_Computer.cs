/*
 * Represents one managed server in the admin tree and owns its session with it. Connect opens a
 * CodeBase client connection to the server's IP and data port, checks logon rights and licenses,
 * then has LoadComponents load component assemblies from a fixed list of 25 file names. Each
 * loaded descriptor can add a tree node, a folder hierarchy read from PP4_FOLDERS, and entries in
 * the shared g_components, g_conditions and g_actions lists, which the Find and Get methods then
 * search. Conditions and actions are sorted by constant number after loading, and Connect rejects
 * duplicate numbers. Disconnect closes the tables and clears the node's children; a later Connect
 * clears the lists and reloads them.
 */
using System;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using System.Collections;
using CodeBase;
using System.Windows.Forms;
using System.Diagnostics;
using PP4_LicVerLib;
using System.Security.Cryptography;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    /// <summary>
    /// Holds connection state for one server and the components loaded from it. ComputerNode is the
    /// tree node whose children Connect rebuilds and Disconnect clears.
    /// </summary>
    public class PP_Computer
    {
        private string g_displayname    = "";
        private string g_description    = "";
        private string g_ip             = "";
        /// <summary>
        /// These initial port values are replaced by the constructor arguments.
        /// </summary>
        private int    g_dataport       = 23165;
        private int    g_remoteport     = 8010;
        /// <summary>
        /// Set only during Connect, from the IsCluster registry value; it stays false before the
        /// first logon.
        /// </summary>
        private bool   g_islocal        = false;
        private bool   g_iscluster      = false;
        private bool   g_isconnected    = false;
        /// <summary>
        /// Assigned only in the DontUseComponentPath branch of LoadComponents; otherwise it stays
        /// empty.
        /// </summary>
        private string g_componentpath  = "";
        
        /// <summary>
        /// Null until Connect gets a connection. Every failure path in Connect sets it back to
        /// null, while Disconnect closes the tables but keeps the object.
        /// </summary>
        private Code4			g_cb			= null;
        private Node			g_treenode		= null;
        private PP_AdminUser	g_user			= null;
        private ArrayList		g_components	= null;
        private ArrayList		g_conditions	= null;
        private ArrayList		g_actions		= null;
        /// <summary>
        /// True only while Disconnect runs.
        /// </summary>
        private bool			g_disconnecting = false;
        /// <summary>
        /// Serial strings read from PP4_LICENSES during Connect; cleared and refilled on each pass
        /// of the license loop.
        /// </summary>
        private ArrayList		g_licenseList	= null;
        /// <summary>
        /// Starts as Enterprise and is replaced from the validator's type code only when at least
        /// one serial was read.
        /// </summary>
        private PP_LicenseTypeEnum	g_lictype		= PP_LicenseTypeEnum.Enterprise;
        private bool				g_licensevalid  = false;
        /// <summary>
        /// User count reported by the validator. It is 0 when no serials exist or when reading or
        /// validation threw.
        /// </summary>
        private int					g_licenseusercount = 0;
        private bool				g_autoconnect	= false;

        /// <summary>
        /// Stores the tree node and address data only; no connection is made here. The user starts
        /// as a placeholder built with an empty name until Connect replaces it.
        /// </summary>
        public  PP_Computer( Node ComputerNode,string DisplayName,string Description,string IP,int Port,int RemotePort,bool IsLocal,bool AutoConnect )
        {
            g_treenode			= ComputerNode;
            g_displayname		= DisplayName;
            g_description		= Description;
            g_ip				= IP;
            g_dataport			= Port;
            g_remoteport		= RemotePort;
            g_islocal			= IsLocal;
            g_user				= new PP_AdminUser("",false,0);
            g_components		= new ArrayList();
            g_conditions		= new ArrayList();
            g_actions			= new ArrayList();
            g_disconnecting		= false;
            g_licenseList		= new ArrayList();
            g_licensevalid		= false;
            g_licenseusercount	= 0;
            g_autoconnect		= AutoConnect;
        }

        public Node ComputerNode
        {
            get { return g_treenode; }
        }
        public string DisplayName
        {
            get	{ return g_displayname; }
        }
        public string Description
        {
            get { return g_description; }
        }
        public string IP
        {
            get { return g_ip; }
        }
        public int Port
        {
            get { return g_dataport; }
        }
        public int RemotePort
        {
            get { return g_remoteport; }
        }
        public bool IsLocal
        {
            get { return g_islocal; }
        }
        public bool Cluster
        {
            get { return g_iscluster; }
        }
        public bool AutoConnect
        {
            get { return g_autoconnect; }
            set { g_autoconnect = value; }
        }
        public bool IsConnected
        {
            get { return g_isconnected; }
        }
        public bool Disconnecting
        {
            get		{ return g_disconnecting; }
            set		{ g_disconnecting=value; }
        }
        /// <summary>
        /// Null before Connect and after a failed Connect. Callers must check this before using the
        /// connection.
        /// </summary>
        public Code4 Codebase
        {
            get	{ return g_cb; }
            set	{ g_cb=value; }
        }
        public PP_AdminUser User
        {
            get		{ return g_user; }
            set		{ g_user=value; }
        }
        public string ComponentPath
        {
            get { return g_componentpath; }
        }
        /// <summary>
        /// Returns the live list. LoadComponents replaces g_conditions and g_actions with newly
        /// built sorted lists, so a reference taken before a logon keeps pointing at the old list.
        /// </summary>
        public ArrayList Components
        {
            get	{ return g_components; }
        }
        public ArrayList Conditions
        {
            get	{ return g_conditions; }
        }
        public ArrayList Actions
        {
            get	{ return g_actions; }
        }
        /// <summary>
        /// Returns the first condition whose condition constant or exception constant equals
        /// Constant, or null if none does. After LoadComponents the list is ordered by
        /// CondConstantNum, so that is also the search order.
        /// </summary>
        public BaseCondition FindCondition( string Constant )
        {
            foreach( BaseCondition ocondition in g_conditions )
            {
                if(( ocondition.CondConstant.Equals(Constant) )||( ocondition.ExceptConstant.Equals(Constant) ))
                    return ocondition;
            }
            return null;
        }
        /// <summary>
        /// Numeric form of the lookup. Connect rejects duplicate numbers across both kinds of
        /// constant, so at most one condition can match after a successful logon.
        /// </summary>
        public BaseCondition FindCondition( int ConstantNum )
        {
            foreach( BaseCondition ocondition in g_conditions )
            {
                if(( ocondition.CondConstantNum == ConstantNum )||( ocondition.ExceptConstantNum == ConstantNum))
                    return ocondition;
            }
            return null;
        }
        /// <summary>
        /// Case-sensitive match on the action's Constant. Returns the first match, or null.
        /// </summary>
        public BaseAction FindAction( string Constant )
        {
            foreach( BaseAction oaction in g_actions )
            {
                if( oaction.Constant.Equals(Constant) )
                    return oaction;
            }
            return null;
        }
        /// <summary>
        /// Connect rejects duplicate action numbers, so after a successful logon at most one action
        /// matches.
        /// </summary>
        public BaseAction FindAction( int ConstantNum )
        {
            foreach( BaseAction oaction in g_actions )
            {
                if( oaction.ConstantNum == ConstantNum )
                    return oaction;
            }
            return null;
        }
        /// <summary>
        /// Only actions marked Selected count. Required or Recommended returns true at once.
        /// RecommendedWhenNotGlobal returns true unless AllUsers is true and HasExceptions is
        /// false. Example: AllUsers=true with HasExceptions=false skips that action, while
        /// AllUsers=true with HasExceptions=true returns true. Returns false when no selected
        /// action qualifies.
        /// </summary>
        public bool RecommendSplitMessage( bool AllUsers,bool HasExceptions,bool IntSent,bool IntRec,bool ExtSent,bool ExtRec )
        {
            foreach( BaseAction oaction in g_actions )
            {
                if( oaction.Selected )
                {
                    if(( oaction.MessageSplit == PP_MessageSplitEnum.Required )||( oaction.MessageSplit == PP_MessageSplitEnum.Recommended ))
                        return true;
                    else if( oaction.MessageSplit == PP_MessageSplitEnum.RecommendedWhenNotGlobal )
                    {
                        if(( !AllUsers )||( AllUsers && (HasExceptions == true )))
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Compares descriptor file names after upper-casing both, so "pp4_users.dll" finds
        /// "PP4_Users.DLL". Returns the first match or null; a null ComponentFileName throws.
        /// LoadComponents also uses this to resolve parent components.
        /// </summary>
        public PP_Component FindComponent( string ComponentFileName )
        {
            foreach( PP_Component component in g_components )
            {
                if( component.ComponentDescriptor.Filename.ToUpper().Equals(ComponentFileName.ToUpper()))
                    return component;
            }
            return null;
        }
        public ArrayList LicenseList
        {
            get { return g_licenseList; }
            set { g_licenseList = value; }
        }
        public bool HasValidLicense
        {
            get { return g_licensevalid; }
            set { g_licensevalid = value; }
        }
        public int LicenseUserCountEx
        {
            get { return g_licenseusercount; }
            set { g_licenseusercount = value; }
        }
        public PP_LicenseTypeEnum LicenseType
        {
            get { return g_lictype; }
            set { g_lictype = value; }
        }
        /// <summary>
        /// Runs the logon in a fixed order: connect, ensure tables exist, check remote registry
        /// access, check logon rights, read and validate licenses, reload components, reject
        /// duplicate constants, then mark the server connected. Each early failure closes the
        /// progress form, shows a message, logs the failure and returns false; most of these paths
        /// also release g_cb. Returns true on success, and also when an exception arrives after
        /// g_isconnected was set.
        /// </summary>
        public bool Connect( string Username,bool IsAdmin,bool InternalLogin,bool SkipLicenseCheck,bool CenterProgressScreen, bool bInitConfig )
        {
            ProgressFormEx	pfm = null;
            // Tracks whether tree updates are suspended, so the catch block resumes them only when
            // needed.
            bool			bsuspended = false;

            // The progress form is owned by the tree's form unless the caller asks for a centred
            // screen.
            if( CenterProgressScreen == false )
                pfm = new ProgressFormEx(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_LOADDATA") ,false);
            else
                pfm = new ProgressFormEx(ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_LOADDATA"),false);

            try
            {
                pfm.UpdateTitle(ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_CONNECTTOCOMPUTER",g_displayname));
            
                LogUtils.LogToFile("Logon started:" + this.IP );
                LogUtils.LogToFile("User:" + Username );

                // A fresh CodeBase client is created on every logon. With errOff set, failures are
                // reported through errorCode, which the code below tests after connecting and
                // after opening PP4_KEYS.
                g_cb					= new Code4();
                g_cb.autoOpen			= 1;
                g_cb.optimize			= 1;
                g_cb.compatibility		= 30;
                g_cb.errOff				= 1;
                g_cb.errDefaultUnique	= 20;    
                g_cb.accessMode			= 0;
                g_cb.readOnly			= 0;
                g_cb.readLock			= 0;
                g_cb.lockAttempts		= 60;
                g_cb.lockDelay			= 100;
                g_cb.lockEnforce		= 1;
                g_cb.memStartBlock		= 20;
   
                // Connects to the server's IP and data port. A negative errorCode means the
                // connection failed; the code is shown to the user and logged.
                g_cb.connect( this.IP, this.Port.ToString() , "DBUSER", "<CODEBASE_PASSWORD>", "");

                if( g_cb.errorCode < 0 )
                {
                    pfm.CloseIt();
                    MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_LOGONFAILED",g_displayname,g_cb.errorCode.ToString()),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
                    LogUtils.LogToFile(PP_LogTypeEnum.Error, "Logon failed (Codebase error:" + g_cb.errorCode.ToString() + ")" );
                    g_cb = null;

                    return false;
                }

                // initialize key primary indexes
                Data4 lic1data = new Data4(g_cb,"PP4_KEYS");
                // The open fails when the tables don't exist yet. errorCode is reset before
                // CreateTableStructure so the failed open doesn't carry over into later calls. The
                // table is closed only when it actually opened.
                if( g_cb.errorCode != 0 )
                {
                    g_cb.errorCode = 0;
                    DataTables.CreateTableStructure(g_cb);
                }
                else
                    lic1data.close();

                // A remote server must return a non-empty DataPath through GetPPStringEx. An empty
                // result is treated as missing access rights and ends the logon.
                if(( IsLocal == false )&&( RegUtils.GetPPStringEx(this,"DataPath").Equals("") == true ))
                {
                    pfm.CloseIt();

                    MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_NOACCESSRIGHTS") + "\n\nError:No access to registry.",ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);

                    g_cb.closeAll();
                    g_cb.initUndo();
                    g_cb		= null;
                    LogUtils.LogToFile(PP_LogTypeEnum.Error, "Logon failed: No access to registry" );

                    return false;
                }

                // is this server a cluster member
                if( IsLocal == true )
                    g_iscluster = ( RegUtils.GetPPString("IsCluster").Equals("1") );
                else
                    g_iscluster = ( RegUtils.GetPPStringEx(this,"IsCluster").Equals("1") );

                // Privileges stay 0 for an internal logon; otherwise UserCanLogon fills them in.
                int iprivs = 0;
                // An internal logon requires the support component to load and pass its own
                // checks. It then runs as administrator whatever the caller passed.
                if( InternalLogin == true )
                {
                    if( LoadInternalComponent() == false )
                    {
                        pfm.CloseIt();

                        MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_NOACCESSRIGHTS") + "\n\nError:Internal login not allowed.",ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);

                        g_cb.closeAll();
                        g_cb.initUndo();
                        g_cb		= null;
                        LogUtils.LogToFile(PP_LogTypeEnum.Error, "Logon failed: Failed to load support component" );

                        return false;
                    }

                    IsAdmin = true;
                }
                else
                {
                    // check if use has logon rights to admin
                    bool bad,bag;
                    // A false result rejects the user outright. If bad is true and the caller did
                    // not pass IsAdmin, the user is rejected with the administrators-group
                    // message. If bad is false, IsAdmin is replaced by bag. If bad is true and the
                    // caller passed IsAdmin, the caller's value is kept.
                    if( DataUtils.UserCanLogon(this,Username,out iprivs,out bad,out bag) == false )
                    {
                        pfm.CloseIt();

                        MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_NOLOGONRIGHTS") + "\n\nError: User '" + Username + "' not found in allowed user list.",ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);

                        g_cb.closeAll();
                        g_cb.initUndo();
                        g_cb		= null;
                        LogUtils.LogToFile(PP_LogTypeEnum.Error, "Logon failed: User not in logon list" );
                        
                        return false;
                    }
                    else if(( bad == true )&&( IsAdmin == false ))
                    {
                        pfm.CloseIt();

                        MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_NOLOGONRIGHTS") + "\n\nError: User '" + Username + "' not in Administrators group.",ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);

                        g_cb.closeAll();
                        g_cb.initUndo();
                        g_cb		= null;
                        LogUtils.LogToFile(PP_LogTypeEnum.Error, "Logon failed: User is not member of Administrators group" );

                        return false;
                    }
                    else if( bad == false )
                        IsAdmin = bag;
                }

                // User is set here, once rights are settled and before licenses and components are
                // loaded.
                g_user = new PP_AdminUser(Username,IsAdmin,iprivs);
                if( SkipLicenseCheck == false )
                {
                    // Repeats only while the eval license dialog is shown (see below). Otherwise
                    // the loop ends after one pass.
                    while( true )
                    {
                        try
                        {
                            PP4_Licenses		licenses		= new PP4_Licenses();
                            Validator			validator		= new Validator();
                            // Cleared on each pass, so a retry after the eval dialog doesn't
                            // duplicate serials.
                            g_licenseList.Clear();

                            CodeBase.Data4		licenseData		= new CodeBase.Data4(g_cb,"PP4_LICENSES");
                            CodeBase.Field4		fld				= new CodeBase.Field4(licenseData,"Serial");
                            licenseData.top();
                            // Walks every row of PP4_LICENSES; eof() returns nonzero once the
                            // cursor passes the last record.
                            while( licenseData.eof() == 0 )
                            {
                                // Each serial goes both into the validator's set and into the list
                                // that LicenseList exposes.
                                licenses.AddSerial(fld.str());
                                g_licenseList.Add(fld.str());
                                licenseData.skip(1);
                            }
                            licenseData.close();

                            // With no serials, validation is skipped and g_lictype keeps its
                            // previous value.
                            if( g_licenseList.Count == 0 )
                            {
                                g_licensevalid		= false;
                                g_licenseusercount	= 0;
                            }
                            else
                            {
                                string stype = "";
                                bool bwarn	 = false;
                                bool bexpiring = false;
                                bool bcrit	 = false;

                                // Writes validity and user count straight into the fields; the
                                // warning flags drive the messages below.
                                validator.AnyValidLicense(licenses,out g_licensevalid,out stype,out g_licenseusercount,out bwarn,out bexpiring,out bcrit);
                                // Maps the validator's type code to the enum; any code not listed
                                // becomes Unknown.
                                switch( stype )
                                {
                                    case "PPA":
                                        g_lictype = PP_LicenseTypeEnum.Archiving;
                                        break;
                                    case "PPD":
                                        g_lictype = PP_LicenseTypeEnum.Disclaimers;
                                        break;
                                    case "PPS":
                                        g_lictype = PP_LicenseTypeEnum.AntiSpam;
                                        break;
                                    case "PPZ":
                                        g_lictype = PP_LicenseTypeEnum.Zip;
                                        break;
                                    case "PPE":
                                        g_lictype = PP_LicenseTypeEnum.Enterprise;
                                        break;
                                    default:
                                        g_lictype = PP_LicenseTypeEnum.Unknown;
                                        break;
                                }

                                // If bcrit is set, neither message is shown. Otherwise bwarn takes
                                // priority over bexpiring. Both messages appear only on a local
                                // server.
                                if(( bcrit == false )&&( bwarn == true ))
                                {
                                    if( IsLocal == true ) // no need to waste their time if they can't do anything about it
                                    {
                                        // The progress form is hidden so the message box isn't
                                        // covered, then shown again. DoEvents lets it repaint.
                                        pfm.Hide();
                                        MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_LICENSEEXPIRESIN7DAYS"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
                                        pfm.Show();
                                        Application.DoEvents();
                                    }
                                }
                                else if( bcrit == false )
                                {
                                    if( bexpiring == true )
                                    {
                                        if( IsLocal == true ) // no need to waste their time if they can't do anything about it
                                        {
                                            pfm.Hide();
                                            // Same Hide, Show and DoEvents sequence as the bwarn
                                            // message, with the one-day resource string.
                                            MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_LICENSEEXPIRESIN1DAY"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
                                            pfm.Show();
                                            Application.DoEvents();
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Any failure while reading or validating leaves the license invalid
                            // with a zero count. g_licenseList keeps whatever serials were read
                            // before the failure, so the retry test below can still see them.
                            g_licensevalid		= false;
                            g_licenseusercount	= 0;
                        }

                        // when logging on and there are no valid licenses then ask for licesing
                        if(( g_licenseList.Count == 0 )&&(( IsLocal == true )||(( Cluster == true )&&( RegUtils.GetPPString("ProcessorInstalled").Equals("1") == true ))))
                        {
                            // Reached only when no serials were read and the server is local, or
                            // is a cluster member whose ProcessorInstalled value, read through
                            // GetPPString, is "1". After the eval license dialog closes, the loop
                            // reads PP4_LICENSES again. In every other case the loop exits.
                            pfm.Hide();

                            #region show evallicense
                            frmEvalLicense frmeval = new frmEvalLicense(this);
                            frmeval.ShowDialog(((Node)ComputerNode).ParentSmartControl.FindForm());
                            frmeval.Dispose();

                            pfm.Show();
                            Application.DoEvents();
                            #endregion
                        }
                        else	// if valid do not try again
                            break;
                    }

            
                    #region if still no license
                    // A zero user count can come from having no serials, from a failed validation
                    // or from the validator itself. Only local users are prompted. Starting a
                    // browser process with the order page is best-effort, and any error from it is
                    // ignored.
                    if(( g_licenseusercount == 0 )&&( IsLocal == true ))
                    {
                        pfm.Hide();
                        MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_NOVALIDLICENSEFOUND"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);

                        try
                        {
                            Process proc = new Process();
                            proc.StartInfo.FileName		= "iexplore.exe";
                            proc.StartInfo.Arguments	= "http://www.vendor.example/order.htm";
                            proc.Start();
                        }
                        catch {}
                        pfm.Show();
                        Application.DoEvents();
                    }

                    #endregion
                }
                #region housekeeping
                // Clears lists left from a previous session, so a reconnect doesn't keep old
                // components, conditions or actions alongside the new ones.
                if( g_components != null )
                    g_components.Clear();
                if( g_conditions != null )
                    g_conditions.Clear();
                if( g_actions != null )
                    g_actions.Clear();

                ((Node)ComputerNode).ParentSmartControl.SuspendUpdate();
                // Set immediately after SuspendUpdate, so the catch block knows it must call
                // ResumeUpdate.
                bsuspended = true;

                #endregion

                // load components
                if( LoadComponents(pfm,bInitConfig) == false )
                {
                    // Releases the connection and resumes tree updates before returning false.
                    pfm.CloseIt();
                    MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_LOGON_ERR_LOGONFAILED",g_displayname,"Failed to load components"),ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);

                    g_cb.closeAll();
                    g_cb.initUndo();
                    g_cb		= null;
                    ((Node)ComputerNode).ParentSmartControl.ResumeUpdate();
                    LogUtils.LogToFile(PP_LogTypeEnum.Error, "Logon failed: Failed to load component(s)" );

                    return false;
                }

                #region look for duplicate constants
                // One table holds both CondConstantNum and ExceptConstantNum, so a number must be
                // unique across both kinds of constant. Example: if condition A uses 10 as its
                // exception constant and condition B uses 10 as its condition constant, logon
                // fails on B. A condition whose two numbers are equal fails on its own. This keeps
                // FindCondition(int) unambiguous.
                Hashtable hash = new Hashtable();
                foreach( BaseCondition acondition in this.Conditions )
                {
                    if( hash.ContainsKey(acondition.CondConstantNum) == false )
                        hash.Add(acondition.CondConstantNum,acondition);
                    else
                    {
                        pfm.CloseIt();
                        MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),"Duplicate condition constant (" + acondition.Name + ")",ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
                        LogUtils.LogToFile(PP_LogTypeEnum.Error, "Duplicate condition constant (" + acondition.Name + ")" );

                        return false;
                    }

                    if( hash.ContainsKey(acondition.ExceptConstantNum) == false )
                        hash.Add(acondition.ExceptConstantNum,acondition);
                    else
                    {
                        pfm.CloseIt();
                        MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),"Duplicate exception constant (" + acondition.Name + ")",ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
                        LogUtils.LogToFile(PP_LogTypeEnum.Error, "Duplicate exception constant (" + acondition.Name + ")" );

                        return false;
                    }
                }
                // Actions are checked against the cleared table, so an action number may equal a
                // condition number.
                hash.Clear();
                foreach( BaseAction aaction in this.Actions )
                {
                    if( hash.ContainsKey(aaction.ConstantNum) == false )
                        hash.Add(aaction.ConstantNum,aaction);
                    else
                    {
                        pfm.CloseIt();
                        MessageBox.Show(((Node)ComputerNode).ParentSmartControl.FindForm(),"Duplicate action constant (" + aaction.Name + ")",ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Error);
                        LogUtils.LogToFile(PP_LogTypeEnum.Error, "Duplicate action constant (" + aaction.Name + ")" );

                        return false;
                    }
                }
                #endregion
                
                ((Node)ComputerNode).ParentSmartControl.ResumeUpdate();
           
                bsuspended = false;
                // From here on g_isconnected is true. An exception in the remaining steps is still
                // shown, but Connect then returns true and keeps the connection. Image index 2
                // marks a connected server; Disconnect sets it back to 1.
                g_isconnected			= true;
                ((Node)ComputerNode).ImageIndex = 2;
                pfm.CloseIt();

                // On first configuration, if PP4_USERS has no row with USER_ID>0, the users
                // component's new-item wizard opens. Nothing happens if that component wasn't
                // loaded.
                if( bInitConfig && DataUtils.RowExistsInTable(Codebase,"PP4_USERS","USER_ID>0") == false )
                {
                    PP_Component      comp = FindComponent("PP4_USERS.DLL");
                    if( comp != null )
                    {
                        comp.ParentFolder.NewItemWizard(string.Empty);
                    }
                }
            }
            catch( Exception ex )
            {
                // Before connection, the progress form is closed and tree updates are resumed
                // first, so the exception dialog isn't blocked or left behind a frozen tree.
                if( g_isconnected == false )
                {
                    pfm.CloseIt();
                    if( bsuspended )
                        ((Node)ComputerNode).ParentSmartControl.ResumeUpdate();
                }
                frmException frm = new frmException(ex,this);
                frm.ShowDialog();
                // The connection is released only when logon had not completed. An exception after
                // connection falls through to the success log below.
                if( g_isconnected == false )
                {
                    if( g_cb != null )
                    {
                        g_cb.closeAll();
                        g_cb.initUndo();
                        g_cb		= null;
                    }
                    LogUtils.LogToFile(PP_LogTypeEnum.Error, "Logon failed: " + ex.Message );
                    return false;
                }
            }

            LogUtils.LogToFile("Logon completed:" + this.IP );
            return true;
        }


        /// <summary>
        /// Builds the 25-entry path list and loads each existing file that exposes a licensed
        /// descriptor, adding tree nodes and folders as it goes. It then rebuilds the condition and
        /// action lists in constant-number order. Returns true whenever it completes; exceptions
        /// propagate to Connect.
        /// </summary>
        private bool LoadComponents( ProgressFormEx progform,bool bInitConfig)
        {
            string[] componentfiles = null;

            // When the registry value DontUseComponentPath is "1", the list uses fixed absolute
            // paths and ComponentPath is set. Otherwise the files are taken from the ComponentPath
            // registry folder.
            if( RegUtils.GetPPString("DontUseComponentPath").Equals("1") == true )
            {
                componentfiles		    = new string[25];
                componentfiles[0]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_RuleParent\bin\Debug\PP4_RuleParent.DLL";
                componentfiles[1]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Rules\bin\Debug\PP4_Rules.DLL";
                componentfiles[2]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Disclaimers\bin\Debug\PP4_Disclaimers.DLL";
                componentfiles[3]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Compression\bin\Debug\PP4_Compression.DLL";
                componentfiles[4]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_AntiSpam\bin\Debug\PP4_AntiSpam.DLL";
                componentfiles[5]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_AntiVirus\bin\Debug\PP4_AntiVirus.DLL";
                componentfiles[6]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Kaspersky\bin\Debug\PP4_Kaspersky.DLL";
                componentfiles[7]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Filters\bin\Debug\PP4_Filters.DLL";
                componentfiles[8]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Templates\bin\Debug\PP4_Templates.DLL";
                componentfiles[9]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Folders\bin\Debug\PP4_Folders.DLL";
                componentfiles[10]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_History\bin\Debug\PP4_History.DLL";
                componentfiles[11]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Events\bin\Debug\PP4_Events.DLL";
                componentfiles[12]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Reports\bin\Debug\PP4_Reports.DLL";
                componentfiles[13]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Tools\bin\Debug\PP4_Tools.DLL";
                componentfiles[14]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Options\bin\Debug\PP4_Options.DLL";
                componentfiles[15]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Backup\bin\Debug\PP4_Backup.DLL";
                componentfiles[16]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Agents\bin\Debug\PP4_Agents.DLL";
                componentfiles[17]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_AutoReply\bin\Debug\PP4_AutoReply.DLL";
                componentfiles[18]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_POP3\bin\Debug\PP4_POP3.DLL";
                componentfiles[19]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Languages\bin\Debug\PP4_Languages.DLL";
                componentfiles[20]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_AttachMaps\bin\Debug\PP4_AttachMaps.DLL";
                componentfiles[21]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Schedules\bin\Debug\PP4_Schedules.DLL";
                componentfiles[22]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Stationary\bin\Debug\PP4_Stationary.DLL";
                componentfiles[23]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Users\bin\Debug\PP4_Users.DLL";
                componentfiles[24]		= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_ARCHIVE\bin\Debug\PP4_ARCHIVE.DLL";
                g_componentpath			= "c:\\";
            }
            else
            {
                string sfoldername	= MiscUtils.StripBackslash(RegUtils.GetPPString("ComponentPath"));

                // Order matters. A component naming a parent through HasParentComponent only finds
                // it if the parent appears earlier in this list. Otherwise ParentComponent stays
                // null and its node goes directly under the computer node.
                componentfiles		    = new string[25];
                componentfiles[0]		= sfoldername + "\\PP4_RuleParent.DLL";
                componentfiles[1]		= sfoldername + "\\PP4_Rules.DLL";
                componentfiles[2]		= sfoldername + "\\PP4_Disclaimers.DLL";
                componentfiles[3]		= sfoldername + "\\PP4_Compression.DLL";
                componentfiles[4]		= sfoldername + "\\PP4_AntiSpam.DLL";
                componentfiles[5]		= sfoldername + "\\PP4_AntiVirus.DLL";
                componentfiles[6]		= sfoldername + "\\PP4_Kaspersky.DLL";
                componentfiles[7]		= sfoldername + "\\PP4_Filters.DLL";
                componentfiles[8]		= sfoldername + "\\PP4_Templates.DLL";
                componentfiles[9]		= sfoldername + "\\PP4_Folders.DLL";
                componentfiles[10]		= sfoldername + "\\PP4_History.DLL";
                componentfiles[11]		= sfoldername + "\\PP4_Events.DLL";
                componentfiles[12]		= sfoldername + "\\PP4_Reports.DLL";
                componentfiles[13]		= sfoldername + "\\PP4_Tools.DLL";
                componentfiles[14]		= sfoldername + "\\PP4_Options.DLL";
                componentfiles[15]		= sfoldername + "\\PP4_Backup.DLL";
                componentfiles[16]		= sfoldername + "\\PP4_Agents.DLL";
                componentfiles[17]		= sfoldername + "\\PP4_AutoReply.DLL";
                componentfiles[18]		= sfoldername + "\\PP4_POP3.DLL";
                componentfiles[19]		= sfoldername + "\\PP4_Languages.DLL";
                componentfiles[20]		= sfoldername + "\\PP4_AttachMaps.DLL";
                componentfiles[21]		= sfoldername + "\\PP4_Schedules.DLL";
                componentfiles[22]		= sfoldername + "\\PP4_Stationary.DLL";
                componentfiles[23]		= sfoldername + "\\PP4_Users.DLL";
                componentfiles[24]		= sfoldername + "\\PP4_ARCHIVE.DLL";
            }

            // Backslashes are replaced with the platform separator; on Windows the paths are
            // unchanged.
            for( int i = 0; i < componentfiles.Length; i++ )
                componentfiles[i] = componentfiles[i].Replace('\\', System.IO.Path.DirectorySeparatorChar);

            // The status bar is sized to all 25 entries. StepStatus runs for missing files too, so
            // the bar still reaches the end.
            if( progform != null )
                progform.ShowStatus(componentfiles.Length);

            #region load UI components
            // Missing files are skipped silently; the status bar still advances for them.
            foreach( string scomponentfile in componentfiles )
            {
                if( System.IO.File.Exists(scomponentfile) == true )
                {
                    progform.UpdateDetailMessage(MiscUtils.ExtractFilename(scomponentfile));

                    // Loads the assembly and looks up the descriptor type by its full name. An
                    // assembly without that type is ignored.
                    System.Reflection.Assembly resourcedll		= System.Reflection.Assembly.LoadFrom(scomponentfile);
                    object[] aParam                             = new object[1];
                    aParam[0]					                = this;

                    Type mytype = resourcedll.GetType("QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor");
                    if( mytype != null )
                    {
                        // The descriptor's constructor receives this computer as its only
                        // argument. A descriptor whose LicenseIsValid is false is skipped entirely
                        // and adds no component, conditions, actions or nodes.
                        BaseComponentDescriptor odescriptor         = (BaseComponentDescriptor)System.Activator.CreateInstance(mytype,aParam);
                        if( odescriptor.LicenseIsValid == true )
                        {
                            PP_Component         ocomponent				= new PP_Component(this,resourcedll,odescriptor);
                            g_components.Add(ocomponent);
                            // Conditions and actions are appended in load order through the shared
                            // lists; they are sorted after the loop.
                            odescriptor.AddConditions(ref g_conditions);
                            odescriptor.AddActions(ref g_actions);

                            Int32 icomponentid = 0;
                            if( ocomponent.RegisterComponent(bInitConfig, out icomponentid) == true )
                            {
                                // A zero id means no folder or node is created, although the
                                // component and its conditions and actions stay loaded.
                                if( icomponentid != 0 )
                                {
                                    Node	ocomponentnode		= null;

                                    // The icon is appended to the control's shared image list and
                                    // the node uses the last index. Example: with 7 images, Add
                                    // makes Count 8, so ImageIndex becomes 7.
                                    if( ocomponent.ComponentDescriptor.ShowComponentIcon() == true )
                                    {
                                        ocomponentnode			= new Node();
                                        (ocomponentnode).UseMnemonic    = false;
                                        (ocomponentnode).Text			= ocomponent.ComponentDescriptor.Name;
                                        (ocomponentnode).Tag			= ocomponent;
                                        (ComputerNode).ParentSmartControl.ItemsImageList.Images.Add(ocomponent.ComponentDescriptor.ComponentIcon);
                                        (ocomponentnode).ImageIndex		= (ComputerNode).ParentSmartControl.ItemsImageList.Images.Count-1;

                                        string sparentcomponent			= "";
                                        if( ocomponent.ComponentDescriptor.HasParentComponent(out sparentcomponent) == true )
                                            ocomponent.ParentComponent	= FindComponent(sparentcomponent);
                                    }

                                    // Every registered component gets a root folder with parent -1
                                    // and type "PARENT". Components without an icon get one with a
                                    // null node.
                                    ocomponent.ParentFolder         = new PP_Folder(ocomponent,icomponentid,-1,"PARENT",ocomponent.ComponentDescriptor.Name,ocomponent.ComponentDescriptor.Description,ocomponentnode);

                                    if( ocomponent.ComponentDescriptor.ShowComponentIcon() == true )
                                    {
                                        // A child component's node goes under its parent's root
                                        // folder node, so the parent must already have its folder
                                        // and node.
                                        if( ocomponent.ParentComponent != null )
                                            ocomponent.ParentComponent.ParentFolder.FolderNode.Items.Add(ocomponentnode);
                                        else
                                            ComputerNode.Items.Add(ocomponentnode);

                                        ocomponentnode.Expanded     = false;
                                    
                                        // This component's folders are read from PP4_FOLDERS
                                        // starting at its root folder id, then every level under
                                        // its node is sorted by text.
                                        Data4 foldertable				= new Data4(Codebase,"PP4_FOLDERS");
                                        this.CreateChildFolders(foldertable,ocomponent,ocomponentnode,ocomponent.ParentFolder.FolderID);
                                        foldertable.close();

                                        this.SortChildFolders(ocomponentnode);

                                        // Adding a child node can leave the parent's level out of
                                        // order, so the parent is re-sorted when the descriptor
                                        // asks for it.
                                        if(( ocomponent.ParentComponent != null )&&( ocomponent.ComponentDescriptor.ResortParentFolders == true ))
                                            this.SortChildFolders(ocomponent.ParentComponent.ParentFolder.FolderNode);

                                        ComputerNode.Expanded		= true;
                                    }
                                }
                            }
                        }
                    }
                }

                if( progform != null )
                    progform.StepStatus();
            }
            #endregion

            // reorder conditions and actions
            float		fcondsort;
            // Conditions are keyed by constant number as a float. A clash adds 0.001 until the key
            // is free, so equal numbers keep their load order. Example: two conditions numbered 5
            // get keys 5.0 and 5.001, and a third gets 5.002. SortedList enumerates the keys in
            // ascending order.
            SortedList	hash = new SortedList();
            foreach( BaseCondition condition in g_conditions )
            {
                fcondsort = Convert.ToSingle(condition.CondConstantNum);
                while( hash.ContainsKey(fcondsort) == true )
                    fcondsort=fcondsort + 0.001F;
                hash.Add(fcondsort,condition);
            }
            // A new list replaces the old one, so references to the old list taken earlier are not
            // updated.
            g_conditions = new ArrayList();
            foreach( DictionaryEntry pair in hash )
            {
                g_conditions.Add(pair.Value);
            }

            // Same ordering scheme for actions, keyed on ConstantNum.
            hash					= new SortedList();
            float		factionsort;
            foreach( BaseAction action in g_actions )
            {
                factionsort			= Convert.ToSingle(action.ConstantNum);
                while( hash.ContainsKey(factionsort) == true )
                    factionsort		= factionsort + 0.001F;
                hash.Add(factionsort,action);
            }
            g_actions				= new ArrayList();
            foreach( DictionaryEntry pair in hash )
            {
                g_actions.Add(pair.Value);
            }

            // Hides the status bar that ShowStatus sized at the start of loading.
            progform.HideStatus();
            return true;
        }

        /// <summary>
        /// Recursively adds folder nodes whose PARENT_ID equals FolderID, in FOLDER_ID order, under
        /// ParentNode. Each level uses a new Relate4set on the same table and frees it when that
        /// level ends.
        /// </summary>
        private void CreateChildFolders( Data4 foldertable,PP_Component Component,Node ParentNode,int FolderID )
        {
            try
            {
                Field4 f_folderid		= new Field4(foldertable,"FOLDER_ID");
                Field4 f_name			= new Field4(foldertable,"NAME");
                Field4 f_type			= new Field4(foldertable,"TYPE");
                Field4 f_desc			= new Field4(foldertable,"DESC");
                Relate4set q			= new Relate4set(foldertable);
                q.querySet("PARENT_ID=" + FolderID.ToString());
                q.sortSet("FOLDER_ID");
                q.top();

                while( q.eof() == 0 )
                {
                    // Folders named %SYSTEM% appear only when the system parameter
                    // SYS_SHOW_SYSTEM_FOLDERS is 1; all other names always pass this test.
                    if(( f_name.str().Equals("%SYSTEM%") == false )||(( f_name.str().Equals("%SYSTEM%") )&&( DataUtils.GetSystemParameterInt(this.Codebase,"SYS_SHOW_SYSTEM_FOLDERS",0) == 1 )))
                    {
                        Node	onode					= new Node();
                        (onode).UseMnemonic      		= false;
                        (onode).Text					= f_name.str();
                        (ComputerNode).ParentSmartControl.ItemsImageList.Images.Add(Component.ComponentDescriptor.ChildFolderIcon(f_type.str()));
                        (onode).ImageIndex				= (ComputerNode).ParentSmartControl.ItemsImageList.Images.Count-1;

                        PP_Folder		obj					= new PP_Folder(Component,f_folderid.getInt(),FolderID,f_type.str(),f_name.str(),f_desc.str(),onode);
                        (onode).Tag						= obj;
					
                        onode.Expanded					= false;

                        // A folder the descriptor hides is neither added nor descended into, so
                        // none of its subfolders appear.
                        if( Component.ComponentDescriptor.FolderVisibility(obj) == true )
                        {
                            (ParentNode).Items.Add(onode);
                            this.CreateChildFolders(foldertable,Component,onode,obj.FolderID);
                        }
                    }
                    q.skip(1);
                }
                q.free();
            }
            catch(Exception ex)
            {
                // Errors are shown and then swallowed. Nodes added before the failure stay in the
                // tree, and the caller continues as if loading succeeded.
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Sorts depth-first: children first, then this level by node text using SortedList's
        /// default string ordering. Every node is removed and re-added in sorted order.
        /// </summary>
        private void SortChildFolders(Node ParentNode)
        {
            foreach( Node onode in (ParentNode).Items )
                this.SortChildFolders(onode);

            SortedList	sortedlist		= new SortedList(ParentNode.Items.Count);
            string		stext;
            int			iappend;
            foreach( Node onode in (ParentNode).Items )
            {
                stext			= onode.Text;
                iappend			= 0;
                // Duplicate texts get a numeric suffix in the sort key only; the node text itself
                // is unchanged. Example: three "Inbox" nodes get keys "Inbox", "Inbox1" and
                // "Inbox2", so they keep their relative order.
                while( sortedlist.ContainsKey(stext) == true )
                {
                    iappend++;
                    stext		= onode.Text + iappend.ToString();
                }
                sortedlist.Add(stext,onode);
            }

            while( ParentNode.Items.Count > 0 )
                ParentNode.Items.RemoveAt(0);
				
            foreach( DictionaryEntry pair in sortedlist )
            {
                Node	onode	= (Node)pair.Value;
                ParentNode.Items.Add(onode);
            }
        }
        /// <summary>
        /// Succeeds only if the support assembly exists, exposes the descriptor type, and its
        /// descriptor is licensed with Type "SUPPORT". Any exception is shown and yields false.
        /// </summary>
        private bool LoadInternalComponent()
        {
            try
            {
                string	scomponent		= "";

                if( RegUtils.GetPPString("DontUseComponentPath").Equals("1") == true )
                {
                    scomponent			= @"D:\Projects\PolicyPatrol\4.0\Administration\Source\PP4_Support\bin\Debug\PP4_Support.DLL";
                }
                else
                {
                    // find support component
                    string sfoldername	= MiscUtils.StripBackslash(RegUtils.GetPPString("ComponentPath"));
                    scomponent			= sfoldername + "\\PP4_Support.DLL";
                }

                if( System.IO.File.Exists(scomponent) == true )
                {		
                    System.Reflection.Assembly resourcedll		= System.Reflection.Assembly.LoadFrom(scomponent);
                    object[] aParam								= new object[1];
                    aParam[0]									= this;

                    Type mytype = resourcedll.GetType("QuariTo.PolicyPatrol.Email.Administration.Components.ComponentDescriptor");
                    if( mytype != null )
                    {
                        BaseComponentDescriptor odescriptor		    = (BaseComponentDescriptor)System.Activator.CreateInstance(mytype,aParam);
                        if(( odescriptor.LicenseIsValid == true )&&( odescriptor.Type.Equals("SUPPORT") == true ))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch( Exception ex )
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
            return false;

        }
        /// <summary>
        /// Ends the session. The Codebase object is closed but kept, the user is cleared and the
        /// tree node's children are removed. The component, condition and action lists stay filled
        /// until the next Connect clears them.
        /// </summary>
        public void Disconnect()
        {
            g_disconnecting = true;
            try
            {
                LogUtils.LogToFile("Logoff started:" + this.IP );

                ProgressFormEx			pfm  = new ProgressFormEx(((Node)ComputerNode).ParentSmartControl.FindForm(),ResourceUtils.GetString("PP_COMPUTERPAD_TASKPAD_DISCONNECT_PROGRESS",DisplayName),false);
                // closeAll followed by initUndo is the same release order that Connect's failure
                // paths use.
                g_cb.closeAll();
                g_cb.initUndo();

                // User becomes null here, not the empty placeholder the constructor creates.
                g_user					= null;

                // Removes component and folder nodes from the tree; their icons stay in the shared
                // image list.
                ComputerNode.Items.Clear();

                g_isconnected			= false;
                ((Node)ComputerNode).ImageIndex = 1;

                pfm.CloseIt();

                LogUtils.LogToFile("Logoff completed:" + this.IP );

            }
            catch(Exception ex)
            {
                frmException frm = new frmException(ex);
                frm.ShowDialog();
            }
            // Reset after the try/catch, so the flag clears even when closing fails.
            g_disconnecting = false;
        }
        /// <summary>
        /// Like FindComponent, but compares in lower case. The result is the same first
        /// case-insensitive match, or null.
        /// </summary>
        public PP_Component GetComponent(string Filename)
        {
            foreach( PP_Component ocomp in this.Components )
            {
                if( ocomp.ComponentDescriptor.Filename.ToLower().Equals(Filename.ToLower()) )
                    return ocomp;
            }
            return null;
        }
    }
}
