using System;

namespace CalbeDor
{
    /// <summary>
    /// The coclass interface of SMSHandlerClass. With CoClass, `new SMSHandler()` creates that
    /// class.
    /// </summary>
    [System.Runtime.InteropServices.Guid("9D3135EB-D756-4A0B-A5B9-59B853FEEFD7")]
    [System.Runtime.InteropServices.CoClass(typeof(SMSHandlerClass))]
    [System.Runtime.InteropServices.ComImport()]
    public interface SMSHandler : ISMSHandler, _ISMSHandlerEvents_Event
    {
    }
}
