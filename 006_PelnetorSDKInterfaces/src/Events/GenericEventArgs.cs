/*
 * Two settable event data types: a generic single payload, and a flag for forced unlocking.
 */
namespace Pelnetor.SDK.Interfaces.Events
{
   using System;

   public class GenericEventArgs<T> : EventArgs
   {
      public T Payload { get; set; }
   }

   public class UnlockEventArgs : EventArgs
   {
      public bool ForceUnlock { get; set; }
   }
}
