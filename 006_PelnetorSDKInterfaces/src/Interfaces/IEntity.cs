namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   /// <summary>
   /// High level class for all system entities. This class defines functionality of an entity that is common to all.
   /// Each entity will have a type which is dependent on the derived class. Basic attributes of an entity are; parent
   /// categories, notes, description, ect.
   /// </summary>
   public interface IEntity : IVersionedObject, ICloneable, ISimpleEntity
   {
      /// <summary>
      /// Entity fields shared by every entity type.
      /// </summary>
      Guid ParentId { get; set; }

      Guid CategoryId { get; set; }

      string Description { get; set; }

      string Notes { get; set; }

      bool IsSystemEntity { get; set; }

      bool Enabled { get; set; }
      /// <summary>
      /// Name of the collection the entity is stored in.
      /// </summary>
      string GetCollectionName();
      int RelayId { get; set; }
      bool ReadOnly { get; set; }
   }
}
