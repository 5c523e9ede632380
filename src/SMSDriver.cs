using System;

namespace CalbeDor
{
    /// <summary>
    /// The coclass interface of SMSDriverClass. With CoClass, `new SMSDriver()` creates that class.
    /// </summary>
    [System.Runtime.InteropServices.Guid("7FB9A91D-4607-4F0C-9528-680AC1C3BC17")]
    [System.Runtime.InteropServices.CoClass(typeof(SMSDriverClass))]
    [System.Runtime.InteropServices.ComImport()]
    public interface SMSDriver : ISMSDriver, _ISMSDriverEvents_Event
    {
    }
}
