using System;
using System.Runtime.InteropServices;

namespace GarsaRix
{
    [Guid("70776C7C-C784-4B61-8EFC-DC9FCB6D6609")]
    public enum ErrorCode
    {
        /// <summary>
        /// Codes are grouped by their high nibbles: 0x2xxx marks general or instrument failures,
        /// 0x3xxx marks communication failures.
        /// </summary>
        NoError = 0x00000000,
        /** Failed. A common failed Error Code. */
        Failed = 0x00002000,
        /** Instrument Error. A common instrument error. */
        InstrumentError = 0x00002300,
        /** Port not opened. The communication port is not opened. */
        PortNotOpened = 0x00003100,
        /** Sending data failed. */
        SendFail = 0x00003200,
        /** Sending data timed out. */
        SendTimeout = 0x00003210,
        /** Reading data failed. */
        ReadFail = 0x00003300,
        /** Reading data timed out. */
        ReadTimeout = 0x00003310,
        /** Unexpected response. */
        UnexpectedResponse = 0x00003400,
        /** Checksum error. */
        ChecksumError = 0x00003500,
        /** Parsing the incoming data failed */
        ParseFail = 0x00003600
    }

    /// <summary>
    /// The values are single bits; RequestDataXml takes one of them.
    /// </summary>
    [Guid("FABCFBE6-97A0-4890-AADE-60868DB47CD9")]
    public enum DataRequest
    {
        /** Plate reading - Request the plate reading data 'raw' as delivered by the firmware. */
        ReadPlateDataRawXml = 0x0001,
        /** Plate reading - Request the plate reading data in OD values, background corrected (if available). */
        ReadPlateDataODXml = 0x0002,
        /** Plate reading - Request the plate reading data in absorbance values. */
        ReadPlateDataAbsorbanceXml = 0x0004
    }

    [Guid("FD124F56-EAB5-4565-B5BB-9798D0990DEE")]
    public enum DeviceCapReq
    {
        /// <summary>
        /// Zero requests the full capability set; it is the only value defined.
        /// </summary>
        AllCapabilities = 0
    }

    [Guid("0CFD67CC-EF07-473D-9C6A-2B7CB12BB700")]
    public enum ConnectionCmd
    {
        /// <summary>
        /// The values are not bit flags; 3 is skipped, so do not combine them.
        /// </summary>
        Connect = 1,
        Disconnect = 2,
        EnumerateDevs = 4,
        ReqConnectStatus = 5
    }

    [Guid("76543E7F-FEEE-4FF7-9CA6-1799355F61C6")]
    public enum ErrorReq
    {                          // errMsg is returned, and contains:
        GeneralErrorReq = 0    // An specific, human readable error message.
    }

    [Guid("88548193-7CE2-46C6-AF59-97462BB622A1")]
    public enum GuiMode
    {
        /// <summary>
        /// These are bit flags: GuiSilent and GuiReadOnly act as modifiers OR-ed onto a base mode,
        /// for example 0x8001 for silent config.
        /// </summary>
        GuiConfig = 1,
        GuiProcessing = 2,
        GuiMaintenance = 4,
        GuiPriming = 8,
        GuiErrorHandling = 0x10,
        GuiLanguage = 0x20,
        GuiLogging = 0x40,
        GuiBuildDescription = 0x80,
        GuiCommandFacility = 0x100,
        GuiSilent = 0x8000,
        GuiReadOnly = 0x8000000
    }

    [Guid("BA506597-8413-408B-B315-F0A16E840A52")]
    public enum GetSetCmd
    {
        /// <summary>
        /// Bit flags; XPathQuery takes its query from the query string argument, and DeviceConfig
        /// covers the whole configuration.
        /// </summary>
        GetSetCmdUndefined = 0,       // Undefined.
        DefaultProtocol = 0x0001,     // Use the default protocol to configure the device.
        WellsToHandle = 0x0002,       // Specific positions to use or access.
        Labels = 0x0004,              // Identification labels.
        Durations = 0x0008,           // Timings.
        Volumes = 0x0010,             // Liquid volumes.
        Temperatures = 0x0020,        // Incubator temperatures.
        Modes = 0x0040,               // Special device modes.
        DeviceConfig = 0x8000,     // Request/Set the complete device configuration (see the device's .ini file for details).
        XPathQuery = 0x10000000 // Custom query by using an XPath string.
    }

    /// <summary>
    /// Bit values. Message and logging kinds sit above the lifecycle bits, so a mask such as 0x0F
    /// picks out the lifecycle events only.
    /// </summary>
    [Guid("39F474BB-B75C-462B-8087-5E1B70352272")]
    public enum ElisaEventType
    {
        /** Indicates an asynchronous measure cycle has been started */
        NotificationEventStarted = 0x0001,
        /** Indicates an asynchronous measure cycle has been succesfully finished */
        NotificationEventFinished = 0x0002,
        /** Notification event if notifying application to pause */
        NotificationEventPaused = 0x0004,
        /** Notification event if notifying application to user cancelled the operation */
        NotificationEventCanceled = 0x0008,
        /** Notification event if notifying application of a message to log or display */
        NotificationEventInfoMsg = 0x0100,
        /** Notification event if notifying application of a warning to log or display */
        NotificationEventWarningMsg = 0x0200,
        /** Notification event if notifying application of an error to log or display */
        NotificationEventErrorMsg = 0x0400,
        /** Notification event if notifying application of a recommended entry to be logged */
        NotificationEventLogging = 0x10000
    }

