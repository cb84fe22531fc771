/*
 * User validation payload. Product mode, user name and password are read-only, while the single
 * sign-on flag, module id, system name and client version are settable.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   using System;

   using Pelnetor.SDK.Interfaces.Attributes;

   public interface IUserValidationRequest
   {
      ProductModes ProductMode { get; }
      string UserName { get; }
      string Password { get; }

      bool UseSingleSignOn { get; set; }

      Guid ModuleId { get; set; }

      string SystemName { get; set; }

      Version ClientVersion { get; set; }
   }
}
