/*
 * Per-track rule state keyed by rule Guid, with one BreakCountInfo holding broken, breaking and
 * alarm flags for each rule. Clone copies the dictionary and every entry, and AlarmRaised,
 * RulesBroken and BrokenRules summarise the state across all rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.General
{
    public class BreakCountInfo : ICloneable
    {
        public bool HasBroken { get; set; }
        public bool IsBreaking { get; set; }
        public bool AlarmActive { get; set; }
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class SecurityData : ITrackSightingData, ICloneable, IEntityRequiredType
    {
        /// <summary>
        /// Stored in BSON as an array of key/value documents, since Guid keys cannot serve as
        /// document field names.
        /// </summary>
        [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfDocuments)]
        public Dictionary<Guid, BreakCountInfo> RuleBreakCountInfo { get; set; }
        public SecurityData()
        {
            RuleBreakCountInfo = new Dictionary<Guid, BreakCountInfo>();
        }
        public object Clone()
        {
            var x = (SecurityData)MemberwiseClone();
            // Each BreakCountInfo is cloned, so changing flags on the copy leaves the original
            // unchanged; it holds only bools, so MemberwiseClone copies it fully.
            x.RuleBreakCountInfo = RuleBreakCountInfo.ToDictionary(k => k.Key, v => (BreakCountInfo)v.Value.Clone()); ;
            return x;
        }

        public bool AlarmRaised
        {
            get { return RuleBreakCountInfo.Any(rules => rules.Value.AlarmActive); }
        }

        public bool RulesBroken
        {
            get { return RuleBreakCountInfo.Any(rules => rules.Value.IsBreaking); }
        }

        public string RulesBrokenList()
        {
            // Gives an empty string when no rule is breaking; otherwise gives the breaking rule
            // Guids joined by commas.
            return (!RuleBreakCountInfo.Any(rules => rules.Value.IsBreaking)) ? string.Empty : string.Join(",", BrokenRules);
        }

        /// <summary>
        /// Yields null, not an empty list, if RuleBreakCountInfo has been set to null.
        /// </summary>
        public List<Guid> BrokenRules => RuleBreakCountInfo?.Where(rules => rules.Value.IsBreaking).Select(rules => rules.Key).ToList();
    }
}
