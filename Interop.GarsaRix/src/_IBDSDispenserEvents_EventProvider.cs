namespace GarsaRix
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IBDSDispenserEvents_EventProvider : GarsaRix._IBDSDispenserEvents_Event, System.IDisposable
    {
        #region Private member
        /// <summary>
        /// Kept for the provider's whole life; only the connection point found through it gets
        /// released.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler; null exactly when m_ConnectionPoint is null, so a
        /// remove before any add has no effect.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Private initializer.
        /// </summary>
        private void Init()
        {
            // Find the connection point.
            // Interface ID of the component's outgoing event interface, passed through Guid's
            // byte-array constructor, so these bytes must keep their order.
            Guid g = new Guid(new Byte[] { 37, 229, 197, 58, 67, 92, 95, 65, 175, 250, 103, 182, 113, 201, 133, 236 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);

            // Create the list of sinks.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        #endregion

 
         #region _IBDSDispenserEvents_Event Members

        public event _IBDSDispenserEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError
        {
            // Adds and removes of both events lock the same object, so Init, Advise and the list
            // update happen as one step.
            add
            {
                // Local variables.
                _IBDSDispenserEvents_SinkHelper l_EventSinkHelper;

                // Thread safety.
                lock (this)
                {
                    // Make sure the connection point has been initialized.
                    if (m_ConnectionPoint == null)
                        Init();

                    // Create and intialize a sink helper.
                    l_EventSinkHelper = new _IBDSDispenserEvents_SinkHelper();
                    // Advise the connection point container of our sink (i.e. event handlers).
                    int l_Cookie = 0;
                    // Every handler gets its own helper and cookie and can be unadvised alone. If
                    // Advise throws, the helper never reaches the list.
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
                            _IBDSDispenserEvents_SinkHelper l_EventSinkHelper = (_IBDSDispenserEvents_SinkHelper)m_aEventSinkHelpers[l_Cpt];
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
                                    // l_Count was read before RemoveAt and includes helpers of
                                    // both events, so 1 or less means none is left. Nulling both
                                    // fields makes the next add run Init again.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                // Leaving right after RemoveAt keeps the loop, bounded by the
                                // earlier count, from indexing past the shortened list.
                                break;
                            }
                        }
                    }
                }
            }
        }

        public event _IBDSDispenserEvents_OnDispenserEventHandler OnDispenser
        {
            add
            {
                // Local variables.
                _IBDSDispenserEvents_SinkHelper l_EventSinkHelper;

                // Thread safety.
                lock (this)
                {
                    // Make sure the connection point has been initialized.
                    if (m_ConnectionPoint == null)
                        Init();

                    // Create and intialize a sink helper.
                    l_EventSinkHelper = new _IBDSDispenserEvents_SinkHelper();
                    // Advise the connection point container of our sink (i.e. event handlers).
                    int l_Cookie = 0;
                    // Same scheme as OnQUAVABEXError; this helper carries only
                    // m_OnDispenserDelegate, the field that remove matches on.
                    m_ConnectionPoint.Advise(l_EventSinkHelper, out l_Cookie);
                    // Save the cookie - it's our identification for the connection.
                    l_EventSinkHelper.m_dwCookie = l_Cookie;
                    // Save the event handler.
                    l_EventSinkHelper.m_OnDispenserDelegate = value;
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
                            _IBDSDispenserEvents_SinkHelper l_EventSinkHelper = (_IBDSDispenserEvents_SinkHelper)m_aEventSinkHelpers[l_Cpt];
                            // Find the sink helper identified by this event handler.
                            if (l_EventSinkHelper.m_OnDispenserDelegate != null && l_EventSinkHelper.m_OnDispenserDelegate.Equals(value))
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
        /// is put off until the first add.
        /// </summary>
        public _IBDSDispenserEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }
 
        #region IDisposable Members
 
        ~_IBDSDispenserEvents_EventProvider()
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
                        foreach (_IBDSDispenserEvents_SinkHelper l_EventSinkHelper in m_aEventSinkHelpers)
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
