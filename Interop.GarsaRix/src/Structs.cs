/*
 * Declares the records the device COM classes return as status, plus the Well record for plate
 * positions. Each uses sequential layout, so the C# field order is the byte order the COM side
 * reads and writes. Reordering, adding or removing a field changes every later offset. Most
 * records share a head of status, plate position and dialog result, and a tail of reserved ints
 * followed by total and remaining time.
 */
namespace GarsaRix
{
    using System.Runtime.InteropServices;

    // 
    // GarsaRix Structures
    // 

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
        /// Reserved fields hold space so the layout size stays the same; this code gives them no
        /// meaning.
        /// </summary>
        public double Reserved_TempDegree_1;
        public double Reserved_TempDegree_2;
        public double Reserved_TempDegree_3;
        public double Reserved_TempDegree_4;
        public int ReservedSlot_1;
        public int ReservedSlot_2;
        public int TotalDuration;
        public int RemainingTime;
    }

    /// <summary>
    /// The two shorts take 4 bytes together, so the Well after them starts at offset 4 with no
    /// padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Guid("1983EA09-E70C-4A93-93B5-4E46AE845EFA")]
    public struct InstrumentStatus
    {
        public short PlateInserted;
        public short CoverLocked;
        public Well PlatePosition;
        public DialogResult DlgResult;
        /// <summary>
        /// There is one state per device module, in a fixed order that must match the COM side.
        /// </summary>
        public SystemStates Washer;
        public SystemStates Dispenser;
        public SystemStates Shaker;
        public SystemStates Incubator;
        public SystemStates Reader;
        public int Bits_1;
        public int Bits_2;
        public int ReservedSlot_1;
        public int ReservedSlot_2;
        public ErrorCode LastError;
    }

    /// <summary>
    /// Row, Col and Position are embedded in each status record and are passed in and out by
    /// MoveToPosition.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [Guid("CB8747E8-35D2-45A1-BEAA-EC6A54550B4E")]
    public struct Well
    {
        public int Row;
        public int Col;
        public LogicalPlatePosition Position;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [Guid("7F4605A3-E687-4A0D-B09F-42D1D5E2D143")]
    public struct WasherStatus
    {
        public SystemStates Status;
        public Well PlatePosition;
        public DialogResult DlgResult;
        public int SelectedBottle;
        public PumpState DispenserPumpOn;
        public PumpState WastePumpOn;
        public PumpState AspirationPumpOn;
        public LiquidLevel Level_Waste;
        public LiquidLevel Level_Bottle_1;
        public LiquidLevel Level_Bottle_2;
        public LiquidLevel Level_Bottle_3;
        public LiquidLevel Level_Bottle_4;
        public int ReservedSlot_1;
        public int ReservedSlot_2;
        public int ReservedSlot_3;
        public int ReservedSlot_4;
        public int TotalDuration;
        public int RemainingTime;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [Guid("7890D381-A593-4D97-A668-ED5D5520B0CC")]
    public struct ManualStatus
    {
        public SystemStates Status;
        public Well PlatePosition;
        public DialogResult DlgResult;
        public ManualMode mode;
        public int ReservedSlot_1;
        public int ReservedSlot_2;
        public int ReservedSlot_3;
        public int ReservedSlot_4;
        public int TotalDuration;
        public int RemainingTime;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [Guid("B8EA5739-9C01-4654-9A1D-2384EF2B8D3A")]
    public struct ShakerStatus
    {
        public SystemStates Status;
        public Well PlatePosition;
        public DialogResult DlgResult;
        /// <summary>
        /// Under Pack = 4, the int after this short starts on a 4-byte boundary, so 2 padding bytes
        /// follow the short when the short itself sits on such a boundary.
        /// </summary>
        public short ShakingActive;
        public int ReservedSlot_1;
        public int ReservedSlot_2;
        public int ReservedSlot_3;
        public int ReservedSlot_4;
        public int TotalDuration;
        public int RemainingTime;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    [Guid("312CA728-326B-428F-9A3E-E5FB1904D4A7")]
    public struct ReaderStatus
    {
        public SystemStates Status;
        public Well PlatePosition;
        public DialogResult DlgResult;
        public LightSourceState LightSource;
        public int SelectedFilter;
        public int Wavelength_nm;
        public int ReservedSlot_1;
        public int ReservedSlot_2;
        public int ReservedSlot_3;
        public int ReservedSlot_4;
        public int TotalDuration;
        public int RemainingTime;
    }
}