    /// <summary>
    /// FeedbackEventUndefined, value zero, stands for no feedback, so check it before reading the
    /// other bits.
    /// </summary>
    [Guid("25EF08BE-C886-46F9-BDF8-110A105E4F37")]
    public enum ElisaEventFeedback
    {
        /** Feedback event helper indicating undefined, not applicable or no feedback given. */
        FeedbackEventUndefined = 0x0000,
        /** Feedback event helper for user replied yes/OK to event. */
        FeedbackEventTrue = 0x0001,
        /** Feedback event helper for user replied no/Cancel to event. */
        FeedbackEventFalse = 0x0002,
        /** Feedback event helper for notification event being handled by the user application. */
        FeedbackEventHandled = 0x0004
    }

    [Guid("4ECE0483-292B-4FCA-82C9-74DED29E2E24")]
    public enum DialogResult
    {
        /// <summary>
        /// The two reserved bits must stay in place so that numbering stays aligned with the native
        /// enum.
        /// </summary>
        DlgResultUndefined = 0x0000,        // Not specified
        DlgResultOk = 0x0001,               // Dialog has been confirmed by the user
        DlgResultCancel = 0x0002,           // Dialog has been cancelled by the operator
        DlgResultRESERVED_1 = 0x0004,       // RESERVED
        DlgResultRESERVED_2 = 0x0008        // RESERVED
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

    [Guid("AB1CAABC-5A25-4D0F-B160-0C0E8F6C4844")]
    public enum PumpState
    {
        /// <summary>
        /// PumpErr is a separate value from PumpOff, so a pump in error should not be read as
        /// merely off.
        /// </summary>
        PumpOff = 0,
        PumpOn = 1,
        PumpInj = 2,
        PumpErr = 3,
    }

    [Guid("2BA3C5AE-9F22-453F-9917-088B70BA2F2C")]
    public enum PlateFormat
    {
        /// <summary>
        /// The defined formats are single bits: 1, 2 and 4. Zero means no format has been set.
        /// </summary>
        UndefinedPlateType = 0,
        Plate_96 = 1,
        Plate_384 = 2,
        Plate_1536 = 4,
    }

    [Guid("36CBA04B-9F05-4E3D-A76C-01A1919E9EE0")]
    public enum PlateOrientation
    {
        UndefinedPlateOrientation = 0,
        Plate_Upright = 1,
        Plate_Landscape = 2,
        /// <summary>
        /// The reversed orientations add 8 to the base value: 9 is 8|1 (upright) and 10 is 8|2
        /// (landscape). Masking with 7 recovers the base orientation.
        /// </summary>
        Plate_Upright_ViceVersa = 9,
        Plate_Landscape_ViceVersa = 10,
    }

    [Guid("E0B10BE6-DCED-455D-91B6-4C380C507EA5")]
    public enum StatusReq
    {
        /// <summary>
        /// This is the only status request defined. Values other than 1 are not named here.
        /// </summary>
        ReadStandardStatus = 1,
    }

    [Guid("2BC0AE87-C6AC-4CFD-BDC1-EF12DEA18A74")]
    public enum SystemStates
    {
        /// <summary>
        /// Each state is its own power of two, so states can be tested with bit masks. Zero is not
        /// a defined state.
        /// </summary>
        Idle = 1,
        Busy = 2,
        Error = 4,
        Canceling = 8,
        Paused = 16,
    }

    [Guid("722CFB0D-61F8-48F9-B089-6CAD9E3ED057")]
    public enum SetpointCtrlStatus
    {
        SetpointNone = 0,
        Heating = 1,
        CoolingDown = 2,
        /// <summary>
        /// SetpointReached is bit 15 (32768), apart from the Heating and CoolingDown values, so it
        /// can be combined with either of them.
        /// </summary>
        SetpointReached = 32768,
    }

    [Guid("1F7D05C7-6F50-4A67-AD1E-2C2E51979B79")]
    public enum TempSensor
    {
        TempPCB = 1,
        TempTop = 2,
        TempBottom = 3,
        TempCarrier = 4,
        TempAverage = 5,
    }

    [Guid("FCAD0271-01FD-48F8-B688-0594184E29BB")]
    public enum StepExeCmd
    {
        /// <summary>
        /// The commands are distinct bits. AllowGui is bit 15 (32768), well above the others, so it
        /// can be ORed onto a command such as Start, giving 32770.
        /// </summary>
        StepExeCmdUndefined = 0,
        ProcessXML = 1,
        Start = 2,
        Stop = 4,
        EvalTaskDuration = 8,
        Pause = 16,
        Resume = 32,
        GetLastExecutionDuration = 64,
        AllowGui = 32768,
    }

    [Guid("8EB1F514-C59B-4B06-B98F-BA364594D61D")]
    public enum VersionReqType
    {
        VersionAll = 1,
    }
}
