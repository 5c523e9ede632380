/*
 * Subscribes managed delegates to the events of a COM object through its connection points, one
 * provider class per event interface. Each provider gets the object as an
 * IConnectionPointContainer and looks up its connection point lazily on the first add. Each
 * subscription then gets its own sink helper, advised separately and holding its own cookie.
 * Remove unadvises one matching helper. When the last helper goes, or on Dispose, the connection
 * point is released and the fields reset, so a later add starts again from Init. All list and
 * connection-point changes run under lock(this).
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CalbeDor
{
    /// <summary>
    /// Provider for the single IncomingSMS event; its helper list only ever holds helpers created
    /// by the IncomingSMS add accessor.
    /// </summary>
    internal sealed class _ISMSHandlerEvents_EventProvider : _ISMSHandlerEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init, so Init can run again after a
        /// teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per live subscription. It is null before the first add and again after the
        /// last remove or Finalize, and the remove accessor uses that null as its "nothing
        /// subscribed" test.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value here means "not initialised"; the add accessor checks it to decide whether
        /// Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The interface ID of the event interface is built from a fixed 16-byte table; the
            // bytes must match what the COM object exposes, or the lookup below fails.
            Guid eventsIid = new Guid(new byte[] { 76, 34, 216, 206, 111, 144, 54, 75, 174, 78, 120, 213, 3, 139, 155, 69 });
            // A failing HRESULT from the lookup surfaces as an exception. In that case
            // m_ConnectionPoint stays null and the list is not created, so the add that called
            // Init fails too.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // A fresh empty list replaces any earlier one, so helpers from before a teardown are
            // never unadvised twice.
            m_aEventSinkHelpers = new ArrayList();
        }

        public event _ISMSHandlerEvents_IncomingSMSEventHandler IncomingSMS
        {
            add
            {
                lock (this)
                {
                    // A first add, or an add after the connection point was released, reconnects
                    // here.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // Every add makes its own helper and Advise call, so the same delegate added
                    // twice gets two cookies and needs two removes.
                    _ISMSHandlerEvents_SinkHelper helper = new _ISMSHandlerEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    // The cookie is the only handle the remove accessor and Finalize have for
                    // Unadvise.
                    helper.m_dwCookie = cookie;
                    helper.m_IncomingSMSDelegate = value;
                    // If Advise throws, the helper is never added, so the list only holds helpers
                    // that were advised.
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    // Removing a handler that was never added, or removing after a teardown,
                    // returns quietly.
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    // The count is taken before RemoveAt, so count <= 1 below means the list has
                    // just become empty.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISMSHandlerEvents_SinkHelper helper = (_ISMSHandlerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate Equals matches on target and method, so a fresh delegate for
                        // the same method and object still finds the helper.
                        if (helper.m_IncomingSMSDelegate != null && helper.m_IncomingSMSDelegate.Equals(value))
                        {
                            // Only the first matching helper is removed, because of the break
                            // below.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // With two helpers, removing one sees count 2 and keeps the
                            // connection. Removing the other then sees count 1, releases the COM
                            // reference and nulls both fields.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _ISMSHandlerEvents_EventProvider(object connectionPointContainer)
        {
            // The cast throws InvalidCastException if the object is not a connection-point
            // container. Nothing is looked up until the first add.
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        public void Dispose()
        {
            // Teardown runs at once under the same lock as the accessors; repeated calls find
            // m_ConnectionPoint null and do nothing.
            Finalize();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every helper still in the list, then releases the connection point and clears
        /// the fields as the remove accessors do, so that the next add runs Init again.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                // The null check makes teardown a no-op when nothing is subscribed or it has
                // already run.
                if (m_ConnectionPoint != null)
                {
                    foreach (_ISMSHandlerEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }

    /// <summary>
    /// Provider for two events, SMSStatusChanged and USSDReply, which share one connection point
    /// and one helper list. Each helper sets only the delegate for the event it was added to.
    /// </summary>
    internal sealed class _ISMSDriverEvents_EventProvider : _ISMSDriverEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventsIid = new Guid(new byte[] { 124, 45, 120, 38, 223, 181, 112, 69, 130, 220, 59, 40, 148, 241, 163, 135 });
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscriptions to this event sit in the same list as USSDReply ones.
        /// </summary>
        public event _ISMSDriverEvents_SMSStatusChangedEventHandler SMSStatusChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _ISMSDriverEvents_SinkHelper helper = new _ISMSDriverEvents_SinkHelper();
                    int cookie = 0;
                    // Each helper is advised on the shared connection point, whichever event it
                    // serves.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_SMSStatusChangedDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISMSDriverEvents_SinkHelper helper = (_ISMSDriverEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The null check skips helpers made for USSDReply, whose status delegate
                        // was never set.
                        if (helper.m_SMSStatusChangedDelegate != null && helper.m_SMSStatusChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The count covers helpers of both events. With one SMSStatusChanged
                            // and one USSDReply helper, removing the first sees count 2 and keeps
                            // the connection for the other.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This event's add and remove work like SMSStatusChanged's. It reconnects through Init
        /// only if no helper of either event remains.
        /// </summary>
        public event _ISMSDriverEvents_USSDReplyEventHandler USSDReply
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _ISMSDriverEvents_SinkHelper helper = new _ISMSDriverEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Only the USSD delegate is set, so the SMSStatusChanged remove loop passes
                    // over this helper.
                    helper.m_USSDReplyDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISMSDriverEvents_SinkHelper helper = (_ISMSDriverEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // This skips helpers made for SMSStatusChanged, as the loop above skips
                        // USSD ones.
                        if (helper.m_USSDReplyDelegate != null && helper.m_USSDReplyDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _ISMSDriverEvents_EventProvider(object connectionPointContainer)
        {
            // The same container serves both events; the connection point is found only on the
            // first add of either.
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every helper still in the list, then releases the connection point and clears
        /// the fields as the remove accessors do, so that the next add runs Init again.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // This unadvises helpers of both events, since they share the list.
                    foreach (_ISMSDriverEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }

    /// <summary>
    /// Provider for the Completed and Failed events, which share one connection point and one
    /// helper list in the same way as the driver provider.
    /// </summary>
    internal sealed class _ISMSMemoryEvents_EventProvider : _ISMSMemoryEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventsIid = new Guid(new byte[] { 17, 120, 50, 252, 173, 122, 164, 71, 148, 146, 20, 21, 210, 140, 255, 159 });
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event _ISMSMemoryEvents_CompletedEventHandler Completed
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _ISMSMemoryEvents_SinkHelper helper = new _ISMSMemoryEvents_SinkHelper();
                    int cookie = 0;
                    // One Advise per subscription, even when Completed and Failed handlers are
                    // added for the same object.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_CompletedDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISMSMemoryEvents_SinkHelper helper = (_ISMSMemoryEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers added for Failed leave this delegate null and are skipped here.
                        if (helper.m_CompletedDelegate != null && helper.m_CompletedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The count spans Completed and Failed helpers, so the connection
                            // survives while any handler of either event is still subscribed.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This event is wired like Completed and shares its list and connection point.
        /// </summary>
        public event _ISMSMemoryEvents_FailedEventHandler Failed
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _ISMSMemoryEvents_SinkHelper helper = new _ISMSMemoryEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_FailedDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _ISMSMemoryEvents_SinkHelper helper = (_ISMSMemoryEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers added for Completed have no Failed delegate and are passed over.
                        if (helper.m_FailedDelegate != null && helper.m_FailedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _ISMSMemoryEvents_EventProvider(object connectionPointContainer)
        {
            // The cast fails at once for an object without connection points; the event interface
            // itself is only checked by Init.
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every helper still in the list, then releases the connection point and clears
        /// the fields as the remove accessors do, so that the next add runs Init again.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Every remaining cookie, from both events, is unadvised before the connection
                    // point is released.
                    foreach (_ISMSMemoryEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
