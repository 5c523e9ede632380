/*
 * Receives the handler's IncomingSMS event from COM and, when m_IncomingSMSDelegate is set, passes
 * the message object to it; otherwise the call is dropped.
 */
namespace CalbeDor
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ISMSHandlerEvents_SinkHelper : _ISMSHandlerEvents
    {
        public _ISMSHandlerEvents_IncomingSMSEventHandler m_IncomingSMSDelegate;
        /// <summary>
        /// Zero until code outside this class sets it.
        /// </summary>
        public int m_dwCookie;

        internal _ISMSHandlerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_IncomingSMSDelegate = null;
        }

        public void IncomingSMS(object pSMS)
        {
            if (m_IncomingSMSDelegate != null) {
                m_IncomingSMSDelegate(pSMS);
            }
        }
    }
}
