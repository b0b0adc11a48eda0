/*
 * Describes a mail-scanning plug-in component to the administration host. Fixed metadata comes
 * from private fields, icons are read from embedded resources, and two action property pages are
 * built for action ids 1000101 and 1000102. CreateTableStructure seeds the PP4_ASACTIONS table
 * with default rows for those same two ids, so pages and rows line up. The taskpad is built on
 * first request and reused until DisposeEx disposes it along with the tasklist.
 */
using System;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public partial class ComponentDescriptor : BaseComponentDescriptor
    {

        #region Private Vars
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

        /// <summary>
        /// Cached icon, loaded from the embedded bitmap on the first read of ComponentIcon and
        /// returned on every later read.
        /// </summary>
        private Image g_componentimage;
        /// <summary>
        /// Created by the first GetDefaultTaskpad call and reused after that; DisposeEx disposes it
        /// and sets it back to null.
        /// </summary>
        private ucBaseTaskpad g_taskpad;
        /// <summary>
        /// Returned unchanged by GetDefaultTasklist; DisposeEx disposes it and clears the
        /// reference.
        /// </summary>
        private ucBaseTasklist g_tasklist;

        /// <summary>
        /// Backing stores for MinimumWizardSize and MinimumPropertiesSize, which callers can both
        /// read and write.
        /// </summary>
        private Size g_wizardsize;
        private Size g_propertysize;
        #endregion

        #region Public Properties
        public override Guid GUID
        {
            get { return g_guid; }
        }

        public override string Filename
        {
            get { return g_filename; }
        }

        public override string Name
        {
            get { return g_name; }
        }

        public override string Copyright
        {
            get { return g_copyright; }
        }

        public override string Version
        {
            get { return g_version; }
        }

        public override string Description
        {
            get { return g_desc; }
        }

        public override string Type
        {
            get { return g_type; }
        }

        public override bool LicenseIsValid
        {
            get { return g_licenseisvalid; }
        }

        public override bool CreateDefaultFolder
        {
            get { return g_createfolder; }
        }

        public override PP_ChildFolder[] CreateDefaultSubFolders
        {
            // A new empty array on every read, so no default subfolders are requested.
            get { return new PP_ChildFolder[0]; }
        }

        public override System.Drawing.Image ComponentIcon
        {
            get
            {
                // The resource stream is read only once; later reads return the same Image
                // instance, so all callers share one object.
                if (g_componentimage == null)
                {
                    g_componentimage = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.kaspersky_16.bmp"));
                }

                return g_componentimage;
            }
        }

        public override System.Drawing.Image ChildFolderIcon(string Type)
        {
            // Only "KLAV_ICO" selects the .ico resource; any other value, null included, falls to
            // the default bitmap. Unlike ComponentIcon, each call builds a new Image from the
            // resource stream.
            switch (Type)
            {
                case "KLAV_ICO":
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.klav.ico"));
                default:
                    return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuariTo.PolicyPatrol.Email.Administration.Components.Resources.kaspersky_16.bmp"));
            }
        }

        /// <summary>
        /// The Component argument is not used. The taskpad keeps the StatusbarEventHandler passed
        /// on the first call, and handlers passed on later calls are ignored while it stays cached.
        /// </summary>
        public override ucBaseTaskpad GetDefaultTaskpad(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Component Component)
        {
            if (g_taskpad == null)
            {
                g_taskpad = new ucDefTaskpad(StatusbarEventHandler);
            }
            return g_taskpad;
        }

        /// <summary>
        /// Builds nothing: it returns the stored tasklist, and neither argument is consulted.
        /// </summary>
        public override ucBaseTasklist GetDefaultTasklist(PP_StatusBarUpdateEventHandler StatusbarEventHandler, PP_Folder Folder)
        {
            return g_tasklist;
        }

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

        public override System.Drawing.Size MinimumPropertiesSize
        {
            get { return g_propertysize; }
            set { g_propertysize = value; }
        }

        /// <summary>
        /// Always returns null, so this component supplies no first wizard step.
        /// </summary>
        public override BaseUCWizard GetFirstWizardStep()
        {
            return null;
        }

        /// <summary>
        /// Builds two fresh pages on every call, whatever Type is: index 0 edits action 1000101 and
        /// index 1 edits action 1000102. These are the ids CreateTableStructure seeds. Each page
        /// takes its tab title from a resource string and shows the KLAV_ICO icon.
        /// </summary>
        public override Control[] GetItemPropertyPages(string Type)
        {
            Control[] items = new Control[2];

            items[0] = new ucStep_Action(ResourceUtils.GetString("PP4_KASPERSKY_WIZARD_ACTIONS_STEP_TABINFECTED"), "1000101", this.ChildFolderIcon("KLAV_ICO"));
            items[1] = new ucStep_Action(ResourceUtils.GetString("PP4_KASPERSKY_WIZARD_ACTIONS_STEP_TABSUSPICIOUS"), "1000102", this.ChildFolderIcon("KLAV_ICO"));

            return items;
        }

        /// <summary>
        /// Opens PP4_ASACTIONS through the CodeBase handle and appends either default row that is
        /// missing. It returns true even when the open fails and nothing is written.
        /// </summary>
        public override bool CreateTableStructure(Code4 cb)
        {
            Data4 pp_table = new Data4(cb, "PP4_ASACTIONS");

            // A nonzero error code after opening means the table is not usable, so all field, tag
            // and insert work is skipped.
            if (cb.errorCode == 0)
            {
                // Each Field4 binds to a column by name; the assign calls below write into
                // pp_table's current record buffer.
                Field4 pp_act_id = new Field4(pp_table, "ACT_ID");
                Field4 pp_pri_action = new Field4(pp_table, "PRI_ACTION");
                Field4 pp_pri_data = new Field4(pp_table, "PRI_DATA");
                Field4 pp_act_head = new Field4(pp_table, "ACT_HEAD");
                Field4 pp_head_name = new Field4(pp_table, "HEAD_NAME");
                Field4 pp_head_value = new Field4(pp_table, "HEAD_VALUE");
                Field4 pp_act_tag = new Field4(pp_table, "ACT_TAG");
                Field4 pp_tag_id = new Field4(pp_table, "TAG_ID");
                Field4 pp_act_scl = new Field4(pp_table, "ACT_SCL");
                Field4 pp_scl_value = new Field4(pp_table, "SCL_VALUE");
                Field4 pp_act_blklst = new Field4(pp_table, "ACT_BLKLST");
                Field4 pp_not_from = new Field4(pp_table, "NOT_FROM");
                Field4 pp_not_snd = new Field4(pp_table, "NOT_SND");
                Field4 pp_snd_id = new Field4(pp_table, "SND_ID");
                Field4 pp_not_sman = new Field4(pp_table, "NOT_SMAN");
                Field4 pp_sman_id = new Field4(pp_table, "SMAN_ID");
                Field4 pp_not_adm = new Field4(pp_table, "NOT_ADM");
                Field4 pp_adm_id = new Field4(pp_table, "ADM_ID");
                Field4 pp_not_oth = new Field4(pp_table, "NOT_OTH");
                Field4 pp_oth_id = new Field4(pp_table, "OTH_ID");
                Field4 pp_oth_email = new Field4(pp_table, "OTH_EMAIL");
                Field4 pp_not_rcp = new Field4(pp_table, "NOT_RCP");
                Field4 pp_rcp_id = new Field4(pp_table, "RCP_ID");
                Field4 pp_not_man = new Field4(pp_table, "NOT_MAN");
                Field4 pp_man_id = new Field4(pp_table, "MAN_ID");
                Field4 pp_archive = new Field4(pp_table, "ARCHIVE");
                Field4 pp_archive_id = new Field4(pp_table, "ARCHIVE_ID");
                Field4 pp_arch_all = new Field4(pp_table, "ARCH_ALL");

                Field4 pp_c_date = new Field4(pp_table, "C_DATE");
                Field4 pp_c_user = new Field4(pp_table, "C_USER");
                Field4 pp_lm_date = new Field4(pp_table, "LM_DATE");
                Field4 pp_lm_user = new Field4(pp_table, "LM_USER");

                // Selecting TAG_PK makes the seek calls below search by that tag, so the numeric
                // action id is looked up as a key value.
                Tag4 pp_tag_PK = new Tag4(pp_table, "TAG_PK");
                pp_table.select(pp_tag_PK);

                #region Data Insert

                // seek returns 0 on an exact match; any other result means the row is absent, so
                // it is appended. Because of this check, repeated runs add each default row only
                // once.
                if (pp_table.seek(1000101) != 0)
                {
                    // The table is locked and an append is started. blank then clears the buffer,
                    // so any column not assigned below starts empty instead of carrying values
                    // from the record last read.
                    pp_table.lockAll();
                    pp_table.appendStart();
                    pp_table.blank();

                    pp_act_id.assignInt(1000101);
                    pp_pri_action.assignInt((int)PriAction.NONE);
                    // Text columns receive only a null character here, so they hold no visible
                    // text.
                    pp_pri_data.assign("\0");
                    pp_act_head.assignInt(0);
                    pp_head_name.assign("\0");
                    pp_head_value.assign("\0");
                    pp_act_tag.assignInt(0);
                    pp_tag_id.assignInt(0);
                    pp_act_scl.assignInt(0);
                    pp_scl_value.assignInt(9);
                    pp_act_blklst.assignInt(0);
                    pp_not_from.assign("\0");
                    pp_not_snd.assignInt(0);
                    pp_snd_id.assignInt(0);
                    pp_not_sman.assignInt(0);
                    pp_sman_id.assignInt(0);
                    pp_not_adm.assignInt(0);
                    pp_adm_id.assignInt(0);
                    pp_not_oth.assignInt(0);
                    pp_oth_id.assignInt(0);
                    pp_oth_email.assign("\0");
                    pp_not_rcp.assignInt(0);
                    pp_rcp_id.assignInt(0);
                    pp_not_man.assignInt(0);
                    pp_man_id.assignInt(0);
                    pp_archive.assignInt(0);
                    pp_archive_id.assignInt(0);
                    pp_arch_all.assignInt(0);

                    // Stamp of 14 local-time digits in year, month, day, hour, minute, second
                    // order, followed by a null. DateTime.Now is read separately for the creation
                    // and modification stamps, so the two can differ if the clock ticks between
                    // them.
                    pp_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    pp_c_user.assignUnicode("Policy Patrol");
                    pp_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    pp_lm_user.assignUnicode("Policy Patrol");

                    // append commits the buffered record, and unlock then releases the lock taken
                    // by lockAll.
                    pp_table.append();
                    pp_table.unlock();
                }

                // Second default row, built the same way and differing only in its id; it backs
                // the second property page.
                if (pp_table.seek(1000102) != 0)
                {
                    pp_table.lockAll();
                    pp_table.appendStart();
                    pp_table.blank();

                    pp_act_id.assignInt(1000102);
                    pp_pri_action.assignInt((int)PriAction.NONE);
                    pp_pri_data.assign("\0");
                    pp_act_head.assignInt(0);
                    pp_head_name.assign("\0");
                    pp_head_value.assign("\0");
                    pp_act_tag.assignInt(0);
                    pp_tag_id.assignInt(0);
                    pp_act_scl.assignInt(0);
                    pp_scl_value.assignInt(9);
                    pp_act_blklst.assignInt(0);
                    pp_not_from.assign("\0");
                    pp_not_snd.assignInt(0);
                    pp_snd_id.assignInt(0);
                    pp_not_sman.assignInt(0);
                    pp_sman_id.assignInt(0);
                    pp_not_adm.assignInt(0);
                    pp_adm_id.assignInt(0);
                    pp_not_oth.assignInt(0);
                    pp_oth_id.assignInt(0);
                    pp_oth_email.assign("\0");
                    pp_not_rcp.assignInt(0);
                    pp_rcp_id.assignInt(0);
                    pp_not_man.assignInt(0);
                    pp_man_id.assignInt(0);
                    pp_archive.assignInt(0);
                    pp_archive_id.assignInt(0);
                    pp_arch_all.assignInt(0);

                    pp_c_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    pp_c_user.assignUnicode("Policy Patrol");
                    pp_lm_date.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    pp_lm_user.assignUnicode("Policy Patrol");

                    pp_table.append();
                    pp_table.unlock();
                }

                #endregion
                // The table is closed only on the path where it opened without error.
                pp_table.close();
            }

            return true;
        }

        /// <summary>
        /// Always reports PP4_ANTIVIRUS.DLL as the parent component name and returns true.
        /// </summary>
        public override bool HasParentComponent(out string ComponentName)
        {
            ComponentName = "PP4_ANTIVIRUS.DLL";
            return true;
        }

        /// <summary>
        /// Disposes the cached taskpad and tasklist and clears both references, so a later
        /// GetDefaultTaskpad call builds a new taskpad. The cached icon image is not released here.
        /// </summary>
        public override void DisposeEx()
        {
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
        #endregion
    }
}
