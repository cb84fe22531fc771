/*
 * Connection lifecycle states numbered 0 to 5, with Disconnected as the default.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum ConnectionState
   {
      Disconnected,
      Connecting,
      Connected,
      Registered,
      Faulted,
      Disconnecting = 5
   }
}
