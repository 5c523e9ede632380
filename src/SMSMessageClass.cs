/*
 * Declares the creatable COM class for an outgoing message: constructing it creates the COM object
 * under its Guid, and Send and SendAndTrace forward to that object.
 */
using System;

namespace CalbeDor
{
    /// <summary>
    /// Unlike the other classes here, it lists no event source, so no events can be subscribed on
    /// it.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("7D112723-6F9E-492A-943A-2DC24AB64B9E")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImport()]
    public class SMSMessageClass : ISMSMessage, SMSMessage
    {
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Send();

        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SendAndTrace([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)][System.Runtime.InteropServices.In()] object observer);
    }
}
