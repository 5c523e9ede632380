/*
 * Declares the COM interface for a collection of stored messages: Read, Remove and Clear act on
 * it, Item indexes it, and GetEnumerator lets a foreach loop walk it. Item has DispId 0 and is
 * also the DefaultMember, so late-bound callers may index the object without naming Item. The
 * hidden _TriggerEvent takes an error string, the same argument the Failed event passes.
 */
using System;

namespace CalbeDor
{
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.Guid("13ACE9AF-0854-4BD2-9EFB-81575FC450FC")]
    [System.Runtime.InteropServices.TypeLibType(4288)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISMSMemory : System.Collections.IEnumerable
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Read();

        /// <summary>
        /// The index is unsigned, and the COM object decides both its base and what an out-of-range
        /// value does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Remove([System.Runtime.InteropServices.In()] uint index);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Clear();

        /// <summary>
        /// Index and result are VARIANTs (UnmanagedType.Struct), so the index may be any type the
        /// object accepts and the result arrives boxed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Item([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)][System.Runtime.InteropServices.In()] object index);

        /// <summary>
        /// DispId -4 is the standard COM enumerator id. The custom marshaler wraps the IEnumVARIANT
        /// that the object returns as an IEnumerator, and new hides the IEnumerable method it
        /// replaces.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void _TriggerEvent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In()] string sError);
    }
}
