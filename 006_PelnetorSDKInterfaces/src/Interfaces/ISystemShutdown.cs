/*
 * Shutdown request with a read-only reason, a restart flag and a restart delay.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface ISystemShutdown
   {
      bool Restart { get; set; }
      string Reason { get; }
      int RestartDelay { get; set; }
   }
}
