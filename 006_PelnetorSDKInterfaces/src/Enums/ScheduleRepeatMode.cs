/*
 * Repeat modes in which None aliases Once (0), so Daily follows as 1.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum ScheduleRepeatMode
   {
      Once,
      None = Once,
      Daily,
      Weekly,
      Monthly
   }
}
