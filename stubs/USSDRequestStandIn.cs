// A stand-in for the COM component and its GSM modem, which this machine lacks.
using System;

namespace CalbeDor.Stubs
{
    /// <summary>
    /// A USSD request, such as *100#.
    /// </summary>
    public sealed class USSDRequestStandIn : IUSSDRequest
    {
        /// <summary>
        /// The reply codes that SendWithReply reports.
        /// </summary>
        public const uint ReplyReceived = 0;
        public const uint ReplyNotConnected = 1;

        private readonly Modem m_Modem;

        public USSDRequestStandIn(Modem modem)
        {
            m_Modem = modem;
        }

        public string Code { get; set; }

        /// <summary>
        /// Throws a COMException when the modem is not connected.
        /// </summary>
        public void Send()
        {
            m_Modem.Dial(Code);
        }

        /// <summary>
        /// Answers through the observer's _DeliverUSSDReply, with the modem's number as recipient:
        /// the reply and code 0, or empty text and code 1 when the modem is not connected.
        /// </summary>
        public void SendWithReply(object observer)
        {
            ISMSDriver driver = (ISMSDriver)observer;
            if (!m_Modem.Connected)
            {
                driver._DeliverUSSDReply("", ReplyNotConnected, m_Modem.Number);
                return;
            }
            driver._DeliverUSSDReply(m_Modem.Dial(Code), ReplyReceived, m_Modem.Number);
        }
    }
}
