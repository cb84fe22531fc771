/*
 * Base message class. Subclasses must supply MessageType, may override OriginatorId, and inherit a
 * settable FastSerialisation flag.
 */
namespace Pelnetor.SDK.Interfaces.Messaging
{
   using System;

   using Pelnetor.SDK.Interfaces.Interfaces;

   public abstract class SimpleSystemMessage : ISimpleSystemMessage
   {
      public abstract uint MessageType { get; }

      public virtual Guid OriginatorId { get; set; }

      public bool FastSerialisation { get; set; }
   }
}
