/*
 * Performance counter that takes long values through Count.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface ITotalCounter : IPerformanceCounter
   {
      void Count(long value);
   }
}
