/*
 * Schedule check kinds. Each alias shares its preceding value, so the values run from Time at 0 to
 * CivilNightTime at 4.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum TaskScheduleCheckType
   {
      Time,
      DayTime,
      Day = DayTime,
      NightTime,
      CivilDayTime,
      DayWithWideningTwilight = CivilDayTime,
      CivilNightTime,
      NightWithWideningTwilight = CivilNightTime
   }
}
