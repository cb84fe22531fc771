/*
 * Rewrites the Sections array of each TrafficAnalysisConfiguration document in the Entities
 * collection. Each entry changes from an [id, name] pair into a
 * TrafficAnalysisSectionConfiguration subdocument. All Carriageway documents are loaded first, so
 * each configuration's ParentId is matched in memory. A configuration is left as it is when
 * CheckDocumentVersion rejects it, when its sections are missing or are not all pairs, or when no
 * carriageway has its ParentId; otherwise the rebuilt document is written back by its _id.
 */
using MongoDB.Bson;
using System;
using System.Linq;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00040 : UpgradeBase
    {
        public Upgrade00040() : base(new Version("4.11.0.20"), new Version("4.2")) { }

        [UpgradeMethod("Entities", 1)]
        bool UpgradeTrafficAnalysis(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var docs = GetDocumentsFromType(dbclient, "Entities", "TrafficAnalysisConfiguration");

                // Loaded once and held as a list, so every configuration below searches the same
                // in-memory set instead of querying again.
                var carriageways = GetDocumentsFromType(dbclient, "Entities", "Carriageway")
                    .Select(d => d as BsonDocument).ToList();

                foreach (var trafficAnalysisConfiguration in docs)
                {
                    var configDocument = trafficAnalysisConfiguration.AsBsonDocument;

                    if (!CheckDocumentVersion(configDocument))
                    {
                        continue;
                    }

                    // A missing Sections element gives the default BsonElement with a null Value,
                    // and a non-array value fails the cast, so both end up null and the check
                    // below skips the document.
                    var sectionConfigs = configDocument.Elements.SingleOrDefault(element => element.Name == "Sections")
                        .Value as BsonArray;

                    if (sectionConfigs == null || sectionConfigs.Any(s => !s.IsBsonArray))
                    {
                        // A configuration without sections is skipped, and so is one whose sections
                        // are still bare ids (4.10.0.1 used to stop at a configuration without its
                        // carriageway and leave the later ones so); later configurations are still
                        // upgraded.
                        continue;
                    }

                    // A ParentId stored as BSON null becomes Guid.Empty, which can only match a
                    // carriageway whose _id is itself the empty Guid.
                    var carriagewayId = configDocument.Elements.SingleOrDefault(e => e.Name == "ParentId").Value
                                            .AsNullableGuid ?? Guid.Empty;

                    // The carriageway only has to exist; nothing is read from it.
                    var carriageway = carriageways.FirstOrDefault(c =>
                        c.Elements.Any(e => e.Name == "_id" && e.Value.AsNullableGuid == carriagewayId));

                    if (carriageway == null)
                    {
                        // A configuration whose parent carriageway is not found is skipped; the
                        // step carries on with the next document.
                        continue;
                    }

                    var configId = configDocument.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

                    var configSectionSightingsArray = new BsonArray();


                    foreach (var configSectionSightings in sectionConfigs)
                    {
                        // Each old entry is read from both ends: for [g, "North"] the new
                        // subdocument gets SectionId g, ReportedName "North" and OverrideName
                        // true, while [g, ""] gives OverrideName false.
                        var sectionId = configSectionSightings.AsBsonArray.First().AsGuid;
                        var sectionName = configSectionSightings.AsBsonArray.Last().AsString;

                        var newConfigSectionSighting = new BsonDocument();
                        newConfigSectionSighting.SetElement(new BsonElement("_t", BsonValue.Create("TrafficAnalysisSectionConfiguration")));
                        newConfigSectionSighting.SetElement(new BsonElement("SectionId", new BsonBinaryData(sectionId, GuidRepresentation.Standard)));
                        newConfigSectionSighting.SetElement(new BsonElement("OverrideName", new BsonBoolean(!string.IsNullOrEmpty(sectionName))));
                        // Track length and size classifications are not overridden, so
                        // TrackLengthType and SizeClassifications get a fixed value and an empty
                        // array.
                        newConfigSectionSighting.SetElement(new BsonElement("OverrideTrackLengthType", new BsonBoolean(false)));
                        newConfigSectionSighting.SetElement(new BsonElement("OverrideSizeClassifications", new BsonBoolean(false)));
                        newConfigSectionSighting.SetElement(new BsonElement("ReportedName", sectionName));
                        newConfigSectionSighting.SetElement(new BsonElement("TrackLengthType", new BsonInt32(1)));
                        newConfigSectionSighting.SetElement(new BsonElement("SizeClassifications", new BsonArray()));

                        configSectionSightingsArray.Add(newConfigSectionSighting);
                    }

                    //remove the old array and insert our new one;
                    configDocument.Remove("Sections");
                    // Remove followed by Add puts the new Sections at the end of the document's
                    // element order.
                    configDocument.Add(new BsonElement("Sections", configSectionSightingsArray));

                    UpdateDocument(dbclient, configDocument, configId, "Entities");
                }

            }, $"{nameof(UpgradeTrafficAnalysis)}");
        }
    }
}
