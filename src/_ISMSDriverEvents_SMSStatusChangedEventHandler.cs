/*
 * Handler type for SMSStatusChanged: a message ID and its status code.
 */
using System;

namespace CalbeDor
{
    public delegate void _ISMSDriverEvents_SMSStatusChangedEventHandler(uint nID, uint nStatusCode);
}
