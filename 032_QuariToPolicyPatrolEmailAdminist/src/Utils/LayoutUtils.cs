/*
 * Persists window layout in the local-machine registry and puts it back later. A save walks a
 * control tree and writes form bounds and window state, grid column sort and width, and panel
 * bounds; a load walks the same tree and reads them back. Each public entry point resolves a
 * component key under Layout, named either by the file name of an assembly's location or by a
 * given component name, then a per-control subkey, and passes it to the recursive SaveControls or
 * LoadControls overload. Detail grids are stored under the grid's name plus "_DetailGrid". Saving
 * needs the Layout key to exist, which CheckLayoutKeyExists provides, and control loads are
 * deferred until the owning form has loaded.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using Xceed.Grid;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    /// <summary>
    /// Saves and restores form, grid-column and panel layout under the machine registry path
    /// Software\QuariTo\Policy Patrol\4.0\Layout. Each component gets its own subkey, named by its
    /// executable file name or by an explicit component name. Every public method swallows all
    /// exceptions, so a layout failure never reaches the caller.
    /// </summary>
    public class LayoutUtils
    {
        /// <summary>
        /// check if layout key exists in registry
        /// </summary>
        public static void CheckLayoutKeyExists()
        {
            RegistryKey hklm = null;
            RegistryKey ks = null;
            try
            {
                hklm = Registry.LocalMachine;
                // Probes Layout read-only first; only when it is absent is the version key opened
                // writable to create it. If the version key itself is missing, nothing is created
                // and the method returns without error.
                ks = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout");
                if (ks == null)
                {
                    ks = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0", true);
                    if (ks != null)
                    {
                        ks.CreateSubKey("Layout");
                        ks.Close();
                    }
                }

            }
            catch
            {
            }
        }


        /// <summary>
        /// load control size from registry
        /// </summary>
        /// <param name="assembly">assembly of component</param>
        /// <param name="control">control to load</param>
        /// <returns>flag if load process was successful</returns>
        public static bool LoadControlSize(Assembly assembly, Control control)
        {
            // When the control's form has not loaded yet, this same call is queued to rerun later
            // and true is returned at once, before anything is read.
            if (WaitForLoadedForm(control, delegate { LoadControlSize(assembly, control); }))
                return true;

            RegistryKey hklm = null;
            RegistryKey k = null;
            RegistryKey k2 = null;

            try
            {
                // The component subkey is the assembly file's name without its directory, e.g. a
                // location ending in \bin\Admin.exe gives the subkey Admin.exe.
                FileInfo fi = new FileInfo(assembly.Location);
                string exename = fi.Name;

                hklm = Registry.LocalMachine;
                // Keys are opened read-only; a missing component or control key means no layout
                // was saved yet, so false is returned and the control keeps its designed size.
                k = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + exename);
                if (k == null)
                    return false;

                // Layout for the whole tree lives under the root control's own Name, so renaming
                // the root control reads a different, possibly empty, key.
                k2 = k.OpenSubKey(control.Name);
                if (k2 == null)
                    return false;

                // False comes only from a missing component or control key; once both exist, true
                // is returned even if applying values stopped on an exception swallowed by the
                // catch below.
                LoadControls(control, k2);
            }
            catch { }
            finally
            {
                if (k2 != null)
                    k2.Close();

                if (k != null)
                    k.Close();

                if (hklm != null)
                    hklm.Close();
            }
            return true;
        }

        /// <summary>
        /// load control size from registry
        /// </summary>
        /// <param name="ComponentName">component name</param>
        /// <param name="control">control to load</param>
        /// <returns>flag if load process was successful</returns>
        public static bool LoadControlSizeEx(string ComponentName, Control control)
        {
            // Same flow as the assembly overload, but the component key is the caller's name, so
            // several components in one executable can keep separate layouts.
            if (WaitForLoadedForm(control, delegate { LoadControlSizeEx(ComponentName, control); }))
                return true;

            RegistryKey hklm = null;
            RegistryKey k = null;
            RegistryKey k2 = null;

            try
            {
                hklm = Registry.LocalMachine;

                k = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + ComponentName);
                if (k == null)
                    return false;

                // The key read here is ComponentName\control.Name, the same pair SaveControlSizeEx
                // writes.
                k2 = k.OpenSubKey(control.Name);
                if (k2 == null)
                    return false;

                LoadControls(control, k2);
            }
            catch { }
            finally
            {
                if (k2 != null)
                    k2.Close();

                if (k != null)
                    k.Close();

                if (hklm != null)
                    hklm.Close();
            }
            return true;
        }

        /// <summary>
        /// Sizes are saved as shown, after the form's auto-scaling, which runs as the form loads.
        /// Set before that, they would be scaled again at every open, so a control that is not yet
        /// on a loaded form gets them once its form has loaded. Returns true when Load waits.
        /// </summary>
        private static bool WaitForLoadedForm(Control control, MethodInvoker load)
        {
            // A Form passed in is its own target; any other control is resolved to the form that
            // contains it, which is null while it is not yet parented to one.
            Form form = control as Form ?? control.FindForm();
            // A created handle means the form has already loaded, so the caller may apply sizes
            // immediately.
            if (form != null && form.IsHandleCreated)
                return false;
            EventHandler wait = null;
            if (form != null)
            {
                // The handler unhooks itself before calling back so each wait reruns the load
                // once, and the rerun finds the handle created and applies the sizes.
                wait = delegate { form.Load -= wait; load(); };
                form.Load += wait;
                return true;
            }
            // With no form yet, the topmost ancestor is watched instead; once it is attached
            // somewhere, the load reruns and checks again, possibly waiting once more on the
            // form's Load or on the next ancestor.
            Control top = control;
            while (top.Parent != null)
                top = top.Parent;
            wait = delegate { top.ParentChanged -= wait; load(); };
            top.ParentChanged += wait;
            return true;
        }

        /// <summary>
        /// load grid control from registry
        /// </summary>
        /// <param name="assembly">assembly of component</param>
        /// <param name="gridctrl">gridcontrol</param>
        /// <param name="detailgrid">detailgrid of gridcontrol</param>
        /// <returns>flag if load process was successful</returns>
        public static bool LoadControlSize(Assembly assembly, GridControl gridctrl, DetailGrid detailgrid)
        {
            // Unlike the control overloads, grid loads are not deferred until the form loads;
            // column settings apply as soon as this is called.
            RegistryKey hklm = null;
            RegistryKey k = null;
            RegistryKey k2 = null;

            try
            {
                FileInfo fi = new FileInfo(assembly.Location);
                string exename = fi.Name;

                hklm = Registry.LocalMachine;
                k = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + exename);
                if (k == null)
                    return false;

                // Detail grid columns sit under the grid's Name plus "_DetailGrid", e.g. a grid
                // named gridRules uses gridRules_DetailGrid.
                k2 = k.OpenSubKey(gridctrl.Name + "_DetailGrid");
                if (k2 == null)
                    return false;

                LoadControls(detailgrid, k2);
            }
            catch { }
            finally
            {
                if (k2 != null)
                    k2.Close();

                if (k != null)
                    k.Close();

                if (hklm != null)
                    hklm.Close();
            }
            return true;
        }

        /// <summary>
        /// load grid control from registry
        /// </summary>
        /// <param name="ComponentName">component name</param>
        /// <param name="gridctrl">gridcontrol</param>
        /// <param name="detailgrid">detailgrid of gridcontrol</param>
        /// <returns>flag if load process was successful</returns>
        public static bool LoadControlSizeEx(string ComponentName, GridControl gridctrl, DetailGrid detailgrid)
        {
            RegistryKey hklm = null;
            RegistryKey k = null;
            RegistryKey k2 = null;

            try
            {
                hklm = Registry.LocalMachine;
                // Same key naming as the assembly overload, keyed by the caller's component name
                // so it matches SaveControlSizeEx.
                k = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + ComponentName);
                if (k == null)
                    return false;

                k2 = k.OpenSubKey(gridctrl.Name + "_DetailGrid");
                if (k2 == null)
                    return false;

                LoadControls(detailgrid, k2);
            }
            catch { }
            finally
            {
                if (k2 != null)
                    k2.Close();

                if (k != null)
                    k.Close();

                if (hklm != null)
                    hklm.Close();
            }
            return true;
        }

        /// <summary>
        /// recursive load function for controls
        /// </summary>
        /// <param name="ParentControl">parent control</param>
        /// <param name="ParentKey">parent registry key</param>
        private static void LoadControls(Control ParentControl, RegistryKey ParentKey)
        {
            // control: form
            if (ParentControl is Form)
            {
                Form formctrl = (Form)ParentControl;

                // Every descendant's subkey is opened from the same root key, so entries are flat
                // and prefixed by kind, e.g. Form_MainForm, Grid_grid1, Panel_pnlTop; two controls
                // of the same kind and Name share one entry.
                RegistryKey k = ParentKey.OpenSubKey("Form_" + ParentControl.Name);
                if (k != null)
                {
                    // Each (int) cast unboxes a stored DWORD; a missing value makes it throw,
                    // which ends the whole walk in the public caller's catch and leaves later
                    // controls untouched.
                    int ws = (int)k.GetValue("WindowState");

                    // 1 re-maximizes without applying the stored bounds; any other value gives a
                    // normal window at the stored size and position.
                    if (ws == 1)
                    {
                        formctrl.WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        formctrl.WindowState = FormWindowState.Normal;

                        formctrl.Height = (int)k.GetValue("Height");
                        formctrl.Width = (int)k.GetValue("Width");
                        formctrl.Top = (int)k.GetValue("Top");
                        formctrl.Left = (int)k.GetValue("Left");
                    }
                    k.Close();
                }
            }
            // control: gridcontrol (columns)
            else if (ParentControl is GridControl)
            {
                GridControl gridctrl = (GridControl)ParentControl;

                RegistryKey k = ParentKey.OpenSubKey("Grid_" + ParentControl.Name);
                if (k != null)
                {

                    // Only columns currently in the grid are read; stored keys with no matching
                    // FieldName are ignored, and columns without a key keep their current sort and
                    // width.
                    foreach (Column column in gridctrl.Columns)
                    {
                        RegistryKey k2 = k.OpenSubKey("Col_" + column.FieldName);

                        if (k2 != null)
                        {
                            int colsort = (int)k2.GetValue("Sort");
                            // Stored codes: 1 ascending, 2 descending, any other value clears the
                            // sort.
                            switch (colsort)
                            {
                                case 1: column.SortDirection = SortDirection.Ascending; break;
                                case 2: column.SortDirection = SortDirection.Descending; break;
                                default: column.SortDirection = SortDirection.Undefined; break;
                            }

                            // Width is read after the sort has been set, so a missing Width throws
                            // with the sort already changed.
                            column.Width = (int)k2.GetValue("Width");
                            k2.Close();
                        }
                    }
                    k.Close();
                }
            }
            // control: panel
            else if (ParentControl is Panel)
            {
                Panel panelctrl = (Panel)ParentControl;

                // Fill-docked panels are skipped because docking sets their size from the parent.
                if (panelctrl.Dock != DockStyle.Fill)
                {
                    RegistryKey k = ParentKey.OpenSubKey("Panel_" + ParentControl.Name, true);
                    if (k != null)
                    {
                        // Top and Left are applied as saved, relative to the panel's parent.
                        panelctrl.Height = (int)k.GetValue("Height");
                        panelctrl.Width = (int)k.GetValue("Width");
                        panelctrl.Top = (int)k.GetValue("Top");
                        panelctrl.Left = (int)k.GetValue("Left");
                        k.Close();
                    }
                }
            }

            // go through all child controls
            foreach (Control c in ParentControl.Controls)
            {
                // skip DateTimePickerWFs
                if (c.GetType().FullName != "QuariTo.PolicyPatrol.UI.DateTimePickerWF")
                    LoadControls(c, ParentKey);
            }
        }


        /// <summary>
        /// load function for detail grid
        /// </summary>
        /// <param name="detailgrid">detail grid</param>
        /// <param name="ParentKey">parent registry key</param>
        private static void LoadControls(DetailGrid detailgrid, RegistryKey ParentKey)
        {
            // column: detailgrid
            foreach (Column column in detailgrid.Columns)
            {
                // Same Col_<FieldName> keys and Sort codes as grid columns, but read directly
                // under the _DetailGrid key, with no Grid_ level in between.
                RegistryKey k = ParentKey.OpenSubKey("Col_" + column.FieldName);

                if (k != null)
                {
                    int colsort = (int)k.GetValue("Sort");
                    switch (colsort)
                    {
                        case 1: column.SortDirection = SortDirection.Ascending; break;
                        case 2: column.SortDirection = SortDirection.Descending; break;
                        default: column.SortDirection = SortDirection.Undefined; break;
                    }

                    column.Width = (int)k.GetValue("Width");
                    k.Close();
                }
            }

        }

        /// <summary>
        /// save control size to registry
        /// </summary>
        /// <param name="assembly">assembly of component</param>
        /// <param name="control">control to save</param>
        public static void SaveControlSize(Assembly assembly, Control control)
        {
            RegistryKey hklm = null;
            RegistryKey rk = null;
            RegistryKey k = null;

            try
            {
                FileInfo fi = new FileInfo(assembly.Location);
                string exename = fi.Name;

                hklm = Registry.LocalMachine;
                // Opened writable because the recursive save writes values through this key and
                // its subkeys.
                rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + exename, true);
                if (rk == null)
                {
                    // Creating the component key needs the Layout key; if that is absent, t_rk is
                    // null, the call throws, the catch swallows it and nothing is saved, so
                    // CheckLayoutKeyExists must run first.
                    RegistryKey t_rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout", true);
                    t_rk.CreateSubKey(exename);
                    t_rk.Close();
                    // The new key is reopened by its full path, and a null result ends the save
                    // with nothing written.
                    rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + exename, true);
                    if (rk == null)
                        return;
                }

                // The per-control key is created on first save and reused afterwards; values
                // overwrite the previous layout, while entries for controls no longer present stay
                // in the registry.
                k = rk.OpenSubKey(control.Name, true);
                if (k == null)
                {
                    rk.CreateSubKey(control.Name);
                    k = rk.OpenSubKey(control.Name, true);
                    if (k == null)
                        return;
                }

                SaveControls(control, k);
            }
            catch { }
            finally
            {
                // Keys are closed innermost first on every exit, including the early returns
                // above.
                if (k != null)
                    k.Close();

                if (rk != null)
                    rk.Close();

                if (hklm != null)
                    hklm.Close();
            }
        }

        /// <summary>
        /// save control size to registry
        /// </summary>
        /// <param name="ComponentName">component name</param>
        /// <param name="control">control to save</param>
        public static void SaveControlSizeEx(string ComponentName, Control control)
        {
            RegistryKey hklm = null;
            RegistryKey rk = null;
            RegistryKey k = null;

            try
            {
                hklm = Registry.LocalMachine;
                // Same sequence as the assembly overload, keyed by the caller's component name so
                // it matches LoadControlSizeEx.
                rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + ComponentName, true);
                if (rk == null)
                {
                    RegistryKey t_rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout", true);
                    t_rk.CreateSubKey(ComponentName);
                    t_rk.Close();
                    rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + ComponentName, true);
                    if (rk == null)
                        return;
                }

                k = rk.OpenSubKey(control.Name, true);
                if (k == null)
                {
                    rk.CreateSubKey(control.Name);
                    k = rk.OpenSubKey(control.Name, true);
                    if (k == null)
                        return;
                }

                SaveControls(control, k);
            }
            catch { }
            finally
            {
                if (k != null)
                    k.Close();

                if (rk != null)
                    rk.Close();

                if (hklm != null)
                    hklm.Close();
            }
        }

        /// <summary>
        /// save grid control size to registry
        /// </summary>
        /// <param name="assembly">assembly of component</param>
        /// <param name="gridctrl">gridcontrol</param>
        /// <param name="detailgrid">detailgrid of gridcontrol</param>
        public static void SaveControlSize(Assembly assembly, GridControl gridctrl, DetailGrid detailgrid)
        {
            RegistryKey hklm = null;
            RegistryKey rk = null;
            RegistryKey k = null;

            try
            {
                FileInfo fi = new FileInfo(assembly.Location);
                string exename = fi.Name;

                hklm = Registry.LocalMachine;
                rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + exename, true);
                if (rk == null)
                {
                    RegistryKey t_rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout", true);
                    t_rk.CreateSubKey(exename);
                    t_rk.Close();
                    rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + exename, true);
                    if (rk == null)
                        return;
                }

                // The key name must match the one LoadControlSize builds for the same grid, or the
                // saved widths are never found.
                k = rk.OpenSubKey(gridctrl.Name + "_DetailGrid", true);
                if (k == null)
                {
                    rk.CreateSubKey(gridctrl.Name + "_DetailGrid");
                    k = rk.OpenSubKey(gridctrl.Name + "_DetailGrid", true);
                    if (k == null)
                        return;
                }

                SaveControls(detailgrid, k);
            }
            catch { }
            finally
            {
                if (k != null)
                    k.Close();

                if (rk != null)
                    rk.Close();

                if (hklm != null)
                    hklm.Close();
            }
        }

        /// <summary>
        /// save grid control size to registry
        /// </summary>
        /// <param name="ComponentName">component name</param>
        /// <param name="gridctrl">gridcontrol</param>
        /// <param name="detailgrid">detailgrid of gridcontrol</param>
        public static void SaveControlSizeEx(string ComponentName, GridControl gridctrl, DetailGrid detailgrid)
        {
            RegistryKey hklm = null;
            RegistryKey rk = null;
            RegistryKey k = null;

            try
            {
                hklm = Registry.LocalMachine;
                rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + ComponentName, true);
                if (rk == null)
                {
                    RegistryKey t_rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout", true);
                    t_rk.CreateSubKey(ComponentName);
                    t_rk.Close();
                    rk = hklm.OpenSubKey("Software\\QuariTo\\Policy Patrol\\4.0\\Layout\\" + ComponentName, true);
                    if (rk == null)
                        return;
                }

                // Same key naming as LoadControlSizeEx uses for this grid.
                k = rk.OpenSubKey(gridctrl.Name + "_DetailGrid", true);
                if (k == null)
                {
                    rk.CreateSubKey(gridctrl.Name + "_DetailGrid");
                    k = rk.OpenSubKey(gridctrl.Name + "_DetailGrid", true);
                    if (k == null)
                        return;
                }

                SaveControls(detailgrid, k);
            }
            catch { }
            finally
            {
                if (k != null)
                    k.Close();

                if (rk != null)
                    rk.Close();

                if (hklm != null)
                    hklm.Close();
            }
        }

        /// <summary>
        /// recursive save function for controls
        /// </summary>
        /// <param name="ParentControl">parent control</param>
        /// <param name="ParentKey">parent registry key</param>
        private static void SaveControls(Control ParentControl, RegistryKey ParentKey)
        {
            // control: form
            if (ParentControl is Form)
            {
                Form formctrl = (Form)ParentControl;

                // Subkeys are created on demand with the same prefixes LoadControls reads, all
                // directly under the root control's key.
                RegistryKey k = ParentKey.OpenSubKey("Form_" + ParentControl.Name, true);
                if (k == null)
                {
                    RegistryKey t_k = ParentKey.CreateSubKey("Form_" + ParentControl.Name);
                    t_k.Close();
                    k = ParentKey.OpenSubKey("Form_" + ParentControl.Name, true);
                    if (k == null)
                        return;
                }

                // A minimized form reports a minimized rectangle in Bounds, so RestoreBounds
                // supplies its normal size and position instead; a maximized form stores its
                // maximized Bounds, which a load does not apply since it only re-maximizes.
                System.Drawing.Rectangle bounds = formctrl.WindowState == FormWindowState.Minimized ? formctrl.RestoreBounds : formctrl.Bounds;
                k.SetValue("Height", bounds.Height);
                k.SetValue("Width", bounds.Width);
                k.SetValue("Top", bounds.Top);
                k.SetValue("Left", bounds.Left);

                // Only maximized is kept as a distinct state (1). Normal and minimized both store
                // 0 along with the normal-window bounds.
                FormWindowState ws = formctrl.WindowState;
                if (ws == FormWindowState.Maximized)
                    k.SetValue("WindowState", 1);
                else
                    k.SetValue("WindowState", 0);

                k.Close();
            }

            // control: gridcontrol (columns)
            else if (ParentControl is GridControl)
            {
                GridControl gridctrl = (GridControl)ParentControl;

                RegistryKey k = ParentKey.OpenSubKey("Grid_" + ParentControl.Name, true);
                if (k == null)
                {
                    RegistryKey t_k = ParentKey.CreateSubKey("Grid_" + ParentControl.Name);
                    t_k.Close();
                    k = ParentKey.OpenSubKey("Grid_" + ParentControl.Name, true);
                    if (k == null)
                        return;
                }

                foreach (Column column in gridctrl.Columns)
                {
                    // Every column currently in the grid gets a key, even with no sort, so a later
                    // load finds both Sort and Width for it.
                    RegistryKey k2 = k.OpenSubKey("Col_" + column.FieldName, true);
                    if (k2 == null)
                    {
                        RegistryKey t_k2 = k.CreateSubKey("Col_" + column.FieldName);
                        t_k2.Close();
                        k2 = k.OpenSubKey("Col_" + column.FieldName, true);
                        // Returning here ends the whole save at this point, skipping the remaining
                        // columns and all child controls.
                        if (k2 == null)
                            return;
                    }

                    // Inverse of the load mapping: ascending 1, descending 2, anything else 0.
                    switch (column.SortDirection)
                    {
                        case SortDirection.Ascending: k2.SetValue("Sort", 1); break;
                        case SortDirection.Descending: k2.SetValue("Sort", 2); break;
                        default: k2.SetValue("Sort", 0); break;
                    }

                    k2.SetValue("Width", column.Width);
                    k2.Close();
                }

                k.Close();
            }

            // control: panel
            else if (ParentControl is Panel && ParentControl.Visible)
            {
                // Hidden panels are not saved, though their children still are; loading applies
                // stored panel bounds whatever the visibility.
                Panel panelctrl = (Panel)ParentControl;

                // Fill-docked panels take their size from the parent, so, as on load, they are
                // left out.
                if (panelctrl.Dock != DockStyle.Fill)
                {
                    RegistryKey k = ParentKey.OpenSubKey("Panel_" + ParentControl.Name, true);
                    if (k == null)
                    {
                        RegistryKey t_k = ParentKey.CreateSubKey("Panel_" + ParentControl.Name);
                        t_k.Close();
                        k = ParentKey.OpenSubKey("Panel_" + ParentControl.Name, true);
                        if (k == null)
                            return;
                    }

                    // Stored values are the panel's current size and its location within its
                    // parent.
                    k.SetValue("Height", panelctrl.Height);
                    k.SetValue("Width", panelctrl.Width);
                    k.SetValue("Top", panelctrl.Top);
                    k.SetValue("Left", panelctrl.Left);
                    k.Close();
                }
            }


            // go through all child controls
            foreach (Control c in ParentControl.Controls)
            {
                // skip DateTimePickerWFs
                if (c.GetType().FullName != "QuariTo.PolicyPatrol.UI.DateTimePickerWF")
                    SaveControls(c, ParentKey);
            }
        }

        /// <summary>
        /// save function for detail grid
        /// </summary>
        /// <param name="detailgrid">detail grid</param>
        /// <param name="ParentKey">parent registry key</param>
        private static void SaveControls(DetailGrid detailgrid, RegistryKey ParentKey)
        {
            // column: detailgrid
            foreach (Column column in detailgrid.Columns)
            {
                // Detail grid columns are keyed by FieldName directly under the _DetailGrid key;
                // failing to open one ends the save of the remaining columns.
                RegistryKey k = ParentKey.OpenSubKey("Col_" + column.FieldName, true);
                if (k == null)
                {
                    RegistryKey t_k = ParentKey.CreateSubKey("Col_" + column.FieldName);
                    t_k.Close();
                    k = ParentKey.OpenSubKey("Col_" + column.FieldName, true);
                    if (k == null)
                        return;
                }

                switch (column.SortDirection)
                {
                    case SortDirection.Ascending: k.SetValue("Sort", 1); break;
                    case SortDirection.Descending: k.SetValue("Sort", 2); break;
                    default: k.SetValue("Sort", 0); break;
                }

                k.SetValue("Width", column.Width);
                k.Close();
            }


        }
    }
}
