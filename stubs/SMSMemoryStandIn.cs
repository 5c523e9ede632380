// A stand-in for the COM component and its GSM modem, which this machine lacks.
using System;
using System.Collections;
using System.Collections.Generic;

namespace CalbeDor.Stubs
{
    /// <summary>
    /// The modem's message memory. Item and foreach give what the last Read took.
    /// </summary>
    public sealed class SMSMemoryStandIn : ConnectionPointContainer<_ISMSMemoryEvents, _ISMSMemoryEvents_Event>, SMSMemory
    {
        private readonly Modem m_Modem;
        private readonly List<SMSMessageStandIn> m_aRead = new List<SMSMessageStandIn>();

        public SMSMemoryStandIn(Modem modem)
        {
            m_Modem = modem;
        }

        public event _ISMSMemoryEvents_CompletedEventHandler Completed
        {
            add { Events.Completed += value; }
            remove { Events.Completed -= value; }
        }

        public event _ISMSMemoryEvents_FailedEventHandler Failed
        {
            add { Events.Failed += value; }
            remove { Events.Failed -= value; }
        }

        /// <summary>
        /// Takes the modem's stored messages and raises Completed, or raises Failed when the modem
        /// is not connected.
        /// </summary>
        public void Read()
        {
            if (!m_Modem.Connected)
            {
                _TriggerEvent(Modem.NotConnectedText);
                return;
            }
            m_aRead.Clear();
            m_aRead.AddRange(m_Modem.Messages);
            _TriggerEvent(null);
        }

        public void Remove(uint index)
        {
            m_Modem.Messages.Remove(m_aRead[(int)index]);
            m_aRead.RemoveAt((int)index);
        }

        public void Clear()
        {
            m_Modem.Messages.Clear();
            m_aRead.Clear();
        }

        public object Item(object index)
        {
            return m_aRead[Convert.ToInt32(index)];
        }

        public IEnumerator GetEnumerator()
        {
            return m_aRead.GetEnumerator();
        }

        /// <summary>
        /// Raises Completed when sError is null, else Failed with it.
        /// </summary>
        public void _TriggerEvent(string sError)
        {
            if (sError == null)
            {
                Raise(sink => sink.Completed());
            }
            else
            {
                Raise(sink => sink.Failed(sError));
            }
        }
    }
}
