/*
 * Holds the outcome of a user check: a validity flag and a message.
 */
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    public interface IUserVerificationResult : IEntityRequiredType
    {
        string Message { get; set; }
        bool ValidUser { get; set; }
    }
}
