/*
 * Declares managed bindings for a family of COM dual interfaces. There is one common base with
 * calls for version, capabilities, connection, last error, positioning, plate format, GUI
 * configuration, generic steps and parameters. Seven derived interfaces each add a status getter
 * and one or more device-specific operations. A caller casts a COM object to one of these
 * interfaces, and the runtime routes each call either through the vtable slot fixed by declaration
 * order or through IDispatch by DispId. Settings and results cross as BSTR strings, most of them
 * named as XML, with VARIANTs for the generic parameter values; no state is kept on the managed
 * side.
 */
namespace GarsaRix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Base interface, identified by its IID and marked FHidden so type-library browsers hide it,
    /// while FDual allows early binding through the vtable and late binding by DispId. No
    /// InterfaceType attribute is given, so the default dual layout applies and its slots follow
    /// IDispatch's seven. Its eleven members are repeated, in this same order, at the top of every
    /// derived interface below.
    /// </summary>
    [Guid("8DAE5813-4D67-44F8-B5B3-FF083650FF27")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface IBDSCommon
    {
        /// <summary>
        /// PreserveSig is not set, so the native method returns an HRESULT and the bool is its
        /// last, retval argument. A failing HRESULT surfaces as an exception, while a false result
        /// is an ordinary return the caller must still check. The bool crosses as a VARIANT_BOOL,
        /// and the out BSTR is copied into a managed string and then freed by the marshaller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        /// <summary>
        /// The connection parameter travels in as a BSTR, and any reply comes back in info under
        /// the same two failure paths as GetVersion.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        bool ManageConnection([In] ConnectionCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string parameter, [MarshalAs(UnmanagedType.BStr)] out string info);
        /// <summary>
        /// Unlike its neighbours, this member returns the int itself rather than a bool. DispIds
        /// jump from 3 to 5 and no member uses 4, so late-bound code must not assume consecutive
        /// ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int GetLastError([In] ErrorReq errRequest, [MarshalAs(UnmanagedType.BStr)] out string errMsg);
        /// <summary>
        /// With In and Out on a ref argument, the position is marshalled to the object and copied
        /// back after the call. The caller's variable therefore holds whatever the object wrote,
        /// not necessarily the value it sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        bool MoveToPosition([In, Out] ref Well pos);
        /// <summary>
        /// Both enum arguments pass as their underlying integer values, and the extra spec string
        /// goes in alongside them. GetPlateType returns a spec through a single out string.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetPlateType(PlateFormat format, PlateOrientation orientation, [In, MarshalAs(UnmanagedType.BStr)] string xmlSpec);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetPlateType([MarshalAs(UnmanagedType.BStr)] out string xmlSpec);
        /// <summary>
        /// The reserved object is marshalled as a VARIANT; passing null sends VT_EMPTY. setXml goes
        /// in and getXml comes back out, so one call can both apply and read a configuration
        /// depending on mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        bool GuiConfig([In, MarshalAs(UnmanagedType.Struct)] object reserved, [In] GuiMode mode, [In, MarshalAs(UnmanagedType.BStr)] string setXml, [MarshalAs(UnmanagedType.BStr)] out string getXml);
        /// <summary>
        /// This generic step shape (command, input string, feedback string) is the same one used by
        /// Dispense, Measure, Wash, Shake, ManualStep and SetTemperature below.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        bool DoStep([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
        /// <summary>
        /// The out object receives whatever VARIANT the object fills: VT_I4 unpacks to a boxed int,
        /// VT_R8 to a double and VT_BSTR to a string. Callers must test the runtime type before
        /// casting.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct)] out object value);
        /// <summary>
        /// The value is packed into a VARIANT according to its managed type, for example 5 becomes
        /// VT_I4 and 5.0 becomes VT_R8. Passing the wrong numeric type can change what the object
        /// receives.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetParameter([In] GetSetCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string query, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.Struct), In] object value, [MarshalAs(UnmanagedType.BStr)] out string xmlMod);
    }

    /// <summary>
    /// A ComImport interface gets vtable slots only from the members it declares itself, so the
    /// base members are declared again with new, in the base's order, ahead of the added ones.
    /// Moving or dropping one would shift every later slot, and early-bound calls would reach the
    /// wrong native method. FNonExtensible tells late-bound clients that no members exist beyond
    /// those in the type library.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("F916087F-70DC-4A7F-B236-5E52873978E6"), ComImport()]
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
        /// Added members start at DispId 20. Every derived interface reuses 20 for its status
        /// getter and 21 for another method, so a DispId identifies a member only together with its
        /// interface.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        DispenserStatus GetDispenserStatus();
        /// <summary>
        /// 0x15 is 21. The call has the same step shape as DoStep but a separate DispId, so the two
        /// are distinct operations to a late-bound caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        bool Dispense([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
    }

    /// <summary>
    /// The largest interface adds eight members with DispIds 0x14 through 0x1b, that is 20 to 27.
    /// Several of them report success through a ref bool instead of a return value.
    /// </summary>
    [ComImport(), Guid("F3DD9E35-B01E-47AD-B037-2B2307D1EA30"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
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

        /// <summary>
        /// This is the only status getter here that takes an argument; the other derived interfaces
        /// expose parameterless ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x14)]
        InstrumentStatus GetInstrumentStatus([In] StatusReq type);
        /// <summary>
        /// DispId 0x15 means LockCover here, while the same id means Dispense on the dispenser
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        bool LockCover([In] LockCmd cmd);
        /// <summary>
        /// The method returns void, so success comes back in IsSuccess. Because the flag is ref, C#
        /// requires the caller to assign it before the call, and the object's value replaces it
        /// afterwards. The config string and Flags are pure outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void ReadConfiguration([MarshalAs(UnmanagedType.BStr)] out string xmlConfig, out int Flags, ref bool IsSuccess);
        /// <summary>
        /// Flags and the config string go in; any reply comes back in optionalResponse, with the
        /// outcome in the same ref flag as ReadConfiguration.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        void WriteConfiguration([In] int Flags, [In, MarshalAs(UnmanagedType.BStr)] string xmlConfig, [MarshalAs(UnmanagedType.BStr)] out string optionalResponse, ref bool IsSuccess);
        /// <summary>
        /// The option and two raw integers are passed through unchanged, and only IsSuccess reports
        /// the outcome.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        void Switch([In] IO_Option option, [In] int param, [In] int cmd, ref bool IsSuccess);
        /// <summary>
        /// Unlike Switch, this reports success through its return value, while the value read comes
        /// back in result.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        bool Read([In] IO_Option option, [In] int param, out int result);
        /// <summary>
        /// The mode enum, a reserved integer and a config string go in; the object's response
        /// returns in xmlOut.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetLogging([In] LoggingMode mode, [In] int reserved, [In, MarshalAs(UnmanagedType.BStr)] string config, [MarshalAs(UnmanagedType.BStr)] out string xmlOut);
        /// <summary>
        /// This step-style call puts a reserved integer ahead of the command, so its argument order
        /// differs from DoStep's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        bool DoXml([In] int reserved, [In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xmlIn, [MarshalAs(UnmanagedType.BStr)] out string xmlOut);
    }

    /// <summary>
    /// The incubator interface repeats the base members with new, then adds a status getter and two
    /// temperature calls at DispIds 20 to 22.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("66D55C84-E9E6-4A31-A906-11164114ABA0"), ComImport()]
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
        /// <summary>
        /// The reading returns in a double, so a false result leaves tempDegree meaningful only as
        /// the marshalled out value, not as a valid reading.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        bool ReadTemperature([In] TempSensor sensor, out double tempDegree);
        /// <summary>
        /// Temperature setup uses the same step shape as DoStep, taking a setup string and
        /// returning feedback.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetTemperature([In] StepExeCmd cmd, [In, MarshalAs(UnmanagedType.BStr)] string xmlSetup, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
    }

    /// <summary>
    /// These base members are redeclared without new and without MethodImpl. For hiding and for
    /// vtable order the effect matches the interfaces above: calls through this interface bind to
    /// these declarations, and their order must still match the base.
    /// </summary>
    [ComImport, Guid("6E7FA5D3-9CCF-462A-B86E-6603171B01AA"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IBDSManual : IBDSCommon
    {
        [DispId(1)]
        bool GetVersion([In] VersionReqType request, [MarshalAs(UnmanagedType.BStr)] out string info);
        [DispId(2)]
        bool GetCapabilities([In] DeviceCapReq req, [MarshalAs(UnmanagedType.BStr)] out string info);
        /// <summary>
        /// Attribute order inside the brackets (MarshalAs before In) has no effect; the marshalling
        /// is the same as in the base declaration.
        /// </summary>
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
        /// <summary>
        /// The status getter takes no arguments and occupies DispId 20, the slot directly after the
        /// base members.
        /// </summary>
        [DispId(20)]
        ManualStatus GetManualStatus();
        /// <summary>
        /// DispId 0x15 here is the manual step call, with the same argument shape as DoStep.
        /// </summary>
        [DispId(0x15)]
        bool ManualStep([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
    }

    /// <summary>
    /// The reader interface follows the manual interface's layout: base members without new, then a
    /// status getter, a measurement step and a data request.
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
        /// The requested data comes back as one string selected by the DataRequest value, at DispId
        /// 0x16 (22).
        /// </summary>
        [DispId(0x16)]
        bool RequestDataXml([In] DataRequest type, [MarshalAs(UnmanagedType.BStr)] out string xmlData);
    }

    /// <summary>
    /// The washer interface has the same layout as the reader interface but adds only a status
    /// getter and one wash step.
    /// </summary>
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
        /// <summary>
        /// Wash shares the step signature, so feedback handling written for DoStep applies
        /// unchanged.
        /// </summary>
        [DispId(0x15)]
        bool Wash([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
    }

    /// <summary>
    /// The shaker interface has the same layout again: base members, a status getter at DispId 20
    /// and a shake step at 21.
    /// </summary>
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
        /// <summary>
        /// Like every other step call, the outcome arrives both as the bool result and through any
        /// exception raised from a failing HRESULT.
        /// </summary>
        [DispId(0x15)]
        bool Shake([In] StepExeCmd cmd, [MarshalAs(UnmanagedType.BStr), In] string xml, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback);
    }
}
