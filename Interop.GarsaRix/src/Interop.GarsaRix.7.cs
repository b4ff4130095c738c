using System;
using System.Runtime.InteropServices;

namespace GarsaRix
{
	// 
	// GarsaRix Enumerations (coclasses excluded)
	// 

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


	// 
	// GarsaRix Structures
	// 
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[Guid("CB8747E8-35D2-45A1-BEAA-EC6A54550B4E")]
	public struct Well
	{
		public int Row;
		public int Col;
		public LogicalPlatePosition Position;
	}

	/// <summary>
	/// Sequential layout with Pack=4 makes this struct match the COM component's record byte for
	/// byte. Field order, field types and the packing must stay exactly as they are, or every later
	/// field is read from the wrong offset.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[Guid("7F4605A3-E687-4A0D-B09F-42D1D5E2D143")]
	public struct WasherStatus
	{
		public SystemStates Status;
		/// <summary>
		/// Well is embedded by value, not by reference, so its three fields sit inline here.
		/// Changing Well shifts every field after this one in all four status structs.
		/// </summary>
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
		/// <summary>
		/// These reserved slots are kept so the layout and overall size match the component. Do not
		/// drop or reuse them, even if nothing reads them.
		/// </summary>
		public int ReservedSlot_1;
		public int ReservedSlot_2;
		public int ReservedSlot_3;
		public int ReservedSlot_4;
		/// <summary>
		/// TotalDuration and RemainingTime are the last two fields in every status struct, so their
		/// offset depends on everything declared above them.
		/// </summary>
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
		/// This is a 2-byte short followed by 4-byte ints. Under Pack=4 it is followed by 2 bytes
		/// of padding, so ReservedSlot_1 starts 4 bytes after it. Widening it to int would keep
		/// that offset, while removing it would not.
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


	// 
	// GarsaRix Callback Interface Definitions
	// 

