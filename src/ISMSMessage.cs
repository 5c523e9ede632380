/*
 * Declares the COM interface for an outgoing message: Send takes no arguments, while SendAndTrace
 * also hands the COM object an observer, passed as IDispatch so the component can reach it through
 * dispatch calls.
 */
using System;

namespace CalbeDor
{
    [System.Runtime.InteropServices.Guid("6BD0062D-D512-4013-8AD2-1C26CA93E65F")]
    [System.Runtime.InteropServices.TypeLibType(4288)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISMSMessage
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Send();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        void SendAndTrace([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)][System.Runtime.InteropServices.In()] object observer);
    }
}
