/*
 * Supplies the current time as one property, so implementations can replace the time source.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   public interface IClock
   {
      DateTime Now { get; }
   }
}
