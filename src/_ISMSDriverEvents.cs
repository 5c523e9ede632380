/*
 * Declares the dispatch interface whose methods a driver calls on each advised sink to raise its
 * two events; DispIds 1 and 2 identify them for late-bound calls.
 */
using System;

namespace CalbeDor
{
    /// <summary>
    /// The driver's source interface. Its Guid is the one the provider's Init hands to
    /// FindConnectionPoint.
    /// </summary>
    [System.Runtime.InteropServices.Guid("26782D7C-B5DF-4570-82DC-3B2894F1A387")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _ISMSDriverEvents
    {
        /// <summary>
        /// In the shown code a message that can't be sent reports ID 0 with status 2, and a sent
        /// one reports its ID, counted from 1, with status 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void SMSStatusChanged([System.Runtime.InteropServices.In()] uint nID, [System.Runtime.InteropServices.In()] uint nStatusCode);

        /// <summary>
        /// The strings travel as BSTRs; shown callers pass the reply, code 0 and the modem's
        /// number, or empty text and code 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void USSDReply([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In()] string sContent, [System.Runtime.InteropServices.In()] uint nCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In()] string sRcpt);
    }
}
