/*
 * User roles from System (-1) upward. Unknown (0), the default, carries HideValue.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   using Pelnetor.SDK.Interfaces.Attributes;

   public enum UserRole
   {
      System = -1,
      [HideValue]
      Unknown = 0,
      User = 1,
      Engineer = 2,
      Administrator = 3,
      MCC = 4
   }
}
