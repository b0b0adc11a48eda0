/*
 * Describes one policy component to the administration host: fixed identity values, icons, default
 * taskpad and tasklist views, wizard and property pages, and the conditions and actions a rule can
 * use. The taskpad, tasklist and component icon are built on first request and cached in fields,
 * while folder icons, wizard steps and property pages are created fresh on every call. DisposeEx
 * releases the cached taskpad and tasklist, so later requests build new ones. Two optional
 * conditions appear only when system parameters read through g_computer.Codebase equal 1.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class ComponentDescriptor : BaseComponentDescriptor
	{
		/// <summary>
		/// Its Codebase is passed to DataUtils.GetSystemParameterInt in AddConditions to decide
		/// which optional conditions are offered.
		/// </summary>
		private PP_Computer g_computer = null;
		private string g_name = null;
		private string g_filename = null;
		private string g_version = null;
		private string g_copyright = null;
		private string g_type = null;
		private string g_desc = null;
		/// <summary>
		/// Fixed identifier returned by GUID; no shown code reassigns it.
		/// </summary>
		private Guid g_guid = new Guid("6C3D43E5-6560-4da5-849B-8B8E52F9548F");
		private bool g_createfolder = false;
		private bool g_licenseisvalid = true;
		private Image g_componentimage = null;
		private ucBaseTaskpad g_taskpad = null;
		private ucBaseTasklist g_tasklist = null;
		/// <summary>
		/// Default minimum wizard size of 640 by 480, replaceable through the MinimumWizardSize
		/// setter.
		/// </summary>
		private Size g_wizardsize = new Size(640, 480);
		/// <summary>
		/// Default minimum property dialog size of 520 by 440, replaceable through the
		/// MinimumPropertiesSize setter.
		/// </summary>
		private Size g_propertysize = new Size(520, 440);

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

		public override PP_ChildFolder[] CreateDefaultSubFolders
		{
			get
			{
				// A zero-length array rather than null, so callers can loop over it and find no
				// subfolders to create.
				PP_ChildFolder[] children = new PP_ChildFolder[0];
				return children;
			}
		}

		public override System.Drawing.Image ComponentIcon
		{
			get
			{
				// Loads the embedded bitmap only once; later calls return the same Image instance.
				if (g_componentimage == null)
				{
					g_componentimage = System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.Policy16.bmp"));
				}
				return g_componentimage;
			}
		}

		public override System.Drawing.Image ChildFolderIcon(string Type)
		{
			// Builds a new Image from the embedded folder bitmap on each call, and the Type
			// argument does not change which resource is used.
			return System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.folder_16.bmp"));
		}

		public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
		{
			// Cached after the first call, so the status bar handler passed then is the one the
			// taskpad keeps; the Component argument is not used.
			if (g_taskpad == null)
			{
				g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
			}
			return g_taskpad;
		}

		public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Folder Folder)
		{
			// Cached like the taskpad: the first handler is kept and the Folder argument is not
			// used.
			if (g_tasklist == null)
			{
				g_tasklist = new ucDefTasklist(StatusbarEventHandler);
			}
			return g_tasklist;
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

		public override BaseUCWizard GetFirstWizardStep()
		{
			// When RegUtils.SkipWelcomStepInWizard returns true for Filename the wizard starts at
			// ucStep1, otherwise at the welcome step ucStep0.
			if (RegUtils.SkipWelcomStepInWizard(Filename))
			{
				return new ucStep1();
			}
			else
			{
				return new ucStep0();
			}
		}

		public override System.Windows.Forms.Control[] GetItemPropertyPages(string Type)
		{
			// New page controls are created on each call, whatever Type is passed, and the array
			// order sets the order in which the pages are shown.
			Control[] controls = {
                                     new ucStep2(),
                                     new ucStep3(),
                                     new ucStep4(),
                                     new ucStep5(),
                                     new ucStep6(),
                                     new ucStep7(),
                                     new ucStep8(),
                                     new ucStepModified()
									};
			return controls;
		}

		/// <summary>
		/// Adds all conditions that can be used with the component to the given list
		/// </summary>
		/// <param name="conditionList">The list of conditions as an instance of class ArrayList</param>
		public override void AddConditions(ref ArrayList conditionList)
		{
			conditionList.Add(new CondMsgSize());
			conditionList.Add(new CondMsgDate());
			conditionList.Add(new CondMsgFormat());
			conditionList.Add(new CondMsgLanguage());
			conditionList.Add(new CondReadReq());
			conditionList.Add(new CondDelivReq());
			conditionList.Add(new CondMsgSCL());
			// CondMsgTagSpam is added only when this parameter reads exactly 1; any other value
			// leaves it out of the list.
			if (DataUtils.GetSystemParameterInt(g_computer.Codebase, "SYS_BACKUP_SHOW_COND", 0) == 1)
			{
				conditionList.Add(new CondMsgTagSpam());
			}
			conditionList.Add(new CondRecipientCount());
			conditionList.Add(new CondHeaderInFilter());
			conditionList.Add(new CondHeaderNameValue());
			// Both database lookup conditions depend on this one parameter, so they are always
			// offered together or not at all.
			if (DataUtils.GetSystemParameterInt(g_computer.Codebase, "SYS_AS_SHOW_DBWLLOOKUP", 0) == 1)
			{
				conditionList.Add(new CondSenderInDB());
				conditionList.Add(new CondRecipientInDB());
			}
			conditionList.Add(new CondSubjectEmpty());
			conditionList.Add(new CondFileSpoofed());
			conditionList.Add(new CondFileWordInFilter());
		}

		/// <summary>
		/// Adds all actions that can be used with the component to the given list
		/// </summary>
		/// <param name="actionList">The list of actions as an instance of class ArrayList</param>
		public override void AddActions(ref ArrayList actionList)
		{
			// Actions are appended after any entries already in the list, and the order of these
			// calls sets the order in which they are added.
			actionList.Add(new ActPriMove());
			actionList.Add(new ActPriRedirect());
			actionList.Add(new ActAddTag());
			actionList.Add(new ActAddXHeader());
			actionList.Add(new ActConvertToPlain());
			actionList.Add(new ActAddvCard());
			actionList.Add(new ActRemoveReadReq());
			actionList.Add(new ActRemoveDeliveryReq());
			actionList.Add(new ActAddAttach());
			actionList.Add(new ActRemoveAttach());
			actionList.Add(new ActSetPriority());
			actionList.Add(new ActChangeFrom());
			actionList.Add(new ActChangeReplyTo());
			actionList.Add(new ActCustomDSN());
			actionList.Add(new ActPrint());
			actionList.Add(new ActSaveAttach());
			actionList.Add(new ActLogMessage());
			actionList.Add(new ActEmailNotification());
			actionList.Add(new ActNetMsgNotification());
			actionList.Add(new ActAddSenderFilter());
			actionList.Add(new ActAddRecipientFilter());
			actionList.Add(new ActRemoveSenderFilter());
			actionList.Add(new ActRemoveRecipientFilter());
			actionList.Add(new ActAddToBayesian());
			actionList.Add(new ActRunApplication());
		}

		public override void DisposeEx()
		{
			// Each control is disposed and its field then set to null, so the next
			// GetDefaultTaskpad or GetDefaultTasklist call builds a new instance instead of
			// returning a disposed one.
			if (g_taskpad != null)
			{
				g_taskpad.Dispose();
			}
			g_taskpad = null;

			if (g_tasklist != null)
			{
				g_tasklist.Dispose();
			}
			g_tasklist = null;
		}

		public override bool HasParentComponent(out string ComponentName)
		{
			// Always reports a parent component and names it through the out parameter.
			ComponentName = "PP4_RULEPARENT.DLL";

			return true;
		}
	}
}
