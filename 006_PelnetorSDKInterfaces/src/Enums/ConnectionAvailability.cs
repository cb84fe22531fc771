/*
 * Two-state availability in which Unavailable is the zero default.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum ConnectionAvailability
   {
      Unavailable,
      Available
   }
}
