/*
 * Declares the Prism event-aggregator events for push messages and order reloads. Subscribers
 * match on the event class. ReloadDataPedidosEvent carries an order id and a flag that tells a
 * deletion apart from an ordinary reload.
 */
using System;
using Prism.Events;
using SyraBex.Services;

namespace SyraBex.EventAggregatorEvents
{
    public class PushMessageReceivedEvent : PubSubEvent<PushReceivedEventArgs> { }
    public class PushMessageOpenedEvent : PubSubEvent<PushOpenedEventArgs> { }
    public class PushMessageListOpened : PubSubEvent { }

    public class ReloadDataPedidosEvent : PubSubEvent<PedidoReloadEventArgs> { }

    public class PedidoReloadEventArgs : EventArgs
    {
        public PedidoReloadEventArgs(int idPedido, bool isReloadForDelete = false)
        {
            IdPedido = idPedido;
            IsReloadForDelete = isReloadForDelete;
        }

        public int IdPedido { get; }
        public bool IsReloadForDelete { get; }
    }
}
