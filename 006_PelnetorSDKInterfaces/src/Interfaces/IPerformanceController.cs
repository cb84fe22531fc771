/*
 * Registry of performance counters keyed by Guid. It supports lookup, reset, removal by key or by
 * instance, and publishing.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   public interface IPerformanceController
   {
      void RegisterCounter(IPerformanceCounter counter);
      IPerformanceCounter GetCounter(Guid key);
      void ResetCounters();
      void UnregisterCounter(Guid key);
      void UnregisterCounter(IPerformanceCounter counter);
      void PublishCounters();
   }
}
