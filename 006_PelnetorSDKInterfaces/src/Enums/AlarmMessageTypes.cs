/*
 * uint-backed alarm message kinds: single update is 1, full list is 2.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum AlarmMessageTypes : uint
   {
      AlarmUpdate = 1,
      AlarmList = 2,
   }
}
