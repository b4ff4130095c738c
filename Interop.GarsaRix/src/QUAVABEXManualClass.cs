/*
 * Declares the managed proxy for the manual COM class, whose members forward to the COM object by
 * DispId. Ids 1 to 12 repeat the shared device methods, 20 returns a ManualStatus record, and 0x15
 * (21) runs a manual step. Its events are served by _IBDSManualEvents_EventProvider, which opens a
 * connection point on the first subscription.
 */
namespace GarsaRix
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The attributes are the same as on the other device classes, only in a different order, and
    /// attribute order has no effect.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("GarsaRix._IBDSManualEvents\0\0"), ComImport, Guid("141F6216-D62B-458B-91EB-94BBC46168BF"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class QUAVABEXManualClass : IBDSManual, QUAVABEXManual, _IBDSManualEvents_Event
    {
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(1)]
        public virtual extern bool GetVersion([In] VersionReqType request, [Out, MarshalAs(UnmanagedType.BStr)] out string info);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(2)]
        public virtual extern bool GetCapabilities([In] DeviceCapReq req, [Out, MarshalAs(UnmanagedType.BStr)] out string info);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(3)]
        public virtual extern bool ManageConnection([In] ConnectionCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string parameter, [Out, MarshalAs(UnmanagedType.BStr)] out string info);
        /// <summary>
        /// Returns an int rather than a success flag, with the message as a BSTR.
        /// </summary>
        [DispId(5)]
        public virtual extern int GetLastError([In] ErrorReq errRequest, [Out, MarshalAs(UnmanagedType.BStr)] out string errMsg);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(6)]
        public virtual extern bool MoveToPosition([In, Out] ref Well pos);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(7)]
        public virtual extern bool SetPlateType(PlateFormat format, PlateOrientation orientation, [In, MarshalAs(UnmanagedType.BStr)] string xmlSpec);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(8)]
        public virtual extern bool GetPlateType([Out, MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(9)]
        public virtual extern bool GuiConfig([In, MarshalAs(UnmanagedType.Struct)] object reserved, [In] GuiMode mode, [In, MarshalAs(UnmanagedType.BStr)] string setXml, [Out, MarshalAs(UnmanagedType.BStr)] out string getXml);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(10)]
        public virtual extern bool DoStep([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(11)]
        public virtual extern bool GetParameter([In] GetSetCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string query, [In, MarshalAs(UnmanagedType.BStr)] string xml, [Out, MarshalAs(UnmanagedType.Struct)] out object value);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(12)]
        public virtual extern bool SetParameter([In] GetSetCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string query, [In, MarshalAs(UnmanagedType.BStr)] string xml, [In, MarshalAs(UnmanagedType.Struct)] object value, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlMod);
        /// <summary>
        /// ManualStatus is laid out with 4-byte packing, so its fields must stay in the order the
        /// COM side expects.
        /// </summary>
        [DispId(20)]
        public virtual extern ManualStatus GetManualStatus();
        /// <summary>
        /// Uses the same argument pattern as DoStep: a step command, XML in, and XML feedback out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x15)]
        public virtual extern bool ManualStep([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        /// <summary>
        /// Adding a handler makes a new sink with its own cookie; removing it unadvises that sink,
        /// and the last removal releases the connection point.
        /// </summary>
        public virtual extern event _IBDSManualEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        public virtual extern event _IBDSManualEvents_OnManualEventHandler OnManual;
    }
}
