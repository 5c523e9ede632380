// A stand-in for the COM component and its GSM modem, which this machine lacks.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CalbeDor.Stubs
{
    /// <summary>
    /// Does for a stand-in component what COM and the .NET runtime do for a COM object's events.
    /// The component has one connection point, for its source interface TSource. Its events, of the
    /// event interface TEvents, go to the project's provider that TEvents' ComEventInterface names,
    /// which Advises a sink helper on that connection point for each handler.
    /// </summary>
    public abstract class ConnectionPointContainer<TSource, TEvents> : IConnectionPointContainer
    {
        /// <summary>
        /// CONNECT_E_NOCONNECTION, the HRESULT for an interface that has no connection point here.
        /// </summary>
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly ConnectionPoint m_ConnectionPoint = new ConnectionPoint();

        protected ConnectionPointContainer()
        {
            Type provider = typeof(TEvents).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            Events = (TEvents)Activator.CreateInstance(provider, this);
        }

        /// <summary>
        /// The project's provider, created once with this component as its connection point
        /// container. The component's event accessors hand their handlers to it.
        /// </summary>
        protected TEvents Events { get; }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(TSource).GUID)
            {
                throw new COMException("The component has no connection point for " + riid + ".", CONNECT_E_NOCONNECTION);
            }
            ppCP = m_ConnectionPoint;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Raises an event: calls the source interface's method on each advised sink.
        /// </summary>
        protected void Raise(Action<TSource> call)
        {
            foreach (object sink in m_ConnectionPoint.Sinks)
            {
                call((TSource)sink);
            }
        }
    }
}
