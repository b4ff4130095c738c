/*
 * Declares the managed proxy for the ELISA system COM class: every method and event is extern with
 * no body, and the runtime forwards each call to the COM object created from the CLSID in the Guid
 * attribute. DispId gives each member's dispatch id; the ids run 1 to 3, 5 to 12, then 20 and 0x15
 * to 0x1b, that is 21 to 27. Most methods return success as a VARIANT_BOOL marshaled to bool and
 * pass XML or text out as BSTR strings. The status call and GetLastError return values instead.
 */
namespace GarsaRix
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces takes a list of event interface names separated and ended by nulls, here
    /// just one name; FCanCreate lets the class be created with new.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("GarsaRix._IBDSElisaSystemEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("9E9F726E-C832-49C0-A7ED-8C1A68FC79F4")]
    public class QUAVABEXElisaSystemClass : IBDSElisaSystem, QUAVABEXElisaSystem, _IBDSElisaSystemEvents_Event
    {
        /// <summary>
        /// VariantBool maps the COM true value of -1 and false value of 0 to a C# bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(1)]
        public virtual extern bool GetVersion([In] VersionReqType request, [Out, MarshalAs(UnmanagedType.BStr)] out string info);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(2)]
        public virtual extern bool GetCapabilities([In] DeviceCapReq req, [Out, MarshalAs(UnmanagedType.BStr)] out string info);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(3)]
        public virtual extern bool ManageConnection([In] ConnectionCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string parameter, [Out, MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(5)]
        public virtual extern int GetLastError([In] ErrorReq errRequest, [Out, MarshalAs(UnmanagedType.BStr)] out string errMsg);
        /// <summary>
        /// Well is marshaled in and back out, so after the call the caller's struct holds whatever
        /// the COM side wrote into it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(6)]
        public virtual extern bool MoveToPosition([In, Out] ref Well pos);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(7)]
        public virtual extern bool SetPlateType(PlateFormat format, PlateOrientation orientation, [In, MarshalAs(UnmanagedType.BStr)] string xmlSpec);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(8)]
        public virtual extern bool GetPlateType([Out, MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        /// <summary>
        /// UnmanagedType.Struct on an object passes it as a VARIANT, and the reserved argument is
        /// sent that way.
        /// </summary>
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
        /// Returns the whole InstrumentStatus record by value, so its layout must match the COM
        /// side's field order and packing.
        /// </summary>
        [DispId(20)]
        public virtual extern InstrumentStatus GetInstrumentStatus([In] StatusReq type);
        /// <summary>
        /// 0x15 is 21, so the ids continue directly after 20.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x15)]
        public virtual extern bool LockCover([In] LockCmd cmd);
        /// <summary>
        /// This method and the next two return nothing and report success through the ref IsSuccess
        /// flag, which is both sent and read back.
        /// </summary>
        [DispId(0x16)]
        public virtual extern void ReadConfiguration([Out, MarshalAs(UnmanagedType.BStr)] out string xmlConfig, out int Flags, [In, Out] ref bool IsSuccess);
        [DispId(0x17)]
        public virtual extern void WriteConfiguration([In] int Flags, [In, MarshalAs(UnmanagedType.BStr)] string xmlConfig, [Out, MarshalAs(UnmanagedType.BStr)] out string optionalResponse, [In, Out] ref bool IsSuccess);
        [DispId(0x18)]
        public virtual extern void Switch([In] IO_Option option, [In] int param, [In] int cmd, [In, Out] ref bool IsSuccess);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x19)]
        public virtual extern bool Read([In] IO_Option option, [In] int param, out int result);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x1a)]
        public virtual extern bool SetLogging([In] LoggingMode mode, [In] int reserved, [In, MarshalAs(UnmanagedType.BStr)] string config, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlOut);
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x1b)]
        public virtual extern bool DoXml([In] int reserved, [In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xmlIn, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlOut);
        /// <summary>
        /// The extern events are wired through _IBDSElisaSystemEvents_Event and its event provider,
        /// not through a method of the COM class.
        /// </summary>
        public virtual extern event _IBDSElisaSystemEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        public virtual extern event _IBDSElisaSystemEvents_OnElisaSystemEventHandler OnElisaSystem;
        public virtual extern event _IBDSElisaSystemEvents_OnElisaSystemLoggingEventHandler OnElisaSystemLogging;
    }
}
