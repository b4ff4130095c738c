/*
 * Declares seven combined COM interfaces, one each for the reader, shaker, washer, dispenser,
 * ELISA system, incubator and manual device, and the event interfaces they use. Each combined
 * interface joins a device's method interface with its event interface. Because each combined
 * interface carries CoClass, C# lets code write new on the interface, and the runtime then creates
 * the named class such as QUAVABEXReaderClass. ComEventInterface ties each event interface to an
 * event provider, so adding or removing a handler goes through that provider's connection point
 * logic rather than through the COM object itself.
 */
namespace GarsaRix
{
    using System.Runtime.InteropServices;

    // 
    // GarsaRix CoClass Interfaces: each joins the device interface with its events interface and
    // names the coclass that creates it.
    // 

    [ComImport, Guid("FAA09545-1490-48C4-8A1B-3A7546111E19"), CoClass(typeof(QUAVABEXReaderClass))]
    public interface QUAVABEXReader : IBDSReader, _IBDSReaderEvents_Event
    {
    }

    [ComImport, Guid("482ECD1D-3341-426B-AB0B-2912B8A489C5"), CoClass(typeof(QUAVABEXShakerClass))]
    public interface QUAVABEXShaker : IBDSShaker, _IBDSShakerEvents_Event
    {
    }

    [ComImport, Guid("48A03F2E-0FDD-42F6-808D-3A53B3690A97"), CoClass(typeof(QUAVABEXWasherClass))]
    public interface QUAVABEXWasher : IBDSWasher, _IBDSWasherEvents_Event
    {
    }

    [ComImport, Guid("F916087F-70DC-4A7F-B236-5E52873978E6"), CoClass(typeof(QUAVABEXDispenserClass))]
    public interface QUAVABEXDispenser : IBDSDispenser, _IBDSDispenserEvents_Event
    {
    }

    [ComImport, Guid("F3DD9E35-B01E-47AD-B037-2B2307D1EA30"), CoClass(typeof(QUAVABEXElisaSystemClass))]
    public interface QUAVABEXElisaSystem : IBDSElisaSystem, _IBDSElisaSystemEvents_Event
    {
    }

    [ComImport, Guid("66D55C84-E9E6-4A31-A906-11164114ABA0"), CoClass(typeof(QUAVABEXIncubatorClass))]
    public interface QUAVABEXIncubator : IBDSIncubator, _IBDSIncubatorEvents_Event
    {
    }

    [ComImport, Guid("6E7FA5D3-9CCF-462A-B86E-6603171B01AA"), CoClass(typeof(QUAVABEXManualClass))]
    public interface QUAVABEXManual : IBDSManual, _IBDSManualEvents_Event
    {
    }

    // 
    // GarsaRix Event Interfaces: the events of each source interface, served by its event provider.
    // 

    [ComEventInterface(typeof(_IBDSReaderEvents), typeof(_IBDSReaderEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IBDSReaderEvents_Event
    {
        /// <summary>
        /// Every device interface has an error event with the same name, but each uses its own
        /// delegate type, so a handler must be wrapped in each device's own delegate type.
        /// </summary>
        event _IBDSReaderEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        event _IBDSReaderEvents_OnReaderEventHandler OnReader;
    }

    /// <summary>
    /// ComVisible(false) keeps these managed event interfaces out of what is exposed to COM, and
    /// FHidden marks them hidden in the type library.
    /// </summary>
    [ComEventInterface(typeof(_IBDSShakerEvents), typeof(_IBDSShakerEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IBDSShakerEvents_Event
    {
        event _IBDSShakerEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        event _IBDSShakerEvents_OnShakerEventHandler OnShaker;
    }

    [ComEventInterface(typeof(_IBDSWasherEvents), typeof(_IBDSWasherEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IBDSWasherEvents_Event
    {
        event _IBDSWasherEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        event _IBDSWasherEvents_OnWasherEventHandler OnWasher;
    }

    [ComEventInterface(typeof(_IBDSDispenserEvents), typeof(_IBDSDispenserEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IBDSDispenserEvents_Event
    {
        event _IBDSDispenserEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        event _IBDSDispenserEvents_OnDispenserEventHandler OnDispenser;
    }

    [ComEventInterface(typeof(_IBDSElisaSystemEvents), typeof(_IBDSElisaSystemEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IBDSElisaSystemEvents_Event
    {
        event _IBDSElisaSystemEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        event _IBDSElisaSystemEvents_OnElisaSystemEventHandler OnElisaSystem;
        /// <summary>
        /// The ELISA system is the only device here with a third event, for logging, alongside
        /// SetLogging on QUAVABEXElisaSystemClass.
        /// </summary>
        event _IBDSElisaSystemEvents_OnElisaSystemLoggingEventHandler OnElisaSystemLogging;
    }

    [ComEventInterface(typeof(_IBDSIncubatorEvents), typeof(_IBDSIncubatorEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IBDSIncubatorEvents_Event
    {
        event _IBDSIncubatorEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        event _IBDSIncubatorEvents_OnIncubatorEventHandler OnIncubator;
    }

    /// <summary>
    /// _IBDSManualEvents_EventProvider serves these two events, and each subscription becomes its
    /// own sink on the connection point.
    /// </summary>
    [ComEventInterface(typeof(_IBDSManualEvents), typeof(_IBDSManualEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IBDSManualEvents_Event
    {
        event _IBDSManualEvents_OnQUAVABEXErrorEventHandler OnQUAVABEXError;
        event _IBDSManualEvents_OnManualEventHandler OnManual;
    }
}
