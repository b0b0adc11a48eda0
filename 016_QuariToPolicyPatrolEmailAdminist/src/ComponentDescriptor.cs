/*
 * Describes the PP4_Events component to the console: its name, file, version, icons, licence
 * state, a default folder without subfolders, a shared taskpad and minimum dialog sizes, all fixed
 * in the constructor and returned by the getters. CreateTableStructure makes the PP4_MSGEVENTS
 * table when it cannot be opened, pre-filled as a fixed ring of records. GetDefaultTaskpad builds
 * the taskpad on its first call, and DisposeEx releases it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ComponentDescriptor : BaseComponentDescriptor
	{
        private PP_Computer g_computer;
        private string g_name;
        private string g_filename;
        private string g_version;
        private string g_copyright;
        private string g_type;
        private string g_desc;
        private Guid g_guid;
        private bool g_createfolder;
        private bool g_licenseisvalid;
        private Image g_componentimage;
        private ucBaseTaskpad g_taskpad;
        private Size g_wizardsize;
        private Size g_propertysize;
		
		/// <summary>
		/// The constructor PP_Computer.LoadComponents calls. The component counts as licensed only
		/// when the computer holds a valid licence of a known type.
		/// </summary>
		public ComponentDescriptor(PP_Computer Computer)
		{
			g_computer = Computer;
			g_guid = new Guid("{8D3C51E2-6B4A-4F07-B1D9-3E72A05C94B6}");
			g_filename = "PP4_Events.DLL";
			g_name = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LBLCAPTION");
			g_desc = ResourceUtils.GetString("PP4_EVENTS_TASKLIST_LBLDESC");
			g_version = "4.0";
			g_copyright = "Copyright © 2000-2017 QuariTo, LLC";
			g_type = "EVENTS";
			g_createfolder = true;
			// Any valid licence of a type other than Unknown makes the component count as
			// licensed.
			g_licenseisvalid = Computer.HasValidLicense && Computer.LicenseType != PP_LicenseTypeEnum.Unknown;
			// These are starting minimum sizes for the wizard and properties dialogs, and the
			// setters can change them.
			g_wizardsize = new Size(432, 480);
			g_propertysize = new Size(450, 480);
		}

        public override bool ShowComponentIcon()
		{
			return true;
		}

		public override System.Guid GUID
		{
			get
			{
                return g_guid;
			}
		}
	
		public  override string Filename
		{
			get
			{
                return g_filename;
			}
		}

		public  override string Name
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

        public override PP_ChildFolder[] CreateDefaultSubFolders
        {
            get
            {
                // The empty array means the default folder gets no subfolders.
                PP_ChildFolder[] childfolders = new PP_ChildFolder[0];
                return childfolders;
            }
        }
		
        public override Image ComponentIcon
		{
			get
			{
                // The icon is read from the assembly once and cached, whereas ChildFolderIcon
                // reads a new image on each call, whatever Type is.
                if (g_componentimage == null)
                {
                    g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Events16.bmp"));
                }
                return g_componentimage;
			}
		}
		
        public override System.Drawing.Image ChildFolderIcon(string Type)
		{
            return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
        }

        public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
        {
            // Only the first call's status bar handler is kept, and the Component argument is not
            // used.
            if (g_taskpad == null)
            {
                g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
            }
            return g_taskpad;
        }

        public override Size MinimumWizardSize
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

        /// <summary>
        /// PP4_MSGEVENTS is a ring that the writers (the update manager's LogToEventsEx and the
        /// mail engine) never grow: record 1's SORT_ID points at the next slot to overwrite (2..n),
        /// slots with no DATE are unused. A new table gets the pointer record and its empty slots.
        /// </summary>
        public override bool CreateTableStructure(Code4 cb)
        {
            Data4 table = new Data4();
            table.open(ref cb, "PP4_MSGEVENTS");
            // A non-zero error code after open means the table could not be opened, and only then
            // is it created; an existing table is left as it is and the method returns true.
            if (cb.errorCode != 0)
            {
                // The error from the failed open is cleared so it does not carry into the create
                // calls.
                cb.errorCode = 0;
                Field4info fields = new Field4info(ref cb);
                Tag4info tags = new Tag4info(cb);
                // Each spec is "NAME TYPE LENGTH[.DECIMALS]". For "DATE N16.10" this gives type
                // 'N', length 16 and 10 decimals, and for "SORT_ID N10" the appended ".0" gives
                // length 10 and 0 decimals.
                foreach (string f in "SORT_ID N10,DATE N16.10,DATEYEAR N4,DATEMONTH N2,DATEDAY N2,DATEHOUR N2,DATEMIN N2,DATESEC N2,EVENTCODE N4,EVENTTYPE N4,EVENTDA1 W255,EVENTDA2 W255,EVENTDA3 W255,EVENTDN1 N10,EVENTDN2 N10,EVENTDN3 N10,ISERROR N1,ERROR W255".Split(','))
                    fields.add(f.Split(' ')[0], f.Split(' ')[1][0], Convert.ToInt32(f.Split(' ', '.')[1].Substring(1)), Convert.ToInt32((f + ".0").Split('.')[1]), 1);
                tags.add("TAG_SORT", "SORT_ID", "", 0, 0);
                table.create(ref cb, "PP4_MSGEVENTS", ref fields, ref tags);
                // A table that create left invalid ends the method with false.
                if (table.isValid() == 0) return false;
                Field4 sortid = new Field4(table, "SORT_ID");
                for (int i = 0; i < RingSize; i++)
                {
                    table.appendStart(0);
                    table.blank();
                    // The first record appended is record 1, the pointer, starting at slot 2, and
                    // every other record is an empty slot with SORT_ID 0 and no DATE.
                    sortid.assignInt(i == 0 ? 2 : 0);
                    table.append();
                }
            }
            // The table is closed on both paths.
            table.close();
            return true;
        }

        /// <summary>
        /// With 501 records, record 1 is the pointer, which leaves 500 event slots, records 2 to
        /// 501.
        /// </summary>
        private const int RingSize = 501;

        public override void DisposeEx()
        {
            if (g_taskpad != null)
            {
                g_taskpad.Dispose();
            }
            // The field is cleared so a later GetDefaultTaskpad builds a fresh taskpad.
            g_taskpad = null;
        }
    }
}
