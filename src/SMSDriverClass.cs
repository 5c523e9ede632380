/*
 * Declares the creatable COM class for the driver: new SMSDriverClass() makes the runtime create
 * the COM object registered under the class Guid, and each extern member forwards to that object.
 * Besides ISMSDriver it implements an event interface, so code can subscribe to SMSStatusChanged
 * and USSDReply with +=. Each DispId repeats the one on ISMSDriver and must stay equal to it.
 */
using System;

namespace CalbeDor
{
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from building a class interface. The
    /// source-interface string names _ISMSDriverEvents and ends in the doubled null characters that
    /// close the list.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("CalbeDor._ISMSDriverEvents\0\0")]
    [System.Runtime.InteropServices.Guid("71FCE9C2-A311-46CD-B134-E3CFFADB0921")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImport()]
    public class SMSDriverClass : ISMSDriver, SMSDriver, _ISMSDriverEvents_Event
    {
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Connect();

        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();

        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OpenConfigWizard();

        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _DeliverUSSDReply([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In()] string sContent, [System.Runtime.InteropServices.In()] uint nCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In()] string sRcpt);

        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _ChangeSMSStatus([System.Runtime.InteropServices.In()] uint nID, [System.Runtime.InteropServices.In()] uint nStatusCode);

        /// <summary>
        /// SMSStatusChanged handlers receive a message number and a status code.
        /// </summary>
        public virtual extern event _ISMSDriverEvents_SMSStatusChangedEventHandler SMSStatusChanged;

        /// <summary>
        /// USSDReply handlers receive the reply text, a numeric code and the recipient, the same
        /// three values _DeliverUSSDReply takes.
        /// </summary>
        public virtual extern event _ISMSDriverEvents_USSDReplyEventHandler USSDReply;
    }
}
