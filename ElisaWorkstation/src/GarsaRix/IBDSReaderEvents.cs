/*
 * Declares callback signatures for reader notifications: an error callback answering through
 * IsHandled, and an event callback returning XML feedback.
 */
namespace GarsaRix
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSReaderEvents_OnQUAVABEXErrorEventHandler")]
    public delegate void _IBDSReaderEvents_OnQUAVABEXErrorEventHandler(ErrorCode err, [MarshalAs(UnmanagedType.BStr)] string errMsg, out ElisaEventFeedback IsHandled);

    /// <summary>
    /// C# requires every out argument to be assigned before the handler returns.
    /// </summary>
    [TypeIdentifier("9e50c319-7802-4d1a-b4a6-181a5f648ec0", "GarsaRix._IBDSReaderEvents_OnReaderEventHandler")]
    public delegate void _IBDSReaderEvents_OnReaderEventHandler(ElisaEventType evt, [MarshalAs(UnmanagedType.BStr)] string xmlInfo, [MarshalAs(UnmanagedType.BStr)] out string xmlFeedback, out ElisaEventFeedback feedback);
}
