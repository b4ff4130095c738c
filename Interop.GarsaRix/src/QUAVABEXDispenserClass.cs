/*
 * Wraps a COM dispenser object so managed code can call it like an ordinary class. The runtime
 * creates the COM object when this class is instantiated and forwards each method call to it.
 * String results come back as BSTR out parameters, and most methods report success through their
 * bool return value. Events raised through the source interface _IBDSDispenserEvents surface here
 * as .NET events.
 */
namespace GarsaRix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from building an automatic class interface, so
    /// callers reach members only through the listed interfaces. ComImport together with Guid makes
    /// `new` create the COM object registered under that class id.
    /// </summary>
    [ComSourceInterfaces("GarsaRix._IBDSDispenserEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("8771125B-D8F8-4448-85F7-54A95ED65B75")]
    [ComImport]
    public class QUAVABEXDispenserClass : IBDSDispenser, QUAVABEXDispenser, _IBDSDispenserEvents_Event
    {
        /// <summary>
        /// With InternalCall and extern, the runtime supplies each body and forwards the call to
        /// the COM object. DispId gives the member number used for late-bound IDispatch calls.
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
        /// 0x15 is dispatch id 21, the one after GetDispenserStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x15)]
        public virtual extern bool Dispense([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        /// <summary>
        /// Adding or removing a handler subscribes to or unsubscribes from the COM object's event
        /// connection point.
        /// </summary>
        public virtual extern event _IBDSDispenserEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        public virtual extern event _IBDSDispenserEvents_OnDispenserEventHandler OnDispenser;
    }
}
