using System;

namespace CalbeDor
{
    /// <summary>
    /// The coclass interface of SMSMemoryClass. With CoClass, `new SMSMemory()` creates that class.
    /// </summary>
    [System.Runtime.InteropServices.Guid("13ACE9AF-0854-4BD2-9EFB-81575FC450FC")]
    [System.Runtime.InteropServices.CoClass(typeof(SMSMemoryClass))]
    [System.Runtime.InteropServices.ComImport()]
    public interface SMSMemory : ISMSMemory, _ISMSMemoryEvents_Event
    {
    }
}
