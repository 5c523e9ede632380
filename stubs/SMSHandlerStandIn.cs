// A stand-in for the COM component and its GSM modem, which this machine lacks.
using System;

namespace CalbeDor.Stubs
{
    /// <summary>
    /// Receives the modem's incoming messages while it is registered, and raises IncomingSMS.
    /// </summary>
    public sealed class SMSHandlerStandIn : ConnectionPointContainer<_ISMSHandlerEvents, _ISMSHandlerEvents_Event>, SMSHandler
    {
        private readonly Modem m_Modem;

        public SMSHandlerStandIn(Modem modem)
        {
            m_Modem = modem;
        }

        public event _ISMSHandlerEvents_IncomingSMSEventHandler IncomingSMS
        {
            add { Events.IncomingSMS += value; }
            remove { Events.IncomingSMS -= value; }
        }

        public void Register()
        {
            m_Modem.Handlers.Add(this);
        }

        public void Unregister()
        {
            m_Modem.Handlers.Remove(this);
        }

        public void _DeliverSMS(object pSMS)
        {
            Raise(sink => sink.IncomingSMS(pSMS));
        }
    }
}
