/*
 * Alarm categories starting at 1, so SystemAlarm takes the next value, 2.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum AlarmSubType : uint
   {
      HealthAlarm = 1,
      SystemAlarm
   }
}
