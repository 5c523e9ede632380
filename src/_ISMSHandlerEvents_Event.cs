using System;

namespace CalbeDor
{
    /// <summary>
    /// The handler's events. ComEventInterface names the provider that connects them to the
    /// component.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_ISMSHandlerEvents), typeof(_ISMSHandlerEvents_EventProvider))]
    public interface _ISMSHandlerEvents_Event
    {
        event _ISMSHandlerEvents_IncomingSMSEventHandler IncomingSMS;
    }
}
