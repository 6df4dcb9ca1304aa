// Stand-in for Prism's event aggregator (Prism.Events), a library no registry here serves: a small working
// replacement written from its callers. One event object per event type; subscribers run on the publisher's thread.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEventType), out var existing))
                    _events[typeof(TEventType)] = existing = new TEventType();
                return (TEventType)existing;
            }
        }
    }

    public abstract class EventBase
    {
        private readonly List<Delegate> _subscriptions = new List<Delegate>();

        protected void InternalSubscribe(Delegate action)
        {
            lock (_subscriptions) _subscriptions.Add(action ?? throw new ArgumentNullException(nameof(action)));
        }

        protected IEnumerable<T> Subscribers<T>() where T : Delegate
        {
            lock (_subscriptions) return _subscriptions.ToArray().OfType<T>();
        }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public void Subscribe(Action<TPayload> action) => InternalSubscribe(action);
        public void Publish(TPayload payload)
        {
            foreach (var subscriber in Subscribers<Action<TPayload>>()) subscriber(payload);
        }
    }
}
