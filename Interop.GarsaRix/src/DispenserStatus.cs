/*
 * Holds one snapshot of a dispenser's state as a value type laid out to match a native structure:
 * system state, plate position, dialog result, eight pump states, eight bottle levels, four
 * reserved ints and two timings.
 */
using System;
using System.Runtime.InteropServices;

namespace GarsaRix
{
    /// <summary>
    /// Sequential layout with 4-byte packing fixes each field's offset by its declaration order, so
    /// reordering, inserting or removing a field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("E9384629-6F90-48CB-A043-A1874D1A0624")]
    public struct DispenserStatus
    {
        public SystemStates Status;
        public Well PlatePosition;

        public DialogResult DlgResult;

        public PumpState Pump_1;
        public PumpState Pump_2;
        public PumpState Pump_3;
        public PumpState Pump_4;
        public PumpState Pump_5;
        public PumpState Pump_6;
        public PumpState Pump_7;
        public PumpState Pump_8;

        public LiquidLevel Level_Bottle_1;
        public LiquidLevel Level_Bottle_2;
        public LiquidLevel Level_Bottle_3;
        public LiquidLevel Level_Bottle_4;
        public LiquidLevel Level_Bottle_5;
        public LiquidLevel Level_Bottle_6;
        public LiquidLevel Level_Bottle_7;
        public LiquidLevel Level_Bottle_8;

        /// <summary>
        /// The reserved ints keep their place in the layout; dropping them would move TotalDuration
        /// and RemainingTime to new offsets.
        /// </summary>
        public int ReservedSlot_1;
        public int ReservedSlot_2;
        public int ReservedSlot_3;
        public int ReservedSlot_4;

        public int TotalDuration;        // in seconds
        public int RemainingTime;        // in seconds
    }
}
