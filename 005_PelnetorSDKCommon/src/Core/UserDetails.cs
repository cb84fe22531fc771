/*
 * User entity whose constructor sets the entity type and parent ids, blank names, empty group and
 * version ids, and settings with ZoomStep 0.1. CopyObject and Clone make copies that each get
 * their own settings object.
 */
using System;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;

namespace Pelnetor.SDK.Common.Core
{
    public class UserDetails : Entity, IUserDetails
    {
        public static Guid EntityType = new Guid("{004A52AF-D8C3-4260-99AA-BE7D848CFE0D}");
        public static Guid ParentGuid = new Guid("{BB11F308-DD69-42FA-BA7B-06A773422A68}");

        public Guid UserGroupId { get; set; }
        public string DisplayName { get; set; }
        public UserSettings Settings { get; set; }
        public Guid VersionId { get; set; }

        public UserDetails()
        {
            EntityTypeId = EntityType;
            ParentId = ParentGuid;
            DisplayName = "";
            Name = "";
            UserGroupId = Guid.Empty;
            VersionId = Guid.Empty;

            Settings = new UserSettings
            {
                ZoomStep = 0.1,
            };
        }

        /// <summary>
        /// Copies only the listed members; the rest keep their constructor values, ParentId
        /// included. A source without settings gets a new UserSettings, which lacks the 0.1
        /// ZoomStep default.
        /// </summary>
        public static UserDetails CopyObject(IUserDetails userDetails)
        {
            return new UserDetails
            {
                Id = userDetails.Id,
                DisplayName = userDetails.DisplayName,
                Name = userDetails.Name,
                UserGroupId = userDetails.UserGroupId,
                Settings = (UserSettings)userDetails.Settings?.Clone() ?? new UserSettings(),
                IsSystemEntity = userDetails.IsSystemEntity,
                VersionId = userDetails.VersionId,
            };
        }

        /// <summary>
        /// Replaces Settings on the base copy with a clone, so the copies never share settings;
        /// null settings stay null.
        /// </summary>
        public override object Clone()
        {
            var result = (UserDetails)base.Clone();
            result.Settings = (UserSettings)Settings?.Clone();
            return result;
        }
    }
}
