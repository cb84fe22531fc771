/*
 * Sets SuppressionMode to 1 on Carriageway rule configs that have a nonzero QueueDetectionDistance
 * and either no lane overrides or at least one override with ApplySuppression true. Rule configs
 * are changed in memory. Each carriageway that passes CheckDocumentVersion is then written back
 * with UpdateDocument, whether or not any of its rule configs changed.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Core.Resources;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00038 : UpgradeBase
    {
        public Upgrade00038()
            : base(new Version("4.11.0.18"), new Version(4, 2))
        { }

        [UpgradeMethod("Entities")]
        private bool UpgradeCarriagewayRules(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var carriagewaysDoc = GetDocumentsFromType(dbclient, "Entities", "Carriageway");
                foreach (var carriagewayDoc in carriagewaysDoc)
                {
                    var carriageway = carriagewayDoc.AsBsonDocument;
                    if (CheckDocumentVersion(carriageway))
                    {
                        var id = carriageway.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;
                        var ruleConfigs = carriageway.Elements.SingleOrDefault(e => e.Name == "RuleConfigs");

                        // Each RuleConfigs entry must be a document, or AsBsonDocument throws.
                        foreach (var ruleConfigDoc in ruleConfigs.Value.AsBsonArray)
                        {
                            bool override_exists = false;
                            var ruleconfig = ruleConfigDoc.AsBsonDocument;
                            //There MIGHT be an override
                            var overrideDistance = ruleconfig.Elements.SingleOrDefault(e => e.Name == "QueueDetectionDistance").Value.AsDouble;
                            // A distance of exactly 0 leaves the rule config unchanged, and
                            // LaneOverrides is never read.
                            if (overrideDistance != 0)
                            {
                                var laneOverrides =
                                    ruleconfig.Elements.SingleOrDefault(e => e.Name == "LaneOverrides").Value.AsBsonArray;
                                // An empty LaneOverrides array counts as an override by itself, so
                                // the loop is skipped and SuppressionMode is set.
                                override_exists |= (laneOverrides.Count == 0);
                                if (override_exists == false)
                                {
                                    // The loop stops at the first override whose ApplySuppression
                                    // is true. With false then true it ends on the second entry
                                    // with override_exists true, while all-false entries leave it
                                    // false.
                                    foreach (var laneOverrideDoc in laneOverrides)
                                    {
                                        var laneOverride = laneOverrideDoc.AsBsonDocument;
                                        override_exists |= laneOverride.Elements.SingleOrDefault(e => e.Name == "ApplySuppression").Value.AsBoolean;
                                        if (override_exists)
                                            break;
                                    }
                                }
                                //Was there an override was it set?
                                if (override_exists)
                                {
                                    // Removing first avoids a duplicate SuppressionMode element.
                                    // The new value is appended at the end of the rule config.
                                    ruleconfig.Remove("SuppressionMode");
                                    ruleconfig.Add(new BsonElement("SuppressionMode", 1));
                                }
                            }
                        }

                        UpdateDocument(dbclient, carriageway, id, "Entities");
                    }
                }
            }, $"{nameof(UpgradeCarriagewayRules)}");
        }
    }
}
