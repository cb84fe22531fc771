using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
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
    /// A dictionary of Entity Guids and their edit permission
    /// </summary>
    Dictionary<Guid, UserEditPermission> EntityPermissions { get; set; }

    /// <summary>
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
