namespace Pelnetor.SDK.Interfaces.Enums
{
   /// <summary>
   /// Where a track originated.
   /// </summary>
   public enum TrackSourceType
   {
      Sensor,
      Iff,
      DroneSensor,
      Camera
   }
}
