/*
 * Event data reporting whether an activity succeeded or failed. The result is set once by the
 * constructor and cannot be changed afterwards.
 */
namespace Pelnetor.SDK.Interfaces.Events
{
   using System;

   public enum ActivityResults
   {
      Successful,
      Failed
   }

   public class ActivityCompletedEventArgs : EventArgs
   {
      public ActivityResults Result { get; private set; }

      public ActivityCompletedEventArgs(ActivityResults result)
      {
         this.Result = result;
      }
   }
}
