using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    /// <summary>
    /// User record tied to one user group by UserGroupId.
    /// Defines a generic interface for a user entity type
    /// </summary>
    public interface IUserDetails : ISimpleEntity
    {
        /// <summary>
        ///     The UserGroup ID the user is in
        /// </summary>
        Guid UserGroupId { get; set; }

        /// <summary>
        /// The user's name to display in the client
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// A Version intentionally separate from IDbVersionedObject.DbVersion, 
        /// to be used to invalidate tokens in user sessions.
        /// </summary>
        Guid VersionId { get; set; }

        /// <summary>
        ///     User settings
        /// </summary>
        UserSettings Settings { get; set; }

        bool IsSystemEntity { get; set; }
    }
}
