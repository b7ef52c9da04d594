// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation.Events): the event with a
// payload that subscribers receive on the publisher's thread, the UI thread or a background
// thread, optionally through a filter, holding the subscriber weakly unless asked to keep it alive.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.Practices.Composite.Events;

namespace Microsoft.Practices.Composite.Presentation.Events
{
    /// <summary>The thread a subscriber is called on.</summary>
    public enum ThreadOption
    {
        /// <summary>The thread that publishes, before Publish returns.</summary>
        PublisherThread,

        /// <summary>
        /// The UI thread, queued through its synchronization context (the one current when the
        /// event aggregator, or else the subscription, was created); with none, the publisher's thread.
        /// </summary>
        UIThread,

        /// <summary>A thread-pool thread.</summary>
        BackgroundThread
    }

    /// <summary>An event with a payload of type <typeparamref name="TPayload"/>.</summary>
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        /// <summary>Subscribes on the publisher's thread, holding the subscriber weakly.</summary>
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread);
        }

        /// <summary>Subscribes on the given thread, holding the subscriber weakly.</summary>
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            return Subscribe(action, threadOption, false);
        }

        /// <summary>Subscribes on the publisher's thread.</summary>
        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            return Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive);
        }

        /// <summary>Subscribes on the given thread.</summary>
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            return Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);
        }

        /// <summary>
        /// Subscribes on the given thread. Only payloads the filter accepts (tested on the
        /// publisher's thread) reach the action. Unless <paramref name="keepSubscriberReferenceAlive"/>
        /// is true, the action's and the filter's targets are held weakly, and the subscription ends
        /// when they are collected.
        /// </summary>
        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            SynchronizationContext context = null;
            if (threadOption == ThreadOption.UIThread)
            {
                context = SynchronizationContext ?? SynchronizationContext.Current;
            }
            return InternalSubscribe(new PayloadSubscription<TPayload>(
                new DelegateReference(action, keepSubscriberReferenceAlive),
                filter == null ? null : new DelegateReference(filter, keepSubscriberReferenceAlive),
                threadOption,
                context));
        }

        /// <summary>Passes the payload to the subscribers.</summary>
        public virtual void Publish(TPayload payload)
        {
            InternalPublish(payload);
        }

        /// <summary>Ends the first subscription made with the given action.</summary>
        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (Subscriptions)
            {
                IEventSubscription found = Subscriptions
                    .OfType<PayloadSubscription<TPayload>>()
                    .FirstOrDefault(s => Equals(s.Action, subscriber));
                if (found != null)
                {
                    Subscriptions.Remove(found);
                }
            }
        }
    }

    /// <summary>One subscription of a <see cref="CompositePresentationEvent{TPayload}"/>.</summary>
    internal sealed class PayloadSubscription<TPayload> : IEventSubscription
    {
        private readonly DelegateReference _actionReference;
        private readonly DelegateReference _filterReference;
        private readonly ThreadOption _threadOption;
        private readonly SynchronizationContext _context;

        public PayloadSubscription(DelegateReference actionReference, DelegateReference filterReference, ThreadOption threadOption, SynchronizationContext context)
        {
            _actionReference = actionReference;
            _filterReference = filterReference;
            _threadOption = threadOption;
            _context = context;
        }

        public SubscriptionToken SubscriptionToken { get; set; }

        /// <summary>The subscriber, or null once its target was collected.</summary>
        public Action<TPayload> Action
        {
            get { return (Action<TPayload>)_actionReference.Target; }
        }

        public Action<object[]> GetExecutionStrategy()
        {
            Action<TPayload> action = Action;
            if (action == null)
            {
                return null;
            }
            Predicate<TPayload> filter = null;
            if (_filterReference != null)
            {
                filter = (Predicate<TPayload>)_filterReference.Target;
                if (filter == null)
                {
                    return null;
                }
            }
            return arguments =>
            {
                TPayload payload = arguments != null && arguments.Length > 0 && arguments[0] != null
                    ? (TPayload)arguments[0]
                    : default(TPayload);
                if (filter == null || filter(payload))
                {
                    Invoke(action, payload);
                }
            };
        }

        private void Invoke(Action<TPayload> action, TPayload payload)
        {
            switch (_threadOption)
            {
                case ThreadOption.UIThread:
                    if (_context != null)
                    {
                        _context.Post(state => action(payload), null);
                        return;
                    }
                    break;
                case ThreadOption.BackgroundThread:
                    ThreadPool.QueueUserWorkItem(state => action(payload));
                    return;
            }
            action(payload);
        }
    }

    /// <summary>
    /// Holds a delegate, strongly or by a weak reference to its target. A delegate without a target
    /// (a static method) is always held.
    /// </summary>
    internal sealed class DelegateReference
    {
        private readonly Delegate _delegate;
        private readonly WeakReference _weakTarget;
        private readonly MethodInfo _method;
        private readonly Type _delegateType;

        public DelegateReference(Delegate @delegate, bool keepReferenceAlive)
        {
            if (keepReferenceAlive || @delegate.Target == null)
            {
                _delegate = @delegate;
            }
            else
            {
                _weakTarget = new WeakReference(@delegate.Target);
                _method = @delegate.Method;
                _delegateType = @delegate.GetType();
            }
        }

        /// <summary>The delegate, or null once its target was collected.</summary>
        public Delegate Target
        {
            get
            {
                if (_delegate != null)
                {
                    return _delegate;
                }
                object target = _weakTarget.Target;
                return target == null ? null : Delegate.CreateDelegate(_delegateType, target, _method);
            }
        }
    }
}
