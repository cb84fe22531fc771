namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   /// <summary>
   /// Base interface for all objects straightforwardly identified by UUID and that have a version attached.
   /// </summary>
   public interface IVersionedObject : IUniqueObject, ICloneable
   {
      /// <summary>
      /// DocumentVersion changes as the object is modified.
      /// </summary>
      Version DocumentVersion { get; set; }
   }
}
