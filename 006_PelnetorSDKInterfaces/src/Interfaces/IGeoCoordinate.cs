/*
 * Mutable latitude, longitude and altitude that supports cloning and typed equality comparison.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   public interface IGeoCoordinate : ICloneable, IEquatable<IGeoCoordinate>
   {
      double Latitude { get; set; }
      double Longitude { get; set; }
      double Altitude { get; set; }
   }
}
