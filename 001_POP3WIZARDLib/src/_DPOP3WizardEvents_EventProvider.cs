/*
 * Routes events from a wrapped COM object to .NET delegates through a COM connection point. Each
 * add_ method finds the connection point through Init if none is held yet, registers a new sink
 * helper with Advise, and stores both the returned cookie and the delegate in that helper. Each
 * add_ method then records the helper in a shared list. Each remove_ method scans that list for
 * the first helper holding an equal delegate of its own event kind and unregisters it with that
 * helper's cookie. When that helper was the last one, the remove_ method releases the connection
 * point and drops the list, so the next add starts over. All add_ and remove_ methods lock on the
 * instance, so the connection point and the list always change together.
 */
namespace POP3WIZARDLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class _DPOP3WizardEvents_EventProvider : _DPOP3WizardEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init, to look up the connection point.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per subscribed delegate, each holding one delegate slot and its Advise
        /// cookie; null before the first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no subscription is active; add_ methods test it to decide whether Init must
        /// run.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Subscribes one Connected handler: each call makes its own helper and Advise
        /// registration, even for a handler already added.
        /// </summary>
        public void add_Connected(_DPOP3WizardEvents_ConnectedEventHandler handler)
        {
            // The same instance lock guards every add_ and remove_ method, so concurrent subscribe
            // and unsubscribe calls run one at a time.
            Monitor.Enter(this);
            try
            {
                // True on the first add and again after the last handler was removed, because
                // remove_ methods set the connection point back to null.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPOP3WizardEvents_SinkHelper helper = new _DPOP3WizardEvents_SinkHelper();
                int pdwCookie = 0;
                // The cookie identifies this one registration and is what Unadvise needs later; if
                // Advise throws, the helper is never listed and finally still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // Only the Connected slot is filled, so the other remove_ methods skip this helper
                // because their delegate field on it is null.
                helper.m_ConnectedDelegate = handler;
                // Listed only after Advise succeeded, so every helper in the list has a valid
                // cookie.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Connected, filling the CommandCompleted slot instead.
        /// </summary>
        public void add_CommandCompleted(_DPOP3WizardEvents_CommandCompletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPOP3WizardEvents_SinkHelper helper = new _DPOP3WizardEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_CommandCompletedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Connected, filling the Disconnected slot.
        /// </summary>
        public void add_Disconnected(_DPOP3WizardEvents_DisconnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPOP3WizardEvents_SinkHelper helper = new _DPOP3WizardEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_DisconnectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Connected, filling the MessageStatus slot.
        /// </summary>
        public void add_MessageStatus(_DPOP3WizardEvents_MessageStatusEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPOP3WizardEvents_SinkHelper helper = new _DPOP3WizardEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MessageStatusDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_Connected, filling the OnError slot.
        /// </summary>
        public void add_OnError(_DPOP3WizardEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPOP3WizardEvents_SinkHelper helper = new _DPOP3WizardEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws if the object does not implement the connection-point container
        /// interface; nothing is looked up or advised until the first add.
        /// </summary>
        public _DPOP3WizardEvents_EventProvider(object RCWObject)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) RCWObject;
        }

        /// <summary>
        /// Hands teardown to Cleanup, then tells the runtime that finalization is no longer needed
        /// for this instance.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called only under the lock and only while no connection point is held; if the lookup
        /// throws, both fields keep their old values and the next add tries again.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint ppCP = null;
            // These 16 bytes form the Guid of the event interface that is requested from the
            // container.
            Guid riid = new Guid(new byte[] { 0x4d, 0x15, 70, 0xb5, 0x42, 0xde, 0x33, 0x42, 190, 0x61, 13, 0xd1, 0xc0, 0xcf, 0xbb, 0x95 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = (UCOMIConnectionPoint) ppCP;
            // Created here rather than in the constructor, so the list exists exactly while a
            // connection point is held.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Unsubscribes the first listed helper whose Connected delegate equals the handler. A
        /// handler that was never added, or a call made before any add, does nothing.
        /// </summary>
        public void remove_Connected(_DPOP3WizardEvents_ConnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // A null list counts as empty, so removing before any add, or after everything was
                // removed, skips the loop.
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _DPOP3WizardEvents_SinkHelper helper = (_DPOP3WizardEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        // Delegate equality compares target and method. Only the first match is
                        // removed: a handler added twice, with cookies 1 and 2, needs two calls,
                        // and the first call unadvises cookie 1.
                        if ((helper.m_ConnectedDelegate != null) && helper.m_ConnectedDelegate.Equals(handler))
                        {
                            // The loop breaks right after this RemoveAt, so the shifted indexes of
                            // later entries never matter.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the list size before removal. With one helper, count is 1,
                            // the list is now empty, and the connection point is let go. With
                            // three helpers, count is 3 and it stays held.
                            if (count <= 1)
                            {
                                // Releasing and nulling here make the next add run Init and advise
                                // on a freshly found connection point.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_Connected, matching the CommandCompleted slot.
        /// </summary>
        public void remove_CommandCompleted(_DPOP3WizardEvents_CommandCompletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _DPOP3WizardEvents_SinkHelper helper = (_DPOP3WizardEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_CommandCompletedDelegate != null) && helper.m_CommandCompletedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_Connected, matching the Disconnected slot.
        /// </summary>
        public void remove_Disconnected(_DPOP3WizardEvents_DisconnectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _DPOP3WizardEvents_SinkHelper helper = (_DPOP3WizardEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_DisconnectedDelegate != null) && helper.m_DisconnectedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_Connected, matching the MessageStatus slot.
        /// </summary>
        public void remove_MessageStatus(_DPOP3WizardEvents_MessageStatusEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _DPOP3WizardEvents_SinkHelper helper = (_DPOP3WizardEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_MessageStatusDelegate != null) && helper.m_MessageStatusDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release rules as remove_Connected, matching the OnError slot.
        /// </summary>
        public void remove_OnError(_DPOP3WizardEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = (this.m_aEventSinkHelpers == null) ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _DPOP3WizardEvents_SinkHelper helper = (_DPOP3WizardEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        if ((helper.m_OnErrorDelegate != null) && helper.m_OnErrorDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Helpers for other events still count toward count, so the connection
                            // point is released only when the list holds nothing after this
                            // removal.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
