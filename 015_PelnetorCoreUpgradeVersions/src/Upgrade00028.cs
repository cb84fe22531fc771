using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Common.Attributes;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Common.Extensions;
using UpgradeMode = Pelnetor.SDK.Common.Attributes.UpgradeMode;

namespace Pelnetor.Core.Upgrade.Versions
{
    [Export(typeof(IVersionUpgrade))]
    [UpgradeVersion(4, 2)]
    public class Upgrade00028 : UpgradeBase
    {
        public Upgrade00028() : base( new Version("4.10.0.1"), new Version(4, 2))
        {
        }

        [UpgradeMethod(@"Entities", (int)UpgradeMode.DefaultMode, default(ProductModes))]
        bool UpgradeTrafficAnalysis(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var taConfigs = GetDocumentsFromType(dbclient, @"Entities", @"TrafficAnalysisConfiguration");
                // ToList fixes the carriageways in a list, which the loop then searches once per
                // configuration.
                var carriageways = GetDocumentsFromType(dbclient, @"Entities", @"Carriageway")
                    .Select(d => d as BsonDocument)
                    .ToList();

                foreach (var taConfig in taConfigs)
                {
                    var document = taConfig.AsBsonDocument;
                    if (!CheckDocumentVersion(document))
                        continue;

                    var sectionsElement = document.Elements.SingleOrDefault(element => element.Name == @"Sections");
                    var configSections = sectionsElement.Value as BsonArray;
                    // A configuration without sections is skipped, and later configurations are
                    // still upgraded.
                    if (configSections == null)
                        continue;

                    var carriagewaysSectionElement = document.Elements.SingleOrDefault(e => e.Name == @"ParentId");

                    var carriagewayId = carriagewaysSectionElement.Value.AsNullableGuid ?? Guid.Empty;

                    var carriagewayDoc = carriageways.FirstOrDefault(c => c.Elements.Any(e => e.Name == @"_id" && e.Value.AsNullableGuid == carriagewayId));
                    // A missing carriageway skips only this configuration.
                    if (carriagewayDoc == null)
                        continue;

                    // sectionsElement is reused here to hold the carriageway's Sections; the
                    // configuration's own ids stay in configSections.
                    sectionsElement = carriagewayDoc.GetElement(@"Sections");
                    var sections = sectionsElement.Value.AsBsonArray;

                    var key = document.Elements.SingleOrDefault(e => e.Name == @"_id").Value.AsNullableGuid ?? Guid.Empty;

                    var newSections = new BsonArray();

                    foreach (var configSection in configSections)
                    {
                        // Each section _id is compared with the configuration's entry using
                        // BsonValue equality, and the first matching section document wins.
                        var section = sections.OfType<BsonDocument>()
                            .FirstOrDefault(s => s.Elements.Any(e => e.Name == "_id" && e.Value == configSection));

                        // An id with no matching section gets an empty-string name instead of
                        // being dropped. The new list therefore keeps one pair per original id, in
                        // the same order.
                        var name = section?.GetElement(@"Name").Value ?? BsonValue.Create( "");

                        var newSection = new BsonArray
                        {
                            configSection,
                            name
                        };

                        // Example: configuration Sections [s1, s2] with carriageway Sections
                        // [{_id: s1, Name: "North"}] becomes [[s1, "North"], [s2, ""]].
                        newSections.Add(newSection);
                    }

                    // Removing before adding keeps the document from holding two Sections
                    // elements. The rebuilt Sections becomes the document's last element.
                    document.Remove(@"Sections");
                    document.Add(new BsonElement(@"Sections", newSections));

                    UpdateDocument(dbclient, document, key, @"Entities");
                }
            }, nameof(UpgradeTrafficAnalysis));
        }
    }
}
