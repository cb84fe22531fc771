using System;
using System.ComponentModel.Composition;
using System.Linq;
using Pelnetor.SDK.Common.Attributes;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using UpgradeMode = Pelnetor.SDK.Common.Attributes.UpgradeMode;

namespace Pelnetor.Core.Upgrade.Versions
{
    [Export(typeof(IVersionUpgrade))]
    [UpgradeVersion(4, 2)]
    public class Upgrade00019 : UpgradeBase
    {
        public Upgrade00019() : base( new Version("4.8.0.1"), new Version(4, 2))
        {
        }

        [UpgradeMethod(@"Entities", (int)UpgradeMode.SiteAndSubsiteMode, ProductModes.fSCS |
                                                                      ProductModes.fDefender)]
        bool FixRuleClassificationNodes(ILogger logger, IMongoDbClient dbclient, SDK.Core.Resources.ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                foreach (var value in GetDocumentsFromType(dbclient, @"Entities", @"SecurityRuleConfig"))
                {
                    var document = value.AsBsonDocument;
                    if (!CheckDocumentVersion(document))
                        continue;

                    // An _id holding BSON null gives Guid.Empty; the key goes to UpdateDocument
                    // with the document.
                    var key = document.Elements.SingleOrDefault(e => e.Name == @"_id").Value.AsNullableGuid ?? Guid.Empty;

                    foreach (var node in document.Elements.SingleOrDefault(element => element.Name == @"Nodes").Value.AsBsonArray.Select(n => n.AsBsonDocument)
                        .Where(n => IsDocumentOfType(n, "RuleActionAlarm")))
                    {
                        // Each node is the same BsonDocument held in the Nodes array, so removing
                        // here changes the document written below.
                        node.Remove("UserNotification");
                    }
                    // This runs for every document that passed CheckDocumentVersion, even one with
                    // no alarm nodes.
                    UpdateDocument(dbclient, document, key, @"Entities");
                }
            }, nameof(FixRuleClassificationNodes));
        }
    }
}
