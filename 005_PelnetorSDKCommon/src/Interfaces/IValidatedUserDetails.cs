/*
 * Bundles a user's details, group and verification result into one entity.
 */
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    public interface IValidatedUserDetails : IEntityRequiredType
    {
        IUserDetails UserDetails { get; set; }
        IUserGroup UserGroup { get; set; }
        IUserVerificationResult UserVerificationResult { get; set; }
    }
}
