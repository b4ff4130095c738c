/*
 * Declares the managed proxy for the incubator COM class, which is created from the CLSID in its
 * Guid attribute; each extern member forwards to the COM object by its DispId. DispIds 1 to 12
 * match the ELISA system class in name and signature. The incubator adds a status call at 20 and
 * temperature calls at 0x15 and 0x16, that is 21 and 22. Its two events reach handlers through the
 * incubator event provider.
 */
namespace GarsaRix
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("GarsaRix._IBDSIncubatorEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("DA615B20-11E4-435F-B0C0-AFE9297B94BE")]
    public class QUAVABEXIncubatorClass : IBDSIncubator, QUAVABEXIncubator, _IBDSIncubatorEvents_Event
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
        [DispId(5)]
        public virtual extern int GetLastError([In] ErrorReq errRequest, [Out, MarshalAs(UnmanagedType.BStr)] out string errMsg);
        /// <summary>
        /// As in the other device classes, the Well is marshaled both ways and may come back
        /// changed.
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
        /// Unlike the instrument status call, this takes no request argument; it returns an
        /// IncubatorStatus record whose 8-byte packing must match the COM side.
        /// </summary>
        [DispId(20)]
        public virtual extern IncubatorStatus GetIncubatorStatus();
        /// <summary>
        /// The reading is written to the out double, and the bool result comes back as a
        /// VARIANT_BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x15)]
        public virtual extern bool ReadTemperature([In] TempSensor sensor, out double tempDegree);
        /// <summary>
        /// Takes a step command and an XML setup the way DoStep does, and returns XML feedback.
        /// </summary>
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(0x16)]
        public virtual extern bool SetTemperature([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xmlSetup, [Out, MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        /// <summary>
        /// Subscribing adds a sink through the incubator event provider named in
        /// _IBDSIncubatorEvents_Event.
        /// </summary>
        public virtual extern event _IBDSIncubatorEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        public virtual extern event _IBDSIncubatorEvents_OnIncubatorEventHandler OnIncubator;
    }
}
