/*
 * Deletion causes. Expired and External alias Stale (2), so DeletedProvisional follows as 3.
 */
namespace Pelnetor.SDK.Interfaces.Enums
{
   public enum DeletedReason
   {
      Deleted,
      Lost,
      Stale,
      Expired = Stale,
      External = Stale,
      DeletedProvisional
   }
}
