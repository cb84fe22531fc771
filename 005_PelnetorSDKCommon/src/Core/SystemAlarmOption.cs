/*
 * Holds alarm settings, some defaults of which depend on the product mode, and copies them through
 * Clone. The constructor turns alarms audible and sets a 10 second timeout, the User role for
 * clearing, 50 pending acknowledgements and four acknowledge statuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Core
{
    public class SystemAlarmOption : ICloneable
    {
        public bool AlarmsAudible { get; set; }
        public bool SilenceOnAllClients { get; set; }
        public Uri WarningAudioFile { get; set; }
        public Uri ThreatAudioFile { get; set; }
        public bool AutoAcknowledge { get; set; }
        public int MaxPendingAcknowledgeAlarms { get; set; }

        /// <summary>
        /// Timeout in seconds
        /// </summary>
        public int AlarmsTimeout { get; set; }

        public UserRole ClearAlarmMinimumRole { get; set; }

        public int WarningAreaColour { get; set; }

        public int ThreatAreaColour { get; set; }

        public bool SaveStillFromImageServer { get; set; }
        public bool RequireAlarmAcknowledgeDetails { get; set; }
        public List<string> AlarmAcknowledgeDetailStatuses { get; set; }

        public SystemAlarmOption()
        {
            // The uint literals are cast to int keeping their bits, so in the default unchecked
            // context the stored colours are negative numbers.
            var warning = 0xFFFFA500;
            var threat = 0xFFDD0000;

            WarningAreaColour = (int)warning;
            ThreatAreaColour = (int)threat;

            AlarmsAudible = true;
            SilenceOnAllClients = false;
            AlarmsTimeout = 10;
            // Auto acknowledge is on in every mode except Speed. Speed mode also changes the first
            // status from Incident to Intruder.
            AutoAcknowledge = ProductAttributesUtility.ProductMode != ProductModes.Speed;
            ClearAlarmMinimumRole = UserRole.User;
            RequireAlarmAcknowledgeDetails = false;

            var instructorDetails = new List<string>
            {
                ProductAttributesUtility.ProductMode == ProductModes.Speed ? "Intruder" : "Incident",
                "Wildlife",
                "Nuisance",
                "Unknown"
            };

            AlarmAcknowledgeDetailStatuses = instructorDetails;
            MaxPendingAcknowledgeAlarms = 50;
        }

        /// <summary>
        /// Copies members shallowly, then gives the copy its own status list and rebuilt Uri
        /// objects, so editing the list on one object leaves the other unchanged. Null audio files
        /// stay null.
        /// </summary>
        public object Clone()
        {
            var result = (SystemAlarmOption)MemberwiseClone();
            result.AlarmAcknowledgeDetailStatuses = AlarmAcknowledgeDetailStatuses.ToList();
            if (WarningAudioFile != null)
            {
                result.WarningAudioFile = new UriBuilder(WarningAudioFile).Uri;
            }
            if (ThreatAudioFile != null)
            {
                result.ThreatAudioFile = new UriBuilder(ThreatAudioFile).Uri;
            }
            return result;
        }
    }
}
