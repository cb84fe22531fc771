/*
 * Reshapes numeric rule tests stored in the Entities collection into a newer layout. One pass
 * walks Carriageway documents. It rewrites each RuleConfig's numeric property tests through
 * UpgradePropertyTest and folds the loose speed limits and breaking condition into a new
 * SpeedFilter subdocument. A second pass walks SecurityRuleConfig documents and moves each
 * property-check node's bounds, name and condition into a one-element NumericTest array. Both
 * passes edit each BsonDocument in memory, skip documents that CheckDocumentVersion rejects, and
 * call UpdateDocument once per parent document.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.Core.Common.Enums;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00034 : UpgradeBase
    {
        public Upgrade00034() 
            : base(new Version("4.11.0.14"), new Version(4, 2))
        { }

        /// <summary>
        /// Works on every Carriageway entity in Entities. The whole loop runs as the action handed
        /// to RunUpgradeCommand, together with the method name as a label.
        /// </summary>
        [UpgradeMethod("Entities", 1, ProductModes.Traffic)]
        private bool UpgradeCarriagewayNumericTestProperties(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var carriagewaysDoc = GetDocumentsFromType(dbclient, "Entities", "Carriageway");
                foreach (var carriagewayDoc in carriagewaysDoc)
                {
                    var carriageway = carriagewayDoc.AsBsonDocument;
                    if (CheckDocumentVersion(carriageway))
                    {
                        // A BSON null _id becomes Guid.Empty. This id is what UpdateDocument is
                        // given when the edited carriageway is written back.
                        var id = carriageway.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;
                        // RuleConfigs must exist and be an array, or the access throws.
                        // SingleOrDefault also throws if the name appears twice.
                        var ruleConfigs = carriageway.Elements.SingleOrDefault(element => element.Name == "RuleConfigs").Value.AsBsonArray;

                        // Only entries that pass the RuleConfig type check are changed. Every
                        // entry must still be a document, because AsBsonDocument runs before the
                        // filter.
                        foreach (var ruleConfigDoc in ruleConfigs.Select(n => n.AsBsonDocument).Where(n => IsDocumentOfType(n, "RuleConfig")))
                        {
                            // NumericProperty1 and 2 are read with AsBsonDocument, so they must be
                            // present documents. NumericProperty3 uses "as", so a missing or BSON
                            // null third test becomes null and UpgradePropertyTest returns without
                            // change.
                            UpgradePropertyTest(ruleConfigDoc.Elements.FirstOrDefault(e => e.Name == "NumericProperty1").Value.AsBsonDocument);
                            UpgradePropertyTest(ruleConfigDoc.Elements.FirstOrDefault(e => e.Name == "NumericProperty2").Value.AsBsonDocument);
                            UpgradePropertyTest(ruleConfigDoc.Elements.FirstOrDefault(e => e.Name == "NumericProperty3").Value as BsonDocument);
                            // Values are captured before the Remove calls below, since the fields
                            // are gone afterwards. SpeedMin and SpeedMax must be BSON doubles and
                            // BreakingCondition a 32-bit integer, or the As casts throw.
                            var speedMin = ruleConfigDoc.Elements.FirstOrDefault(e => e.Name == "SpeedMin").Value.AsDouble;
                            var speedMax = ruleConfigDoc.Elements.FirstOrDefault(e => e.Name == "SpeedMax").Value.AsDouble;
                            var breakingCondition =
                                (NumericConditions)ruleConfigDoc.Elements.FirstOrDefault(e => e.Name == "BreakingCondition").Value.AsInt32;

                            ruleConfigDoc.Remove("SpeedMin");
                            ruleConfigDoc.Remove("SpeedMax");
                            ruleConfigDoc.Remove("BreakingCondition");

                            // SpeedFilter carries a two-entry _t array as its type discriminator,
                            // the fixed property name Speed, both limits and the condition under
                            // BreakCondition. For SpeedMin 30 and SpeedMax 80 it holds
                            // PropertyValue1 30 and PropertyValue2 80.
                            var speedFilter = new BsonDocument();
                            speedFilter.SetElement(new BsonElement("_t",
                                new BsonArray
                                {
                                    BsonValue.Create("TrackSightingTestProperty"),
                                    BsonValue.Create("TrackSightingSpeedTestProperty")
                                }));
                            speedFilter.SetElement(new BsonElement("PropertyName", BsonValue.Create("Speed")));
                            speedFilter.SetElement(new BsonElement("PropertyValue1", BsonValue.Create(speedMin)));
                            speedFilter.SetElement(new BsonElement("PropertyValue2", BsonValue.Create(speedMax)));
                            speedFilter.SetElement(new BsonElement("BreakCondition", breakingCondition));

                            // Add appends, so SpeedFilter lands after the rule config's remaining
                            // fields.
                            ruleConfigDoc.Add(new BsonElement("SpeedFilter", speedFilter));
                        }

                        // Written once per carriageway after all its rule configs were changed in
                        // memory, including carriageways with no RuleConfig entries.
                        UpdateDocument(dbclient, carriageway, id, "Entities");
                    }
                }
            }, $"{nameof(UpgradeCarriagewayNumericTestProperties)}");
        }

        /// <summary>
        /// Same pattern for SecurityRuleConfig entities. Only nodes that pass the RuleCheckProperty
        /// or RuleCheckFilteredProperty type check are rewritten, and other nodes stay as they are.
        /// </summary>
        [UpgradeMethod("Entities", 2, ProductModes.ATC)]
        private bool UpgradeRuleNodeTestProperties(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var carriagewaysDoc = GetDocumentsFromType(dbclient, "Entities", "SecurityRuleConfig");
                foreach (var carriagewayDoc in carriagewaysDoc)
                {
                    var carriageway = carriagewayDoc.AsBsonDocument;
                    if (CheckDocumentVersion(carriageway))
                    {
                        var id = carriageway.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;
                        var nodes = carriageway.Elements.SingleOrDefault(element => element.Name == "Nodes").Value.AsBsonArray;

                        foreach (var nodeDoc in nodes.Select(n => n.AsBsonDocument).Where(n => IsDocumentOfType(n, "RuleCheckProperty") || IsDocumentOfType(n, "RuleCheckFilteredProperty")))
                        {
                            // The bounds must be BSON doubles, PropertyName a string and
                            // BreakingCondition a 32-bit integer. PropertyName is read but not
                            // removed, so the node keeps it alongside the copy placed in the test.
                            var lowerValue = nodeDoc.Elements.FirstOrDefault(e => e.Name == "PropertyTestLower").Value.AsDouble;
                            var higherValue = nodeDoc.Elements.FirstOrDefault(e => e.Name == "PropertyTestHigher").Value.AsDouble;
                            var propertyName = nodeDoc.Elements.FirstOrDefault(e => e.Name == "PropertyName").Value.AsString;
                            var breakingCondition = (NumericConditions)nodeDoc.Elements.FirstOrDefault(e => e.Name == "BreakingCondition").Value.AsInt32;

                            nodeDoc.Remove("PropertyTestLower");
                            nodeDoc.Remove("PropertyTestHigher");
                            nodeDoc.Remove("BreakingCondition");

                            // NumericTest is an array holding exactly one test document built from
                            // the node's former fields. For example, lower 2 and higher 10 become
                            // PropertyTestLower 2 and PropertyTestHigher 10 inside that single
                            // entry.
                            var numericTests = new BsonArray();
                            var numericTestDoc = new BsonDocument();
                            numericTestDoc.SetElement(new BsonElement("_t",
                                new BsonArray
                                {
                                    BsonValue.Create("TrackSightingTestProperty"),
                                    BsonValue.Create("TrackSightingSpeedTestProperty")
                                }));
                            numericTestDoc.SetElement(new BsonElement("PropertyTestLower", BsonValue.Create(lowerValue)));
                            numericTestDoc.SetElement(new BsonElement("PropertyTestHigher", BsonValue.Create(higherValue)));
                            numericTestDoc.SetElement(new BsonElement("PropertyName", BsonValue.Create(propertyName)));
                            numericTestDoc.SetElement(new BsonElement("BreakCondition", breakingCondition));

                            numericTests.Add(numericTestDoc);
                            nodeDoc.Add(new BsonElement("NumericTest", numericTests));
                        }

                        UpdateDocument(dbclient, carriageway, id, "Entities");
                    }
                }
            }, $"{nameof(UpgradeRuleNodeTestProperties)}");
        }

        /// <summary>
        /// Rewrites one property test in place: its discriminator, PropertyName, both values and
        /// the break condition. The caller passes the subdocument itself, so the changes appear in
        /// the parent RuleConfig without reassignment.
        /// </summary>
        internal static void UpgradePropertyTest(BsonDocument propertyTest)
        {
            // Null arrives from NumericProperty3 when it is absent or not a document.
            if (propertyTest==null) return;

            // _t must be a string here; AsString throws on an array discriminator or a missing _t.
            // A test already named TrackSightingTestProperty keeps its PropertyName untouched, so
            // only other tests get the name conversion.
            if (propertyTest.Elements.FirstOrDefault(e => e.Name == "_t").Value.AsString != "TrackSightingTestProperty")
            {
                propertyTest.Remove("_t");
                propertyTest.Add(new BsonElement("_t", "TrackSightingTestProperty"));
                // PropertyName must be a 32-bit integer here and is replaced by the RuleProperties
                // member name. An integer with no named member turns into its digits through
                // ToString.
                var propName = propertyTest.Elements.FirstOrDefault(e => e.Name == "PropertyName").Value.AsInt32;
                propertyTest.Remove("PropertyName");
                propertyTest.Add(new BsonElement("PropertyName", ((RuleProperties)propName).ToString()));
            }

            var value1 = propertyTest.Elements.FirstOrDefault(e => e.Name == "PropertyValue1").Value;
            // Only a string that parses as a double under the current culture is kept. A numeric
            // BSON value, a missing field or text such as "abc" all give 0. For example, a stored
            // double 12.5 yields 0, while the string "12.5" yields 12.5 in a culture that uses a
            // dot.
            var lower = value1 != null && value1.IsString ? double.TryParse(value1.ToString(), out double tmp1) ? tmp1 : 0 : 0;
            propertyTest.Remove("PropertyValue1");
            // Removing first leaves a single element under the new name PropertyTestLower,
            // appended at the end of the test.
            propertyTest.Add(new BsonElement("PropertyTestLower", lower));

            var value2 = propertyTest.Elements.FirstOrDefault(e => e.Name == "PropertyValue2").Value;
            // Same string-only conversion for the second value, stored as PropertyTestHigher.
            var upper = value2 != null && value2.IsString ? double.TryParse(value2.ToString(), out double tmp2) ? tmp2 : 0 : 0;
            propertyTest.Remove("PropertyValue2");
            propertyTest.Add(new BsonElement("PropertyTestHigher", upper));

            // The break condition is copied unchanged and only renamed from BreakCondition to
            // BreakingCondition.
            var breakCond = propertyTest.Elements.FirstOrDefault(e => e.Name == "BreakCondition").Value;
            propertyTest.Remove("BreakCondition");
            propertyTest.Add(new BsonElement("BreakingCondition", breakCond));

        }

    }
}
