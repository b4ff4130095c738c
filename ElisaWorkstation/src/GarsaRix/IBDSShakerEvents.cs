/*
 * Declares callback signatures for shaker notifications, pairing an error callback with an event
 * callback whose XML input and output are BSTR strings.
 */
namespace GarsaRix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The delegate returns void, so the error handler reports its outcome only through IsHandled.
    /// </summary>
    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSShakerEvents_OnQUAVABEXErrorEventHandler")]
    public delegate void _IBDSShakerEvents_OnQUAVABEXErrorEventHandler(ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, out ElisaEventFeedback IsHandled);

    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSShakerEvents_OnShakerEventHandler")]
    public delegate void _IBDSShakerEvents_OnShakerEventHandler(ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, out ElisaEventFeedback feedback);
}
