/*
 * Declares the COM interface for the incoming-message handler: Register and Unregister have no
 * managed body and pass straight to the COM object. The hidden _DeliverSMS takes one object
 * marshaled as IDispatch, the same kind of value the IncomingSMS event gives its handlers.
 */
using System;

namespace CalbeDor
{
    [System.Runtime.InteropServices.Guid("9D3135EB-D756-4A0B-A5B9-59B853FEEFD7")]
    [System.Runtime.InteropServices.TypeLibType(4288)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISMSHandler
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Register();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Unregister();

        /// <summary>
        /// The argument must be something COM can expose through IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(3)]
        void _DeliverSMS([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)][System.Runtime.InteropServices.In()] object pSMS);
    }
}
