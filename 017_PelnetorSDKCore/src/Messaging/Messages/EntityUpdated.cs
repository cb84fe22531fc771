using System;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// Published after an entity has been inserted, updated or deleted.
    /// </summary>
    public class EntityUpdated
    {
        public Guid Id { get; set; }

        public Guid EntityTypeId { get; set; }
    }
}
