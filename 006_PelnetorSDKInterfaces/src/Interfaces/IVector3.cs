/*
 * Mutable, cloneable three-component double vector.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   public interface IVector3 : ICloneable
   {
      double X { get; set; }
      double Y { get; set; }
      double Z { get; set; }
   }
}
