namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   /// <summary>
   /// Base interface for all objects straightforwardly identified by UUID.
   /// </summary>
   public interface IUniqueObject
   {
      /// <summary>
      /// The identity used to look the object up.
      /// </summary>
      Guid Id { get; set; }
   }
}
