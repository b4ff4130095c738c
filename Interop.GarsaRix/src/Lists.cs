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
}
