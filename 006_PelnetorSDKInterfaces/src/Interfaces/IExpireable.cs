/*
 * Expiry contract exposing a period, a last-seen time and an Expired flag, all read-only.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   public interface IExpireable
   {
      int ExpirePeriod { get; }
      DateTime LastSeen { get; }

      bool Expired { get; }
   }
}
