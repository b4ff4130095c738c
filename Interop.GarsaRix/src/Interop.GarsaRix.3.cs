namespace GarsaRix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBDSReaderEvents_SinkHelper : _IBDSReaderEvents
    {
        /// <summary>
        /// Sink helpers forward COM connection-point callbacks to these delegate fields; a null
        /// field means nobody subscribed and the callback returns without touching its ref
        /// arguments.
        /// </summary>
        public _IBDSReaderEvents_OnQUAVABEXErrorEventHandler m_OnQUAVABEXErrorDelegate;
        public _IBDSReaderEvents_OnReaderEventHandler m_OnReaderDelegate;
        /// <summary>
        /// Connection-point cookie from Advise; it is kept so the same sink can later be passed to
        /// Unadvise, and 0 means not yet connected.
        /// </summary>
        public int m_dwCookie;

        internal _IBDSReaderEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnQUAVABEXErrorDelegate = null;
            this.m_OnReaderDelegate = null;
        }

        public void OnQUAVABEXError(ErrorCode code, string message, ref ElisaEventFeedback feedback)
        {
            // With no handler, the feedback ref value goes back to the COM caller unchanged.
            if (this.m_OnQUAVABEXErrorDelegate != null)
            {
                // The handler takes feedback as out, so it must assign it; whatever it sets is
                // returned to the COM caller through the ref parameter.
                this.m_OnQUAVABEXErrorDelegate(code, message, out feedback);
            }
        }

        public void OnReader(ElisaEventType eventType, string info, ref string response, ref ElisaEventFeedback feedback)
        {
            if (this.m_OnReaderDelegate != null)
            {
                // The handler must assign both response and feedback; both flow back to the device
                // through the ref parameters.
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
                this.m_OnQUAVABEXErrorDelegate(code, message, out feedback);
            }
        }

        public void OnManual(ElisaEventType eventType, string info, ref string response, ref ElisaEventFeedback feedback)
        {
            // With no manual-station handler, response and feedback go back unchanged.
            if (this.m_OnManualDelegate != null)
            {
                this.m_OnManualDelegate(eventType, info, out response, out feedback);
            }
        }
    }

    /// <summary>
    /// The runtime creates the COM object from this Guid, and the ComSourceInterfaces string lists
    /// the event interface, ended by two nulls, that the event members bind to.
    /// </summary>
    [ComSourceInterfaces("GarsaRix._IBDSDispenserEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("8771125B-D8F8-4448-85F7-54A95ED65B75")]
    [ComImport]
    public class QUAVABEXDispenserClass : IBDSDispenser, QUAVABEXDispenser, _IBDSDispenserEvents_Event
    {
        /// <summary>
        /// InternalCall with DispId tells the runtime to forward the call to the COM object's
        /// dispatch member of that number; the body never runs in managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool ManageConnection([In] ConnectionCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string parameter, [MarshalAs(UnmanagedType.BStr)] out string info);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int GetLastError([In] ErrorReq errRequest, [MarshalAs(UnmanagedType.BStr)] out string errMsg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool MoveToPosition([In, Out] ref GarsaRix.Well pos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool SetPlateType(PlateFormat format, PlateOrientation orientation, [MarshalAs(UnmanagedType.BStr), In] string xmlSpec);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool GetPlateType([MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool GuiConfig([In] [MarshalAs(UnmanagedType.Struct)] object reserved, [In] GuiMode mode, [MarshalAs(UnmanagedType.BStr), In] string setXml, [MarshalAs(UnmanagedType.BStr)] out string getXml);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool DoStep([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool GetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct)] out object value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool SetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct), In] object value, [MarshalAs(UnmanagedType.BStr)] out string xmlMod);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern DispenserStatus GetDispenserStatus();
        /// <summary>
        /// 0x15 is DispId 21, the next one after GetDispenserStatus (20); DispId 4 is absent from
        /// this list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x15)]
        public virtual extern bool Dispense([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        public virtual extern event _IBDSDispenserEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        public virtual extern event _IBDSDispenserEvents_OnDispenserEventHandler OnDispenser;
    }
}
