/*
 * Renames the numeric-test fields of rule filters in the Entities collection: PropertyValue1
 * becomes PropertyTestLower, PropertyValue2 becomes PropertyTestHigher and BreakCondition becomes
 * BreakingCondition, and their values are kept. One step visits the SpeedFilter of each RuleConfig
 * inside a Carriageway's RuleConfigs. The other visits the NumericTest of each RuleCheckProperty
 * or RuleCheckFilteredProperty node of a SecurityRuleConfig. That step also turns NumericTest into
 * a single subdocument and retypes tests whose PropertyName is not "Speed". Both steps use
 * UpdateNumericProperty, skip documents that CheckDocumentVersion rejects, and write each
 * remaining document back by its _id.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;


namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00041 : UpgradeBase
    {
        public Upgrade00041() : base(new Version("4.11.0.21"), new Version("4.2")) { }

        /// <summary>
        /// Edits the given document in place; each rename happens only when the old name is
        /// present, so a second call on an already upgraded document changes nothing.
        /// </summary>
        void UpdateNumericProperty(BsonDocument propertyTest)
        {
            if (propertyTest == null)
            {
                return;
            }

            var propertyValue1 = propertyTest.Elements.FirstOrDefault(e => e.Name == "PropertyValue1");
            // FirstOrDefault on a missing element returns the default BsonElement, whose Value is
            // null, which is how absence is detected here.
            if (propertyValue1.Value != null)
            {
                var value = propertyValue1.Value;
                propertyTest.Remove("PropertyValue1");
                // The renamed element is appended, so it moves to the end of the document rather
                // than keeping the old position.
                propertyTest.Add(new BsonElement("PropertyTestLower", value));
            }

            var propertyValue2 = propertyTest.Elements.FirstOrDefault(e => e.Name == "PropertyValue2");
            if (propertyValue2.Value != null)
            {
                var value = propertyValue2.Value;
                propertyTest.Remove("PropertyValue2");
                propertyTest.Add(new BsonElement("PropertyTestHigher", value));
            }

            var breakingCondition = propertyTest.Elements.FirstOrDefault(e => e.Name == "BreakCondition").Value;
            if (breakingCondition != null)
            {
                propertyTest.Remove("BreakCondition");
                propertyTest.Add(new BsonElement("BreakingCondition", breakingCondition));
            }
        }

        [UpgradeMethod("Entities", 1, ProductModes.Speeds)]
        bool UpgradeCarriagewayNumericTestProperties(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var docs = GetDocumentsFromType(dbclient, "Entities", "Carriageway");

                foreach (var doc in docs)
                {
                    var carriageway = doc.AsBsonDocument;

                    if (!CheckDocumentVersion(carriageway))
                    {
                        continue;
                    }

                    // An _id stored as BSON null falls back to Guid.Empty for the write below.
                    var id = carriageway.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ??
                             Guid.Empty;

                    var ruleConfigs = carriageway.Elements.SingleOrDefault(element => element.Name == "RuleConfigs")
                        .Value.AsBsonArray;

                    // Only entries whose type is RuleConfig are visited; others stay as they are.
                    foreach (var bsonRuleConfigDocument in ruleConfigs.Select(n => n.AsBsonDocument)
                        .Where(n => IsDocumentOfType(n, "RuleConfig")))
                    {
                        // A missing SpeedFilter, or one that is not a document, becomes null,
                        // which UpdateNumericProperty ignores.
                        var propertyTest = bsonRuleConfigDocument.Elements.FirstOrDefault(e => e.Name == "SpeedFilter")
                            .Value as BsonDocument;

                        UpdateNumericProperty(propertyTest);
                    }

                    // The carriageway is written back even when none of its filters needed a
                    // rename.
                    UpdateDocument(dbclient, carriageway, id, "Entities");

                }

            }, "UpgradeCarriagewayNumericTestProperties");
        }

        [UpgradeMethod("Entities", 2, ProductModes.Security)]
        bool UpgradeRuleNodeTestProperties(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var docs = GetDocumentsFromType(dbclient, "Entities", "SecurityRuleConfig");

                foreach (var doc in docs)
                {
                    var securityRuleConfig = doc.AsBsonDocument;

                    if (!CheckDocumentVersion(securityRuleConfig))
                    {
                        continue;
                    }

                    var id = securityRuleConfig.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ??
                             Guid.Empty;

                    var nodes = securityRuleConfig.Elements.SingleOrDefault(element => element.Name == "Nodes")
                        .Value.AsBsonArray;


                    foreach (var bsonRuleCheckDocument in nodes.Select(n => n.AsBsonDocument)
                        .Where(n => IsDocumentOfType(n, "RuleCheckProperty") ||
                                    IsDocumentOfType(n, "RuleCheckFilteredProperty")))
                    {
                        // NumericTest may be stored either as an array, whose first entry is the
                        // test, or as a subdocument. Each try reads one shape, and the wrong shape
                        // throws InvalidCastException, so at most one of them sets the value.
                        BsonDocument numericTestDocument = null;

                        try
                        {
                            var array = bsonRuleCheckDocument.Elements.FirstOrDefault(e => e.Name == "NumericTest")
                                .Value.AsBsonArray;

                            // An empty array yields null through the null-conditional, and the
                            // node is then skipped.
                            numericTestDocument = array.FirstOrDefault()?.AsBsonDocument;
                        }
                        catch (InvalidCastException)
                        {
                            //intentionally continue
                        }

                        try
                        {
                            numericTestDocument = bsonRuleCheckDocument.Elements.FirstOrDefault(e => e.Name == "NumericTest")
                                .Value.AsBsonDocument;
                        }
                        catch (InvalidCastException)
                        {
                            //intentionally continue
                        }

                        if (numericTestDocument == null)
                        {
                            continue;
                        }

                        UpdateNumericProperty(numericTestDocument);

                        //upgrade to TrackSightingTestProperty
                        if (numericTestDocument.Elements.FirstOrDefault(e => e.Name == "PropertyName").Value.AsString !=
                            "Speed")
                        {
                            numericTestDocument.SetElement(new BsonElement("_t",
                                BsonValue.Create("TrackSightingTestProperty")));
                        }

                        // Replacing NumericTest with the chosen document turns the array form into
                        // a plain subdocument, so any entries after the first are dropped.
                        bsonRuleCheckDocument.Remove("NumericTest");
                        bsonRuleCheckDocument.Add(new BsonElement("NumericTest", numericTestDocument));
                    }

                    UpdateDocument(dbclient, securityRuleConfig, id, "Entities");
                }

            }, "UpgradeRuleNodeTestProperties");
        }
    }
}
