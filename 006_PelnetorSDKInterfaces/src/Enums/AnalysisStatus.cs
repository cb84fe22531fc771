/*
 * Analysis outcomes where the wildcard value Any, -1, carries the HideValue marker.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   using Attributes;

   public enum AnalysisStatus
   {
      [HideValue]
      Any = -1,
      System = 0,
      FalseAlarm = 1,
      ConfirmedAlarm = 2,
      Archive = 3,
      Unknown = 4
   }
}
