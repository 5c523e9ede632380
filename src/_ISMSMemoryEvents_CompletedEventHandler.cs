/*
 * Handler type for Completed, raised after a successful memory Read.
 */
using System;

namespace CalbeDor
{
    public delegate void _ISMSMemoryEvents_CompletedEventHandler();
}
