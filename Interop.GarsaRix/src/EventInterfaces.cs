/*
 * Declares the COM dispatch callback interfaces for the Dispenser, ElisaSystem, Incubator, Manual,
 * Reader, Shaker and Washer event sources, followed by one delegate type per callback. Every
 * interface pairs an error callback at dispatch id 1 with a device callback at id 2. The device
 * callback passes an event type and an XML string, and the receiver can write back XML feedback
 * and an ElisaEventFeedback value. ElisaSystem adds a logging callback at id 3. The delegates
 * mirror each callback, but they declare the by-reference results as out parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace GarsaRix
{
	// 
	// GarsaRix Callback Interface Definitions
	// 

	[ComImport]
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("3AC5E525-5C43-415F-AFFA-67B671C985EC")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IBDSDispenserEvents
	{
		/// <summary>
		/// The interface is IDispatch-only, so the source reaches this member through
		/// IDispatch::Invoke with dispatch id 1. The DispId, not the method name, must match what
		/// the source fires, and the arguments are matched by position. IsHandled is by reference,
		/// so the sink's answer is copied back to the caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnQUAVABEXError (
			ErrorCode err,
			[MarshalAs(UnmanagedType.BStr)]
			string errMsg,
			ref ElisaEventFeedback IsHandled);

		/// <summary>
		/// xmlFeedback is a by-reference BSTR, so the sink may replace the string and the new value
		/// is marshaled back along with feedback. xmlInfo is input only.
		/// </summary>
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
	/// <summary>
	/// The GUID is the interface identity that COM matches when it asks a sink for this interface.
	/// It must stay exactly equal to the registered one, or the sink is no longer recognised.
	/// </summary>
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("DD8F3F6F-A4EC-4D50-82A1-359BCCBD92ED")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IBDSElisaSystemEvents
	{
		/// <summary>
		/// The error callback is declared again in each interface rather than shared, so every
		/// device sink carries its own id 1 entry with the same parameter order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnQUAVABEXError (
			ErrorCode err,
			[MarshalAs(UnmanagedType.BStr)]
			string errMsg,
			ref ElisaEventFeedback IsHandled);

		/// <summary>
		/// As in the other device callbacks, evt says which kind of event occurred and xmlInfo
		/// carries its details. Only xmlFeedback and feedback flow back to the caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(2)]
		void OnElisaSystem (
			ElisaEventType evt,
			[MarshalAs(UnmanagedType.BStr)]
			string xmlInfo,
			[MarshalAs(UnmanagedType.BStr)]
			ref string xmlFeedback,
			ref ElisaEventFeedback feedback);

		/// <summary>
		/// This callback has no by-reference parameters, so nothing returns to the source. The code
		/// gives reserved no role, but it must keep its position so that loggingMsg stays the third
		/// dispatch argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[DispId(3)]
		void OnElisaSystemLogging (
			ElisaEventType evt,
			int reserved,
			[MarshalAs(UnmanagedType.BStr)]
			string loggingMsg);
	}
	/// <summary>
	/// The Incubator interface has the same two-member shape as the Dispenser interface and differs
	/// only in its GUID and the name of its id 2 method.
	/// </summary>
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDispatchable)]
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
	/// <summary>
	/// The Manual interface follows the same id 1 and id 2 pattern under its own GUID.
	/// </summary>
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDispatchable)]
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
	/// <summary>
	/// The Reader interface follows the same pattern. A sink must implement both members, because
	/// the source may invoke either dispatch id.
	/// </summary>
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDispatchable)]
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
	/// <summary>
	/// The Shaker interface follows the same id 1 and id 2 layout as the other device interfaces.
	/// </summary>
	[ComImport]
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDispatchable)]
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
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDispatchable)]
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

		/// <summary>
		/// The [In] markers on msg and xmlInfo restate the default direction for by-value
		/// parameters, so OnWasher marshals the same way as the other device callbacks.
		/// </summary>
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

	/// <summary>
	/// The interface member takes xmlFeedback and feedback by ref, but the delegate declares them
	/// out. A handler must therefore assign both before returning and cannot read any value the
	/// caller passed in.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IBDSDispenserEvents_OnDispenserEventHandler (ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);

	/// <summary>
	/// IsHandled is out here, so a handler must assign it on every path, even when it ignores the
	/// error.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IBDSElisaSystemEvents_OnQUAVABEXErrorEventHandler (ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, [Out] out ElisaEventFeedback IsHandled);

	/// <summary>
	/// This delegate matches OnElisaSystem position for position: event type, input XML, then the
	/// two values the handler must assign.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IBDSElisaSystemEvents_OnElisaSystemEventHandler (ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);

	/// <summary>
	/// The logging delegate has no out parameters, so its signature is identical to the interface
	/// member, and a handler only reads evt, reserved and loggingMsg.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IBDSElisaSystemEvents_OnElisaSystemLoggingEventHandler (ElisaEventType evt, int reserved, [MarshalAs(UnmanagedType.BStr)] string loggingMsg);

	/// <summary>
	/// ComVisible(false) keeps these delegate types out of what the assembly exposes to COM, so
	/// they are usable only from managed code.
	/// </summary>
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

	/// <summary>
	/// The Reader delegate has the same form as the other device delegates: the handler must set
	/// xmlFeedback and feedback before it returns.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IBDSReaderEvents_OnReaderEventHandler (ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);

	[ComVisible(false)]
	public delegate void _IBDSShakerEvents_OnQUAVABEXErrorEventHandler (ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, [Out] out ElisaEventFeedback IsHandled);

	[ComVisible(false)]
	public delegate void _IBDSShakerEvents_OnShakerEventHandler (ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);

	[ComVisible(false)]
	public delegate void _IBDSWasherEvents_OnQUAVABEXErrorEventHandler (ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, [Out] out ElisaEventFeedback IsHandled);

	/// <summary>
	/// The Washer delegate keeps OnWasher's [In] markers. The [Out] attribute on feedback restates
	/// the direction that out already implies.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IBDSWasherEvents_OnWasherEventHandler ([In] ElisaEventType msg, [In,MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, [Out] out ElisaEventFeedback feedback);
}
