namespace Pelnetor.SDK.Interfaces.Enums
{
   /// <summary>
   /// What a schedule window is measured against.
   /// </summary>
   public enum TaskScheduleCheckType
   {
      Time,
      DayTime,
      NightTime,
      CivilDayTime,
      CivilNightTime
   }
}
