/*
 * Operation is Inside (0) or Outside (1); Active and Exclude alias these values.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum TaskScheduleOperation
   {
      Inside,
      Active = Inside,
      Outside,
      Exclude = Outside
   }
}
