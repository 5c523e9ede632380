// A stand-in for the COM component and its GSM modem, which this machine lacks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace CalbeDor.Stubs
{
    /// <summary>
    /// A component's connection point for its source interface: Advise keeps a sink under a new
    /// non-zero cookie, and Unadvise drops that sink alone.
    /// </summary>
    public sealed class ConnectionPoint : IConnectionPoint
    {
        private readonly SortedDictionary<int, object> m_Sinks = new SortedDictionary<int, object>();
        private int m_nLastCookie;

        /// <summary>
        /// The advised sinks in the order of their cookies, copied so that a sink may be advised or
        /// unadvised while an event is raised.
        /// </summary>
        internal object[] Sinks
        {
            get { return m_Sinks.Values.ToArray(); }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_nLastCookie;
            m_Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            m_Sinks.Remove(dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotSupportedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotSupportedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }
    }
}
