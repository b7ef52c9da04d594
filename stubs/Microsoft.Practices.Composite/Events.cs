// Stand-in for Prism 2 (Microsoft.Practices.Composite.Events): the event aggregator, which hands out
// one event object per event type, and the base of those events, which keeps the subscriptions and
// runs them when a payload is published.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Practices.Composite.Events
{
    /// <summary>Identifies one subscription to an event.</summary>
    public sealed class SubscriptionToken : IEquatable<SubscriptionToken>
    {
        private readonly Guid _token = Guid.NewGuid();

        public bool Equals(SubscriptionToken other)
        {
            return other != null && _token == other._token;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SubscriptionToken);
        }

        public override int GetHashCode()
        {
            return _token.GetHashCode();
        }
    }

    /// <summary>One subscription held by an event.</summary>
    public interface IEventSubscription
    {
        /// <summary>The token that names this subscription.</summary>
        SubscriptionToken SubscriptionToken { get; set; }

        /// <summary>
        /// Returns what to run for a publish, or null when the subscriber is gone (its weakly held
        /// target was collected), in which case the event drops the subscription.
        /// </summary>
        Action<object[]> GetExecutionStrategy();
    }

    /// <summary>Base of all events: keeps the subscriptions and runs them on publish.</summary>
    public abstract class EventBase
    {
        private readonly List<IEventSubscription> _subscriptions = new List<IEventSubscription>();

        /// <summary>
        /// The context of the UI thread, taken by the aggregator that created this event; subscribers
        /// that ask for the UI thread are run through it.
        /// </summary>
        public SynchronizationContext SynchronizationContext { get; set; }

        /// <summary>The current subscriptions.</summary>
        protected ICollection<IEventSubscription> Subscriptions
        {
            get { return _subscriptions; }
        }

        /// <summary>Adds a subscription and returns its token.</summary>
        protected virtual SubscriptionToken InternalSubscribe(IEventSubscription eventSubscription)
        {
            if (eventSubscription == null)
            {
                throw new ArgumentNullException("eventSubscription");
            }
            eventSubscription.SubscriptionToken = new SubscriptionToken();
            lock (_subscriptions)
            {
                _subscriptions.Add(eventSubscription);
            }
            return eventSubscription.SubscriptionToken;
        }

        /// <summary>Runs every live subscription with the given arguments, in subscription order.</summary>
        protected virtual void InternalPublish(params object[] arguments)
        {
            foreach (Action<object[]> strategy in PruneAndReturnStrategies())
            {
                strategy(arguments);
            }
        }

        /// <summary>Removes the subscription with the given token.</summary>
        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(s => s.SubscriptionToken.Equals(token));
            }
        }

        private List<Action<object[]>> PruneAndReturnStrategies()
        {
            var strategies = new List<Action<object[]>>();
            lock (_subscriptions)
            {
                for (int i = _subscriptions.Count - 1; i >= 0; i--)
                {
                    Action<object[]> strategy = _subscriptions[i].GetExecutionStrategy();
                    if (strategy == null)
                    {
                        _subscriptions.RemoveAt(i);
                    }
                    else
                    {
                        strategies.Insert(0, strategy);
                    }
                }
            }
            return strategies;
        }
    }

    /// <summary>Hands out the events of an application, one object per event type.</summary>
    public interface IEventAggregator
    {
        /// <summary>Returns the event of the given type, creating it on first use.</summary>
        TEventType GetEvent<TEventType>() where TEventType : EventBase;
    }

    /// <summary>
    /// The event aggregator. It remembers the synchronization context current when it was created
    /// (the UI thread's, when created there) and gives it to the events it creates.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();
        private readonly SynchronizationContext _syncContext = SynchronizationContext.Current;

        public TEventType GetEvent<TEventType>() where TEventType : EventBase
        {
            lock (_events)
            {
                EventBase existing;
                if (!_events.TryGetValue(typeof(TEventType), out existing))
                {
                    existing = Activator.CreateInstance<TEventType>();
                    existing.SynchronizationContext = _syncContext;
                    _events[typeof(TEventType)] = existing;
                }
                return (TEventType)existing;
            }
        }
    }
}
