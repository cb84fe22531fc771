/*
 * Event data carrying the ProcessState passed to the constructor. The private setter keeps it
 * fixed for every handler.
 */
namespace Pelnetor.SDK.Interfaces.Events
{
   using System;

   using Pelnetor.SDK.Interfaces.Enums;

   public class ProcessStateChangedEventArgs : EventArgs
   {
      public ProcessState CurrentState { get; private set; }

      public ProcessStateChangedEventArgs(ProcessState state)
      {
         this.CurrentState = state;
      }
   }
}
