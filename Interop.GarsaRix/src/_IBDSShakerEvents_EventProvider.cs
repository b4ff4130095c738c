namespace GarsaRix
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IBDSShakerEvents_EventProvider : GarsaRix._IBDSShakerEvents_Event, System.IDisposable
    {
        #region Private member
        /// <summary>
        /// Kept for the provider's whole life; only the connection point found through it is ever
        /// released.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler; null exactly when m_ConnectionPoint is null, so a
        /// remove before any add does nothing.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Private initializer.
        /// </summary>
        private void Init()
        {
            // Find the connection point.
            // Interface ID of the component's outgoing event interface, built by Guid's byte-array
            // constructor, so the byte order must stay as it is.
            Guid g = new Guid(new Byte[] { 189, 244, 110, 155, 141, 100, 51, 79, 171, 102, 104, 237, 150, 81, 244, 238 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);

            // Create the list of sinks.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        #endregion

 
         #region _IBDSShakerEvents_Event Members

        public event _IBDSShakerEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError
        {
            // All adds and removes on this provider share one lock, so Init, Advise and the list
            // update happen as one step.
            add
            {
                // Local variables.
                _IBDSShakerEvents_SinkHelper l_EventSinkHelper;

                // Thread safety.
                lock (this)
                {
                    // Make sure the connection point has been initialized.
                    if (m_ConnectionPoint == null)
                        Init();

                    // Create and intialize a sink helper.
                    l_EventSinkHelper = new _IBDSShakerEvents_SinkHelper();
                    // Advise the connection point container of our sink (i.e. event handlers).
                    int l_Cookie = 0;
                    // Each handler gets its own helper and cookie, so it can be unadvised alone.
                    // If Advise throws, nothing is added to the list.
                    m_ConnectionPoint.Advise(l_EventSinkHelper, out l_Cookie);
                    // Save the cookie - it's our identification for the connection.
                    l_EventSinkHelper.m_dwCookie = l_Cookie;
                    // Save the event handler.
                    l_EventSinkHelper.m_OnQUAVABEXErrorDelegate = value;
                    // Add the helper object to our internal list.
                    m_aEventSinkHelpers.Add(l_EventSinkHelper);
                }
            }
 
            remove
            {
                // Thread safety.
                lock (this)
                {
                    // Make sure we've been initialized.
                    if (m_aEventSinkHelpers != null)
                    {
                        // Retrieve the count.
                        int l_Count = m_aEventSinkHelpers.Count;
                        // iterate from 0 to count - 1.
                        for (int l_Cpt = 0; l_Cpt < l_Count; l_Cpt = l_Cpt + 1)
                        {
                            // Helpers made for the other event leave this field null and are
                            // skipped. Only the first match is removed, so a handler added twice
                            // needs two removes; an unknown handler is ignored.
                            _IBDSShakerEvents_SinkHelper l_EventSinkHelper = (_IBDSShakerEvents_SinkHelper)m_aEventSinkHelpers[l_Cpt];
                            // Find the sink helper identified by this event handler.
                            if (l_EventSinkHelper.m_OnQUAVABEXErrorDelegate != null && l_EventSinkHelper.m_OnQUAVABEXErrorDelegate.Equals(value))
                            {
                                // When found, remove it from the list.
                                m_aEventSinkHelpers.RemoveAt(l_Cpt);
                                // Tell the connection point this sink is no more.
                                m_ConnectionPoint.Unadvise(l_EventSinkHelper.m_dwCookie);

                                // If there's no more sink, detach from the connection point.
                                if (l_Count <= 1)
                                {
                                    // l_Count was read before RemoveAt and covers helpers of both
                                    // events, so 1 or less means no sink is left. Nulling both
                                    // fields makes the next add run Init again.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Breaking right after RemoveAt keeps the loop, bounded by the
                                // count read beforehand, from indexing past the shortened list.
                                break;
                            }
                        }
                    }
                }
            }
        }

        public event _IBDSShakerEvents_OnShakerEventHandler OnShaker
        {
            add
            {
                // Local variables.
                _IBDSShakerEvents_SinkHelper l_EventSinkHelper;

                // Thread safety.
                lock (this)
                {
                    // Make sure the connection point has been initialized.
                    if (m_ConnectionPoint == null)
                        Init();

                    // Create and intialize a sink helper.
                    l_EventSinkHelper = new _IBDSShakerEvents_SinkHelper();
                    // Advise the connection point container of our sink (i.e. event handlers).
                    int l_Cookie = 0;
                    // Same scheme as OnQUAVABEXError; this helper carries only m_OnShakerDelegate,
                    // the field that remove matches on.
                    m_ConnectionPoint.Advise(l_EventSinkHelper, out l_Cookie);
                    // Save the cookie - it's our identification for the connection.
                    l_EventSinkHelper.m_dwCookie = l_Cookie;
                    // Save the event handler.
                    l_EventSinkHelper.m_OnShakerDelegate = value;
                    // Add the helper object to our internal list.
                    m_aEventSinkHelpers.Add(l_EventSinkHelper);
                }
            }
 
            remove
            {
                // Thread safety.
                lock (this)
                {
                    // Make sure we've been initialized.
                    if (m_aEventSinkHelpers != null)
                    {
                        // Retrieve the count.
                        int l_Count = m_aEventSinkHelpers.Count;
                        // iterate from 0 to count - 1.
                        for (int l_Cpt = 0; l_Cpt < l_Count; l_Cpt = l_Cpt + 1)
                        {
                            _IBDSShakerEvents_SinkHelper l_EventSinkHelper = (_IBDSShakerEvents_SinkHelper)m_aEventSinkHelpers[l_Cpt];
                            // Find the sink helper identified by this event handler.
                            if (l_EventSinkHelper.m_OnShakerDelegate != null && l_EventSinkHelper.m_OnShakerDelegate.Equals(value))
                            {
                                // When found, remove it from the list.
                                m_aEventSinkHelpers.RemoveAt(l_Cpt);
                                // Tell the connection point this sink is no more.
                                m_ConnectionPoint.Unadvise(l_EventSinkHelper.m_dwCookie);

                                // If there's no more sink, detach from the connection point.
                                if (l_Count <= 1)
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
        }


        #endregion
 
        /// <summary>
        /// The cast fails here if the object is not a connection point container; the lookup itself
        /// waits for the first add.
        /// </summary>
        public _IBDSShakerEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }
 
        #region IDisposable Members
 
        ~_IBDSShakerEvents_EventProvider()
        {
            ReleaseConnectionPoint();
        }

        public void Dispose()
        {
            // SuppressFinalize after the explicit call stops the runtime from running the
            // finalizer again.
            ReleaseConnectionPoint();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point; a later add runs Init again.
        /// </summary>
        private void ReleaseConnectionPoint()
        {
            // Thread safety.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // The finalizer must not throw, so errors from the COM side are dropped.
                    try
                    {
                        foreach (_IBDSShakerEvents_SinkHelper l_EventSinkHelper in m_aEventSinkHelpers)
                            m_ConnectionPoint.Unadvise(l_EventSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                    catch (Exception)
                    {
                    }
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
        #endregion
    }
}
