/*
 * Binds .NET code to a COM shaker object created from its class GUID. Each extern method lacks a
 * managed body, so the runtime forwards it through COM interop to the member that carries the same
 * DispId. Results come back as a bool success flag, with XML strings in out parameters, while
 * GetLastError returns an int code with a message. Shaker events arrive through OnQUAVABEXError
 * and OnShaker from the _IBDSShakerEvents source.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GarsaRix
{
    [ComImport]
    [ComSourceInterfaces(typeof(_IBDSShakerEvents))]
    [Guid("062AC8BB-E01E-4D97-AE92-A185140976CA"), ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class QUAVABEXShakerClass : IBDSShaker, QUAVABEXShaker, _IBDSShakerEvents_Event
    {
        /// <summary>
        /// DispIds 1 through 12 (without 4) match those in the reader and washer classes for
        /// members of the same name.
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

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int GetLastError([In] ErrorReq errRequest, [Out, MarshalAs(UnmanagedType.BStr)] out string errMsg);

        /// <summary>
        /// The ref Well is marshalled both ways, so the caller sees any value written by the COM
        /// side.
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

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool GuiConfig([In, MarshalAs(UnmanagedType.Struct)] object reserved, [In] GuiMode mode, [In, MarshalAs(UnmanagedType.BStr)] string setXml, [Out, MarshalAs(UnmanagedType.BStr)] out string getXml);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool DoStep([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);

        /// <summary>
        /// The out value is a VARIANT whose runtime type is known only after the call; GetSetCmd
        /// bits combine, for example Durations | Volumes = 0x18.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool GetParameter([In] GetSetCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string query, [In, MarshalAs(UnmanagedType.BStr)] string xml, [Out, MarshalAs(UnmanagedType.Struct)] out object value);

        /// <summary>
        /// Mirrors GetParameter, but the value is sent in as a VARIANT and the resulting XML comes
        /// back in xmlMod.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool SetParameter([In] GetSetCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string query, [In, MarshalAs(UnmanagedType.BStr)] string xml, [In, MarshalAs(UnmanagedType.Struct)] object value, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlMod);

        /// <summary>
        /// Returns the status struct as its result rather than through a bool and an out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern ShakerStatus GetShakerStatus();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern bool Shake([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        public virtual extern event _IBDSShakerEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        public virtual extern event _IBDSShakerEvents_OnShakerEventHandler OnShaker;
    }
}
