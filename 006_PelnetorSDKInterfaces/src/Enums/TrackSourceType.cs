/*
 * Track origins. I_Friend_Foe aliases Iff (1), and ExternalTracker aliases Camera (3).
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum TrackSourceType
   {
      Sensor,
      Iff,
      I_Friend_Foe = Iff,
      DroneSensor,
      Camera,
      ExternalTracker = Camera
   }
}
