/*
 * Declares the dispatch interface through which the memory reports how a Read ended, one method
 * for each outcome.
 */
using System;

namespace CalbeDor
{
    /// <summary>
    /// The memory's source interface. Its Guid is the one the provider's Init hands to
    /// FindConnectionPoint.
    /// </summary>
    [System.Runtime.InteropServices.Guid("FC327811-7AAD-47A4-9492-1415D28CFF9F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _ISMSMemoryEvents
    {
        /// <summary>
        /// Carries nothing; a listener reads the messages afterwards through Item or enumeration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Completed();

        /// <summary>
        /// Read raises this with the not-connected text and leaves the previously read messages
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Failed([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In()] string sError);
    }
}
