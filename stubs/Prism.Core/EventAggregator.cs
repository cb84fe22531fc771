// Stand-in for the event aggregator of the Prism.Core package, which NuGet here does not serve:
// the members 005 PubSubManager calls. One event instance per event type; subscribers are held
// weakly unless asked otherwise; UIThread delivery posts to the SynchronizationContext that was
// current when the aggregator was made, or runs on the publisher thread when there was none.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace Prism.Events
{
    /// <summary>
    /// Prism's enum also has BackgroundThread, which this stub leaves out.
    /// </summary>
    public enum ThreadOption
    {
        PublisherThread,
        UIThread
    }

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();
        private readonly SynchronizationContext _uiContext = SynchronizationContext.Current;

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEventType), out var existing))
                {
                    existing = new TEventType { SynchronizationContext = _uiContext };
                    _events.Add(typeof(TEventType), existing);
                }
                return (TEventType)existing;
            }
        }
    }

    public abstract class EventBase
    {
        public SynchronizationContext SynchronizationContext { get; set; }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        /// <summary>
        /// Prism returns a SubscriptionToken, and throws InvalidOperationException for UIThread
        /// when no context was captured. This stub returns nothing and delivers such events on the
        /// publisher thread.
        /// </summary>
        public void Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            var context = threadOption == ThreadOption.UIThread ? SynchronizationContext : null;
            lock (_subscriptions)
                _subscriptions.Add(new Subscription(action, keepSubscriberReferenceAlive, context));
        }

        public void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (_subscriptions)
                _subscriptions.RemoveAll(s => s.Matches(subscriber));
        }

        public void Publish(TPayload payload)
        {
            var live = new List<(Action<TPayload> Action, SynchronizationContext Context)>();
            lock (_subscriptions)
            {
                // Subscriptions whose target has been collected are dropped here.
                _subscriptions.RemoveAll(s => s.GetAction() == null);
                foreach (var s in _subscriptions)
                {
                    var action = s.GetAction();
                    if (action != null)
                        live.Add((action, s.Context));
                }
            }
            foreach (var (action, context) in live)
            {
                if (context == null)
                    action(payload);
                else
                    context.Post(_ => action(payload), null);
            }
        }

        private sealed class Subscription
        {
            private readonly Action<TPayload> _strong;
            private readonly WeakReference _target;
            private readonly MethodInfo _method;

            public Subscription(Action<TPayload> action, bool keepAlive, SynchronizationContext context)
            {
                Context = context;
                _method = action.Method;
                // A static method has no target to lose, so it is kept as it is.
                if (keepAlive || action.Target == null)
                    _strong = action;
                else
                    _target = new WeakReference(action.Target);
            }

            public SynchronizationContext Context { get; }

            public Action<TPayload> GetAction()
            {
                if (_strong != null)
                    return _strong;
                var target = _target.Target;
                return target == null ? null : (Action<TPayload>)_method.CreateDelegate(typeof(Action<TPayload>), target);
            }

            public bool Matches(Action<TPayload> action)
            {
                if (_strong != null)
                    return _strong == action;
                return _method == action.Method && ReferenceEquals(_target.Target, action.Target);
            }
        }
    }
}
