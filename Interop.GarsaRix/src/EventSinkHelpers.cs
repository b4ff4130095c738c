/*
 * Forwards calls on seven device event interfaces (dispenser, ELISA system, incubator, shaker,
 * washer, reader, manual) to delegates held in public fields. Each sealed class implements one
 * interface. Each of its methods passes its arguments to the matching delegate field when one is
 * set, and does nothing otherwise. Handlers get the caller's ref feedback and response slots as
 * out parameters, so an attached handler must supply values that are written back, while a missing
 * handler leaves them as sent. The internal constructors set every field to null or zero, so a new
 * sink starts with no handlers and a cookie of 0.
 */
namespace GarsaRix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden hides the type from type-library browsers, and ClassInterfaceType.None means COM
    /// sees only the implemented event interface, not a generated class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBDSDispenserEvents_SinkHelper : _IBDSDispenserEvents
    {
        /// <summary>
        /// A null field means no handler, and each forwarding method checks only its own field, so
        /// the error and dispenser callbacks can be attached or left empty independently.
        /// </summary>
        public _IBDSDispenserEvents_OnQUAVABEXErrorEventHandler m_OnQUAVABEXErrorDelegate;
        public _IBDSDispenserEvents_OnDispenserEventHandler m_OnDispenserDelegate;
        /// <summary>
        /// Set to 0 in the constructor; none of the methods in this class read or change it.
        /// </summary>
        public int m_dwCookie;

        public void OnQUAVABEXError(ErrorCode code, string message, ref ElisaEventFeedback feedback)
        {
            if (m_OnQUAVABEXErrorDelegate != null)
            {
                // feedback goes to the handler as out, so the handler must assign it and that
                // value replaces what the caller passed; with no handler the caller's feedback
                // comes back unchanged.
                m_OnQUAVABEXErrorDelegate(code, message, out feedback);
            }
        }

        /// <summary>
        /// When a handler is attached, both response and the feedback are overwritten by
        /// whatever it assigns. With no handler, the caller's values come back as they were.
        /// </summary>
        public void OnDispenser(ElisaEventType eventType, string info, ref string response, ref ElisaEventFeedback feedback)
        {
            if (m_OnDispenserDelegate != null)
            {
                // If several handlers are combined into this delegate, they run in order and the
                // caller sees the response and feedback set by the last one.
                m_OnDispenserDelegate(eventType, info, out response, out feedback);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink; the explicit resets match the
        /// values the fields would hold by default.
        /// </summary>
        internal _IBDSDispenserEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnQUAVABEXErrorDelegate = null;
            m_OnDispenserDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBDSElisaSystemEvents_SinkHelper : _IBDSElisaSystemEvents
    {
        public _IBDSElisaSystemEvents_OnQUAVABEXErrorEventHandler m_OnQUAVABEXErrorDelegate;
        public _IBDSElisaSystemEvents_OnElisaSystemEventHandler m_OnElisaSystemDelegate;
        /// <summary>
        /// Only this sink has a third handler; the logging callback has no ref parameters, so
        /// nothing flows back to the caller.
        /// </summary>
        public _IBDSElisaSystemEvents_OnElisaSystemLoggingEventHandler m_OnElisaSystemLoggingDelegate;
        public int m_dwCookie;

        public void OnQUAVABEXError(ErrorCode code, string message, ref ElisaEventFeedback feedback)
        {
            if (m_OnQUAVABEXErrorDelegate != null)
            {
                // As in the dispenser sink, an attached handler's feedback overwrites the caller's
                // value, and without one the value is returned as given.
                m_OnQUAVABEXErrorDelegate(code, message, out feedback);
            }
        }

        /// <summary>
        /// When a handler is attached, response and the feedback are replaced by the
        /// handler's out values. With no handler, they are left as passed.
        /// </summary>
        public void OnElisaSystem(ElisaEventType eventType, string info, ref string response, ref ElisaEventFeedback feedback)
        {
            if (m_OnElisaSystemDelegate != null)
            {
                m_OnElisaSystemDelegate(eventType, info, out response, out feedback);
            }
        }

        /// <summary>
        /// eventType, level and message reach the handler exactly as received; no range or null
        /// check is made on them here.
        /// </summary>
        public void OnElisaSystemLogging(ElisaEventType eventType, int level, string message)
        {
            if (m_OnElisaSystemLoggingDelegate != null)
            {
                m_OnElisaSystemLoggingDelegate(eventType, level, message);
            }
        }

        internal _IBDSElisaSystemEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnQUAVABEXErrorDelegate = null;
            m_OnElisaSystemDelegate = null;
            m_OnElisaSystemLoggingDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBDSIncubatorEvents_SinkHelper : _IBDSIncubatorEvents
    {
        public _IBDSIncubatorEvents_OnQUAVABEXErrorEventHandler m_OnQUAVABEXErrorDelegate;
        public _IBDSIncubatorEvents_OnIncubatorEventHandler m_OnIncubatorDelegate;
        public int m_dwCookie;

        public void OnQUAVABEXError(ErrorCode code, string message, ref ElisaEventFeedback feedback)
        {
            if (m_OnQUAVABEXErrorDelegate != null)
            {
                // The handler must assign feedback, so an attached handler always decides what the
                // caller receives.
                m_OnQUAVABEXErrorDelegate(code, message, out feedback);
            }
        }

        /// <summary>
        /// response and feedback are passed as out, so a handler's values replace the caller's;
        /// without a handler both come back as they were sent.
        /// </summary>
        public void OnIncubator(ElisaEventType eventType, string info, ref string response, ref ElisaEventFeedback feedback)
        {
            if (m_OnIncubatorDelegate != null)
            {
                m_OnIncubatorDelegate(eventType, info, out response, out feedback);
            }
        }

        internal _IBDSIncubatorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnQUAVABEXErrorDelegate = null;
            m_OnIncubatorDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBDSShakerEvents_SinkHelper : _IBDSShakerEvents
    {
        public _IBDSShakerEvents_OnQUAVABEXErrorEventHandler m_OnQUAVABEXErrorDelegate;
        public _IBDSShakerEvents_OnShakerEventHandler m_OnShakerDelegate;
        public int m_dwCookie;

        public void OnQUAVABEXError(ErrorCode code, string message, ref ElisaEventFeedback feedback)
        {
            if (m_OnQUAVABEXErrorDelegate != null)
            {
                // Same forwarding as the other error callbacks: feedback is replaced only when a
                // handler is attached.
                m_OnQUAVABEXErrorDelegate(code, message, out feedback);
            }
        }

        /// <summary>
        /// A shaker handler must assign both response and feedback, and those values overwrite the
        /// caller's; with no handler nothing changes.
        /// </summary>
        public void OnShaker(ElisaEventType eventType, string info, ref string response, ref ElisaEventFeedback feedback)
        {
            if (m_OnShakerDelegate != null)
            {
                m_OnShakerDelegate(eventType, info, out response, out feedback);
            }
        }

        internal _IBDSShakerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnQUAVABEXErrorDelegate = null;
            m_OnShakerDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBDSWasherEvents_SinkHelper : _IBDSWasherEvents
    {
        public _IBDSWasherEvents_OnQUAVABEXErrorEventHandler m_OnQUAVABEXErrorDelegate;
        public _IBDSWasherEvents_OnWasherEventHandler m_OnWasherDelegate;
        public int m_dwCookie;

        public void OnQUAVABEXError(ErrorCode code, string message, ref ElisaEventFeedback feedback)
        {
            if (m_OnQUAVABEXErrorDelegate != null)
            {
                // With a handler attached the caller's feedback is overwritten; otherwise the call
                // has no effect.
                m_OnQUAVABEXErrorDelegate(code, message, out feedback);
            }
        }

        /// <summary>
        /// response and feedback come from the washer handler when it is set, and stay as passed
        /// when it is null.
        /// </summary>
        public void OnWasher(ElisaEventType eventType, string info, ref string response, ref ElisaEventFeedback feedback)
        {
            if (m_OnWasherDelegate != null)
            {
                m_OnWasherDelegate(eventType, info, out response, out feedback);
            }
        }

        internal _IBDSWasherEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnQUAVABEXErrorDelegate = null;
            m_OnWasherDelegate = null;
        }
    }

    /// <summary>
    /// The same two attributes as on the sinks above, written as one list, so the reader sink is
    /// exposed to COM the same way.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBDSReaderEvents_SinkHelper : _IBDSReaderEvents
    {
        public _IBDSReaderEvents_OnQUAVABEXErrorEventHandler m_OnQUAVABEXErrorDelegate;
        public _IBDSReaderEvents_OnReaderEventHandler m_OnReaderDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Declared before the methods but behaves like the other constructors: both delegates
        /// start null and the cookie starts at 0.
        /// </summary>
        internal _IBDSReaderEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnQUAVABEXErrorDelegate = null;
            this.m_OnReaderDelegate = null;
        }

        public void OnQUAVABEXError(ErrorCode code, string message, ref ElisaEventFeedback feedback)
        {
            if (this.m_OnQUAVABEXErrorDelegate != null)
            {
                // feedback is an out argument here, so a reader error handler's value replaces the
                // caller's.
                this.m_OnQUAVABEXErrorDelegate(code, message, out feedback);
            }
        }

        public void OnReader(ElisaEventType eventType, string info, ref string response, ref ElisaEventFeedback feedback)
        {
            if (this.m_OnReaderDelegate != null)
            {
                // When the reader handler is set, its response and feedback are written back to
                // the caller; when it is null both are left untouched.
                this.m_OnReaderDelegate(eventType, info, out response, out feedback);
            }
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBDSManualEvents_SinkHelper : _IBDSManualEvents
    {
        public _IBDSManualEvents_OnQUAVABEXErrorEventHandler m_OnQUAVABEXErrorDelegate;
        public _IBDSManualEvents_OnManualEventHandler m_OnManualDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Internal like the other sink constructors, so manual sinks are created only inside this
        /// assembly, with no handlers attached.
        /// </summary>
        internal _IBDSManualEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnQUAVABEXErrorDelegate = null;
            this.m_OnManualDelegate = null;
        }

        public void OnQUAVABEXError(ErrorCode code, string message, ref ElisaEventFeedback feedback)
        {
            if (this.m_OnQUAVABEXErrorDelegate != null)
            {
                // Forwards the error with feedback as out; the caller's value survives only when
                // no handler is attached.
                this.m_OnQUAVABEXErrorDelegate(code, message, out feedback);
            }
        }

        public void OnManual(ElisaEventType eventType, string info, ref string response, ref ElisaEventFeedback feedback)
        {
            if (this.m_OnManualDelegate != null)
            {
                // The manual handler's out values overwrite response and feedback; when several
                // handlers are combined, the last one to run decides what the caller receives.
                this.m_OnManualDelegate(eventType, info, out response, out feedback);
            }
        }
    }
}
