/*
 * Wraps a COM reader object for .NET code. The runtime creates the instance from the class GUID.
 * Each extern method has no managed body, so the call goes to the COM member with the matching
 * DispId, with strings marshalled as BSTRs. Most members report success as a bool and pass XML in
 * and out as strings. OnQUAVABEXError and OnReader deliver events raised through the
 * _IBDSReaderEvents source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GarsaRix
{
    [ComImport]
    [ComSourceInterfaces(typeof(_IBDSReaderEvents))]
    [Guid("C2B89CA0-FCD3-449F-8969-7C5251685E76"), ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class QUAVABEXReaderClass : IBDSReader, QUAVABEXReader, _IBDSReaderEvents_Event
    {
        /// <summary>
        /// Each DispId must match the ID the COM type declares for that member; the numbering here
        /// skips 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool GetVersion([In] VersionReqType request, [Out, MarshalAs(UnmanagedType.BStr)] out string info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool GetCapabilities([In] DeviceCapReq req, [Out, MarshalAs(UnmanagedType.BStr)] out string info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool ManageConnection([In] ConnectionCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string parameter, [Out, MarshalAs(UnmanagedType.BStr)] out string info);

        /// <summary>
        /// Returns an int code instead of a bool, with the readable text in errMsg; ErrorReq offers
        /// only GeneralErrorReq.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int GetLastError([In] ErrorReq errRequest, [Out, MarshalAs(UnmanagedType.BStr)] out string errMsg);

        /// <summary>
        /// Marked In and Out, so the Well is sent to the COM side and copied back after the call,
        /// and any change made there reaches the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool MoveToPosition([In, Out] ref Well pos);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool SetPlateType(PlateFormat format, PlateOrientation orientation, [In, MarshalAs(UnmanagedType.BStr)] string xmlSpec);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool GetPlateType([Out, MarshalAs(UnmanagedType.BStr)] out string xmlSpec);

        /// <summary>
        /// reserved goes across as a VARIANT; GuiMode members are single bits, so GuiConfig |
        /// GuiSilent passes 0x8001.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool GuiConfig([In, MarshalAs(UnmanagedType.Struct)] object reserved, [In] GuiMode mode, [In, MarshalAs(UnmanagedType.BStr)] string setXml, [Out, MarshalAs(UnmanagedType.BStr)] out string getXml);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool DoStep([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);

        /// <summary>
        /// value comes back as a VARIANT boxed into object, so its concrete type is known only at
        /// run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool GetParameter([In] GetSetCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string query, [In, MarshalAs(UnmanagedType.BStr)] string xml, [Out, MarshalAs(UnmanagedType.Struct)] out object value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool SetParameter([In] GetSetCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string query, [In, MarshalAs(UnmanagedType.BStr)] string xml, [In, MarshalAs(UnmanagedType.Struct)] object value, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlMod);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern ReaderStatus GetReaderStatus();

        /// <summary>
        /// StepExeCmd members are distinct bits, for example Start | AllowGui = 0x8002; the
        /// feedback returns in xmlFeedback.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern bool Measure([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern bool RequestDataXml([In] DataRequest type, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlData);
        /// <summary>
        /// Subscribing attaches a handler to the COM object's event source named in
        /// ComSourceInterfaces.
        /// </summary>
        public virtual extern event _IBDSReaderEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        public virtual extern event _IBDSReaderEvents_OnReaderEventHandler OnReader;
    }
}
