/*
 * Declares callback signatures for manual-mode notifications, one for errors and one for events
 * described in XML.
 */
namespace GarsaRix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeIdentifier lets the runtime treat this delegate as equivalent to any same-named type
    /// under that GUID scope.
    /// </summary>
    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSManualEvents_OnQUAVABEXErrorEventHandler")]
    public delegate void _IBDSManualEvents_OnQUAVABEXErrorEventHandler(ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, out ElisaEventFeedback IsHandled);

    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSManualEvents_OnManualEventHandler")]
    public delegate void _IBDSManualEvents_OnManualEventHandler(ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, out ElisaEventFeedback feedback);
}
