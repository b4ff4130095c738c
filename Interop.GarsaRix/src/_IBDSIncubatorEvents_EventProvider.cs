namespace GarsaRix
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IBDSIncubatorEvents_EventProvider : GarsaRix._IBDSIncubatorEvents_Event, System.IDisposable
    {
        #region Private member
        /// <summary>
        /// Kept for the provider's whole life; only the connection point obtained from it is
        /// released.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler; null exactly when m_ConnectionPoint is null, so
        /// removing before any add is a no-op.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Private initializer.
        /// </summary>
        private void Init()
        {
            // Find the connection point.
            // Interface ID of the component's outgoing event interface; Guid's byte-array
            // constructor fixes how these bytes are read, so their order must not change.
            Guid g = new Guid(new Byte[] { 189, 5, 94, 84, 236, 183, 118, 66, 186, 114, 200, 51, 0, 216, 122, 59 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);

            // Create the list of sinks.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        #endregion

 
         #region _IBDSIncubatorEvents_Event Members

        public event _IBDSIncubatorEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError
        {
            // Every add and remove on this provider takes the same lock, so Init, Advise and the
            // list update cannot interleave.
            add
            {
                // Local variables.
                _IBDSIncubatorEvents_SinkHelper l_EventSinkHelper;

                // Thread safety.
                lock (this)
                {
                    // Make sure the connection point has been initialized.
                    if (m_ConnectionPoint == null)
                        Init();

                    // Create and intialize a sink helper.
                    l_EventSinkHelper = new _IBDSIncubatorEvents_SinkHelper();
                    // Advise the connection point container of our sink (i.e. event handlers).
                    int l_Cookie = 0;
                    // A separate helper and cookie per handler lets each be unadvised on its own.
                    // If Advise throws, the helper is never listed.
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
                            // Helpers created for the other event have this field null and are
                            // passed over. Only the first match is removed, so a handler added
                            // twice needs two removes; a handler never added changes nothing.
                            _IBDSIncubatorEvents_SinkHelper l_EventSinkHelper = (_IBDSIncubatorEvents_SinkHelper)m_aEventSinkHelpers[l_Cpt];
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
                                    // l_Count was taken before RemoveAt and counts helpers of both
                                    // events, so 1 or less means the list is now empty. Clearing
                                    // both fields makes the next add call Init again.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // The loop bound is the count read before RemoveAt; leaving at
                                // once keeps it from indexing past the shortened list.
                                break;
                            }
                        }
                    }
                }
            }
        }

        public event _IBDSIncubatorEvents_OnIncubatorEventHandler OnIncubator
        {
            add
            {
                // Local variables.
                _IBDSIncubatorEvents_SinkHelper l_EventSinkHelper;

                // Thread safety.
                lock (this)
                {
                    // Make sure the connection point has been initialized.
                    if (m_ConnectionPoint == null)
                        Init();

                    // Create and intialize a sink helper.
                    l_EventSinkHelper = new _IBDSIncubatorEvents_SinkHelper();
                    // Advise the connection point container of our sink (i.e. event handlers).
                    int l_Cookie = 0;
                    // Same scheme as OnQUAVABEXError; the helper holds only m_OnIncubatorDelegate,
                    // which is what remove compares.
                    m_ConnectionPoint.Advise(l_EventSinkHelper, out l_Cookie);
                    // Save the cookie - it's our identification for the connection.
                    l_EventSinkHelper.m_dwCookie = l_Cookie;
                    // Save the event handler.
                    l_EventSinkHelper.m_OnIncubatorDelegate = value;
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
                            _IBDSIncubatorEvents_SinkHelper l_EventSinkHelper = (_IBDSIncubatorEvents_SinkHelper)m_aEventSinkHelpers[l_Cpt];
                            // Find the sink helper identified by this event handler.
                            if (l_EventSinkHelper.m_OnIncubatorDelegate != null && l_EventSinkHelper.m_OnIncubatorDelegate.Equals(value))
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
        /// The cast throws here if the object exposes no connection point container; finding the
        /// point is left to the first add.
        /// </summary>
        public _IBDSIncubatorEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }
 
        #region IDisposable Members
 
        ~_IBDSIncubatorEvents_EventProvider()
        {
            ReleaseConnectionPoint();
        }

        public void Dispose()
        {
            // SuppressFinalize after the explicit call keeps the runtime from running the
            // finalizer a second time.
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
                        foreach (_IBDSIncubatorEvents_SinkHelper l_EventSinkHelper in m_aEventSinkHelpers)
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
