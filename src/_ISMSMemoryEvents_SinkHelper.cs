/*
 * Receives the collection's Completed and Failed events from COM and forwards each to its delegate
 * field when that field is set, passing Failed's error string through unchanged. The fields are
 * public and start as null and zero.
 */
namespace CalbeDor
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ISMSMemoryEvents_SinkHelper : _ISMSMemoryEvents
    {
        public _ISMSMemoryEvents_CompletedEventHandler m_CompletedDelegate;
        public _ISMSMemoryEvents_FailedEventHandler m_FailedDelegate;
        /// <summary>
        /// The constructor sets it to zero, and this class never reads it.
        /// </summary>
        public int m_dwCookie;

        internal _ISMSMemoryEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_CompletedDelegate = null;
            m_FailedDelegate = null;
        }

        public void Completed()
        {
            if (m_CompletedDelegate != null) {
                m_CompletedDelegate();
            }
        }

        public void Failed(string sError)
        {
            if (m_FailedDelegate != null) {
                m_FailedDelegate(sError);
            }
        }
    }
}
