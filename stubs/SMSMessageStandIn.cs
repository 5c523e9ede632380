// A stand-in for the COM component and its GSM modem, which this machine lacks.
using System;

namespace CalbeDor.Stubs
{
    /// <summary>
    /// A message. The interop declares only the send operations, so a caller reads Recipient and
    /// Text late-bound.
    /// </summary>
    public sealed class SMSMessageStandIn : SMSMessage
    {
        /// <summary>
        /// The status codes that SendAndTrace reports.
        /// </summary>
        public const uint StatusSent = 1;
        public const uint StatusNotConnected = 2;

        private readonly Modem m_Modem;

        public SMSMessageStandIn(Modem modem)
        {
            m_Modem = modem;
        }

        public string Recipient { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Throws a COMException when the modem is not connected.
        /// </summary>
        public void Send()
        {
            m_Modem.Send(this);
        }

        /// <summary>
        /// Sends the message and reports its ID and status to the observer, a driver, through
        /// _ChangeSMSStatus. A message that can't be sent has no ID and reports 0.
        /// </summary>
        public void SendAndTrace(object observer)
        {
            ISMSDriver driver = (ISMSDriver)observer;
            if (!m_Modem.Connected)
            {
                driver._ChangeSMSStatus(0, StatusNotConnected);
                return;
            }
            driver._ChangeSMSStatus(m_Modem.Send(this), StatusSent);
        }
    }
}
