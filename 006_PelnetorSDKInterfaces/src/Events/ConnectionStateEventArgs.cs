/*
 * Event data with a get-only connection state, assigned once when the event arguments are created.
 */
namespace Pelnetor.SDK.Interfaces.Events
{
   using System;

   using Pelnetor.SDK.Interfaces.Enums;

   public class ConnectionStateEventArgs : EventArgs
   {
      public ConnectionState State { get; }

      public ConnectionStateEventArgs(ConnectionState state)
      {
         this.State = state;
      }
   }
}
