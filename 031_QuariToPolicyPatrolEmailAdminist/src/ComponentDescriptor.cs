/*
 * Describes a users component to the administration host: it reports identity and licensing values
 * from private fields, supplies icons and a cached default taskpad, picks the first import wizard
 * step, and names a fixed parent component. CreateTableStructure makes sure four CodeBase tables
 * exist. It opens each table by name and builds it with its fields and index tags only when the
 * open reports an error. GetDefaultTaskpad creates the taskpad lazily and DisposeEx releases it,
 * after which a later GetDefaultTaskpad builds a fresh one.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ComponentDescriptor : BaseComponentDescriptor
	{

		#region Class Members

		/// <summary>
		/// Backing fields returned as-is by the overrides below.
		/// </summary>
		private PP_Computer		g_computer;
		private string			g_name;
		private string			g_filename;
		private string			g_version;
		private string			g_copyright;
		private string			g_type;
		private string			g_desc;
		private Guid			g_guid;
		private bool			g_createfolder;
		private bool			g_licenseisvalid;

		private Image			g_componentimage;
		private ucBaseTaskpad	g_taskpad;
		private Size			g_wizardsize;
		private Size			g_propertysize;


		#endregion

		#region Properties
		
		public override Guid GUID 
		{
			get 
			{
				return g_guid;
			}
		}
		public override string Filename 
		{
			get 
			{
				return g_filename;
			}
		}
		public override string Name 
		{
			get
			{
				return g_name;
			}
		}
		public override string Copyright
		{
			get
			{
				return g_copyright;
			}
		}
		public override string Version
		{
			get
			{
				return g_version;
			}
		}
		public override string Description
		{
			get
			{
				return g_desc;
			}
		}
		public override string Type
		{
			get
			{
				return g_type;
			}
		}

		public override bool LicenseIsValid
		{
			get
			{
				return g_licenseisvalid;
			}
		}

		public override bool CreateDefaultFolder
		{
			get
			{
				return g_createfolder;
			}
		}

		/// <summary>
		/// Returns a new empty array on every call, so no default subfolders are requested.
		/// </summary>
		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				return new PP_ChildFolder[0];
			}
		}


		public override Image ComponentIcon
		{
			get
			{ 
				// Decoded from the embedded bitmap on first access only and cached, so later calls
				// return the same Image instance.
				if(g_componentimage==null)
				{
					g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.User16.bmp"));
				}
				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type) 
		{ 	
			// Unlike ComponentIcon, this decodes the embedded folder bitmap anew on every call and
			// ignores Type, so every folder type gets the same icon and each caller receives its
			// own Image.
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Built on the first call only; later calls return that same taskpad, still wired to
			// the status bar handler passed the first time, until DisposeEx clears it.
			if(g_taskpad==null)
			{
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}
			return g_taskpad;
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			// Returns null, so no default tasklist is offered for any folder.
			return null;
		}

		public override Size MinimumWizardSize
		{
			get
			{
				// Stored and returned as given with no range check; until something assigns them
				// both sizes are Size(0,0).
				return g_wizardsize;
			}
			set
			{
				g_wizardsize = value;
			}
		}
		public override Size MinimumPropertiesSize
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

		#endregion

		#region Functions

		public override BaseUCWizard GetFirstWizardStep()
		{
			// When the skip flag stored for this component's file name is set, the wizard starts
			// at the first import step; otherwise it starts at the welcome step ucImportStep0.
			// ValidateData in the step class below sets this flag when its don't-show-again box is
			// checked.
			if(RegUtils.SkipWelcomStepInWizard( this.Filename ))
			{
				BaseUCWizard step1 = new ucImportStep1();
				return step1;
			}
			else
			{
				return new ucImportStep0();
			}

		}

		public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type)
		{

			// Returns null for every Type, meaning no item property pages.
			System.Windows.Forms.Control[] controls = null;
			return controls;
		}


		public override bool CreateTableStructure(Code4 cb)
		{			
			// Ensures PP4_USERS, PP4_USERS_PROXY, PP4_AUTOLICENSE and PP4_USER_OPTIONS exist, in
			// that order. A nonzero errorCode after opening a table is taken to mean it must be
			// created. Returns false as soon as a created table is not valid, leaving later tables
			// unchecked. Returns true once all four were opened or created and then closed.
			Data4 table = new Data4();
			Field4info fi = new Field4info(ref cb);
			Tag4info tagInfo = new Tag4info(cb);
			table.@open(ref cb, "PP4_USERS");
			// TableName, ComponentFile
			// NOAD	PP4_USERS	PP4_USERS.DLL
			if(cb.@errorCode!=0)
			{
					// Cleared before building, so the errorCode check after the next table's open
					// reflects only that open.
					cb.errorCode = 0;

				// We need to create a new Users
					fi.@add("USER_ID", 'N', 10, 0, 1);
					fi.@add("NAME", 'W', 200, 0, 1);
					fi.@add("NAME_HASH", 'N', 15, 0, 1);
					fi.@add("NAME_AHASH", 'C', 41, 0, 1);
					fi.@add("GUID", 'C', 100, 0, 1);
					fi.@add("GUID_HASH", 'N', 15, 0, 1);
					fi.@add("GUID_AHASH", 'C', 41, 0, 1);
					fi.@add("TYPE", 'N', 1, 0,1);
					fi.@add("DOM_NAME", 'C', 100, 0,1);
					fi.@add("ACC_NAME", 'C', 50, 0,1);
					fi.@add("EMAIL", 'C', 200, 0,1);
					fi.@add("EMAIL_HASH", 'N', 15, 0, 1);
					fi.@add("EMAIL_AHSH", 'C', 41, 0, 1);
					fi.@add("HAS_WLDCRD", 'I', 1, 0, 1);
					fi.@add("MAN_NAME", 'W', 200, 0,1);
					fi.@add("MAN_EMAIL", 'C', 200, 0,1);
					fi.@add("PATH_TYPE", 'N', 1, 0, 1);
					fi.@add("PATH", 'W', 1000, 0, 1);
					fi.@add("PATH_HASH", 'N', 15, 0, 1);
					fi.@add("PATH_AHASH", 'C', 41, 0, 1);
					fi.@add("MBX_PATH", 'W', 1000, 0, 1);
					fi.@add("MBX_SERVER", 'C', 100, 0, 1);
					fi.@add("JUNKENABLE", 'N', 1, 0, 1);
					fi.@add("FOLDER_ID", 'N', 10, 0,1);
					fi.@add("DATE_ADDED", 'C', 15, 0, 1);
					fi.@add("ADDED_BY", 'W', 100, 0, 1);

				// A fresh Tag4info replaces the one made before the open; the create call below
				// receives the field list and these nine tags together.
				tagInfo = new Tag4info(cb);
					tagInfo.@add("TAG_PK", "USER_ID", "", 20, 0);
					tagInfo.@add("TAG_TYPE", "TYPE", "", 0, 0);
					tagInfo.@add("TAG_NAME", "NAME", "", 0, 0);
					tagInfo.@add("TAG_NHSH", "NAME_HASH", "", 0, 0);
					tagInfo.@add("TAG_EMAIL", "EMAIL", "", 0, 0);
					tagInfo.@add("TAG_EHSH", "EMAIL_HASH", "", 0, 0);
					tagInfo.@add("TAG_PHSH", "PATH_HASH", "", 0, 0);
					tagInfo.@add("TAG_EAHSH", "EMAIL_AHSH", "", 0, 0);
					tagInfo.@add("TAG_PAHSH", "PATH_AHASH", "", 0, 0);
				
				table.@create(ref cb, "PP4_USERS", ref fi, ref tagInfo);

				// isValid returning 0 after create is treated as failure and ends the method with
				// false.
				if(table.isValid()==0)
				{
					return false;
				}
			}
			table.close();


			// TableName, ComponentFile
			// NOAD	PP4_USERS_PROXY	PP4_USERS.DLL
			table = new Data4();
			fi = new Field4info(ref cb);
			tagInfo = new Tag4info(cb);
			table.@open(ref cb, "PP4_USERS_PROXY");
			if(cb.@errorCode!=0)
			{
				cb.errorCode = 0;
				
				// We need to create a new Table
				fi.@add("USER_ID", 'N', 10, 0, 1);
				fi.@add("EMAIL_TYPE", 'N', 1, 0, 1);
				fi.@add("EMAIL", 'C', 200, 0, 1);
				fi.@add("EMAIL_HASH", 'N', 15, 0, 1);
				fi.@add("EMAIL_AHSH", 'C', 41, 0, 1);

				tagInfo = new Tag4info(cb);
				tagInfo.@add("TAG_PK", "USER_ID", "", 0, 0);
				tagInfo.@add("TAG_TYPE", "EMAIL_TYPE", "", 0, 0);
				tagInfo.@add("TAG_EMAIL", "EMAIL", "", 0, 0);
				tagInfo.@add("TAG_EHSH", "EMAIL_HASH", "", 0, 0);
				tagInfo.@add("TAG_EAHSH", "EMAIL_AHSH", "", 0, 0);
				table.@create(ref cb, "PP4_USERS_PROXY", ref fi, ref tagInfo);
				if(table.isValid()==0)
				{
					return false;
				}

			}
			table.close();

			// TableName, ComponentFile
			// NOAD	PP4_AUTOLICENSE	PP4_USERS.DLL
			table = new Data4();
			fi = new Field4info(ref cb);
			tagInfo = new Tag4info(cb);
			table.@open(ref cb, "PP4_AUTOLICENSE");
			if(cb.@errorCode!=0)
			{
				cb.errorCode = 0;

				// We need to create a new Table
				fi.@add("TYPE", 'N', 1, 0, 1);
				fi.@add("SERVER", 'C', 100, 0, 1);
				fi.@add("PATH", 'C', 200, 0, 1);
				fi.@add("FAILED", 'N', 1, 0, 1);

				// Created from the field list only, with no index tags, unlike the other three
				// tables.
				table.@create(ref cb, "PP4_AUTOLICENSE", ref fi);
				if(table.isValid()==0)
				{
					return false;
				}

			}
							


			table.close();
			// The same Data4 object is opened again after close, with a new field list for the
			// options table.
			fi = new Field4info(ref cb);
			table.open( ref cb, "PP4_USER_OPTIONS" );
			if( cb.@errorCode != 0 )
			{
				cb.errorCode = 0;

				fi.@add( "USER_ID", 'N', 10, 0, 1 );
				fi.@add( "EX_SPAM", 'N', 1, 0, 1 );		// for spamsource
				fi.@add( "EX_ARCH", 'N', 1, 0, 1 );		// for archive
				fi.@add( "EX_DRUL", 'N', 1, 0, 1 );		// for draft rules
				fi.@add( "EX_ERUL", 'N', 1, 0, 1 );		// for encryption draft rules
				fi.@add( "EX_CRUL", 'N', 1, 0, 1 );		// for compression draft rules
				fi.@add( "EX_OPT1", 'N', 1, 0, 1 );		// for notify
				fi.@add( "EX_OPT2", 'N', 1, 0, 1 );		// for advemail
				fi.@add( "EX_OPT3", 'N', 1, 0, 1 );		// for trusted emails
				fi.@add( "EX_OPT4", 'N', 1, 0, 1 );		// for JunboJunkBusters
				fi.@add( "EX_OPT5", 'N', 1, 0, 1 );		// for Sender Policy Framework

				tagInfo = new Tag4info( cb );
				tagInfo.@add( "TAG_PK", "USER_ID", "", 0, 0 );
				table.@create( ref cb, "PP4_USER_OPTIONS", ref fi, ref tagInfo );
				
				if( table.isValid() == 0 )
				{
					return false;
				}
			}

			table.close();

			return true;
		}

		public override bool HasParentComponent( out string ComponentName )
		{
			// Always reports a parent component, with the fixed file name PP4_OPTIONS.DLL.
			ComponentName = "PP4_OPTIONS.DLL";
			return true;
		}

			

		public override void DisposeEx()
		{
			// Disposes the cached taskpad if there is one and clears the reference, so the next
			// GetDefaultTaskpad builds a new one; a second call does nothing more.
			if(g_taskpad!=null)
			{
				g_taskpad.Dispose();
			}
			g_taskpad = null;
		}

		#endregion
	}


}
