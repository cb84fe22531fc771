/*
 * Event data carrying a ConnectionAvailability value. The private setter means only the
 * constructor assigns it, so handlers see the value raised.
 */
namespace Pelnetor.SDK.Interfaces.Events
{
   using System;

   using Pelnetor.SDK.Interfaces.Enums;

   public class ConnectionAvailabilityEventArgs : EventArgs
   {
      public ConnectionAvailability ConnectionAvailability { get; private set; }

      public ConnectionAvailabilityEventArgs(ConnectionAvailability connectionAvailability)
      {
         this.ConnectionAvailability = connectionAvailability;
      }
   }
}
