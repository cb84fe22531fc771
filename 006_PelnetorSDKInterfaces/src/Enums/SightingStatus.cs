/*
 * Sighting states with aliases: Deleted is 0, Provisional 1 and Established 2, while Missed is set
 * explicitly to 3.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum SightingStatus
   {
      Deleted,
      Expired = Deleted,
      Closed = Deleted,
      Provisional,
      Potential = Provisional,
      TrackOnly = Provisional,
      Established,
      Alive = Established,
      Published = Established,
      Missed = 3
   }
}
