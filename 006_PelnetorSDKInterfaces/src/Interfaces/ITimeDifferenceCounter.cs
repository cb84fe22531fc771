/*
 * Performance counter updated with TimeSpan differences.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   public interface ITimeDifferenceCounter : IPerformanceCounter
   {
      void UpdateTimeDifference(TimeSpan difference);
   }
}
