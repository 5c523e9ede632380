using System;

namespace CalbeDor
{
    /// <summary>
    /// The driver's events. ComEventInterface names the provider that connects them to the
    /// component.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_ISMSDriverEvents), typeof(_ISMSDriverEvents_EventProvider))]
    public interface _ISMSDriverEvents_Event
    {
        event _ISMSDriverEvents_SMSStatusChangedEventHandler SMSStatusChanged;

        event _ISMSDriverEvents_USSDReplyEventHandler USSDReply;
    }
}
