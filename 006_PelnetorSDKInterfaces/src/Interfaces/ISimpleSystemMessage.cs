/*
 * System message contract: an originator id, a read-only uint type and a serialisation flag.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   public interface ISimpleSystemMessage
   {
      Guid OriginatorId { get; set; }
      uint MessageType { get; }
      bool FastSerialisation { get; set; }
   }
}
