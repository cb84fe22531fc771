/*
 * Performance counter driven by explicit Start and Stop calls.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface ITimerCounter : IPerformanceCounter
   {
      void Start();
      void Stop();
   }
}
