/*
 * Runs one component's scheduled update, either through native functions in PP4_UpdateWrap.dll or,
 * when m_netcomponent is true, through a BaseUpdateClass object. ShouldRunUpdate tells whether the
 * interval since the last update has passed. RunUpdate then does the steps in a fixed order:
 * update, post-update, ask whether components must be reloaded, then ask whether an application
 * must be run. A nonzero status from either of the first two steps stops the run and returns
 * false. The reload and run-application answers go back to the caller through out parameters.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace QuariTo.PolicyPatrol.Email.Update
{
    public partial class UpdateComponentItem
    {
        private string m_filename;
        private bool m_netcomponent;
        /// <summary>
        /// Interval added to m_lastupdated to get the time the next update is due.
        /// </summary>
        private TimeSpan m_timespan;
        private DateTime m_lastupdated;
        private DateTime m_nextupdate;
        /// <summary>
        /// When true, RunUpdate also stores the update time in the PPLastUpdated registry value,
        /// formatted as yyyyMMddHHmm.
        /// </summary>
        private bool m_usingppschedule;
        private BaseUpdateClass m_updateClass;
        private int m_eventtype;
        private int m_eventcode;

        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int ReloadAfterUpdate([MarshalAs(UnmanagedType.LPStr)]string Filename , out int nReload);

        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int GetUpdateInterval([MarshalAs(UnmanagedType.LPStr)]string Filename, out int nUpdateIntervalMin);

        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int GetEventInfo([MarshalAs(UnmanagedType.LPStr)] string Filename, out int nType, out int nCode);

        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int PostUpdate([MarshalAs(UnmanagedType.LPStr)]string Filename);

        /// <summary>
        /// Returns a native pointer, not a string; the overload below turns it into a managed
        /// string.
        /// </summary>
        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int RunApplicationAfterUpdate([MarshalAs(UnmanagedType.LPStr)]string Filename, out IntPtr pRunAppFilename);

        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int GetLastUpdated([MarshalAs(UnmanagedType.LPStr)]string Filename, out int nYear, out int nMonth, out int nDay, out int nHour, out int nMinute);

        [DllImport("PP4_UpdateWrap.dll")]
        protected static extern int ComponentUpdate([MarshalAs(UnmanagedType.LPStr)]string Filename, [MarshalAs(UnmanagedType.LPStr)]string Param1, [MarshalAs(UnmanagedType.LPStr)]string Param2, [MarshalAs(UnmanagedType.LPStr)]string Param3, [MarshalAs(UnmanagedType.LPStr)]string Param4, [MarshalAs(UnmanagedType.LPStr)]string Param5, int nParam1, int nParam2, int nParam3, int nParam4, int nParam5);

        /// <summary>
        /// A nonzero native return means an application should be launched, and the pointer is read
        /// as an ANSI string. On a zero return the method gives false and an empty name, and the
        /// pointer is never read.
        /// </summary>
        protected static bool RunApplicationAfterUpdate(string Filename, out string RunAppFilename)
        {
            RunAppFilename = "";
            IntPtr l_RunAppFilename = IntPtr.Zero;
            if (RunApplicationAfterUpdate(Filename , out l_RunAppFilename) != 0)
            {
                RunAppFilename = Marshal.PtrToStringAnsi(l_RunAppFilename);
                return true;
            }
            return false;
        }

        public bool ShouldRunUpdate()
        {
            // Example: last update 10:00 with a 30-minute interval gives 10:30. At 10:31 the
            // comparison is below zero, so the method returns true; at exactly 10:30 it returns
            // false.
            if (m_lastupdated.Add(m_timespan).CompareTo(DateTime.Now) < 0) // last updated + updateinterval < now
                return true;

            return false;
        }

        public bool RunUpdate(bool useproxy, string proxyhost, int proxyport, string proxyuser, string proxypassword , bool proxypassiveftp, out bool ReloadComponents, out bool RunApplication, out string ApplicationFilename)
        {
            LogUtils.LogToFile("Running component update '" + m_filename + "'...");
            ReloadComponents = false;
            RunApplication = false;
            ApplicationFilename = "";

            try
            {
                // The timestamps are set before the update is tried. An update that fails or
                // throws still counts as run, so ShouldRunUpdate stays false until a full interval
                // has passed again.
                m_lastupdated = DateTime.Now;
                m_nextupdate = m_lastupdated.Add(m_timespan);

                if (m_usingppschedule)
                    MiscUtils.SetPPRegValue("PPLastUpdated", m_lastupdated.ToString("yyyyMMddHHmm"));


                int nRet;
                int nReloadComponents = 0;
                string sRunAppFilename = "";

                if (!m_netcomponent)  // use dll99 system
                {
                    // Argument layout: the proxy host, user and password, then two empty strings.
                    // The ints are the use-proxy flag as 0/1, the port, the passive-FTP flag as
                    // 0/1, and two zeros. A nonzero return means failure.
                    nRet = ComponentUpdate(m_filename, proxyhost, proxyuser, proxypassword, "", "", useproxy ? 1 : 0, proxyport, proxypassiveftp ? 1 : 0, 0, 0);
                    if (nRet != 0)
                    {
                        LogUtils.LogToFile("!!!ERROR!!! component update '" + m_filename + "' failed...");
                        return false;
                    }

                    nRet = PostUpdate(m_filename);
                    if (nRet != 0)
                    {
                        LogUtils.LogToFile("!!!ERROR!!! component post update '" + m_filename + "' failed...");
                        return false;
                    }

                    nReloadComponents = 0;
                    // The native return value is ignored; only the out value decides
                    // ReloadComponents.
                    ReloadAfterUpdate(m_filename, out nReloadComponents);
                    ReloadComponents = nReloadComponents != 0;

                    sRunAppFilename = "";
                    if (RunApplicationAfterUpdate(m_filename, out sRunAppFilename))
                    {
                        RunApplication = true;
                        ApplicationFilename = sRunAppFilename;
                    }
                }
                else  // use .net system
                {
                    // Same argument layout as the native call, without the filename, which the
                    // update object does not take.
                    nRet = m_updateClass.ComponentUpdate(proxyhost, proxyuser, proxypassword, "", "", useproxy ? 1 : 0, proxyport, proxypassiveftp ? 1 : 0, 0, 0);
                    if (nRet != 0)
                    {
                        LogUtils.LogToFile("!!!ERROR!!! component update '" + m_filename + "' failed...");
                        return false;
                    }

                    nRet = m_updateClass.PostUpdate();
                    if (nRet != 0)
                    {
                        LogUtils.LogToFile("!!!ERROR!!! component post update '" + m_filename + "' failed...");
                        return false;
                    }

                    nReloadComponents = 0;
                    m_updateClass.ReloadAfterUpdate(out nReloadComponents);
                    ReloadComponents = nReloadComponents != 0;
                    sRunAppFilename = "";
                    // This path counts only a return of exactly 1 as a request to run an
                    // application. The native wrapper above accepts any nonzero value.
                    if (1 == m_updateClass.RunApplicationAfterUpdate(out sRunAppFilename))
                    {
                        RunApplication = true;
                        ApplicationFilename = sRunAppFilename;
                    }
                }

                LogUtils.LogToFile("Component update completed'" + m_filename + "'...");

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns false, for example when the
                // native library fails to load. Out parameters keep whatever values were set
                // before the throw.
                LogUtils.LogToFile("!!!ERROR!!! component update '" + m_filename + "' failed. Error:" + ex.Message);
            }
            return false;
        }

        public int EventType
        {
            get { return m_eventtype; }
        }

        public int EventCode
        {
            get { return m_eventcode; }
        }

        public string Filename
        {
            get { return m_filename; }
        }

    } // class
} // namespace
