/*
 * Event data wrapping a ConnectionAvailability value. Only the constructor sets it, because the
 * setter is private.
 */
namespace Pelnetor.SDK.Interfaces.Events
{
   using System;

   using Pelnetor.SDK.Interfaces.Enums;

   public class DatabaseAvailabilityArgs : EventArgs
   {
      public ConnectionAvailability Availability { get; private set; }

      public DatabaseAvailabilityArgs(ConnectionAvailability availability)
      {
         this.Availability = availability;
      }
   }
}
