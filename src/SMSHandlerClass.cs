/*
 * Declares the creatable COM class for the incoming-message handler: constructing it creates the
 * COM object registered under its Guid, and Register, Unregister and _DeliverSMS forward to that
 * object. It also implements an event interface, so code subscribes to IncomingSMS with +=.
 */
using System;

namespace CalbeDor
{
    /// <summary>
    /// With no class interface, COM sees the object only through the interfaces it lists, and
    /// _ISMSHandlerEvents is named as the event source.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("CalbeDor._ISMSHandlerEvents\0\0")]
    [System.Runtime.InteropServices.Guid("6769C8CE-9E35-479A-8AA3-53FFF9A04A3F")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImport()]
    public class SMSHandlerClass : ISMSHandler, SMSHandler, _ISMSHandlerEvents_Event
    {
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Register();

        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Unregister();

        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _DeliverSMS([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)][System.Runtime.InteropServices.In()] object pSMS);

        /// <summary>
        /// Handlers receive the message object as a plain object reference.
        /// </summary>
        public virtual extern event _ISMSHandlerEvents_IncomingSMSEventHandler IncomingSMS;
    }
}
