/*
 * Synchronous start and stop contract, where Start returns a success flag.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface IProcess
   {
      bool Start();
      void Stop();
   }
}
