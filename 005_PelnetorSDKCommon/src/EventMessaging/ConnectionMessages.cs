/*
 * Typed pub/sub messages for connection events, one class per payload: connection availability,
 * registration results, client connection state, health status and server availability. Each class
 * only hands its payload to the PubSubPayload base constructor and adds no members, so the class
 * itself tells subscribers which kind of event arrived.
 */
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Events;

namespace Pelnetor.SDK.Common.EventMessaging
{
    public class ConnectionAvailablityMessage : PubSubPayload<ConnectionAvailability>
    {
        public ConnectionAvailablityMessage(ConnectionAvailability payload) : base(payload)
        {
        }
    }

    public class RegistrationCompleteMessage : PubSubPayload<ActivityResults>
    {
        public RegistrationCompleteMessage(ActivityResults payload) : base(payload)
        {
        }
    }

    public class ClientConnectionStateMessage : PubSubPayload<ConnectionState>
    {
        public ClientConnectionStateMessage(ConnectionState payload) : base(payload)
        {
        }
    }

    public class ConnectionHealthMessage : PubSubPayload<HealthStatus>
    {
        public ConnectionHealthMessage(HealthStatus payload) : base(payload)
        {
        }
    }

    public class ServerAvailabilityMessage : PubSubPayload<ServerAvailability>
    {
        public ServerAvailabilityMessage(ServerAvailability payload) : base(payload)
        {
        }
    }
}
