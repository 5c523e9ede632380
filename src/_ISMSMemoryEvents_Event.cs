using System;

namespace CalbeDor
{
    /// <summary>
    /// The memory's events. ComEventInterface names the provider that connects them to the
    /// component.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_ISMSMemoryEvents), typeof(_ISMSMemoryEvents_EventProvider))]
    public interface _ISMSMemoryEvents_Event
    {
        event _ISMSMemoryEvents_CompletedEventHandler Completed;

        event _ISMSMemoryEvents_FailedEventHandler Failed;
    }
}
