/*
 * A settings entity with a fixed entity type id. Its constructor stamps that id on each instance
 * and starts with an empty list of system profiles.
 */
using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Models;

namespace Pelnetor.SDK.Core.Models
{
    /// <summary>
    /// System-wide settings entity holding the system profiles and the one in force.
    /// </summary>
    public class SystemSettings : Entity
    {
        /// <summary>
        /// The type id every SystemSettings instance is given in its constructor.
        /// </summary>
        public static Guid EntityType = new Guid("{0C6A3E4B-2F0B-4E63-9A53-6F1D5C2B7E10}");

        /// <summary>
        /// A fixed id for the default settings record.
        /// </summary>
        public static Guid DefaultSettingsId = new Guid("{5B3F7D2A-8C41-4D6E-B1F9-2A7C0E4D9F31}");

        public SystemSettings()
        {
            EntityTypeId = EntityType;
            SystemProfiles = new List<SystemProfile>();
        }

        public List<SystemProfile> SystemProfiles { get; set; }

        /// <summary>
        /// Guid.Empty until it is set. Nothing here checks that it names a profile in
        /// SystemProfiles.
        /// </summary>
        public Guid CurrentProfileId { get; set; }
    }
}
