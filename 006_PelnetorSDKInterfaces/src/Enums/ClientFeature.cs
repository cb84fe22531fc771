/*
 * Bit flags choosing which update streams a client receives; All combines the four bits into 0x0F.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   using System;

   [Flags]
   public enum ClientFeature
   {
      None = 0x0,

      TrackUpdates = 0x01,
      EntityUpdates = 0x02,
      AlarmUpdates = 0x04,
      StatisticsUpdates = 0x08,

      All = TrackUpdates | EntityUpdates | AlarmUpdates | StatisticsUpdates
   }
}
