// A stand-in for the COM component and its GSM modem, which this machine lacks.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalbeDor.Stubs
{
    /// <summary>
    /// The GSM modem: its own number, whether it is connected, the IDs it gives sent messages, the
    /// messages it has stored and the handlers registered for incoming messages.
    /// </summary>
    public sealed class Modem
    {
        /// <summary>
        /// E_FAIL, the HRESULT of the COMException thrown when the modem is not connected.
        /// </summary>
        public const int E_FAIL = unchecked((int)0x80004005);

        /// <summary>
        /// The error text of a Send or Read when the modem is not connected.
        /// </summary>
        public const string NotConnectedText = "The modem is not connected.";

        private uint m_nLastID;

        public Modem(string number)
        {
            Number = number;
            Messages = new List<SMSMessageStandIn>();
            Handlers = new List<ISMSHandler>();
        }

        public string Number { get; }

        public bool Connected { get; set; }

        public List<SMSMessageStandIn> Messages { get; }

        public List<ISMSHandler> Handlers { get; }

        /// <summary>
        /// Sends a message and gives its ID, counted from 1. A message to the modem's own number
        /// comes back: it is stored and delivered to each registered handler.
        /// </summary>
        public uint Send(SMSMessageStandIn message)
        {
            CheckConnected();
            uint id = ++m_nLastID;
            if (message.Recipient == Number)
            {
                Messages.Add(message);
                foreach (ISMSHandler handler in Handlers.ToArray())
                {
                    handler._DeliverSMS(message);
                }
            }
            return id;
        }

        /// <summary>
        /// Sends a USSD code, such as *100#, and gives the network's reply, which names the code.
        /// </summary>
        public string Dial(string code)
        {
            CheckConnected();
            return "Reply to " + code;
        }

        private void CheckConnected()
        {
            if (!Connected)
            {
                throw new COMException(NotConnectedText, E_FAIL);
            }
        }
    }
}
