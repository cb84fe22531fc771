/*
 * Carries a health report for one id. The report holds a name, a timestamp, an expected update
 * period, a status and a map of named HealthInfo readings. The MongoDB BSON serializer stores the
 * map as an array of documents. Each constructor chains to the parameterless one, so HealthInfo
 * starts as an empty dictionary.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.General
{
    public class HealthMessage
    {
        public HealthMessage()
        {
            HealthInfo = new Dictionary<string, HealthInfo>();
        }

        /// <summary>
        /// Defaults to status Unknown, a UTC timestamp of now, an update period of 6000 and an
        /// empty health map.
        /// </summary>
        public HealthMessage(
            Guid id,
            string name,
            int updatePeriod = 6000,
            Guid parentId = default(Guid),
            Dictionary<string, HealthInfo> healthInfo = null,
            int relayId = 0
            ) : this()
        {
            Id = id;
            ParentId = parentId;
            Name = name;
            ExpectedUpdatePeriod = updatePeriod;
            HealthTime = DateTime.UtcNow;
            // A null argument is replaced with an empty map, so HealthInfo is not null after
            // construction. A map that is passed in is kept by reference and not copied.
            HealthInfo = healthInfo ?? new Dictionary<string, HealthInfo>();
            Status = HealthStatus.Unknown;
            RelayId = relayId;
        }

        /// <summary>
        /// Chains through the public constructor, which uses an empty parent id, an empty map and
        /// relay id 0. It then overwrites the UTC-now timestamp with the given time.
        /// </summary>
        internal HealthMessage(Guid moduleGuid, string name, DateTime hmDateTime, int updatePeriod) : this(moduleGuid, name, updatePeriod)
        {
            HealthTime = hmDateTime;
            Status = HealthStatus.Unknown;
        }

        public Guid Id { get; set; }
        public Guid ParentId { get; set; }
        public string Name { get; set; }
        public DateTime HealthTime { get; set; }
        public int ExpectedUpdatePeriod { get; set; }
        public bool Remove { get; set; }
        public int RelayId { get; set; }

        /// <summary>
        /// ArrayOfDocuments writes each entry as a document with k and v fields. This lets keys
        /// that aren't valid BSON field names still be stored.
        /// </summary>
        [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfDocuments)]
        public Dictionary<string, HealthInfo> HealthInfo { get; set; }
        public HealthStatus Status { get; set; }
    }
}
