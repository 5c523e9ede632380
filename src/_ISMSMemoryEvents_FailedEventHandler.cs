/*
 * Handler type for Failed, which carries the error text of a Read.
 */
using System;

namespace CalbeDor
{
    public delegate void _ISMSMemoryEvents_FailedEventHandler(string sError);
}
