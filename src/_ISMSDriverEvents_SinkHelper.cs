/*
 * Receives the driver's events from COM and passes each one to a managed delegate:
 * SMSStatusChanged and USSDReply each invoke the matching field if it is set. The delegate fields
 * and the cookie are public and start empty, so code outside the class fills them in.
 */
namespace CalbeDor
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ISMSDriverEvents_SinkHelper : _ISMSDriverEvents
    {
        public _ISMSDriverEvents_SMSStatusChangedEventHandler m_SMSStatusChangedDelegate;
        public _ISMSDriverEvents_USSDReplyEventHandler m_USSDReplyDelegate;
        public int m_dwCookie;

        internal _ISMSDriverEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SMSStatusChangedDelegate = null;
            m_USSDReplyDelegate = null;
        }

        public void SMSStatusChanged(uint nID, uint nStatusCode)
        {
            // With no delegate set, a call such as SMSStatusChanged(5, 2) returns without effect
            // instead of throwing.
            if (m_SMSStatusChangedDelegate != null) {
                m_SMSStatusChangedDelegate(nID, nStatusCode);
            }
        }

        public void USSDReply(string sContent, uint nCode, string sRcpt)
        {
            if (m_USSDReplyDelegate != null) {
                m_USSDReplyDelegate(sContent, nCode, sRcpt);
            }
        }
    }
}
