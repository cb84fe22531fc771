/*
 * Event data wrapping a HealthStatus. Its public setter lets any holder change the value after
 * construction.
 */
namespace Pelnetor.SDK.Interfaces.Events
{
   using System;

   using Pelnetor.SDK.Interfaces.Enums;

   public class DatabaseHealthArgs : EventArgs
   {
      public HealthStatus DatabaseHealth { get; set; }

      public DatabaseHealthArgs(HealthStatus status)
      {
         this.DatabaseHealth = status;
      }
   }
}
