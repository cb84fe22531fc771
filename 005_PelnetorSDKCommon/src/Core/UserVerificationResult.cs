/*
 * Holds the outcome of a user check: a result starts valid with an empty message.
 * ValidatedUserDetails fills all three parts with new default objects, so none is null and the
 * result reads as valid until ValidUser is set false.
 */
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class UserVerificationResult : IUserVerificationResult
    {
        public string Message { get; set; }
        public bool ValidUser { get; set; }

        public UserVerificationResult()
        {
            Message = "";
            ValidUser = true;
        }
    }
    public class ValidatedUserDetails : IValidatedUserDetails
    {
        public IUserDetails UserDetails { get; set; }
        public IUserGroup UserGroup { get; set; }
        public IUserVerificationResult UserVerificationResult { get; set; }

        public ValidatedUserDetails()
        {
            UserDetails = new UserDetails();
            UserGroup = new UserGroup();
            UserVerificationResult = new UserVerificationResult();
        }
    }
}
