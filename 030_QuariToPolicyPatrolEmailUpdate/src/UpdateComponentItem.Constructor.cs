/*
 * Loads one update component file and works out when it is next due. A .NET subclass of
 * BaseUpdateClass answers the interval, last-update and event queries itself; otherwise the native
 * wrapper methods are asked, using the file name. The result is m_nextupdate, which is the last
 * update plus the interval, and Loaded reports whether every step ran.
 */
using System;
using System.Reflection;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Update
{
    public partial class UpdateComponentItem
    {
        /// <summary>
        /// Uses the file's BaseUpdateClass subclass when it is a .NET component, else the native
        /// wrapper. An interval of -1 means the console's schedule (SYS_UPD_INTERVAL in SYS_UPD_UNIT
        /// hours (0) or days (1)) counted from the registry value PPLastUpdated.
        /// </summary>
        public UpdateComponentItem(Code4 cb, string DataPath, string Filename, out bool Loaded)
        {
            m_filename = Filename;
            Loaded = false;
            try
            {
                // If several concrete subclasses exist, the last one found is used. Any load
                // failure, such as a file that is not a .NET assembly, is swallowed and leaves
                // m_updateClass null, which selects the native path.
                foreach (Type t in Assembly.LoadFrom(Filename).GetTypes())
                    if (t.IsSubclassOf(typeof(BaseUpdateClass)) && !t.IsAbstract)
                        m_updateClass = (BaseUpdateClass)Activator.CreateInstance(t);
            }
            catch
            {
            }
            m_netcomponent = m_updateClass != null;

            try
            {
                int nInterval, nYear, nMonth, nDay, nHour, nMinute;
                if (m_netcomponent)
                {
                    m_updateClass.GetUpdateInterval(out nInterval);
                    m_updateClass.GetLastUpdated(out nYear, out nMonth, out nDay, out nHour, out nMinute);
                    m_updateClass.GetEventInfo(out m_eventtype, out m_eventcode);
                }
                else
                {
                    GetUpdateInterval(Filename, out nInterval);
                    GetLastUpdated(Filename, out nYear, out nMonth, out nDay, out nHour, out nMinute);
                    GetEventInfo(Filename, out m_eventtype, out m_eventcode);
                }
                m_lastupdated = new DateTime(nYear, nMonth, nDay, nHour, nMinute, 0);
                // The component's interval is read as minutes, so 1440 gives one day.
                m_timespan = new TimeSpan(0, nInterval, 0);

                if (nInterval == -1)
                {
                    m_usingppschedule = true;
                    int n = MiscUtils.GetSystemParameterInt(cb, DataPath, "SYS_UPD_INTERVAL", 1);
                    // With SYS_UPD_INTERVAL 6, a SYS_UPD_UNIT of 0 gives six hours, and any other
                    // unit value gives six days.
                    m_timespan = MiscUtils.GetSystemParameterInt(cb, DataPath, "SYS_UPD_UNIT", 1) == 0 ? TimeSpan.FromHours(n) : TimeSpan.FromDays(n);
                    string last = MiscUtils.GetPPRegValue("PPLastUpdated", "");
                    // Without a stored value the last update is DateTime.MinValue, so the next
                    // update falls at MinValue plus the span.
                    m_lastupdated = last.Length > 0 ? MiscUtils.StrDateToDate(last) : DateTime.MinValue;
                }
                m_nextupdate = m_lastupdated.Add(m_timespan);
                Loaded = true;
            }
            catch (Exception ex)
            {
                // Any exception, including an invalid date from the component, leaves Loaded false
                // and is only logged.
                LogUtils.LogToFile("!!!ERROR!!! Update component '" + Filename + "' failed to load. Error:" + ex.Message);
            }
        }
    }
}
