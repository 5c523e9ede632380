/*
 * Declares the COM interface that managed code uses to drive the driver object: Connect,
 * Disconnect and OpenConfigWizard take no arguments and return nothing. Every member is an extern
 * InternalCall, so each call goes straight into the COM object and no managed code runs. The two
 * underscore members are hidden and take the same values that the driver's SMSStatusChanged and
 * USSDReply events carry.
 */
using System;

namespace CalbeDor
{
    /// <summary>
    /// The Guid is the interface identity requested from the COM object when a reference is cast to
    /// this type, and the declaration order fixes the slots that early-bound calls use, so neither
    /// may change.
    /// </summary>
    [System.Runtime.InteropServices.Guid("7FB9A91D-4607-4F0C-9528-680AC1C3BC17")]
    [System.Runtime.InteropServices.TypeLibType(4288)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISMSDriver
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Connect();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Disconnect();

        /// <summary>
        /// DispId 25 is the number late-bound callers use for this member and must equal the one on
        /// SMSDriverClass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        void OpenConfigWizard();

        /// <summary>
        /// TypeLibFuncFlags.FHidden hides this member. The component raises the USSDReply event
        /// through it, so it is not meant to be called from managed code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(26)]
        void _DeliverUSSDReply([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In()] string sContent, [System.Runtime.InteropServices.In()] uint nCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In()] string sRcpt);

        /// <summary>
        /// Takes a message number and a status code, the same pair SMSStatusChanged hands to its
        /// handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void _ChangeSMSStatus([System.Runtime.InteropServices.In()] uint nID, [System.Runtime.InteropServices.In()] uint nStatusCode);
    }
}
