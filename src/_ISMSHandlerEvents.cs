using System;

namespace CalbeDor
{
    /// <summary>
    /// The handler's source interface. Its Guid is the one the provider's Init hands to
    /// FindConnectionPoint.
    /// </summary>
    [System.Runtime.InteropServices.Guid("CED8224C-906F-4B36-AE4E-78D5038B9B45")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _ISMSHandlerEvents
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void IncomingSMS([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)][System.Runtime.InteropServices.In()] object pSMS);
    }
}
