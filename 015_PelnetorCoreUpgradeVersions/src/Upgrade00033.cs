/*
 * Sets BreakingCondition to 0 on each RuleConfig entry in a Carriageway's RuleConfigs whose
 * HasSpeedFilter is false; the step is tagged for ProductModes.SpeedCheck. Entries with the filter
 * on, or without HasSpeedFilter, keep their condition. Each document that passes
 * CheckDocumentVersion is edited in place and written back with UpdateDocument inside the
 * RunUpgradeCommand lambda.
 */
using System;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00033 : UpgradeBase
    {
        public Upgrade00033() : base(new Version("4.11.0.13"), new Version(4, 2))
        { }


        [UpgradeMethod("Entities", 1, ProductModes.SpeedCheck)]
        private bool EnsureComparisonIsNoneWhenHasSpeedFilterDisabled(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var carriageways = GetDocumentsFromType(dbclient, "Entities", "Carriageway");

                foreach (var entry in carriageways)
                {
                    var document = entry.AsBsonDocument;

                    if (!CheckDocumentVersion(document)) continue;

                    var documentId = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

                    var ruleConfigsEle = document.Elements.SingleOrDefault(element => element.Name == "RuleConfigs");
                    // The entries are the array's own documents, so changes to a ruleConfig reach
                    // the document written below.
                    var ruleConfigs = ruleConfigsEle.Value.AsBsonArray.Select(n => n.AsBsonDocument);

                    foreach (var ruleConfig in ruleConfigs.Where(n => IsDocumentOfType(n, "RuleConfig")))
                    {
                        var hasSpeedfilter = ruleConfig.Elements.FirstOrDefault(e => e.Name == "HasSpeedFilter");

                        // A missing HasSpeedFilter gives a default element with a null Name, which
                        // ends the check before AsBoolean is read.
                        if (hasSpeedfilter.Name != null
                            && hasSpeedfilter.Value != null
                            && hasSpeedfilter.Value.AsBoolean == false)
                        {
                            var compare = ruleConfig.Elements.FirstOrDefault(e => e.Name == "BreakingCondition");

                            // A stored value such as 2 is replaced. Removing it first keeps the
                            // name from appearing twice, and the 0 is appended at the end of the
                            // entry.
                            if (compare.Value != 0)
                            {
                                ruleConfig.Remove("BreakingCondition");
                                ruleConfig.Add(new BsonElement("BreakingCondition", 0));
                            }                            
                        }
                    }

                    // Every carriageway that passes the version check is written back, whether or
                    // not any entry changed.
                    UpdateDocument(dbclient, document, documentId, "Entities");
                }
            }, "EnsureComparisonIsNoneWhenHasSpeedFilterDisabled");
        }
    }
}
