/*
 * Hosts the filter lists in the console. It supplies fixed identity values, an icon loaded on
 * first use, and one taskpad and one tasklist that are reused across calls. It also gives the
 * wizard's first step, the property pages chosen by type name, and the database schema.
 * CreateTableStructure first makes sure both tables exist, building each from a comma-separated
 * field spec when opening fails. It then seeds the fixed filters by primary key, so repeated runs
 * add nothing new. DisposeEx releases the shared taskpad and tasklist, and the next Get call then
 * builds fresh ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Describes the filters component to the console: identity, icon, the filter list of each folder,
	/// the new-filter wizard, the property pages by filter type and the tables PP4_FILTERS and
	/// PP4_FILTER_ELEMS with the fixed lists that other parts address by id.
	/// </summary>
	public class ComponentDescriptor : BaseComponentDescriptor
	{
		private PP_Computer g_computer;
		/// <summary>
		/// Computed once in the constructor; LicenseIsValid returns this snapshot, so a later
		/// license change is not seen by this instance.
		/// </summary>
		private bool g_licenseisvalid;
		private Image g_componentimage = null;
		private ucBaseTaskpad g_taskpad = null;
		private ucBaseTasklist g_tasklist = null;
		/// <summary>
		/// Starting sizes only; the console can overwrite both through the MinimumWizardSize and
		/// MinimumPropertiesSize setters.
		/// </summary>
		private Size g_wizardsize = new Size(432, 480);
		private Size g_propertysize = new Size(450, 480);

		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			// Valid only when the computer reports a valid license and its type is not Unknown.
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
		}

		public override Guid GUID { get { return new Guid("{3E9A61C4-7B25-4D08-9F3E-A52C81D7B640}"); } }
		public override string Filename { get { return "PP4_Filters.DLL"; } }
		/// <summary>
		/// Unlike the other identity values, the caption is looked up in the resources on every
		/// read.
		/// </summary>
		public override string Name { get { return ResourceUtils.GetString("PP4_FILTERS_TASKLIST_LBLCAPTION"); } }
		public override string Copyright { get { return "Copyright © 2000-2017 QuariTo, LLC"; } }
		public override string Version { get { return "4.0"; } }
		public override string Description { get { return ResourceUtils.GetString("PP4_FILTERS_TASKLIST_LBLDESC"); } }
		public override string Type { get { return "FILTERS"; } }
		public override bool LicenseIsValid { get { return g_licenseisvalid; } }
		public override bool CreateDefaultFolder { get { return true; } }
		public override PP_ChildFolder[] CreateDefaultSubFolders { get { return new PP_ChildFolder[0]; } }
		public override bool ShowComponentIcon() { return true; }

		public override Image ComponentIcon
		{
			get
			{
				// The bitmap is decoded on the first read and the same Image is returned
				// afterwards.
				if (g_componentimage == null)
					g_componentimage = Image.FromStream(GetType().Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Filters16.bmp"));
				return g_componentimage;
			}
		}

		public override Image ChildFolderIcon(string Type)
		{
			// Unlike ComponentIcon, this builds a new Image on every call and ignores Type, so
			// every child folder gets the same picture.
			return Image.FromStream(GetType().Assembly.GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Only the first call's handler is kept; later handlers and Component are ignored
			// while the cached taskpad lives.
			if (g_taskpad == null) g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			return g_taskpad;
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			// One tasklist serves every folder: Folder is ignored, and the first call's handler
			// stays in use.
			if (g_tasklist == null) g_tasklist = new ucDefTasklist(StatusbarEventHandler);
			return g_tasklist;
		}

		public override Size MinimumWizardSize { get { return g_wizardsize; } set { g_wizardsize = value; } }
		public override Size MinimumPropertiesSize { get { return g_propertysize; } set { g_propertysize = value; } }

		public override BaseUCWizard GetFirstWizardStep()
		{
			return new ucStep1();
		}

		/// <summary>The list page alone, as 007's white and black lists show it (EMAIL or WORD).</summary>
		public override Control GetItemPropertyPage(string Name)
		{
			// Any other name returns null.
			switch (Name)
			{
				case "EMAIL": return new ucStep2_email();
				case "WORD": return new ucStep2_word();
			}
			return null;
		}

		/// <summary>The list page of the filter's type and its description; callers name the file type ATTACH.</summary>
		public override Control[] GetItemPropertyPages(string Type)
		{
			// Each call builds new controls, so the caller owns and must dispose them; an unknown
			// type returns null.
			switch (Type)
			{
				case "WORD": return new Control[] { new ucStep2_word(), new ucStep3() };
				case "ATTACH": return new Control[] { new ucStep2_file(), new ucStep3() };
				case "EMAIL": return new Control[] { new ucStep2_email(), new ucStep3() };
			}
			return null;
		}

		/// <summary>
		/// PP4_FILTERS (TYPE 1 word, 2 file, 3 e-mail; filters of the root folder under FOLDER_ID 0) and
		/// PP4_FILTER_ELEMS (sought by DATA2 through TAG_DATA2); the fixed lists are added when missing.
		/// </summary>
		public override bool CreateTableStructure(Code4 cb)
		{
			// Each spec entry is "NAME Xnn": the first letter is the field type and the digits its
			// length. For example, "DESC W200" gives field DESC, type 'W', length 200. The ||
			// stops after the first failing table, so the second table is not attempted.
			if (!CreateTable(cb, "PP4_FILTERS", "FLT_ID N10,NAME W100,DESC W200,TYPE N1,FOLDER_ID N10,WHOLE_WORD N1,USE_SCORE N1,THRESHOLD N10,C_DATE C15,C_USER W100,LM_DATE C15,LM_USER W100", "TAG_PK", "FLT_ID", 20)
				|| !CreateTable(cb, "PP4_FILTER_ELEMS", "FLT_ID N10,DATA W255,DATA2 C255,DATA_HASH N11,DATA_HASH2 N11,ALT_HASH C40,ALT_HASH2 C40,DATA_REGEX W500,IS_REGEX N1,HAS_WLDCRD N1,CASE_SENS N1,MULTI_CNT N1,SCORE N10", "TAG_DATA2", "DATA2", 0))
				return false;
			// Selecting TAG_PK makes the seek in AddFixedFilter look up FLT_ID.
			Data4 d = new Data4(cb, "PP4_FILTERS");
			d.select("TAG_PK");
			// Each fixed filter is sought by id before it is appended, so running this on an
			// existing database adds only the missing ones.
			AddFixedFilter(d, 1000001, 3, "PP4_FILTERS_COMPONENT_DATABASE_EMAILBLACKLISTNAME");
			AddFixedFilter(d, 1000002, 1, "PP4_FILTERS_COMPONENT_DATABASE_WORDBLACKLISTNAME");
			AddFixedFilter(d, 1000003, 3, "PP4_FILTERS_COMPONENT_DATABASE_EMAILWHITELISTNAME");
			AddFixedFilter(d, 1000004, 1, "PP4_FILTERS_COMPONENT_DATABASE_WORDWHITELISTNAME");
			AddFixedFilter(d, 1100003, 3, "PP4_ANTISPAM_TASKLIST_BWLIST_WEXCLUDE_CAPTION");
			d.close();
			return true;
		}

		/// <summary>Creates the table with its one tag when it cannot be opened.</summary>
		private static bool CreateTable(Code4 cb, string Name, string Fields, string Tag, string TagExpr, int Unique)
		{
			Data4 table = new Data4();
			table.open(ref cb, Name);
			// A non-zero error code after open is taken to mean the table is missing.
			if (cb.errorCode != 0)
			{
				// The failed open's error is cleared so it does not carry into the create calls
				// that follow.
				cb.errorCode = 0;
				Field4info fields = new Field4info(ref cb);
				foreach (string f in Fields.Split(','))
					fields.add(f.Split(' ')[0], f.Split(' ')[1][0], int.Parse(f.Split(' ')[1].Substring(1)), 0, 1);
				Tag4info tags = new Tag4info(cb);
				tags.add(Tag, TagExpr, "", Unique, 0);
				table.create(ref cb, Name, ref fields, ref tags);
				// An invalid handle after create means creation failed, and the caller stops
				// setting up the schema.
				if (table.isValid() == 0) return false;
			}
			// Either the opened or the newly created table is closed, so the caller must reopen it
			// to use it.
			table.close();
			return true;
		}

		private static void AddFixedFilter(Data4 d, int FilterID, int Type, string NameKey)
		{
			// A seek result of 0 means the id is already stored, so nothing is appended.
			if (d.seek(FilterID) == 0) return;
			// The lock is held only around the append and released right after it.
			d.lockAll();
			d.appendStart();
			d.blank();
			new Field4(d, "FLT_ID").assignInt(FilterID);
			new Field4(d, "NAME").assignUnicode(ResourceUtils.GetString(NameKey));
			new Field4(d, "TYPE").assignInt(Type);
			new Field4(d, "FOLDER_ID").assignInt(0);
			new Field4(d, "WHOLE_WORD").assignInt(1);
			// The 14-digit local timestamp plus a terminating null fills the 15-wide C field
			// exactly.
			new Field4(d, "C_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
			new Field4(d, "C_USER").assignUnicode("Policy Patrol");
			new Field4(d, "LM_DATE").assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
			new Field4(d, "LM_USER").assignUnicode("Policy Patrol");
			d.append();
			d.unlock();
		}

		public override void DisposeEx()
		{
			// The fields are nulled after disposal so the next Get call creates new instances
			// instead of returning disposed ones.
			if (g_taskpad != null) g_taskpad.Dispose();
			g_taskpad = null;
			if (g_tasklist != null) g_tasklist.Dispose();
			g_tasklist = null;
		}
	}
}
