using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Interfaces.Messaging;
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Handles user validation, creation and changes through system messages.
/// </summary>
public interface IUserManagement
{
    /// <summary>
    /// Validate user and password from components other than the DataServer
    /// </summary>
    /// <param name="validationRequest">Validation Request</param>
    /// <returns>Validated User Details</returns>
    IValidatedUserDetails ValidateUser(IUserValidationRequest validationRequest);

    /// <summary>
    /// Creates the built-in users.
    /// </summary>
    void CreateDefaultUsers();

    /// <summary>
    /// Returns the serialized user details that answer the request.
    /// </summary>
    IEnumerable<byte> GetUser(SimpleSystemMessage request);

    SimpleSystemMessage ModifyUser(SimpleSystemMessage modifyMsg);

    SimpleSystemMessage ChangeUserPassword(SimpleSystemMessage request);

    /// <summary>
    /// Returns the stored hash for the given username.
    /// </summary>
    string GetUserHash(string username);
}
