/*
 * Carries one settable user Guid.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   public interface IPasswordForUserChanged
   {
      Guid UserId { get; set; }
   }
}
