/*
 * Declares callback signatures for washer notifications, an error callback and an event callback,
 * shaped like the other device event delegates.
 */
namespace GarsaRix
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSWasherEvents_OnQUAVABEXErrorEventHandler")]
    public delegate void _IBDSWasherEvents_OnQUAVABEXErrorEventHandler(ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, out ElisaEventFeedback IsHandled);

    /// <summary>
    /// Here the inbound parameters carry an explicit [In] marking, which fixes their direction as
    /// caller-to-handler only.
    /// </summary>
    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSWasherEvents_OnWasherEventHandler")]
    public delegate void _IBDSWasherEvents_OnWasherEventHandler([In] ElisaEventType msg, [In, MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, out ElisaEventFeedback feedback);
}
