/*
 * Named, cloneable object with a Guid id, a read-only entity type id and a settable long UserId.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   public interface ISimpleEntity : IUniqueObject, ICloneable
   {
      Guid EntityTypeId { get; }
      long UserId { get; set; }

      string Name { get; set; }
   }
}
