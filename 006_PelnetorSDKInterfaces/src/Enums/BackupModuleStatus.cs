/*
 * Backup takeover states with the implicit values 0, 1 and 2.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum BackupModuleStatus
   {
      Idle,
      TakingOver,
      TakenOver
   }
}
