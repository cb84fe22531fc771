/*
 * Process lifecycle states. Processing aliases Started (2), so Stopping becomes 3.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum ProcessState
   {
      Stopped,
      Starting,
      Started,
      Processing = Started,
      Stopping
   }
}
