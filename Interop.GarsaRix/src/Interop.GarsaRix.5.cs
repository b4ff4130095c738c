namespace GarsaRix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Base contract shared by the dispenser, ELISA system and incubator interfaces; each of them
    /// repeats these members in this exact order.
    /// </summary>
    [Guid("8DAE5813-4D67-44F8-B5B3-FF083650FF27")]
    [ComImport()]
    [TypeLibType(0x1050)]
    public interface IBDSCommon
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        bool ManageConnection([In] ConnectionCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string parameter, [MarshalAs(UnmanagedType.BStr)] out string info);
        /// <summary>
        /// DispId 4 is not declared here; the ids below are not contiguous, so match them against
        /// the type library rather than renumbering.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int GetLastError([In] ErrorReq errRequest, [MarshalAs(UnmanagedType.BStr)] out string errMsg);
        /// <summary>
        /// The well is passed by reference in both directions, so the native side may write back
        /// into pos; callers should read pos after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        bool MoveToPosition([In, Out] ref Well pos);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetPlateType(PlateFormat format, PlateOrientation orientation, [In, MarshalAs(UnmanagedType.BStr)] string xmlSpec);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetPlateType([MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        /// <summary>
        /// reserved is marshalled as a VARIANT; it still has to be supplied even though it is only
        /// a placeholder.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        bool GuiConfig([In, MarshalAs(UnmanagedType.Struct)] object reserved, [In] GuiMode mode, [In, MarshalAs(UnmanagedType.BStr)] string setXml, [MarshalAs(UnmanagedType.BStr)] out string getXml);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        bool DoStep([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct)] out object value);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct), In] object value, [MarshalAs(UnmanagedType.BStr)] out string xmlMod);
    }

    /// <summary>
    /// Redeclares the IBDSCommon members with "new" because a COM interop interface does not pick
    /// up its base's vtable slots; reordering or dropping these shifts every later slot and calls
    /// the wrong native method.
    /// </summary>
    [TypeLibType(0x10c0), Guid("F916087F-70DC-4A7F-B236-5E52873978E6"), ComImport()]
    public interface IBDSDispenser : GarsaRix.IBDSCommon
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        new bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        new bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        new bool ManageConnection([In] ConnectionCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string parameter, [MarshalAs(UnmanagedType.BStr)] out string info);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        new int GetLastError([In] ErrorReq errRequest, [MarshalAs(UnmanagedType.BStr)] out string errMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        new bool MoveToPosition([In, Out] ref Well pos);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        new bool SetPlateType(PlateFormat format, PlateOrientation orientation, [In, MarshalAs(UnmanagedType.BStr)] string xmlSpec);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        new bool GetPlateType([MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        new bool GuiConfig([In, MarshalAs(UnmanagedType.Struct)] object reserved, [In] GuiMode mode, [In, MarshalAs(UnmanagedType.BStr)] string setXml, [MarshalAs(UnmanagedType.BStr)] out string getXml);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        new bool DoStep([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        new bool GetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct)] out object value);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        new bool SetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct), In] object value, [MarshalAs(UnmanagedType.BStr)] out string xmlMod);
        /// <summary>
        /// DispIds 20 and 0x15 (21) are reused with different meanings on each derived interface; a
        /// DispId is unique per interface only, not across the family.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        DispenserStatus GetDispenserStatus();
        /// <summary>
        /// Takes the same arguments as DoStep but has its own dispatch slot; the two are separate
        /// native entry points.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        bool Dispense([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
    }

    /// <summary>
    /// Inherits IBDSCommon but redeclares every base member with "new" and the same DispIds,
    /// because COM interop lays out the vtable from this declaration order; the base members must
    /// stay first and in the same order.
    /// </summary>
    [ComImport(), Guid("F3DD9E35-B01E-47AD-B037-2B2307D1EA30"), TypeLibType(0x10c0)]
    public interface IBDSElisaSystem : IBDSCommon
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        new bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        new bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        new bool ManageConnection([In] ConnectionCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string parameter, [MarshalAs(UnmanagedType.BStr)] out string info);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        new int GetLastError([In] ErrorReq errRequest, [MarshalAs(UnmanagedType.BStr)] out string errMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        new bool MoveToPosition([In, Out] ref Well pos);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        new bool SetPlateType(PlateFormat format, PlateOrientation orientation, [In, MarshalAs(UnmanagedType.BStr)] string xmlSpec);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        new bool GetPlateType([MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        new bool GuiConfig([In, MarshalAs(UnmanagedType.Struct)] object reserved, [In] GuiMode mode, [In, MarshalAs(UnmanagedType.BStr)] string setXml, [MarshalAs(UnmanagedType.BStr)] out string getXml);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        new bool DoStep([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        new bool GetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct)] out object value);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        new bool SetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct), In] object value, [MarshalAs(UnmanagedType.BStr)] out string xmlMod);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x14)]
        InstrumentStatus GetInstrumentStatus([In] StatusReq type);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        bool LockCover([In] LockCmd cmd);
        /// <summary>
        /// Unlike most members this reports success through the by-ref IsSuccess instead of a
        /// return value, so set it before the call and read it afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void ReadConfiguration([MarshalAs(UnmanagedType.BStr)] out string xmlConfig, out int Flags, ref bool IsSuccess);
        /// <summary>
        /// Flags is passed in here and returned by ReadConfiguration, so a value read back can be
        /// handed straight to this call.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        void WriteConfiguration([In] int Flags, [In, MarshalAs(UnmanagedType.BStr)] string xmlConfig, [MarshalAs(UnmanagedType.BStr)] out string optionalResponse, ref bool IsSuccess);
        /// <summary>
        /// param and cmd are plain ints whose meaning depends on option; the managed signature
        /// cannot check them against each other.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        void Switch([In] IO_Option option, [In] int param, [In] int cmd, ref bool IsSuccess);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        bool Read([In] IO_Option option, [In] int param, out int result);
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetLogging([In] LoggingMode mode, [In] int reserved, [In, MarshalAs(UnmanagedType.BStr)] string config, [MarshalAs(UnmanagedType.BStr)] out string xmlOut);
        /// <summary>
        /// Takes the same StepExeCmd and XML-in/XML-out shape as DoStep, plus a reserved int that
        /// comes first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        bool DoXml([In] int reserved, [In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xmlIn, [MarshalAs(UnmanagedType.BStr)] out string xmlOut);
    }

    /// <summary>
    /// Same layout rule as the other derived interfaces: the twelve common members come first, in
    /// the base's order, and only then the incubator-specific ones.
    /// </summary>
    [TypeLibType(0x10c0), Guid("66D55C84-E9E6-4A31-A906-11164114ABA0"), ComImport()]
    public interface IBDSIncubator : IBDSCommon
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        new bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        new bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        new bool ManageConnection([In] ConnectionCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string parameter, [MarshalAs(UnmanagedType.BStr)] out string info);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        new int GetLastError([In] ErrorReq errRequest, [MarshalAs(UnmanagedType.BStr)] out string errMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        new bool MoveToPosition([In, Out] ref Well pos);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        new bool SetPlateType(PlateFormat format, PlateOrientation orientation, [In, MarshalAs(UnmanagedType.BStr)] string xmlSpec);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        new bool GetPlateType([MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        new bool GuiConfig([In, MarshalAs(UnmanagedType.Struct)] object reserved, [In] GuiMode mode, [In, MarshalAs(UnmanagedType.BStr)] string setXml, [MarshalAs(UnmanagedType.BStr)] out string getXml);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        new bool DoStep([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        new bool GetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct)] out object value);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        new bool SetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct), In] object value, [MarshalAs(UnmanagedType.BStr)] out string xmlMod);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        IncubatorStatus GetIncubatorStatus();
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        bool ReadTemperature([In] TempSensor sensor, out double tempDegree);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTemperature([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xmlSetup, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
    }
}
