using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ComponentDescriptor : BaseComponentDescriptor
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

        /// <summary>
        /// A new empty array is returned on each call, so callers get zero default subfolders and
        /// never null.
        /// </summary>
        public override PP_ChildFolder[] CreateDefaultSubFolders
        {
            get
            {
                PP_ChildFolder[] childfolders = new PP_ChildFolder[0];
                return childfolders;
            }
        }
		
        public override Image ComponentIcon
		{
			get
			{
                // The bitmap is read from the assembly's manifest resources only once and then
                // served from the field. The resource name must match the embedded name exactly,
                // or GetManifestResourceStream returns null and Image.FromStream throws.
                if (g_componentimage == null)
                {
                    g_componentimage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Virusscanning16.bmp"));
                }
                return g_componentimage;
			}
		}
		
        /// <summary>
        /// The Type argument is ignored, so every folder type gets the same icon. Each call creates
        /// a new Image from the stream without caching it.
        /// </summary>
        public override System.Drawing.Image ChildFolderIcon(string Type)
		{
            return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
        }

        /// <summary>
        /// Only the first call's StatusbarEventHandler reaches the taskpad. Later calls return the
        /// cached instance, and Component is not used.
        /// </summary>
        public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
        {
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
        /// Clearing the field after disposing lets GetDefaultTaskpad build a fresh taskpad later.
        /// Because of the null check, calling this twice is harmless.
        /// </summary>
        public override void DisposeEx()
        {
            if (g_taskpad != null)
            {
                g_taskpad.Dispose();
            }
            g_taskpad = null;
        }
    }
}
