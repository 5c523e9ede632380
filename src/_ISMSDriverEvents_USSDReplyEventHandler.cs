/*
 * Handler type for USSDReply: reply text, reply code, recipient number.
 */
using System;

namespace CalbeDor
{
    public delegate void _ISMSDriverEvents_USSDReplyEventHandler(string sContent, uint nCode, string sRcpt);
}