	[ComImport]
	[System.Runtime.InteropServices.TypeLibType((short)4096)]
	[Guid("3AC5E525-5C43-415F-AFFA-67B671C985EC")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IBDSDispenserEvents
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnQUAVABEXError (
			ErrorCode err,
			[MarshalAs(UnmanagedType.BStr)]
			string errMsg,
			ref ElisaEventFeedback IsHandled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnDispenser (
			ElisaEventType evt,
			[MarshalAs(UnmanagedType.BStr)]
			string xmlInfo,
			[MarshalAs(UnmanagedType.BStr)]
			ref string xmlFeedback,
			ref ElisaEventFeedback feedback);
	}
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType((short)4096)]
	[Guid("DD8F3F6F-A4EC-4D50-82A1-359BCCBD92ED")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IBDSElisaSystemEvents
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnQUAVABEXError (
			ErrorCode err,
			[MarshalAs(UnmanagedType.BStr)]
			string errMsg,
			ref ElisaEventFeedback IsHandled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnElisaSystem (
			ElisaEventType evt,
			[MarshalAs(UnmanagedType.BStr)]
			string xmlInfo,
			[MarshalAs(UnmanagedType.BStr)]
			ref string xmlFeedback,
			ref ElisaEventFeedback feedback);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		void OnElisaSystemLogging (
			ElisaEventType evt,
			int reserved,
			[MarshalAs(UnmanagedType.BStr)]
			string loggingMsg);
	}
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType((short)4096)]
	[Guid("545E05BD-B7EC-4276-BA72-C83300D87A3B")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IBDSIncubatorEvents
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnQUAVABEXError (
			ErrorCode err,
			[MarshalAs(UnmanagedType.BStr)]
			string errMsg,
			ref ElisaEventFeedback IsHandled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnIncubator (
			ElisaEventType evt,
			[MarshalAs(UnmanagedType.BStr)]
			string xmlInfo,
			[MarshalAs(UnmanagedType.BStr)]
			ref string xmlFeedback,
			ref ElisaEventFeedback feedback);
	}
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType((short)4096)]
	[Guid("B51FDDAE-334E-4878-9024-13441CA8954C")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IBDSManualEvents
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnQUAVABEXError (
			ErrorCode err,
			[MarshalAs(UnmanagedType.BStr)]
			string errMsg,
			ref ElisaEventFeedback IsHandled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnManual (
			ElisaEventType evt,
			[MarshalAs(UnmanagedType.BStr)]
			string xmlInfo,
			[MarshalAs(UnmanagedType.BStr)]
			ref string xmlFeedback,
			ref ElisaEventFeedback feedback);
	}
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType((short)4096)]
	[Guid("6158117A-9F00-4AA3-8511-9D50921AB6ED")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IBDSReaderEvents
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnQUAVABEXError (
			ErrorCode err,
			[MarshalAs(UnmanagedType.BStr)]
			string errMsg,
			ref ElisaEventFeedback IsHandled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnReader (
			ElisaEventType evt,
			[MarshalAs(UnmanagedType.BStr)]
			string xmlInfo,
			[MarshalAs(UnmanagedType.BStr)]
			ref string xmlFeedback,
			ref ElisaEventFeedback feedback);
	}
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType((short)4096)]
	[Guid("9B6EF4BD-648D-4F33-AB66-68ED9651F4EE")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IBDSShakerEvents
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnQUAVABEXError (
			ErrorCode err,
			[MarshalAs(UnmanagedType.BStr)]
			string errMsg,
			ref ElisaEventFeedback IsHandled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnShaker (
			ElisaEventType evt,
			[MarshalAs(UnmanagedType.BStr)]
			string xmlInfo,
			[MarshalAs(UnmanagedType.BStr)]
			ref string xmlFeedback,
			ref ElisaEventFeedback feedback);
	}
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType((short)4096)]
	[Guid("8F224F0B-7787-49C0-92CD-67DB93F56474")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IBDSWasherEvents
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnQUAVABEXError (
			ErrorCode err,
			[MarshalAs(UnmanagedType.BStr)]
			string errMsg,
			ref ElisaEventFeedback IsHandled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnWasher (
			[In] ElisaEventType msg,
			[In,MarshalAs(UnmanagedType.BStr)]
			string xmlInfo,
			[MarshalAs(UnmanagedType.BStr)]
			ref string xmlFeedback,
			ref ElisaEventFeedback feedback);
	}
	// 
	// GarsaRix Callback Delegate Definitions
	// 

	[ComVisible(false)]
	public delegate void _IBDSDispenserEvents_OnQUAVABEXErrorEventHandler (ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, [Out] out ElisaEventFeedback IsHandled);

	[ComVisible(false)]
	public delegate void _IBDSDispenserEvents_OnDispenserEventHandler (ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);

	[ComVisible(false)]
	public delegate void _IBDSElisaSystemEvents_OnQUAVABEXErrorEventHandler (ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, [Out] out ElisaEventFeedback IsHandled);

	[ComVisible(false)]
	public delegate void _IBDSElisaSystemEvents_OnElisaSystemEventHandler (ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);

	[ComVisible(false)]
	public delegate void _IBDSElisaSystemEvents_OnElisaSystemLoggingEventHandler (ElisaEventType evt, int reserved, [MarshalAs(UnmanagedType.BStr)] string loggingMsg);

	[ComVisible(false)]
	public delegate void _IBDSIncubatorEvents_OnQUAVABEXErrorEventHandler (ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, [Out] out ElisaEventFeedback IsHandled);

	[ComVisible(false)]
	public delegate void _IBDSIncubatorEvents_OnIncubatorEventHandler (ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);

	[ComVisible(false)]
	public delegate void _IBDSManualEvents_OnQUAVABEXErrorEventHandler (ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, [Out] out ElisaEventFeedback IsHandled);

	[ComVisible(false)]
	public delegate void _IBDSManualEvents_OnManualEventHandler (ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);

	[ComVisible(false)]
	public delegate void _IBDSReaderEvents_OnQUAVABEXErrorEventHandler (ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, [Out] out ElisaEventFeedback IsHandled);

	[ComVisible(false)]
	public delegate void _IBDSReaderEvents_OnReaderEventHandler (ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);

	[ComVisible(false)]
	public delegate void _IBDSShakerEvents_OnQUAVABEXErrorEventHandler (ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, [Out] out ElisaEventFeedback IsHandled);

	[ComVisible(false)]
	public delegate void _IBDSShakerEvents_OnShakerEventHandler (ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);

	[ComVisible(false)]
	public delegate void _IBDSWasherEvents_OnQUAVABEXErrorEventHandler (ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, [Out] out ElisaEventFeedback IsHandled);

	[ComVisible(false)]
	public delegate void _IBDSWasherEvents_OnWasherEventHandler ([In] ElisaEventType msg, [In,MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);
}
