using System;
using System.Collections.Generic;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// A video management system provider's cameras: its device id and name for each.
    /// </summary>
    public class VmsProviderDetailsCommand
    {
        public VmsProviderDetailsCommand(Guid vmsProviderId)
        {
            VmsProviderId = vmsProviderId;
        }

        public Guid VmsProviderId { get; }

        public Guid CameraId { get; set; }

        public Dictionary<Guid, string> Cameras { get; set; } = new Dictionary<Guid, string>();
    }
}
