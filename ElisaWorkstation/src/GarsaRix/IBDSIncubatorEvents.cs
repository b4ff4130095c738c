/*
 * Declares callback signatures for incubator notifications, one reporting errors and one carrying
 * XML event details, with strings marshalled as COM BSTRs.
 */
namespace GarsaRix
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSIncubatorEvents_OnQUAVABEXErrorEventHandler")]
    public delegate void _IBDSIncubatorEvents_OnQUAVABEXErrorEventHandler(ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, out ElisaEventFeedback IsHandled);

    /// <summary>
    /// The handler must assign both out values, and xmlFeedback goes back to the caller as a BSTR.
    /// </summary>
    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSIncubatorEvents_OnIncubatorEventHandler")]
    public delegate void _IBDSIncubatorEvents_OnIncubatorEventHandler(ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, out ElisaEventFeedback feedback);
}
