using System;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// Asks a video management system provider for its camera list; an empty CameraId asks for all.
    /// </summary>
    public class VmsProviderRequestDetailsCommand
    {
        public Guid VmsProviderId { get; set; }

        public Guid CameraId { get; set; }
    }
}
