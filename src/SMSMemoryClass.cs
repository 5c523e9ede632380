/*
 * Declares the creatable COM class for the stored-message collection; its members forward to the
 * COM object created under its Guid. Read, Remove and Clear act on the collection, Item is the
 * default member, and GetEnumerator makes the class usable in foreach. Completed and Failed are
 * its two events, and Failed carries an error string, the same type that _TriggerEvent takes.
 */
using System.Collections;
using System;

namespace CalbeDor
{
    /// <summary>
    /// No class interface is built. The event source is _ISMSMemoryEvents, and the doubled null
    /// characters end the source-interface list.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("CalbeDor._ISMSMemoryEvents\0\0")]
    [System.Runtime.InteropServices.Guid("48068286-6E7B-4A7D-842E-C717D4B245D6")]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComImport()]
    public class SMSMemoryClass : ISMSMemory, SMSMemory, _ISMSMemoryEvents_Event, IEnumerable
    {
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Read();

        /// <summary>
        /// Remove takes an unsigned index, so a negative int cannot be passed without an explicit
        /// cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([System.Runtime.InteropServices.In()] uint index);

        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        /// <summary>
        /// Item passes and returns VARIANTs. Because it is both the DefaultMember and DispId 0,
        /// late-bound code can index the object directly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.In()] object index);

        /// <summary>
        /// The same marshaler string as in ISMSMemory. The text must stay identical or the marshaler
        /// cannot be loaded.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// _TriggerEvent is hidden and sends its string as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void _TriggerEvent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In()] string sError);

        /// <summary>
        /// Completed handlers take no arguments, and Failed handlers receive an error string.
        /// </summary>
        public virtual extern event _ISMSMemoryEvents_CompletedEventHandler Completed;

        public virtual extern event _ISMSMemoryEvents_FailedEventHandler Failed;
    }
}
