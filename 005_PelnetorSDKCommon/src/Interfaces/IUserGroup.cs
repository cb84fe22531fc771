using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    /// <summary>
    /// Group holding a role, permissions and per-entity edit rights.
    /// Defines an interface for user groups
    /// </summary>
    public interface IUserGroup : ISimpleEntity
    {
        /// <summary>
        /// 0 - VIEWER
        /// 1 - NORMAL
        /// 2 - SUPERVISOR
        /// 3 - ADMIN
        /// </summary>
        UserRole Role { get; set; }

        /// <summary>
        /// The user permissions for a group of users
        /// </summary>
        Permissions Permissions { get; set; }

        /// <summary>
        /// Overrides the Permissions on the User group for given groups
        /// A dictionary of Entity Guids and their edit permission
        /// </summary>
        Dictionary<Guid, UserEditPermission> EntityPermissions { get; set; }

        /// <summary>
        /// The default for entity permission on all entities
        /// The default entity edit permission of this user
        /// </summary>
        UserEditPermission DefaultEntityPermission { get; set; }

        /// <summary>
        /// Gets security settings for a given entity
        /// </summary>
        /// <param name="entity">Entity to check</param>
        /// <returns>User Edit Permission</returns>
        UserEditPermission GetEntityPermission(IEntity entity);

        /// <summary>
        /// For SSO sign in
        /// User group to search for relevant claim/SAML assertion
        /// </summary>
        string SSOGroupName { get; set; }
    }
}
