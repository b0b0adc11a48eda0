using System;
using System.IO;
using System.Drawing;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes the anti-spam engine component to the administration console.
	/// </summary>
	public partial class ComponentDescriptor : BaseComponentDescriptor
	{
		#region Global Variables
		PP_Computer			g_computer						= null;

		private System.Guid g_guid							= new System.Guid("{CC009452-8734-438B-A7C0-671F138CB894}");
		private string		g_name							= "Anti-Spam Engine";
		private string		g_filename						= "PP4_AntiSpam.DLL";
		private string		g_version						= "4.0.60.16258";
		private string		g_copyright						= "Copyright © 2000-2017 QuariTo, LLC";
		private string		g_type							= "ANTISPAM";
		private string		g_desc							= "This engine was created to protect users from irritating and highly visible Spam.";
		private bool		g_createfolder					= true;
		private bool		g_licenseisvalid				= true;

		private System.Drawing.Image g_componentimage		= null;

		private ucBaseTaskpad g_taskpad						= null;

		private ucBaseTasklist g_dnsbltasklist				= null;
		private ucBaseTasklist g_surbltasklist				= null;
		private ucBaseTasklist g_iptasklist					= null;
		private ucBaseTasklist g_reciptasklist				= null;
		private ucBaseTasklist g_spftasklist				= null;
		private ucBaseTasklist g_bayesiantasklist			= null;
		private ucBaseTasklist g_bwtasklist					= null;
		private ucBaseTasklist g_spamtasklist				= null;
		private ucBaseTasklist g_crtasklist					= null;

		/// <summary>
		/// The console may overwrite these minimum sizes through the setters, and later reads
		/// return whatever was set last.
		/// </summary>
		private System.Drawing.Size g_wizardsize			= new System.Drawing.Size(432, 480);
		private System.Drawing.Size g_propertysize			= new System.Drawing.Size(450, 480);
		#endregion

		#region Component General
        /// <summary>
        /// Gets a value indicating the GUID's for the component set into the referenced PP_Component object.
        /// </summary>
        public override Guid GUID
        {
            get
            {
                // The GUID identifies this component to the console and must stay the same across
                // builds.
                return g_guid;
            }
        }

        /// <summary>
        /// Returns a value indicating the file name for the component set into the referenced PP_Component object.
        /// </summary>
        public override string Filename
        {
            get
            {
                return g_filename;
            }
        }

        /// <summary>
        /// Returns a value indicating the name for the component set into the referenced PP_Component object. 
        /// </summary>
        public override string Name
        {
            get
            {
                return g_name;
            }
        }

        /// <summary>
        /// Returns a value indicating the copywrite for the component set into the referenced PP_Component object.
        /// </summary>
        public override string Copyright
        {
            get
            {
                return g_copyright;
            }
        }

        /// <summary>
        /// Returns a value indicating the version for the component set into the referenced PP_Component object.
        /// </summary>
        public override string Version
        {
            get
            {
                return g_version;
            }
        }

        /// <summary>
        /// Returns a value indicating the description for the component set into the referenced PP_Component object.
        /// </summary>
        public override string Description
        {
            get
            {
                return g_desc;
            }
        }
        
        /// <summary>
        /// Returns a value indicating the type for the component set into the referenced PP_Component object.
        /// </summary>
        public override string Type
        {
            get
            {
                return g_type;
            }
        }

        /// <summary>
        /// Returns a bool value indicating the license status
        /// </summary>
        public override bool LicenseIsValid
        {
            get
            {
                return g_licenseisvalid;
            }
        }

        /// <summary>
        /// Gets the value indicating if the folder should be created
        /// </summary>
        public override bool CreateDefaultFolder
        {
            get
            {
                return g_createfolder;
            }
        }

        /// <summary>
        /// Gets a PP_ChildFolder object relating to the sub folders required for the anti-spam component
        /// </summary>
        public override PP_ChildFolder[] CreateDefaultSubFolders
        {
            get
            {
                // The third argument of each folder is its type code. That code is what
                // ChildFolderIcon, GetDefaultTasklist and FolderVisibility switch on, so renaming
                // one here means renaming the matching cases. The array has exactly 8 slots, so
                // adding a folder means changing the size as well.
                PP_ChildFolder[] subfolders = new PP_ChildFolder[8];
				subfolders[0] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_DNSBL_NAME"),ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_DNSBL_DESC"),"DNSBL");
				subfolders[1] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_SURBL_NAME"),ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_SURBL_DESC"),"SURBL");
				subfolders[2] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_IP_NAME"),ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_IP_DESC"),"IP");
				subfolders[3] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_RECIPVER_NAME"),ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_RECIPVER_DESC"),"RECIP");
				subfolders[4] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_BAYESIAN_NAME"),ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_BAYESIAN_DESC"),"BAYESIAN");
				subfolders[5] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_BWLIST_NAME"),ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_BWLIST_DESC"),"BWLIST");
				subfolders[6] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_SPAMCHAR_NAME"),ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_SPAMCHAR_DESC"),"SPAM");
				subfolders[7] = new PP_ChildFolder(ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_CHALLENGERESPONSE_NAME"),ResourceUtils.GetString("PP4_ANTISPAM_COMPONENT_FOLDER_CHALLENGERESPONSE_DESC"),"CR");
                return subfolders;
            }
        }

        /// <summary>
        /// Returns the component icon
        /// </summary>
        public override System.Drawing.Image ComponentIcon
        {
            get
            {
                // The icon is loaded once and then cached for every later call. The manifest
                // stream is not closed, since an image read with Image.FromStream relies on its
                // stream staying open. If the resource name no longer matches an embedded
                // resource, no stream is returned and the load fails.
                if (g_componentimage == null)
                {
					System.IO.Stream manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Spamblocker16.bmp");
					g_componentimage = System.Drawing.Image.FromStream(manifeststream);
                }
                return g_componentimage;
            }
        }

        /// <summary>
        /// Gets the icon of the child folder
        /// </summary>
        public override System.Drawing.Image ChildFolderIcon(string Type)
        {
            System.IO.Stream manifeststream;
            // Unlike ComponentIcon, a new image is built on every call. Any type code not listed,
            // including the folders' own codes that have no case, falls through to the generic
            // folder icon.
            switch (Type)
            {
                case "DNSBL":
                    manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.DNSBL16.bmp");
					return System.Drawing.Image.FromStream(manifeststream);
				case "SURBL":
                    manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.SURBL16.bmp");
					return System.Drawing.Image.FromStream(manifeststream);
				case "IP":
                    manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.IP16.bmp");
					return System.Drawing.Image.FromStream(manifeststream);
				case "BAYESIAN":
                    manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Bayesianfilters16.bmp");
					return System.Drawing.Image.FromStream(manifeststream);
				case "SPAM":
                    manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Spamchar16.bmp");
					return System.Drawing.Image.FromStream(manifeststream);
				case "RECIP":
                    manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Address-verification16.bmp");
					return System.Drawing.Image.FromStream(manifeststream);
				case "BWLIST":
                    manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.White-Black-lists16.bmp");
					return System.Drawing.Image.FromStream(manifeststream);
				// SPF_ICO is not a folder type. It exists so the SPF and sender-callout property
				// pages can get an icon through this method.
				case "SPF_ICO":
                    manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Address-verification16.ICO");
					return System.Drawing.Image.FromStream(manifeststream);
				case "CR":
                    manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Challenge-response16.bmp");
					return System.Drawing.Image.FromStream(manifeststream);
            }

			manifeststream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp");
			return System.Drawing.Image.FromStream(manifeststream);
        }
        #endregion

        #region Taskpad and Tasklists
        /// <summary>
        /// Returns a the Default Taskpad for a component.
        /// </summary>
        /// <param name="Component">A PP_Component object for which to get the appropriate taskpad.</param>
        /// <returns>A ucBaseTaskpad User Control object for the specified component.</returns>
        public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
        {
            // The taskpad is built on the first call and reused afterwards. Only the first call's
            // status bar handler is kept, and Component is not used.
            if (g_taskpad == null)
            {
                g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
            }
            return g_taskpad;
        }

        /// <summary>
        /// Returns a the Default Tasklist for a PP_Folder.
        /// </summary>
        /// <param name="Folder">PP_Folder object to base the tasklist on.</param>
        /// <returns>A ucBaseTasklist User Control object for the specified folder.</returns>
        public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Folder Folder)
        {
            // Each folder type keeps a single tasklist, built on first request and reused. The
            // status bar handler from later calls is ignored. A type without a case gets null, and
            // Folder must not be null because its Type is read directly.
            switch (Folder.Type)
            {
                case "DNSBL":
                    if (g_dnsbltasklist == null)
                    {
                        g_dnsbltasklist = new ucDNSBLTasklist(StatusbarEventHandler);
                    }
                    return g_dnsbltasklist;
                case "SURBL":
                    if (g_surbltasklist == null)
                    {
                        g_surbltasklist = new ucSURBLTasklist(StatusbarEventHandler);
                    }
                    return g_surbltasklist;
                case "IP":
                    if (g_iptasklist == null)
                    {
                        g_iptasklist = new ucIPTasklist(StatusbarEventHandler);
                    }
                    return g_iptasklist;
                case "RECIP":
                    if (g_reciptasklist == null)
                    {
                        g_reciptasklist = new ucRecipTasklist(StatusbarEventHandler);
                    }
                    return g_reciptasklist;
                // SPF has a tasklist here even though CreateDefaultSubFolders creates no SPF
                // folder.
                case "SPF":
                    if (g_spftasklist == null)
                    {
                        g_spftasklist = new ucSPFTasklist(StatusbarEventHandler);
                    }
                    return g_spftasklist;
                case "BAYESIAN":
                    if (g_bayesiantasklist == null)
                    {
                        g_bayesiantasklist = new ucBayesianTasklist(StatusbarEventHandler);
                    }
                    return g_bayesiantasklist;
                case "BWLIST":
                    if (g_bwtasklist == null)
                    {
                        g_bwtasklist = new ucBWListTasklist(StatusbarEventHandler);
                    }
                    return g_bwtasklist;
                case "SPAM":
                    if (g_spamtasklist == null)
                    {
                        g_spamtasklist = new ucSpamcharTasklist(StatusbarEventHandler);
                    }
                    return g_spamtasklist;
                case "CR":
                    if (g_crtasklist == null)
                    {
                        g_crtasklist = new ucChallengeResponseTasklist(StatusbarEventHandler);
                    }
                    return g_crtasklist;
            }
            return null;
        }

		/// <summary>
		/// manages a situation where a folder should only be visible under certain conditions
		/// returns true for no action.
		/// </summary>
		public override bool FolderVisibility(PP_Folder Folder)
		{
			// Only the challenge-response folder is conditional. It is shown when the registry
			// value CRInstalled reads "1", which is read from the local registry or from the
			// folder's computer depending on IsLocal. Every other type is always visible.
			if(Folder.Type.Equals("CR"))
			{
				if(Folder.Component.Computer.IsLocal == true)
				{
					return RegUtils.GetPPString("CRInstalled").Equals("1");
				}
				else
				{
					// For a remote console the value is read from that computer, so the folder
					// follows what is installed there, not on the machine running the console.
					return RegUtils.GetPPStringEx(Folder.Component.Computer, "CRInstalled").Equals("1");
				}
			}

			/* End of the default path */
			return true;
		}
		#endregion

        #region Wizards and Property Pages
        /// <summary>
        /// Returns a Size object containing the appropriate minimum size of a wizard in the component
        /// </summary>
        public override System.Drawing.Size MinimumWizardSize
        {
            get
            {
                return g_wizardsize;
            }
            set
            {
                g_wizardsize = value;
            }
        }

        /// <summary>
        /// Returns a Size object containing the appropriate minimum size of a property pages dialog for the component
        /// </summary>
        public override System.Drawing.Size MinimumPropertiesSize
        {
            get
            {
                return g_propertysize;
            }
            set
            {
                g_propertysize = value;
            }
        }

        /// <summary>
        /// Returns the first wizard step, used when wizard is opened
        /// </summary>
        public override BaseUCWizard GetFirstWizardStep()
        {
            // This component has no creation wizard, so null is returned.
            return null;
        }

        /// <summary>
        /// Returns the property pages based on the type
        /// </summary>
        public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type)
        {
            // A type with no case returns null, not an empty array. The pages are returned in
            // array order. Most sets end with ucStepModified, while the IP blocklist, allowlist,
            // Bayesian, report, SPF, callout and exclusion sets do not.
            System.Windows.Forms.Control[] controls = null;
            switch (Type)
            {
                case "DNSBL":
                    controls = new System.Windows.Forms.Control[3];
                    controls[0] = new ucStep1_DNSBL();
                    controls[1] = new ucStep3_DNSBL();
                    controls[2] = new ucStepModified();
                    break;

                case "SURBL":
                    controls = new System.Windows.Forms.Control[3];
                    controls[0] = new ucStep1_SURBL();
                    controls[1] = new ucStep3_SURBL();
                    controls[2] = new ucStepModified();
                    break;

                // The RECIP_ variants share only the closing ucStepModified page. Each has its own
                // second-step page.
                case "RECIP_AD":
                    controls = new System.Windows.Forms.Control[2];
                    controls[0] = new ucStep2_RECIP_AD();
                    controls[1] = new ucStepModified();
                    break;

                case "RECIP_EX55":
                    controls = new System.Windows.Forms.Control[2];
                    controls[0] = new ucStep2_RECIP_EX55();
                    controls[1] = new ucStepModified();
                    break;

                case "RECIP_LDAP":
                    controls = new System.Windows.Forms.Control[2];
                    controls[0] = new ucStep2_RECIP_LDAP();
                    controls[1] = new ucStepModified();
                    break;

                case "RECIP_FILTER":
                    controls = new System.Windows.Forms.Control[2];
                    controls[0] = new ucStep2_RECIP_FILTER();
                    controls[1] = new ucStepModified();
                    break;

                case "IPRNG":
                    controls = new System.Windows.Forms.Control[4];
                    controls[0] = new ucStep1_IPRNG();
                    controls[1] = new ucStep2_IPRNG();
                    controls[2] = new ucStep4_IPRNG();
                    controls[3] = new ucStepModified();
                    break;

                // The blocklist and allowlist range pages reuse the first IPRNG step. Only the
                // blocklist adds an action page.
                case "IPRNGBLACKLIST":
                    controls = new System.Windows.Forms.Control[2];
                    controls[0] = new ucStep1_IPRNG();
                    controls[1] = new ucStep_Action();
                    break;

                case "IPRNGWHITELIST":
                    controls = new System.Windows.Forms.Control[1];
                    controls[0] = new ucStep1_IPRNG();
                    break;

                case "BAYESIAN":
                    controls = new System.Windows.Forms.Control[1];
                    controls[0] = new ucStep_Action();
                    break;

                case "SPAM_HEADER":
                    controls = new System.Windows.Forms.Control[2];
                    controls[0] = new ucStep1_Bayesian();
                    controls[1] = new ucStep_Action();
                    break;

				case "ASREPORT":
					controls = new System.Windows.Forms.Control[1];
					controls[0] = new ucStep_ASReport();
					break;

                case "SPF":
                    controls = new System.Windows.Forms.Control[3];
					// The action ids passed to these pages must match ACT_ID values seeded into
					// PP4_ASACTIONS in CreateTableStructure (1000040 to 1000042). If an id here
					// changes without the seed changing, the page points at a record that is never
					// created.
					controls[0] = new ucStep_Action(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_TABNOSPF"), "1000040", this.ChildFolderIcon("SPF_ICO"));
					controls[1] = new ucStep_Action(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_TABSPFSOFTFAIL"), "1000041", this.ChildFolderIcon("SPF_ICO"));
					controls[2] = new ucStep_Action(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPF_STEP_TABSPFFAIL"), "1000042", this.ChildFolderIcon("SPF_ICO"));
                    break;

                case "SENDERCALLOUT":
                    controls = new System.Windows.Forms.Control[3];
					// These ids must likewise match the seeded records 1000060 to 1000062. The
					// SPF_ICO icon is reused here, so changing that case in ChildFolderIcon
					// affects both page sets.
					controls[0] = new ucStep_Action(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SENDERCALLOUT_STEP_TABNOMXRECORD"), "1000060", this.ChildFolderIcon("SPF_ICO"));
					controls[1] = new ucStep_Action(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SENDERCALLOUT_STEP_TABNOCONN"), "1000061", this.ChildFolderIcon("SPF_ICO"));
					controls[2] = new ucStep_Action(ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SENDERCALLOUT_STEP_TABRECIPREJECT"), "1000062", this.ChildFolderIcon("SPF_ICO"));
                    break;

				case "ASEXCLUSIONS":
					controls = new System.Windows.Forms.Control[3];
					controls[0] = new ucStep_ConfigExcludeIP();
					controls[1] = new ucStep_ConfigExcludeHelo();
					controls[2] = new ucStep_ConfigDMZ();
					break;
			}
            return controls;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds each engine table that cannot be opened, then makes sure the default
        /// PP4_ASACTIONS records exist. Existing tables and records are never rebuilt, so repeat
        /// calls only fill in what is missing. Returns false as soon as a table fails to create.
        /// </summary>
        public override bool CreateTableStructure(CodeBase.Code4 cb)
        {
			CodeBase.Data4 d = new CodeBase.Data4();
			// The field and tag builders are replaced for each table below, so no column or index
			// definition carries over from one table to the next.
			CodeBase.Field4info f = new CodeBase.Field4info(ref cb);
			CodeBase.Tag4info t = new CodeBase.Tag4info(cb);
	
			#region Table PP4_DNSBL
			d.open(ref cb, "PP4_DNSBL");
			// A nonzero error code after open is taken to mean the table is not there yet, and
			// only then is it built. The code is reset before building so the stale open error
			// does not make the following add and create calls report failure.
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;
				
				// Setup the table structure
				f.add("DNSBL_ID", 'N', 10, 0, 1);
				f.add("NAME", 'W', 200, 0, 1);
				f.add("DESC", 'W', 400, 0, 1);
				f.add("TYPE", 'N', 1, 0, 1);
				f.add("ENABLE", 'N', 1, 0, 1);
				f.add("HOST", 'C', 100, 0, 1);
				f.add("PROC_NEXT", 'N', 1, 0, 1);
				f.add("ORDER_ID", 'N', 10, 0, 1);
				f.add("ARCHIVE", 'N', 1, 0, 1);
				f.add("ARCHIVE_ID", 'N', 10, 0, 1);
				f.add("ARCH_ALL", 'N', 1, 0, 1);
				f.add("FOLDER_ID", 'N', 10, 0, 1);
				f.add("C_DATE", 'C', 15, 0, 1);
				f.add("C_USER", 'W', 100, 0, 1);
				f.add("LM_DATE", 'C', 15, 0, 1);
				f.add("LM_USER", 'W', 100, 0, 1);

				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_PK", "DNSBL_ID", "", 20, 0);
				t.add("TAG_TYPE", "TYPE", "", 0, 0);
				t.add("TAG_ENABLE", "ENABLE", "", 0, 0);
				t.add("TAG_HOST", "HOST", "", 0, 0);
				t.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_DNSBL", ref f, ref t);
				// Creation stops at the first table that fails to build, and false is returned.
				// Tables built earlier stay in place. Because every table is opened first, a later
				// call only builds what is still missing.
				if (d.isValid() == 0) { return false; }
			}
			// The table is closed whether it was opened or just created, so the next table can
			// reuse d.
			d.close();
			#endregion Table PP4_DNSBL

			#region Table PP4_DNSBL_RETURNS
			// New Data4, Field4info and Tag4info objects for each table keep the previous table's
			// definitions out of this one.
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_DNSBL_RETURNS");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;
				
				// Setup the table structure
				f.add("DNSBL_ID", 'N', 10, 0, 1);
				f.add("RET", 'C', 20, 0, 1);
				f.add("RET_HASH", 'N', 15, 0, 1);
				f.add("RET_AHASH", 'C', 41, 0, 1);
				
				// The action columns from PRI_ACTION to MAN_ID are the same set used in
				// PP4_IP_ACTIONS and PP4_ASACTIONS. Keep them in step if one changes.
				f.add("PRI_ACTION", 'N', 1, 0, 1);
				f.add("PRI_DATA", 'C', 100, 0, 1);
				
				f.add("ACT_HEAD", 'N', 1, 0, 1);
				f.add("HEAD_NAME", 'C', 100, 0, 1);
				f.add("HEAD_VALUE", 'C', 100, 0, 1);
				
				f.add("ACT_TAG", 'N', 1, 0, 1);
				f.add("TAG_ID", 'N', 10, 0, 1);

				f.add("ACT_SCL", 'N', 1, 0, 1);
				f.add("SCL_VALUE", 'N', 2, 0, 1);

				f.add("ACT_BLKLST", 'N', 1, 0, 1);

				f.add("NOT_FROM", 'C', 100, 0, 1);
				f.add("NOT_SND", 'N', 1, 0, 1);
				f.add("SND_ID", 'N', 10, 0, 1);
				f.add("NOT_SMAN", 'N', 1, 0, 1);
				f.add("SMAN_ID", 'N', 10, 0, 1);
				f.add("NOT_ADM", 'N', 1, 0, 1);
				f.add("ADM_ID", 'N', 10, 0, 1);
				f.add("NOT_OTH", 'N', 1, 0, 1);
				f.add("OTH_ID", 'N', 10, 0, 1);
				f.add("OTH_EMAIL", 'C', 100, 0, 1);
				f.add("NOT_RCP", 'N', 1, 0, 1);
				f.add("RCP_ID", 'N', 10, 0, 1);
				f.add("NOT_MAN", 'N', 1, 0, 1);
				f.add("MAN_ID", 'N', 10, 0, 1);

				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_PK", "DNSBL_ID", "", 0, 0);
				t.add("TAG_RET", "RET", "", 0, 0);
				t.add("TAG_HASH", "RET_HASH", "", 0, 0);
				t.add("TAG_AHASH", "RET_AHASH", "", 0, 0);

				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_DNSBL_RETURNS", ref f, ref t);
				if (d.isValid() == 0) { return false; }
			}
			d.close();
			#endregion Table PP4_DNSBL_RETURNS

			#region Table PP4_SURBL
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_SURBL");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;
				
				// Setup the table structure
				f.add("SURBL_ID", 'N', 10, 0, 1);
				f.add("NAME", 'W', 200, 0, 1);
				f.add("DESC", 'W', 400, 0, 1);
				f.add("TYPE", 'N', 1, 0, 1);
				f.add("ENABLE", 'N', 1, 0, 1);
				f.add("HOST", 'C', 100, 0, 1);
				f.add("PROC_NEXT", 'N', 1, 0, 1);
				f.add("ORDER_ID", 'N', 10, 0, 1);
				f.add("ARCHIVE", 'N', 1, 0, 1);
				f.add("ARCHIVE_ID", 'N', 10, 0, 1);
				f.add("ARCH_ALL", 'N', 1, 0, 1);
				f.add("FOLDER_ID", 'N', 10, 0, 1);
				f.add("C_DATE", 'C', 15, 0, 1);
				f.add("C_USER", 'W', 100, 0, 1);
				f.add("LM_DATE", 'C', 15, 0, 1);
				f.add("LM_USER", 'W', 100, 0, 1);

				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_PK", "SURBL_ID", "", 20, 0);
				t.add("TAG_TYPE", "TYPE", "", 0, 0);
				t.add("TAG_ENABLE", "ENABLE", "", 0, 0);
				t.add("TAG_HOST", "HOST", "", 0, 0);
				t.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_SURBL", ref f, ref t);
				if (d.isValid() == 0) { return false; }
			}
			d.close();
			#endregion Table PP4_SURBL

			#region Table PP4_SURBL_RETURNS
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_SURBL_RETURNS");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;
				
				// Setup the table structure
				f.add("SURBL_ID", 'N', 10, 0, 1);
				f.add("RET", 'C', 20, 0, 1);
				f.add("RET_HASH", 'N', 15, 0, 1);
				f.add("RET_AHASH", 'C', 41, 0, 1);
				
				f.add("PRI_ACTION", 'N', 1, 0, 1);
				f.add("PRI_DATA", 'C', 100, 0, 1);
				
				f.add("ACT_HEAD", 'N', 1, 0, 1);
				f.add("HEAD_NAME", 'C', 100, 0, 1);
				f.add("HEAD_VALUE", 'C', 100, 0, 1);
				
				f.add("ACT_TAG", 'N', 1, 0, 1);
				f.add("TAG_ID", 'N', 10, 0, 1);

				f.add("ACT_SCL", 'N', 1, 0, 1);
				f.add("SCL_VALUE", 'N', 2, 0, 1);

				f.add("ACT_BLKLST", 'N', 1, 0, 1);

				f.add("NOT_FROM", 'C', 100, 0, 1);
				f.add("NOT_SND", 'N', 1, 0, 1);
				f.add("SND_ID", 'N', 10, 0, 1);
				f.add("NOT_SMAN", 'N', 1, 0, 1);
				f.add("SMAN_ID", 'N', 10, 0, 1);
				f.add("NOT_ADM", 'N', 1, 0, 1);
				f.add("ADM_ID", 'N', 10, 0, 1);
				f.add("NOT_OTH", 'N', 1, 0, 1);
				f.add("OTH_ID", 'N', 10, 0, 1);
				f.add("OTH_EMAIL", 'C', 100, 0, 1);
				f.add("NOT_RCP", 'N', 1, 0, 1);
				f.add("RCP_ID", 'N', 10, 0, 1);
				f.add("NOT_MAN", 'N', 1, 0, 1);
				f.add("MAN_ID", 'N', 10, 0, 1);

				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_PK", "SURBL_ID", "", 0, 0);
				t.add("TAG_RET", "RET", "", 0, 0);
				t.add("TAG_HASH", "RET_HASH", "", 0, 0);
				t.add("TAG_AHASH", "RET_AHASH", "", 0, 0);

				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_SURBL_RETURNS", ref f, ref t);
				if (d.isValid() == 0) { return false; }
			}
			d.close();
			#endregion Table PP4_SURBL_RETURNS

			#region Table PP4_RECIPVER
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_RECIPVER");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;
				
				// Setup the table structure
				f.add("RECIP_ID", 'N', 10, 0, 1);
				f.add("TYPE", 'N', 1, 0, 1);
				f.add("ENABLE", 'N', 1, 0, 1);
				f.add("ANY_DOMAIN", 'N', 1, 0, 1);
				f.add("DOMAIN", 'C', 100, 0, 1);
				// DOM_HASH is a 100-wide character column here, whereas RET_HASH in the returns
				// tables is numeric.
				f.add("DOM_HASH", 'C', 100, 0, 1);
				f.add("DOM_AHASH", 'C', 41, 0, 1);
				f.add("HAS_WLDCRD", 'N', 1, 0, 1);
				f.add("DOM_REGEX", 'C', 100, 0, 1);
				f.add("DEF_SERVER", 'N', 1, 0, 1);
				f.add("SERVER", 'W', 100, 0, 1);
				f.add("PATH", 'W', 1000, 0, 1);
				f.add("SEARCH_SUB", 'N', 1, 0, 1);
				f.add("ORDER_ID", 'N', 10, 0, 1);
				f.add("ARCHIVE", 'N', 1, 0, 1);
				f.add("ARCHIVE_ID", 'N', 10, 0, 1);
				f.add("ARCH_ALL", 'N', 1, 0, 1);
				f.add("FOLDER_ID", 'N', 10, 0, 1);
				f.add("C_DATE", 'C', 15, 0, 1);
				f.add("C_USER", 'W', 100, 0, 1);
				f.add("LM_DATE", 'C', 15, 0, 1);
				f.add("LM_USER", 'W', 100, 0, 1);

				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_PK", "RECIP_ID", "", 20, 0);
				t.add("TAG_TYPE", "TYPE", "", 0, 0);
				t.add("TAG_ENABLE", "ENABLE", "", 0, 0);
				t.add("TAG_DOM", "DOMAIN", "", 0, 0);
				t.add("TAG_HASH", "DOM_HASH", "", 0, 0);
				t.add("TAG_AHASH", "DOM_AHASH", "", 0, 0);
				t.add("TAG_WLDCRD", "HAS_WLDCRD", "", 0, 0);
				t.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				// Only the tag list held in t when create is called is applied to the table.

				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_RECIPVER", ref f, ref t);
				if (d.isValid() == 0) { return false; }
			}
			d.close();
			#endregion Table PP4_RECIPVER

			#region Table PP4_IP_ACTIONS
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_IP_ACTIONS");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;

				// Setup the table structure
				f.add("IPACT_ID", 'N', 10, 0, 1);
				f.add("NAME", 'W', 200, 0, 1);
				f.add("DESC", 'W', 400, 0, 1);
				f.add("TYPE", 'N', 1, 0, 1);
				f.add("ENABLE", 'N', 1, 0, 1);
				
				f.add("PRI_ACTION", 'N', 1, 0, 1);
				f.add("PRI_DATA", 'C', 100, 0, 1);
				
				f.add("ACT_HEAD", 'N', 1, 0, 1);
				f.add("HEAD_NAME", 'C', 100, 0, 1);
				f.add("HEAD_VALUE", 'C', 100, 0, 1);
				
				f.add("ACT_TAG", 'N', 1, 0, 1);
				f.add("TAG_ID", 'N', 10, 0, 1);

				f.add("ACT_SCL", 'N', 1, 0, 1);
				f.add("SCL_VALUE", 'N', 2, 0, 1);

				f.add("ACT_BLKLST", 'N', 1, 0, 1);

				f.add("NOT_FROM", 'C', 100, 0, 1);
				f.add("NOT_SND", 'N', 1, 0, 1);
				f.add("SND_ID", 'N', 10, 0, 1);
				f.add("NOT_SMAN", 'N', 1, 0, 1);
				f.add("SMAN_ID", 'N', 10, 0, 1);
				f.add("NOT_ADM", 'N', 1, 0, 1);
				f.add("ADM_ID", 'N', 10, 0, 1);
				f.add("NOT_OTH", 'N', 1, 0, 1);
				f.add("OTH_ID", 'N', 10, 0, 1);
				f.add("OTH_EMAIL", 'C', 100, 0, 1);
				f.add("NOT_RCP", 'N', 1, 0, 1);
				f.add("RCP_ID", 'N', 10, 0, 1);
				f.add("NOT_MAN", 'N', 1, 0, 1);
				f.add("MAN_ID", 'N', 10, 0, 1);

				f.add("PROC_NEXT", 'N', 1, 0, 1);
				f.add("ORDER_ID", 'N', 10, 0, 1);
				f.add("ARCHIVE", 'N', 1, 0, 1);
				f.add("ARCHIVE_ID", 'N', 10, 0, 1);
				f.add("ARCH_ALL", 'N', 1, 0, 1);
				f.add("FOLDER_ID", 'N', 10, 0, 1);
				f.add("C_DATE", 'C', 15, 0, 1);
				f.add("C_USER", 'W', 100, 0, 1);
				f.add("LM_DATE", 'C', 15, 0, 1);
				f.add("LM_USER", 'W', 100, 0, 1);

				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_PK", "IPACT_ID", "", 20, 0);
				t.add("TAG_TYPE", "TYPE", "", 0, 0);
				t.add("TAG_ENABLE", "ENABLE", "", 0, 0);
				t.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);

				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_IP_ACTIONS", ref f, ref t);
				if (d.isValid() == 0) { return false; }
			}
			d.close();
			#endregion Table PP4_IP_ACTIONS

			#region Table PP4_IP_RANGES
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_IP_RANGES");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;
				
				// Setup the table structure
				f.add("IPACT_ID", 'N', 10, 0, 1);
				f.add("START", 'C', 20, 0, 1);
				// Both range ends are stored twice: as text in START and END, and as numbers in
				// the _HELP columns. The indexes are built on the numeric columns only.
				f.add("START_HELP", 'N', 20, 0, 1);
				f.add("END", 'C', 20, 0, 1);
				f.add("END_HELP", 'N', 20, 0, 1);
				f.add("IS_RANGE", 'N', 1, 0, 1);
				
				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_PK", "IPACT_ID", "", 0, 0);
				t.add("TAG_START", "START_HELP", "", 0, 0);
				t.add("TAG_END", "END_HELP", "", 0, 0);
				
				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_IP_RANGES", ref f, ref t);
				if (d.isValid() == 0) { return false; }
			}
			d.close();
			#endregion Table PP4_IP_RANGES

			#region Table PP4_EXCLUDEIP
			// The addresses the exclusions pages keep (IP or range, and DMZ servers), stored as
			// the IP ranges are: text and the FormatDBIP number of each end.
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_EXCLUDEIP");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;
				
				// Setup the table structure
				f.add("START", 'C', 20, 0, 1);
				f.add("START_HELP", 'N', 20, 0, 1);
				f.add("END", 'C', 20, 0, 1);
				f.add("END_HELP", 'N', 20, 0, 1);
				f.add("IS_RANGE", 'N', 1, 0, 1);
				
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_START", "START_HELP", "", 0, 0);
				t.add("TAG_END", "END_HELP", "", 0, 0);
				
				d.create(ref cb, "PP4_EXCLUDEIP", ref f, ref t);
				if (d.isValid() == 0) { return false; }
			}
			d.close();
			#endregion Table PP4_EXCLUDEIP

			#region Table PP4_DMZLIST
			// The addresses the exclusions pages keep (IP or range, and DMZ servers), stored as
			// the IP ranges are: text and the FormatDBIP number of each end.
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_DMZLIST");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;
				
				// Setup the table structure
				f.add("START", 'C', 20, 0, 1);
				f.add("START_HELP", 'N', 20, 0, 1);
				f.add("END", 'C', 20, 0, 1);
				f.add("END_HELP", 'N', 20, 0, 1);
				f.add("IS_RANGE", 'N', 1, 0, 1);
				
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_START", "START_HELP", "", 0, 0);
				t.add("TAG_END", "END_HELP", "", 0, 0);
				
				d.create(ref cb, "PP4_DMZLIST", ref f, ref t);
				if (d.isValid() == 0) { return false; }
			}
			d.close();
			#endregion Table PP4_DMZLIST

			#region Table PP4_BAYESIAN
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_BAYESIAN");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;

				// Setup the table structure
				f.add("WORD", 'C', 30, 0, 1);
				f.add("WORD_HASH", 'N', 15, 0, 1);
				f.add("LEG_CNT", 'N', 10, 0, 1);
				f.add("LEG_AGE", 'N', 10, 0, 1);
				f.add("NON_CNT", 'N', 10, 0, 1);
				f.add("NON_AGE", 'N', 10, 0, 1);

				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				// Words are indexed both by text and by WORD_HASH. WORD is at most 30 characters
				// wide.
				t.add("TAG_WORD", "WORD", "", 0, 0);
				t.add("TAG_HASH", "WORD_HASH", "", 0, 0);

				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_BAYESIAN", ref f, ref t);
				if (d.isValid() == 0) { return false; }

				// Setup some stuff
				DataUtils.SetSystemParameter(cb, "SYS_BAYESIAN_NOLEGMESSAGES", "0");
				DataUtils.SetSystemParameter(cb, "SYS_BAYESIAN_NOSPAMMESSAGES", "0");
			}
			d.close();
			#endregion Table PP4_BAYESIAN

			#region Table PP4_ASHASH
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_ASHASH");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;

				// Setup the table structure
				f.add("TYPE", 'N', 1, 0, 1);
				f.add("HASH", 'N', 15, 0, 1);
				f.add("AHASH", 'N', 15, 0, 1);
				f.add("OPT_1", 'N', 1, 0, 1);
				f.add("OPT_2", 'N', 1, 0, 1);
				f.add("OPT_3", 'N', 1, 0, 1);
				f.add("DL", 'N', 1, 0, 1);
				f.add("LM_DATE", 'C', 15, 0, 1);
				
				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_HASH", "HASH", "", 0, 0);
				t.add("TAG_AHSH", "AHASH", "", 0, 0);
				
				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_ASHASH", ref f, ref t);
				if (d.isValid() == 0) { return false; }
			}
			d.close();
			#endregion Table PP4_ASHASH

			#region Table PP4_ASCOMPONENTS
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
	
			d.open(ref cb, "PP4_ASCOMPONENTS");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;
				
				// Setup the table structure
				f.add("ASCOMP_ID", 'N', 10, 0, 1);
				f.add("NAME", 'W', 200, 0, 1);
				f.add("DESC", 'W', 400, 0, 1);
				f.add("CODE", 'C', 20, 0, 1);
				f.add("TYPE", 'N', 1, 0, 1);
				f.add("ENABLE", 'N', 1, 0, 1);
				f.add("PATH", 'C', 500, 0, 1);
				f.add("PARAMS", 'C', 500, 0, 1);
				f.add("SCORE", 'N', 3, 0, 1);
				f.add("OPT_1", 'N', 10, 0, 1);
				f.add("OPT_2", 'N', 10, 0, 1);
				f.add("STR_1", 'C', 100, 0, 1);
				f.add("STR_2", 'C', 100, 0, 1);

				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				t.add("TAG_PK", "ASCOMP_ID", "", 0, 0);
				
				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_ASCOMPONENTS", ref f, ref t);
				if (d.isValid() == 0) { return false; }
			}
			d.close();
			#endregion Table PP4_ASCOMPONENTS

			#region Table PP4_ASACTIONS
			d = new CodeBase.Data4();
			f = new CodeBase.Field4info(ref cb);
			t = new CodeBase.Tag4info(cb);
			// Field handles for the default action records. They are bound after the table is
			// known to exist.
			CodeBase.Field4 f_action_id, f_primaryaction, f_primaryact_data, f_action_head, f_head_name, f_head_value, f_action_tag, f_tag_id, f_action_scl, f_scl_value, f_action_blacklist, 
				f_nt_act_from, f_ntfr_sender, f_sender_id, f_ntfr_senmanager, f_senmanager_id, f_ntfr_admin, f_admin_id, f_ntfr_other, f_other_id, f_other_email, 
				f_ntfr_recipient, f_recipient_id, f_ntfr_manager, f_manager_id, f_archive, f_archive_id, f_arch_all, f_c_date, f_c_user, f_lm_date, f_lm_user;
			// Open the table
			d.open(ref cb, "PP4_ASACTIONS");
			if (cb.errorCode != 0)
			{
				// Blow away the error stack
				cb.errorCode = 0;

				// Setup the table structure
				f.add("ACT_ID", 'N', 10, 0, 1);
				f.add("PRI_ACTION", 'N', 1, 0, 1);
				f.add("PRI_DATA", 'C', 100, 0, 1);
				f.add("ACT_HEAD", 'N', 1, 0, 1);
				f.add("HEAD_NAME", 'C', 100, 0, 1);
				f.add("HEAD_VALUE", 'C', 100, 0, 1);
				f.add("ACT_TAG", 'N', 1, 0, 1);
				f.add("TAG_ID", 'N', 10, 0, 1);
				f.add("ACT_SCL", 'N', 1, 0, 1);
				f.add("SCL_VALUE", 'N', 2, 0, 1);
				f.add("ACT_BLKLST", 'N', 1, 0, 1);
				f.add("NOT_FROM", 'C', 100, 0, 1);
				f.add("NOT_SND", 'N', 1, 0, 1);
				f.add("SND_ID", 'N', 10, 0, 1);
				f.add("NOT_SMAN", 'N', 1, 0, 1);
				f.add("SMAN_ID", 'N', 10, 0, 1);
				f.add("NOT_ADM", 'N', 1, 0, 1);
				f.add("ADM_ID", 'N', 10, 0, 1);
				f.add("NOT_OTH", 'N', 1, 0, 1);
				f.add("OTH_ID", 'N', 10, 0, 1);
				f.add("OTH_EMAIL", 'C', 100, 0, 1);
				f.add("NOT_RCP", 'N', 1, 0, 1);
				f.add("RCP_ID", 'N', 10, 0, 1);
				f.add("NOT_MAN", 'N', 1, 0, 1);
				f.add("MAN_ID", 'N', 10, 0, 1);
				f.add("ARCHIVE", 'N', 1, 0, 1);
				f.add("ARCHIVE_ID", 'N', 10, 0, 1);
				f.add("ARCH_ALL", 'N', 1, 0, 1);
				f.add("C_DATE", 'C', 15, 0, 1);
				f.add("C_USER", 'W', 100, 0, 1);
				f.add("LM_DATE", 'C', 15, 0, 1);
				f.add("LM_USER", 'W', 100, 0, 1);

				// Setup up our default tags and add another tag if needed
				t = new CodeBase.Tag4info(cb);
				// ACT_ID is the only index on this table, and the seeks below rely on it.
				t.add("TAG_PK", "ACT_ID", "", 20, 0);
				
				// We don't need a reference back to the table object
				d.create(ref cb, "PP4_ASACTIONS", ref f, ref t);
				if (d.isValid() == 0) { return false; }
		
			}
			// These field handles are bound after the create branch on purpose. Seeding runs both
			// when the table already existed and when it was just created, so a default record
			// deleted from an existing table is rebuilt on the next call.
			f_action_id = new CodeBase.Field4(d, "ACT_ID");
			f_primaryaction = new CodeBase.Field4(d, "PRI_ACTION");
			f_primaryact_data = new CodeBase.Field4(d, "PRI_DATA");
			f_action_head = new CodeBase.Field4(d, "ACT_HEAD");
			f_head_name = new CodeBase.Field4(d, "HEAD_NAME");
			f_head_value = new CodeBase.Field4(d, "HEAD_VALUE");
			f_action_tag = new CodeBase.Field4(d, "ACT_TAG");
			f_tag_id = new CodeBase.Field4(d, "TAG_ID");
			f_action_scl = new CodeBase.Field4(d, "ACT_SCL");
			f_scl_value = new CodeBase.Field4(d, "SCL_VALUE");
			f_action_blacklist = new CodeBase.Field4(d, "ACT_BLKLST");
			f_nt_act_from = new CodeBase.Field4(d, "NOT_FROM");
			f_ntfr_sender = new CodeBase.Field4(d, "NOT_SND");
			f_sender_id = new CodeBase.Field4(d, "SND_ID");
			f_ntfr_senmanager = new CodeBase.Field4(d, "NOT_SMAN");
			f_senmanager_id = new CodeBase.Field4(d, "SMAN_ID");
			f_ntfr_admin = new CodeBase.Field4(d, "NOT_ADM");
			f_admin_id = new CodeBase.Field4(d, "ADM_ID");
			f_ntfr_other = new CodeBase.Field4(d, "NOT_OTH");
			f_other_id = new CodeBase.Field4(d, "OTH_ID");
			f_other_email = new CodeBase.Field4(d, "OTH_EMAIL");
			f_ntfr_recipient = new CodeBase.Field4(d, "NOT_RCP");
			f_recipient_id = new CodeBase.Field4(d, "RCP_ID");
			f_ntfr_manager = new CodeBase.Field4(d, "NOT_MAN");
			f_manager_id = new CodeBase.Field4(d, "MAN_ID");
			f_archive = new CodeBase.Field4(d, "ARCHIVE");
			f_archive_id = new CodeBase.Field4(d, "ARCHIVE_ID");
			f_arch_all = new CodeBase.Field4(d, "ARCH_ALL");
			f_c_date = new CodeBase.Field4(d, "C_DATE");
			f_c_user = new CodeBase.Field4(d, "C_USER");
			f_lm_date = new CodeBase.Field4(d, "LM_DATE");
			f_lm_user = new CodeBase.Field4(d, "LM_USER");

			// Select to the primary key tag
			d.select("TAG_PK");

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000001) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000001);
				f_primaryaction.assignInt(0);
				// Empty character fields are written as a single "\0" rather than as a .NET empty
				// string.
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				// Every seeded record gets the same field values as all the others; only ACT_ID
				// differs. Changing a default here means changing it in each block.
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				// C_USER is a 'W' column, so it is filled with assignUnicode. The 'C' columns are
				// filled with assign.
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000002) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000002);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000003) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000003);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000010) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000010);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000020) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000020);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000021) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000021);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000022) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000022);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000030) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000030);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000040) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000040);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000041) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000041);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}

			// Start off the default data, re-creating any default record that is missing
			if (d.seek(1000042) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000042);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}
			// The blocks from here on follow the same insert-if-missing rule as those above.
			if (d.seek(1000060) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000060);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}
			if (d.seek(1000061) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000061);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}
			if (d.seek(1000062) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000062);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}
			if (d.seek(1000070) != 0)
			{
				//it didn't, so insert a new one
				d.lockAll();// lock all so that we can modify the database
				d.appendStart();// this tells the Database class to prepare to add a new record
				d.blank();// this is similar to above; it puts the record in a blank state
				f_action_id.assignInt(1000070);
				f_primaryaction.assignInt(0);
				f_primaryact_data.assign("\0");
				f_action_head.assignInt(0);
				f_head_name.assign("\0");
				f_head_value.assign("\0");
				f_action_tag.assignInt(0);
				f_tag_id.assignInt(0);
				f_action_scl.assignInt(0);
				f_scl_value.assignInt(9);
				f_action_blacklist.assignInt(0);
				f_nt_act_from.assign("\0");
				f_ntfr_sender.assignInt(0);
				f_sender_id.assignInt(0);
				f_ntfr_senmanager.assignInt(0);
				f_senmanager_id.assignInt(0);
				f_ntfr_admin.assignInt(0);
				f_admin_id.assignInt(0);
				f_ntfr_other.assignInt(0);
				f_other_id.assignInt(0);
				f_other_email.assign("\0");
				f_ntfr_recipient.assignInt(0);
				f_recipient_id.assignInt(0);
				f_ntfr_manager.assignInt(0);
				f_manager_id.assignInt(0);
				f_archive.assignInt(0);
				f_archive_id.assignInt(0);
				f_arch_all.assignInt(0);

				// set the dates and users
				f_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_c_user.assignUnicode("Policy Patrol");
				f_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_lm_user.assignUnicode("Policy Patrol");

				// append and unlock
				d.append();
				d.unlock();
			}
			// Close the table
			d.close();
			#endregion Table PP4_ASACTIONS

			// Reached only when every table opened or was created, and the default actions are in
			// place.
			return true;
        }

        /// <summary>
        /// Dispose of taskpads and tasklists
        /// </summary>
        public override void DisposeEx()
        {
            // Each tasklist and the taskpad field is set to null here, so a later Get call builds
            // a fresh control instead of returning a disposed one.
            if (g_taskpad != null) g_taskpad.Dispose(); g_taskpad = null;
            if (g_dnsbltasklist != null) g_dnsbltasklist.Dispose(); g_dnsbltasklist = null;
            if (g_surbltasklist != null) g_surbltasklist.Dispose(); g_surbltasklist = null;
            if (g_iptasklist != null) g_iptasklist.Dispose(); g_iptasklist = null;
            if (g_reciptasklist != null) g_reciptasklist.Dispose(); g_reciptasklist = null;
            if (g_spftasklist != null) g_spftasklist.Dispose(); g_spftasklist = null;
            if (g_bayesiantasklist != null) g_bayesiantasklist.Dispose(); g_bayesiantasklist = null;
            if (g_bwtasklist != null) g_bwtasklist.Dispose(); g_bwtasklist = null;
            if (g_spamtasklist != null) g_spamtasklist.Dispose(); g_spamtasklist = null;
            if (g_crtasklist != null) g_crtasklist.Dispose(); g_crtasklist = null;
        }
        #endregion
    }
}
