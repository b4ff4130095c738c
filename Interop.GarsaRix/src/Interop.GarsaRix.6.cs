namespace GarsaRix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual dispatch interface, so each member is reachable by vtable slot and by DispId. The
    /// members here must keep the declaration order and DispIds of the COM type library; reordering
    /// them shifts vtable slots and calls land on the wrong method.
    /// </summary>
    [ComImport, Guid("6E7FA5D3-9CCF-462A-B86E-6603171B01AA"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IBDSManual : IBDSCommon
    {
        [DispId(1)]
        bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(2)]
        bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(3)]
        bool ManageConnection([In] ConnectionCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string parameter, [MarshalAs(UnmanagedType.BStr)] out string info);
        /// <summary>
        /// DispId 4 is not used by any of these modules, and the numbering continues at 5; adding a
        /// member must not reuse a taken id.
        /// </summary>
        [DispId(5)]
        int GetLastError([In] ErrorReq errRequest, [MarshalAs(UnmanagedType.BStr)] out string errMsg);
        /// <summary>
        /// Passed by reference: the module may overwrite the well with the position it actually
        /// reached.
        /// </summary>
        [DispId(6)]
        bool MoveToPosition([In, Out] ref Well pos);
        [DispId(7)]
        bool SetPlateType(PlateFormat format, PlateOrientation orientation, [MarshalAs(UnmanagedType.BStr), In] string xmlSpec);
        [DispId(8)]
        bool GetPlateType([MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        /// <summary>
        /// The reserved argument still travels as a VARIANT, so a null here reaches the server as
        /// an empty variant.
        /// </summary>
        [DispId(9)]
        bool GuiConfig([MarshalAs(UnmanagedType.Struct), In] object reserved, [In] GuiMode mode, [MarshalAs(UnmanagedType.BStr), In] string setXml, [MarshalAs(UnmanagedType.BStr)] out string getXml);
        [DispId(10)]
        bool DoStep([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        [DispId(11)]
        bool GetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct)] out object value);
        [DispId(12)]
        bool SetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct), In] object value, [MarshalAs(UnmanagedType.BStr)] out string xmlMod);
        /// <summary>
        /// DispId 20 returns a status struct by value, and its layout must match the native
        /// definition field for field.
        /// </summary>
        [DispId(20)]
        ManualStatus GetManualStatus();
        /// <summary>
        /// DispId 0x15 (21) is the module-specific step command. The same id maps to ManualStep
        /// here and to Measure, Wash and Shake on the other modules, so a caller dispatching by id
        /// must know which interface it holds.
        /// </summary>
        [DispId(0x15)]
        bool ManualStep([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
    }

    /// <summary>
    /// Shares DispIds 1 to 20 with the other modules; only 0x15 and 0x16 differ.
    /// </summary>
    [ComImport, Guid("FAA09545-1490-48C4-8A1B-3A7546111E19"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IBDSReader : IBDSCommon
    {
        [DispId(1)]
        bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(2)]
        bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(3)]
        bool ManageConnection([In] ConnectionCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string parameter, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(5)]
        int GetLastError([In] ErrorReq errRequest, [MarshalAs(UnmanagedType.BStr)] out string errMsg);
        [DispId(6)]
        bool MoveToPosition([In, Out] ref Well pos);
        [DispId(7)]
        bool SetPlateType(PlateFormat format, PlateOrientation orientation, [MarshalAs(UnmanagedType.BStr), In] string xmlSpec);
        [DispId(8)]
        bool GetPlateType([MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        [DispId(9)]
        bool GuiConfig([MarshalAs(UnmanagedType.Struct), In] object reserved, [In] GuiMode mode, [MarshalAs(UnmanagedType.BStr), In] string setXml, [MarshalAs(UnmanagedType.BStr)] out string getXml);
        [DispId(10)]
        bool DoStep([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        [DispId(11)]
        bool GetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct)] out object value);
        [DispId(12)]
        bool SetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct), In] object value, [MarshalAs(UnmanagedType.BStr)] out string xmlMod);
        [DispId(20)]
        ReaderStatus GetReaderStatus();
        [DispId(0x15)]
        bool Measure([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        /// <summary>
        /// DispId 0x16 (22) exists only on the reader, so it has no counterpart on the washer,
        /// shaker or manual interfaces.
        /// </summary>
        [DispId(0x16)]
        bool RequestDataXml([In] DataRequest type, [MarshalAs(UnmanagedType.BStr)] out string xmlData);
    }

    [ComImport, Guid("48A03F2E-0FDD-42F6-808D-3A53B3690A97"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IBDSWasher : IBDSCommon
    {
        [DispId(1)]
        bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(2)]
        bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(3)]
        bool ManageConnection([In] ConnectionCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string parameter, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(5)]
        int GetLastError([In] ErrorReq errRequest, [MarshalAs(UnmanagedType.BStr)] out string errMsg);
        [DispId(6)]
        bool MoveToPosition([In, Out] ref Well pos);
        [DispId(7)]
        bool SetPlateType(PlateFormat format, PlateOrientation orientation, [MarshalAs(UnmanagedType.BStr), In] string xmlSpec);
        [DispId(8)]
        bool GetPlateType([MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        [DispId(9)]
        bool GuiConfig([MarshalAs(UnmanagedType.Struct), In] object reserved, [In] GuiMode mode, [MarshalAs(UnmanagedType.BStr), In] string setXml, [MarshalAs(UnmanagedType.BStr)] out string getXml);
        [DispId(10)]
        bool DoStep([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        [DispId(11)]
        bool GetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct)] out object value);
        [DispId(12)]
        bool SetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct), In] object value, [MarshalAs(UnmanagedType.BStr)] out string xmlMod);
        [DispId(20)]
        WasherStatus GetWasherStatus();
        [DispId(0x15)]
        bool Wash([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
    }

    [ComImport, Guid("482ECD1D-3341-426B-AB0B-2912B8A489C5"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IBDSShaker : IBDSCommon
    {
        [DispId(1)]
        bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(2)]
        bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(3)]
        bool ManageConnection([In] ConnectionCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string parameter, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(5)]
        int GetLastError([In] ErrorReq errRequest, [MarshalAs(UnmanagedType.BStr)] out string errMsg);
        [DispId(6)]
        bool MoveToPosition([In, Out] ref Well pos);
        [DispId(7)]
        bool SetPlateType(PlateFormat format, PlateOrientation orientation, [MarshalAs(UnmanagedType.BStr), In] string xmlSpec);
        [DispId(8)]
        bool GetPlateType([MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        [DispId(9)]
        bool GuiConfig([MarshalAs(UnmanagedType.Struct), In] object reserved, [In] GuiMode mode, [MarshalAs(UnmanagedType.BStr), In] string setXml, [MarshalAs(UnmanagedType.BStr)] out string getXml);
        [DispId(10)]
        bool DoStep([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        [DispId(11)]
        bool GetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct)] out object value);
        [DispId(12)]
        bool SetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct), In] object value, [MarshalAs(UnmanagedType.BStr)] out string xmlMod);
        [DispId(20)]
        ShakerStatus GetShakerStatus();
        [DispId(0x15)]
        bool Shake([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
    }

    /// <summary>
    /// Port, Pump and Io count up as plain values. SwitchToBootloader sits far above them in the
    /// high range, so it cannot be confused with a normal I/O option.
    /// </summary>
    [Guid("0BD8D9DF-0B8E-4305-99C1-551D01A5B889")]
    public enum IO_Option
    {
        Port = 1,
        Pump = 2,
        Io = 3,
        SwitchToBootloader = 0x78000001
    }

    /// <summary>
    /// Pack = 8 aligns the double fields on 8 bytes. Changing the packing or the field order breaks
    /// marshaling against the native struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8), Guid("0588B6A6-7FC6-4B69-A2BE-0CD0C6A7DBDF")]
public struct IncubatorStatus
    {
        public SystemStates Status;
        public Well PlatePosition;
        public DialogResult DlgResult;
        public SetpointCtrlStatus SetPointInfo;
        public double SetpointTempDegree;
        public double TemperaturDegree;
        /// <summary>
        /// The reserved fields keep the struct at its native size, so they must stay even though
        /// nothing reads them.
        /// </summary>
        public double Reserved_TempDegree_1;
        public double Reserved_TempDegree_2;
        public double Reserved_TempDegree_3;
        public double Reserved_TempDegree_4;
        public int ReservedSlot_1;
        public int ReservedSlot_2;
        /// <summary>
        /// TotalDuration and RemainingTime are plain ints whose unit is not stated in this struct.
        /// </summary>
        public int TotalDuration;
        public int RemainingTime;
    }

    /// <summary>
    /// Pack = 4, unlike IncubatorStatus. The two short flags fill 4 bytes together before the next
    /// field, so inserting another short would shift every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Guid("1983EA09-E70C-4A93-93B5-4E46AE845EFA")]
public struct InstrumentStatus
    {
        /// <summary>
        /// A 16-bit flag rather than a bool, matching the native layout; test it against zero
        /// rather than one.
        /// </summary>
        public short PlateInserted;
        public short CoverLocked;
        public Well PlatePosition;
        public DialogResult DlgResult;
        public SystemStates Washer;
        public SystemStates Dispenser;
        public SystemStates Shaker;
        public SystemStates Incubator;
        public SystemStates Reader;
        /// <summary>
        /// Bits_1 and Bits_2 are raw bit sets that this struct does not define further.
        /// </summary>
        public int Bits_1;
        public int Bits_2;
        public int ReservedSlot_1;
        public int ReservedSlot_2;
        public ErrorCode LastError;
    }

    /// <summary>
    /// These values are single bits (1, 2, 4, 8), so a status word can be tested with a mask.
    /// </summary>
    [Guid("1744E1D3-CD81-4C6B-B4F3-1D87F8ACCB2C")]
    public enum LightSourceState
    {
        LightSourceOff = 1,
        LightSourceInit = 2,
        LightSourceReady = 4,
        LightSourceBusy = 8
    }

    [Guid("E91C84EF-D5C4-4840-BC99-C1F707F58E3D")]
    public enum LiquidLevel
    {
        /// <summary>
        /// Zero means no reading. LiquidLevelWarning (0x800) lies outside the level bits and can be
        /// combined with one of them, for example Half | Warning = 0x802.
        /// </summary>
        LiquidLevelUndefined = 0,
        LiquidLevelEmpty = 1,
        LiquidLevelHalf = 2,
        LiquidLevelFull = 4,
        LiquidLevelWarning = 0x800
    }

    [Guid("1E1ADBFC-B761-4BB9-BC06-D5E5E6D933B0")]
    public enum LockCmd
    {
        /// <summary>
        /// Unlock is zero, so a default-initialized LockCmd means unlock.
        /// </summary>
        Unlock = 0,
        Lock = 1
    }

    /// <summary>
    /// Bit flags, so outputs can be combined; for example File | Window = 6. LoggingFilter (0x100)
    /// is a separate modifier bit above the output bits.
    /// </summary>
    [Guid("1FC4B02E-5CA7-48FB-ADCF-6E064BEF6475")]
    public enum LoggingMode
    {
        LoggingOff = 1,
        LoggingFile = 2,
        LoggingWindow = 4,
        LoggingEventLog = 8,
        LoggingCallback = 0x10,
        LoggingFilter = 0x100
    }

    /// <summary>
    /// Each position is one bit, so a set of allowed positions can be expressed as a mask.
    /// UndefinedPosition is zero and so matches no mask test.
    /// </summary>
    [Guid("09C235F7-790A-4DF7-9426-5276886E5FAF")]
    public enum LogicalPlatePosition
    {
        UndefinedPosition = 0,
        InitPosition = 1,
        ReferencePosition = 2,
        WaitPosition = 4,
        InsertPosition = 8,
        WasherPosition = 0x10,
        DispenserPosition = 0x20,
        IncubatorPosition = 0x40,
        ShakerPosition = 0x80,
        ReaderPosition = 0x100,
        DefaultPrimePosition = 0x200,
        ReaderI0Position = 0x400,
        WasherPrimingPosition = 0x800,
        DispenserPrimingPosition = 0x1000
    }

    [Guid("87E5496C-7446-4BE9-8F01-6E3F2A87CC81")]
    public enum ManualMode
    {
        /// <summary>
        /// Only AutoContinue and UserContinue carry meaning here. The RESERVED bits hold their
        /// values so the numbering stays aligned with the native enum.
        /// </summary>
        ManualModeUndefined = 0,
        ManualModeAutoContinue = 1,
        ManualModeUserContinue = 2,
        ManualModeRESERVED_1 = 4,
        ManualModeRESERVED_2 = 8,
        ManualModeRESERVED_3 = 0x10,
        ManualModeRESERVED_4 = 0x20
    }
}
