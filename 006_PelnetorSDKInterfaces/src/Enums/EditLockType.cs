/*
 * Edit lock kinds UiLock, CoreLock and Unlock, numbered 0 to 2.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum EditLockType
   {
      UiLock,
      CoreLock,
      Unlock
   }
}
