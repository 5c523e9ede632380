using System;

namespace CalbeDor
{
    /// <summary>
    /// The coclass interface of SMSMessageClass. With CoClass, `new SMSMessage()` creates that
    /// class.
    /// </summary>
    [System.Runtime.InteropServices.Guid("6BD0062D-D512-4013-8AD2-1C26CA93E65F")]
    [System.Runtime.InteropServices.CoClass(typeof(SMSMessageClass))]
    [System.Runtime.InteropServices.ComImport()]
    public interface SMSMessage : ISMSMessage
    {
    }
}
