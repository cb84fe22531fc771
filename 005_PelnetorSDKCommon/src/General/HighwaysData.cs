/*
 * Holds where a track sighting lies on a highway: lane, section and carriageway ids with their
 * UserId values, the percentage of the schematic traveled, reversing and alarm flags, and the ids
 * of broken rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.General
{
    public class HighwaysData : ITrackSightingData, ICloneable, IEntityRequiredType
    {
        public HighwaysData()
        {
            BrokenRules = new List<Guid>();
        }

        public long LaneUserId { get; set; }

        public Guid LaneId { get; set; }

        public long SectionUserId { get; set; }

        public Guid SectionId { get; set; }

        public long CarriagewayUserId { get; set; }

        public Guid CarriagewayId { get; set; }

        public string CarriagewayName { get; set; }

        public List<Guid> BrokenRules { get; set; }

        public double PercentageOfSchematicTraveled { get; set; }

        public bool IsReversing { get; set; }

        public object Clone()
        {
            // MemberwiseClone would leave both objects sharing one BrokenRules list. Copying the
            // list keeps a clone's rule changes out of the original.
            var clone = (HighwaysData)MemberwiseClone();
            clone.BrokenRules = BrokenRules.ToList();
            return clone;
        }

        public bool AlarmRaised { get; set; }

        /// <summary>
        /// Throws if BrokenRules has been set to null. The constructor only starts it empty.
        /// </summary>
        public bool RulesBroken => BrokenRules.Any();

        public string RulesBrokenList()
        {
            // Joins the ids with commas and no spaces, for example two rules give "id1,id2".
            return !BrokenRules.Any()
                   ? string.Empty
                   : string.Join(",", BrokenRules);
        }
    }
}
