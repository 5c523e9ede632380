/*
 * Handler type for IncomingSMS; handlers cast or late-bind the message.
 */
using System;

namespace CalbeDor
{
    public delegate void _ISMSHandlerEvents_IncomingSMSEventHandler(object pSMS);
}
