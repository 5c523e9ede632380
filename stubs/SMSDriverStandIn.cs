// A stand-in for the COM component and its GSM modem, which this machine lacks.
using System;

namespace CalbeDor.Stubs
{
    /// <summary>
    /// The modem driver. Its events reach handlers through the project's provider and sink helper.
    /// </summary>
    public sealed class SMSDriverStandIn : ConnectionPointContainer<_ISMSDriverEvents, _ISMSDriverEvents_Event>, SMSDriver
    {
        private readonly Modem m_Modem;

        public SMSDriverStandIn(Modem modem)
        {
            m_Modem = modem;
        }

        public event _ISMSDriverEvents_SMSStatusChangedEventHandler SMSStatusChanged
        {
            add { Events.SMSStatusChanged += value; }
            remove { Events.SMSStatusChanged -= value; }
        }

        public event _ISMSDriverEvents_USSDReplyEventHandler USSDReply
        {
            add { Events.USSDReply += value; }
            remove { Events.USSDReply -= value; }
        }

        public void Connect()
        {
            m_Modem.Connected = true;
        }

        public void Disconnect()
        {
            m_Modem.Connected = false;
        }

        /// <summary>
        /// The component's own configuration UI is not rebuilt: this prints the modem's settings.
        /// </summary>
        public void OpenConfigWizard()
        {
            Console.WriteLine("Modem " + m_Modem.Number + ", connected: " + m_Modem.Connected);
        }

        public void _DeliverUSSDReply(string sContent, uint nCode, string sRcpt)
        {
            Raise(sink => sink.USSDReply(sContent, nCode, sRcpt));
        }

        public void _ChangeSMSStatus(uint nID, uint nStatusCode)
        {
            Raise(sink => sink.SMSStatusChanged(nID, nStatusCode));
        }
    }
}
