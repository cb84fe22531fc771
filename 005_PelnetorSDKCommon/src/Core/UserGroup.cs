/*
 * User group entity with a role, permissions and per-entity edit rights. The constructor sets the
 * type and parent ids and creates an empty override map and a default permission that grants
 * reading only. GetEntityPermission resolves the rights for one entity from the most specific
 * entry it finds.
 */
using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class UserGroup : Entity, IUserGroup
    {
        public static Guid EntityType = new Guid("{8DC60B72-0030-4DAF-8FA7-282CD4C8F1E9}");
        public static Guid ParentGuid = new Guid("{BA9FD958-CC3B-4874-BEAD-AF5230AB6DC0}");
        public static Guid EntityCategoryId = new Guid("{F1BD9434-26D3-4BC2-9928-128BAA6FCEFB}");

        public static Guid DefaultAdminGroupId = new Guid("{CF682AF5-9807-499D-BA31-EA3FE19F6DFC}");
        public static Guid DefaultEngineerGroupId = new Guid("{B456E0F9-CB62-46C4-81A8-4A5C5B5D194E}");
        public static Guid DefaultUserGroupId = new Guid("{C97045B5-1900-4DE6-8C62-7F2D167CDE42}");
        public static Guid DefaultSystemGroupId = new Guid("{F8FEAB1C-DE01-400D-8C42-CA77D116AF06}");

        public UserRole Role { get; set; }
        public Permissions Permissions { get; set; }

        /// <summary>
        /// Overrides the Permissions on the User group for given groups
        /// </summary>
        public Dictionary<Guid, UserEditPermission> EntityPermissions { get; set; }

        /// <summary>
        /// The default for entity permission on all entities
        /// </summary>
        public UserEditPermission DefaultEntityPermission { get; set; }

        public string SSOGroupName { get; set; }

        public UserGroup()
        {
            EntityPermissions = new Dictionary<Guid, UserEditPermission>();
            // CanRead must be set first, because UserEditPermission drops update, create and
            // delete while read is off; this initializer sets only read.
            DefaultEntityPermission = new UserEditPermission
            {
                CanRead = true,
            };

            ParentId = ParentGuid;
            EntityTypeId = EntityType;

            Description = "";
            Name = "";
        }

        /// <summary>
        /// Looks up the entity's Id, then its CategoryId, in the same dictionary, and falls back to
        /// the default. The stored instance itself is returned, so changes to it change the group.
        /// </summary>
        public UserEditPermission GetEntityPermission(IEntity entity)
        {
            if (EntityPermissions.TryGetValue(entity.Id, out var entityPermission))
            {
                return entityPermission;
            }

            return EntityPermissions.TryGetValue(entity.CategoryId, out var categoryPermission) ? categoryPermission : DefaultEntityPermission;
        }
    }
}
