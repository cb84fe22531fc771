using System;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// Asks the system to switch to another system profile.
    /// </summary>
    public class ChangeSystemProfile
    {
        public ChangeSystemProfile(Guid systemProfileId)
        {
            SystemProfileId = systemProfileId;
        }

        public Guid SystemProfileId { get; set; }
    }
}
