/*
 * Declares the COM interface for a USSD request: Send takes no arguments, while SendWithReply also
 * passes an observer as IDispatch. The two members carry DispIds 4 and 5, which late-bound callers
 * depend on.
 */
using System;

namespace CalbeDor
{
    [System.Runtime.InteropServices.Guid("B1CFCB69-C481-46C9-80BA-8F038C582410")]
    [System.Runtime.InteropServices.TypeLibType(4288)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IUSSDRequest
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void Send();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void SendWithReply([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)][System.Runtime.InteropServices.In()] object observer);
    }
}
