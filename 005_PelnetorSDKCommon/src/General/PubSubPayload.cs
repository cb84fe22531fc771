/*
 * Non-generic base lets payloads of any type be handled together; the generic subclass sets its
 * value only at construction.
 */
namespace Pelnetor.SDK.Common.General
{
    public abstract class PubSubPayload { }

    public abstract class PubSubPayload<T> : PubSubPayload
    {
        public T Payload { get; private set; }

        protected PubSubPayload(T payload)
        {
            Payload = payload;
        }
    }
}
