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
    /// </summary>
    public interface IUserGroup : ISimpleEntity
    {
        UserRole Role { get; set; }
        Permissions Permissions { get; set; }

        /// <summary>
        /// Overrides the Permissions on the User group for given groups
        /// </summary>
        Dictionary<Guid, UserEditPermission> EntityPermissions { get; set; }

        /// <summary>
        /// The default for entity permission on all entities
        /// </summary>
        UserEditPermission DefaultEntityPermission { get; set; }
    }
}
