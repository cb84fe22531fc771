/*
 * Gives publishers and subscribers a typed message channel on top of a Prism EventAggregator, with
 * one PubSubEvent<T> per payload type T.
 */
using System;
using System.Reflection;
using Prism.Events;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class PubSubManager : IPubSubManager
    {
        readonly IEventAggregator _eventAggregator;

        public PubSubManager()
        {
            _eventAggregator = new EventAggregator();
        }

        public void Publish<T>(T payload) where T : class
        {
            // Null payloads are dropped without notifying subscribers.
            if (payload == null)
                return;

            _eventAggregator.GetEvent<PubSubEvent<T>>().Publish(payload);
        }

        public void Subscribe<T>(Action<T> handler, bool useStrongReference = false, bool useUiThread = false) where T : class
        {
            // With no entry assembly, such as when called from unmanaged code, handlers always run
            // on the publisher thread and useUiThread is ignored. By default Prism keeps only a
            // weak reference to the handler.
            if (Assembly.GetEntryAssembly() == null)
            {
                _eventAggregator.GetEvent<PubSubEvent<T>>().Subscribe(handler, ThreadOption.PublisherThread, useStrongReference);
                return;
            }

            _eventAggregator.GetEvent<PubSubEvent<T>>().Subscribe(handler, useUiThread ? ThreadOption.UIThread : ThreadOption.PublisherThread, useStrongReference);
        }

        public void Unsubscribe<T>(Action<T> handler) where T : class
        {
            _eventAggregator.GetEvent<PubSubEvent<T>>().Unsubscribe(handler);
        }
    }
}
