namespace GarsaRix
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    #region Enum Core

    /// <summary>
    /// Defines the connect and disconnect commands for Connect function of QUAVABEX Api
    /// </summary>
    [Guid("0CFD67CC-EF07-473D-9C6A-2B7CB12BB700"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.ConnectionCmd")]
    public enum ConnectionCmd
    {
        /// <summary>
        /// Connect
        /// </summary>
        Connect = 1,

        /// <summary>
        /// Disconnect
        /// </summary>
        Disconnect = 2,

        /// <summary>
        /// EnumerateDevs
        /// </summary>
        EnumerateDevs = 4,

        // Request connection status
        /// <summary>
        /// ReqConnectStatus
        /// </summary>
        ReqConnectStatus = 5
    }
    
    /// <summary>
    /// Enumeration of various data information about current plate 
    /// </summary>
    [Guid("FABCFBE6-97A0-4890-AADE-60868DB47CD9"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.DataRequest")]
    public enum DataRequest
    {
        // These commands return content of the XML section "PlateRead" of the plate or
        // an empty string, if no data are available. The output format of the plate data
        // may differ dependingon the type of measurement. See the names of the elements
        // that are enumerated in the second row of the corresponding XML section.
        // E.g. the <ResultA> element in the first row of the XML section is associated with
        // the defined value 'A' in the second and following rows.
        // 
        /// <summary>
        /// ReadPlateDataRawXml
        /// </summary>
        ReadPlateDataRawXml = 1, // <PlateRead> section is returned, RAW data format

        /// <summary>
        /// ReadPlateDataODXml
        /// </summary>
        ReadPlateDataODXml = 2, // <PlateRead> section is returned, OD data format

        /// <summary>
        /// ReadPlateDataAbsorbanceXml
        /// </summary>
        ReadPlateDataAbsorbanceXml = 4 // <PlateRead> section is returned, ABSORBANCE data format
    }
    
    /// <summary>
    /// Feedback event states concerning error messages, status messages and initialization messages.
    /// </summary>
    [Guid("4ECE0483-292B-4FCA-82C9-74DED29E2E24"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.DialogResult")]
    public enum DialogResult
    {
        /// <summary>
        /// Undefined: no meaning
        /// </summary>
        DlgResultUndefined = 0,

        // parameterless informational message shown (MessageBoxStatusNoparam)
        /// <summary>
        /// Ok
        /// </summary>
        DlgResultOk = 1,

        // no evaluation is needed
        /// <summary>
        /// Cancel
        /// </summary>
        DlgResultCancel = 2,

        // MB_ABORTRETRYIGNORE
        /// <summary>
        /// Reserved for internal use 
        /// </summary>
        DlgResultRESERVED_1 = 4,

        // MB_YESNO, possibly DlgResultCheckAgain	
        /// <summary>
        /// Reserved for internal use 
        /// </summary>
        DlgResultRESERVED_2 = 8
    }

    /// <summary>
    /// Represents the current status
    /// of a dispenser using a QUAVABEX.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("E9384629-6F90-48CB-A043-A1874D1A0624"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.DispenserStatus")]
    [SuppressMessage("Microsoft.Maintainability", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "QUAVABEX")]
    public struct DispenserStatus
    {
        /// <summary>
        /// SystemState of the dispenser.
        /// </summary>
        public SystemStates Status;

        /// <summary>
        /// Current position of the plate in the dispenser
        /// </summary>
        public Well PlatePosition;

        /// <summary>
        /// Current Dialog state of the dispenser.
        /// </summary>
        public DialogResult DlgResult;

        /// <summary>
        /// State of pump 1.
        /// </summary>
        public PumpState Pump_1;

        /// <summary>
        /// State of pump 2.
        /// </summary>
        public PumpState Pump_2;

        /// <summary>
        /// State of pump 3.
        /// </summary>
        public PumpState Pump_3;

        /// <summary>
        /// State of pump 4.
        /// </summary>
        public PumpState Pump_4;

        /// <summary>
        /// State of pump 5.
        /// </summary>
        public PumpState Pump_5;

        /// <summary>
        /// State of pump 6.
        /// </summary>
        public PumpState Pump_6;

        /// <summary>
        /// State of pump 7.
        /// </summary>
        public PumpState Pump_7;

        /// <summary>
        /// State of pump 8.
        /// </summary>
        public PumpState Pump_8;

        /// <summary>
        /// Level of bottle 1
        /// </summary>
        public LiquidLevel Level_Bottle_1;

        /// <summary>
        /// Level of bottle 2
        /// </summary>
        public LiquidLevel Level_Bottle_2;

        /// <summary>
        /// Level of bottle 3
        /// </summary>
        public LiquidLevel Level_Bottle_3;

        /// <summary>
        /// Level of bottle 4
        /// </summary>
        public LiquidLevel Level_Bottle_4;

        /// <summary>
        /// Level of bottle 5
        /// </summary>
        public LiquidLevel Level_Bottle_5;

        /// <summary>
        /// Level of bottle 6
        /// </summary>
        public LiquidLevel Level_Bottle_6;

        /// <summary>
        /// Level of bottle 7
        /// </summary>
        public LiquidLevel Level_Bottle_7;

        /// <summary>
        /// Level of bottle 8
        /// </summary>
        public LiquidLevel Level_Bottle_8;

        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_1;

        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_2;

        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_3;

        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_4;

        /// <summary>
        /// Total time of "dispensing" in seconds. Only possible if the system is busy.
        /// </summary>
        public int TotalDuration;

        /// <summary>
        /// Time to elapse in seconds
        /// </summary>
        public int RemainingTime;
    }
    
    /// <summary>
    /// Defines possible events which can be raised
    /// by the QUAVABEX
    /// </summary>
    [Guid("39F474BB-B75C-462B-8087-5E1B70352272"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.ElisaEventType")]
    public enum ElisaEventType
    {
        /// <summary>
        /// Execution of the actual command/subcommand has been started.
        /// </summary>
        NotificationEventStarted = 1,

        /// <summary>
        /// Execution of the actual command/subcommand has been finished.
        /// </summary>
        NotificationEventFinished = 2,

        /// <summary>
        /// Execution of the actual command/subcommand has been paused.
        /// </summary>
        NotificationEventPaused = 4,

        /// <summary>
        /// Execution of the actual command/subcommand has been cancelled.
        /// </summary>
        NotificationEventCanceled = 8,

        /// <summary>
        /// General info message
        /// </summary>
        NotificationEventInfoMsg = 0x100,

        /// <summary>
        /// General warning message
        /// </summary>
        NotificationEventWarningMsg = 0x200,

        /// <summary>
        /// General error message
        /// </summary>
        NotificationEventErrorMsg = 0x400,

        /// <summary>
        /// General logging message
        /// </summary>
        NotificationEventLogging = 0x00010000,
    };
    
    /// <summary>
    /// Feedback event states for feedback event from the QUAVABEX api
    /// </summary>
    [Guid("25EF08BE-C886-46F9-BDF8-110A105E4F37"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.ElisaEventFeedback")]
    public enum ElisaEventFeedback
    {
        /// <summary>
        /// No feedback specified
        /// </summary>
        FeedbackEventUndefined = 0,

        /// <summary>
        /// Return true to the event
        /// </summary>
        FeedbackEventTrue = 1,

        /// <summary>
        /// Return false to the event
        /// </summary>
        FeedbackEventFalse = 2,

        /// <summary>
        /// Set the event as handled
        /// </summary>
        FeedbackEventHandled = 4
    }

    /// <summary>
    /// Error codes reported by the QUAVABEX api
    /// </summary>
    [Guid("70776C7C-C784-4B61-8EFC-DC9FCB6D6609"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.ErrorCode")]
    public enum ErrorCode
    {
        /// <summary>
        /// No error
        /// </summary>
        NoError = 0,

        /// <summary>
        /// General failure
        /// </summary>
        Failed = 0x2000,

        /// <summary>
        /// Instrument error
        /// </summary>
        InstrumentError = 0x2300,

        /// <summary>
        /// Port could not be opened
        /// </summary>
        PortNotOpened = 0x3100,

        /// <summary>
        /// Sending failed
        /// </summary>
        SendFail = 0x3200,

        /// <summary>
        /// Sending timed out
        /// </summary>
        SendTimeout = 0x3210,

        /// <summary>
        /// Reading failed
        /// </summary>
        ReadFail = 0x3300,

        /// <summary>
        /// Reading timed out
        /// </summary>
        ReadTimeout = 0x3310,

        /// <summary>
        /// Unexpected response
        /// </summary>
        UnexpectedResponse = 0x3400,

        /// <summary>
        /// Checksum error
        /// </summary>
        ChecksumError = 0x3500,

        /// <summary>
        /// Parsing failed
        /// </summary>
        ParseFail = 0x3600
    }
    
    /// <summary>
    /// Defines which comamnds and querys can be used
    /// with the QUAVABEX Dispenser.
    /// </summary>
    [Guid("BA506597-8413-408B-B315-F0A16E840A52"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.GetSetCmd")]
    public enum GetSetCmd
    {
        /// <summary>
        /// Not specified
        /// </summary>
        GetSetCmdUndefined = 0,
        
        /// <summary>
        /// Query Default-Protocol (Returns a xml-string)
        /// </summary>
        DefaultProtocol = 1,
        
        /// <summary>
        /// Query WellsToHandle, Expected data type= int
        /// </summary>
        WellsToHandle = 2, //int
        
        /// <summary>
        /// Query Labels (Returns a xml-string)
        /// </summary>
        Labels = 4,

        /// <summary>
        /// Query Durations (Returns a xml-string)
        /// </summary>
        Durations = 8,

        /// <summary>
        /// Query Volumes (Returns a xml-string)
        /// </summary>
        Volumes = 16,

        /// <summary>
        /// Query Temperatures (Returns a xml-string)
        /// </summary>
        Temperatures = 32,

        /// <summary>
        /// Query Modes (Returns a xml-string)
        /// </summary>
        Modes = 64,

        /// <summary>
        /// Query DeviceConfig (Returns a xml-string)
        /// </summary>
        DeviceConfig = 0x00008000,
        
        /// <summary>
        /// Query XPATH (Returns a xml-string)
        /// </summary>
        XPathQuery = 0x10000000
    }
    
    /// <summary>
    /// Defines information about the gui mode
    /// </summary>
    [Guid("88548193-7CE2-46C6-AF59-97462BB622A1"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.GuiMode")]
    public enum GuiMode
    {
        /// <summary>
        /// Hardware configuration accessin. 
        /// </summary>
        GuiConfig = 1,

        /// <summary>
        /// Assay processing 
        /// </summary>
        GuiProcessing = 2,

        /// <summary>
        /// Maintenance processing
        /// </summary>
        GuiMaintenance = 4,
        
        // Priming processing not longer used here
        /// <summary>
        /// Forbidden to use
        /// </summary>
        GuiPriming = 8,

        // Error handler dialog usable ?
        /// <summary>
        /// Error handling
        /// </summary>
        GuiErrorHandling = 16,

        // Language dialog usable ?
        /// <summary>
        /// Language dialog 
        /// </summary>
        GuiLanguage = 32,

        // Logging configuration usable ?
        /// <summary>
        /// Log configuration dialog 
        /// </summary>
        GuiLogging = 64,

        // Build description usable ?
        /// <summary>
        /// Development dialog 
        /// </summary>
        GuiBuildDescription = 128,

        // Command facility
        GuiCommandFacility = 256,

        /// <summary>
        /// No GUI at all
        /// </summary>
        GuiSilent = 0x00008000,

        /// <summary>
        /// Read only mode - GUI is visible but standard user settings are not accessible.  -as of v1.0.1.0
        /// </summary>
        GuiReadOnly = 0x08000000,
    }
    
    /// <summary>
    /// Defines status information about the remote intensity
    /// (light source state)
    /// </summary>
    [Guid("1744E1D3-CD81-4C6B-B4F3-1D87F8ACCB2C"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.LightSourceState")]
    public enum LightSourceState
    {
        /// <summary>
        /// Light source is off
        /// </summary>
        LightSourceOff = 1,

        /// <summary>
        /// Light source state is initializing
        /// </summary>
        LightSourceInit = 2,

        /// <summary>
        /// Light source ready for next operation
        /// </summary>
        LightSourceReady = 4,

        /// <summary>
        /// Light source is carrying out a command
        /// </summary>
        LightSourceBusy = 8
    }
    
    /// <summary>
    /// Defines which information about the liquid level
    /// can be obtained when using a dispenser or washer
    /// with a QUAVABEX.
    /// </summary>
    [Guid("E91C84EF-D5C4-4840-BC99-C1F707F58E3D"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.LiquidLevel")]
    public enum LiquidLevel
    {
        /// <summary>
        /// Undefined value for the liquid level
        /// </summary>
        LiquidLevelUndefined = 0,

        /// <summary>
        /// The bottle is empty
        /// </summary>
        LiquidLevelEmpty = 1,

        /// <summary>
        /// Half full
        /// </summary>
        LiquidLevelHalf = 2,

        /// <summary>
        /// The bottle is full
        /// </summary>
        LiquidLevelFull = 4,

        /// <summary>
        /// Level sensor has indicated "full" but the system
        /// has filled or emptied the bottle more than a predifined maximum.
        /// This is a hint for bad connections or wrong electric signals.
        /// </summary>
        LiquidLevelWarning = 0 + 2048
    }

    /// <summary>
    /// Defines the logging modes of the QUAVABEX api
    /// </summary>
    [Guid("1FC4B02E-5CA7-48FB-ADCF-6E064BEF6475"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.LoggingMode")]
    public enum LoggingMode
    {
        /// <summary>
        /// Logging is turned off
        /// </summary>
        LoggingOff = 1,

        /// <summary>
        /// Logging to a file
        /// </summary>
        LoggingFile = 2,

        /// <summary>
        /// Logging to a window
        /// </summary>
        LoggingWindow = 4,

        /// <summary>
        /// Logging to the event log
        /// </summary>
        LoggingEventLog = 8,

        /// <summary>
        /// Logging by callback
        /// </summary>
        LoggingCallback = 16,

        /// <summary>
        /// Logging filter
        /// </summary>
        LoggingFilter = 256
    }
    
    /// <summary>
    /// Defines all valid locations where a plate
    /// can be transported to while performing an assay an
    /// off-line actions.
    /// </summary>
    [Guid("09C235F7-790A-4DF7-9426-5276886E5FAF"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.LogicalPlatePosition")]
    public enum LogicalPlatePosition
    {
        /// <summary>
        /// Undefined plate position
        /// </summary>
        UndefinedPosition = 0,

        /// <summary>
        /// Initial plate position when port 1 is powered on
        /// </summary>
        InitPosition = 1,

        /// <summary>
        /// Reference position
        /// </summary>
        ReferencePosition = 2,

        /// <summary>
        /// Waiting position
        /// </summary>
        WaitPosition = 4,

        /// <summary>
        /// Insert position
        /// </summary>
        InsertPosition = 8,

        /// <summary>
        /// Washing station position
        /// </summary>
        WasherPosition = 16,

        /// <summary>
        /// Dispensing station position
        /// </summary>
        DispenserPosition = 32,

        /// <summary>
        /// Incubation station position
        /// </summary>
        IncubatorPosition = 64,

        /// <summary>
        /// Shaking position
        /// </summary>
        ShakerPosition = 128,

        /// <summary>
        /// Reading position
        /// </summary>
        ReaderPosition = 256,

        /// <summary>
        /// Defines where to go to bleed the tubes and see if enough
        /// buffer can be dispensed without touching the measuring unit.
        /// This position particularly creates the hints "out of reagent",
        /// though the fluidics do work with an empty reagent bottle.
        /// </summary>
        DefaultPrimePosition = 512,

        /// <summary>
        /// Specified reader position for caliberation 
        /// </summary>
        ReaderI0Position = 1024,

        /// <summary>
        /// Specified washing position for priming
        /// </summary>
        WasherPrimingPosition = 2048,

        /// <summary>
        /// Specified dispensing position for priming
        /// </summary>
        DispenserPrimingPosition = 4096
    }
    
    /// <summary>
    /// Defines possible modes to proceed after waiting..
    /// </summary>
    [Guid("87E5496C-7446-4BE9-8F01-6E3F2A87CC81"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.ManualMode")]
    public enum ManualMode
    {
        /// <summary>
        /// No mode set.
        /// </summary>
        ManualModeUndefined = 0,
        
        /// <summary>
        /// The workstation is proceeding after the given time (ManualWait).
        /// </summary>
        ManualModeAutoContinue = 1,
        
        /// <summary>
        /// The workstation is proceeding after the OK-Button has been pressed.
        /// Because there is no notification event in the hand-re-inserting process of
        /// the plate, the external application must handle the continue process
        /// to be invoked by the user.
        /// </summary>
        ManualModeUserContinue = 2,
        
        // Reseverd for internal use
        /// <summary>
        /// Reserved for internal use only
        /// </summary>
        ManualModeRESERVED_1 = 4,
        
        // Reseverd for internal use
        /// <summary>
        /// Reserved for internal use only
        /// </summary>
        ManualModeRESERVED_2 = 8,
        
        // Reseverd for internal use
        /// <summary>
        /// Reserved for internal use only
        /// </summary>
        ManualModeRESERVED_3 = 16,
        
        // Reseverd for internal use
        /// <summary>
        /// Reserved for internal use only
        /// </summary>
        ManualModeRESERVED_4 = 32
    }
    
    /// <summary>
    /// Represents the current status
    /// of a manual waiting step using a QUAVABEX.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("7890D381-A593-4D97-A668-ED5D5520B0CC"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.ManualStatus")]
    [SuppressMessage("Microsoft.Maintainability", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "QUAVABEX")]
    public struct ManualStatus
    {
        /// <summary>
        /// SystemState of the dispenser.
        /// </summary>
        public SystemStates Status;
        
        /// <summary>
        /// Current position of the plate in the reader
        /// </summary>
        public Well PlatePosition;
        
        /// <summary>
        /// Current Dialog state of the reader.
        /// </summary>
        public DialogResult DlgResult;
        
        /// <summary>
        /// Current mode to proceed after manual waiting.
        /// </summary>
        public ManualMode mode;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_1;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_2;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_3;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_4;
        
        /// <summary>
        /// Total time of "manual wait" in seconds.
        /// Only possible if the system is busy.
        /// </summary>
        public int TotalDuration;
        
        /// <summary>
        /// Time to elapse in seconds.
        /// </summary>
        public int RemainingTime;
    };

    /// <summary>
    /// Defines the possible pump states
    /// that can be used.
    /// </summary>
    [Guid("AB1CAABC-5A25-4D0F-B160-0C0E8F6C4844"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.PumpState")]
    public enum PumpState
    {
        /// <summary>
        /// The pump is turned off.
        /// </summary>
        PumpOff = 0,

        /// <summary>
        /// The pump is turned on.
        /// </summary>
        PumpOn = 1,

        /// <summary>
        /// Pulsed operation. The pump is turned on and off with
        /// a period of 500 ms. The relative duty cycle can be adjusted
        /// from 10 to 100 per cent.
        /// </summary>
        PumpInj = 2,

        /// <summary>
        /// The pump is has an error in the specified state       
        /// </summary>
        PumpErr = 3
    }
    
    /// <summary>
    /// Represents the current status
    /// of a reader using a QUAVABEX.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("312CA728-326B-428F-9A3E-E5FB1904D4A7"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.ReaderStatus")]
    [SuppressMessage("Microsoft.Maintainability", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "QUAVABEX")]
    public struct ReaderStatus
    {
        /// <summary>
        /// SystemState of the reader.
        /// </summary>
        public SystemStates Status;
        
        /// <summary>
        /// Current position of the plate in the reader
        /// </summary>
        public Well PlatePosition;
        
        /// <summary>
        /// Current Dialog state of the reader.
        /// </summary>
        public DialogResult DlgResult;
        
        /// <summary>
        /// Current status of the remote intensity.
        /// </summary>
        public LightSourceState LightSource;
        
        /// <summary>
        /// Content of active filter slot
        /// </summary>
        public int SelectedFilter;
        
        /// <summary>
        /// Wavelength of the current filter
        /// </summary>
        public int Wavelength_nm;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_1;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_2;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_3;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_4;
        
        /// <summary>
        /// Total time of "reading" in seconds. Only possible if the system is busy.
        /// </summary>
        public int TotalDuration;
        
        /// <summary>
        /// Time to elapse in seconds
        /// </summary>
        public int RemainingTime;
    };

    /// <summary>
    /// Defines the states of the setpoint control of the incubator.
    /// </summary>
    [Guid("722CFB0D-61F8-48F9-B089-6CAD9E3ED057"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.SetpointCtrlStatus")]
    public enum SetpointCtrlStatus
    {
        /// <summary>
        /// No setpoint has been specified
        /// </summary>
        SetpointNone = 0,

        /// <summary>
        /// The incubator is actually heating up
        /// </summary>
        Heating = 1,

        /// <summary>
        /// The incubator is actually cooling down
        /// </summary>
        CoolingDown = 2,

        /// <summary>
        /// The setpoint has been reached
        /// </summary>
        SetpointReached = 0x8000
    }
    
    /// <summary>
    /// Represents the current status
    /// of the incubator using a QUAVABEX.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("0588B6A6-7FC6-4B69-A2BE-0CD0C6A7DBDF"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.IncubatorStatus")]
    [SuppressMessage("Microsoft.Maintainability", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "QUAVABEX")]
    public struct IncubatorStatus
    {
        //for V 1.0.3.0
        /// <summary>
        /// SystemState of the incubator.
        /// </summary>
        public SystemStates Status;
        
        /// <summary>
        /// Current position of the plate in the incubator
        /// </summary>
        public Well PlatePosition;
        
        /// <summary>
        /// Current Dialog state of the incubator.
        /// </summary>
        public DialogResult DlgResult;
        
        /// <summary>
        /// Info about setpoint control state.
        /// </summary>
        public SetpointCtrlStatus SetPointInfo;
        
        /// <summary>
        /// Return setpoint temperature in °C; Actual setpoint temperature in °C if setpoint related item has been obtained.
        /// The target temperature can temporarily be exceeded at the beginning of the incubation time.
        /// </summary>
        public double SetpointTempDegree;
        
        /// <summary>
        /// Temperature in °C is valid only if setpoint control runs. 
        /// This is the value of the temperature sensor that is associated to the setpoint.
        /// </summary>
        public double TemperaturDegree;

        /// <summary>
        /// not for customer use
        /// </summary>
        public double Reserved_TempDegree_1;

        /// <summary>
        /// not for customer use
        /// </summary>
        public double Reserved_TempDegree_2;

        /// <summary>
        /// not for customer use
        /// </summary>
        public double Reserved_TempDegree_3;

        /// <summary>
        /// not for customer use
        /// </summary>
        public double Reserved_TempDegree_4;

        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_1;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_2;
        
        /// <summary>
        /// Total time of "incubation" processing in seconds. Only is possible if the system is busy.
        /// </summary>
        public int TotalDuration;
        
        /// <summary>
        /// Time to elapse in seconds
        /// </summary>
        public int RemainingTime;
    }

    /// <summary>
    /// Represents the current status
    /// of the shaker using a QUAVABEX.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("B8EA5739-9C01-4654-9A1D-2384EF2B8D3A"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.ShakerStatus")]
    [SuppressMessage("Microsoft.Maintainability", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "QUAVABEX")]
    public struct ShakerStatus
    {
        /// <summary>
        /// SystemState of the shaker.
        /// </summary>
        public SystemStates Status;

        /// <summary>
        /// Current position of the plate in the shaker
        /// </summary>
        public Well PlatePosition;

        /// <summary>
        /// Current Dialog state of the shaker.
        /// </summary>
        public DialogResult DlgResult;

        /// <summary>
        /// Indicates whether shaking is active.
        /// </summary>
        public short ShakingActive;

        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_1;

        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_2;

        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_3;

        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_4;

        /// <summary>
        /// Total time of "shaking" in seconds. Only possible if the system is busy.
        /// </summary>
        public int TotalDuration;

        /// <summary>
        /// Time to elapse in seconds
        /// </summary>
        public int RemainingTime;
    }

    /// <summary>
    /// Defines the commands for step execution.
    /// </summary>
    [Guid("FCAD0271-01FD-48F8-B688-0594184E29BB"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.StepExeCmd")]
    public enum StepExeCmd
    {
        /// <summary>
        /// Not specified
        /// </summary>
        StepExeCmdUndefined = 0,

        /// <summary>
        /// Process a xml-string
        /// </summary>
        ProcessXML = 1,

        /// <summary>
        /// Start execution
        /// </summary>
        Start = 2,

        /// <summary>
        /// Stop execution
        /// </summary>
        Stop = 4,

        /// <summary>
        /// Evaluate the task duration
        /// </summary>
        EvalTaskDuration = 8,

        /// <summary>
        /// Pause execution
        /// </summary>
        Pause = 16,

        /// <summary>
        /// Resume execution
        /// </summary>
        Resume = 32,

        /// <summary>
        /// Query the duration of the last execution
        /// </summary>
        GetLastExecutionDuration = 64,

        /// <summary>
        /// Allow the GUI
        /// </summary>
        AllowGui = 0x00008000
    }

    /// <summary>
    /// Defines the states of a QUAVABEX system.
    /// </summary>
    [Guid("2BC0AE87-C6AC-4CFD-BDC1-EF12DEA18A74"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.SystemStates")]
    public enum SystemStates
    {
        /// <summary>
        /// The system is idle
        /// </summary>
        Idle = 1,

        /// <summary>
        /// The system is busy
        /// </summary>
        Busy = 2,

        /// <summary>
        /// The system has an error
        /// </summary>
        Error = 4,

        /// <summary>
        /// The system is canceling
        /// </summary>
        Canceling = 8,

        /// <summary>
        /// The system is paused
        /// </summary>
        Paused = 16
    }
    
    /// <summary>
    /// Defines the temperature sensors of the incubator.
    /// </summary>
    [Guid("1F7D05C7-6F50-4A67-AD1E-2C2E51979B79"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.TempSensor")]
    public enum TempSensor
    {
        /// <summary>
        /// Printed circuit board
        /// </summary>
        TempPCB = 1,

        /// <summary>
        /// Sensor mounted in the area of the carrier location
        /// </summary>
        TempTop = 2,

        /// <summary>
        /// Sensor mounted in the heat bottom plate
        /// </summary>
        TempBottom,

        /// <summary>
        /// Carrier sensor (sensor located on the plate inside)
        /// </summary>
        TempCarrier,

        /// <summary>
        /// Average of all temperatures 
        /// </summary>
        TempAverage
    }
    
    /// <summary>
    /// Defines which information about components
    /// can be obtained when using a Dsipenser, Wahser or Reader with a QUAVABEX
    /// </summary>
    [Guid("8EB1F514-C59B-4B06-B98F-BA364594D61D"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.VersionReqType")]
    public enum VersionReqType
    {
        /// <summary>
        /// All version information specifieds are requested
        /// </summary>
        VersionAll = 1 // all version system information about Washer, Dispenser, Reader (no other components are present).
    }
    
    /// <summary>
    /// Represents the current status
    /// of a washer using a QUAVABEX.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("7F4605A3-E687-4A0D-B09F-42D1D5E2D143"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.WasherStatus")]
    [SuppressMessage("Microsoft.Maintainability", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "QUAVABEX")]
    public struct WasherStatus
    {
        /// <summary>
        /// SystemState of the washer.
        /// </summary>
        public SystemStates Status;
        
        /// <summary>
        /// Current position of the plate in the washer
        /// </summary>
        public Well PlatePosition;
        
        /// <summary>
        /// Current Dialog state of the washer.
        /// </summary>
        public DialogResult DlgResult;
        
        /// <summary>
        /// ID of the selected washing buffer: values possible are between 1 and 4.
        /// </summary>
        public int SelectedBottle;
        
        /// <summary>
        /// State of pump 1: dispenser pump.
        /// </summary>
        public PumpState DispenserPumpOn;
        
        /// <summary>
        /// State of pump 2: waste pump.
        /// </summary>
        public PumpState WastePumpOn;
        
        /// <summary>
        /// State of pump 3: aspiration pump.
        /// </summary>
        public PumpState AspirationPumpOn;
        
        /// <summary>
        /// Level of the waste bottle
        /// </summary>
        public LiquidLevel Level_Waste;
        
        /// <summary>
        /// Level of bottle 1
        /// </summary>
        public LiquidLevel Level_Bottle_1;
        
        /// <summary>
        /// Level of bottle 2
        /// </summary>
        public LiquidLevel Level_Bottle_2;
        
        /// <summary>
        /// Level of bottle 3.
        /// </summary>
        public LiquidLevel Level_Bottle_3;
        
        /// <summary>
        /// Level of bottle 4.
        /// </summary>
        public LiquidLevel Level_Bottle_4;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_1;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_2;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_3;
        
        /// <summary>
        /// Not for customer use
        /// </summary>
        public int ReservedSlot_4;
        
        /// <summary>
        /// Total time of "manual wait" in seconds. Only possible if the system is busy.
        /// </summary>
        public int TotalDuration;
        
        /// <summary>
        /// Time to elapse in seconds
        /// </summary>
        public int RemainingTime;
    }
    #endregion
    
    
    #region Util Structures
    
    /// <summary>
    /// Defines a well location in a plate
    /// using standard PtiPette notation.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("CB8747E8-35D2-45A1-BEAA-EC6A54550B4E"), TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix.Well")]
    public struct Well
    {
        /// <summary>
        /// the row in the well 
        /// </summary>
        public int Row;

        /// <summary>
        /// the column in the well
        /// </summary>
        public int Col;

        /// <summary>
        /// The current plate position 
        /// </summary>
        public LogicalPlatePosition Position;
    }
    #endregion
    
    #region Callbacks

    /// <summary>
    /// Occurs when a QUAVABEX system has completed a function.
    /// Which is based on the state of ElisaEventType.
    /// </summary>
    /// <param name="evt">The event type of the QUAVABEX Event</param>
    /// <param name="xmlInfo">Information about the QUAVABEX event</param>
    /// <param name="xmlFeedback">Feedback from the QUAVABEX system.</param>
    /// <param name="feedback">Specifies the feedback states of the QUAVABEX event.</param>
    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSElisaSystemEvents_OnElisaSystemEventHandler")]
    public delegate void _IBDSElisaSystemEvents_OnElisaSystemEventHandler(
        ElisaEventType evt,
        [MarshalAs(UnmanagedType.BStr)] string xmlInfo,
        [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback,
        out ElisaEventFeedback feedback);

    /// <summary>
    /// Occurs when a plate has completed with transportation, error or dialog information 
    /// </summary>
    /// <param name="evt">The event type of the QUAVABEX Event</param>
    /// <param name="xmlInfo">Information about the QUAVABEX event</param>
    /// <param name="xmlFeedback">Feedback from the QUAVABEX system.</param>
    /// <param name="feedback">Specifies the feedback states of the QUAVABEX event.</param>
    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSDispenserEvents_OnDispenserEventHandler")]
    public delegate void _IBDSDispenserEvents_OnDispenserEventHandler(
        ElisaEventType evt,
        [MarshalAs(UnmanagedType.BStr)] string xmlInfo,
        [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback,
        out ElisaEventFeedback feedback);

    /// <summary>
    /// Occurs when a QUAVABEX system has an tranportation event.
    /// </summary>
    /// <param name="err">Error code of the QUAVABEX system.</param>
    /// <param name="errMsg">Contains the error message when it is not an remote error </param>
    /// <param name="IsHandled">Specifies the feedback state of the QUAVABEX event </param>
    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSDispenserEvents_OnQUAVABEXErrorEventHandler")]
    public delegate void _IBDSDispenserEvents_OnQUAVABEXErrorEventHandler(
        ErrorCode err,
        [MarshalAs(UnmanagedType.BStr)] string errMsg,
        out ElisaEventFeedback IsHandled);

    #endregion
}
