using System;
using System.ComponentModel.Composition;
using System.Linq;
using MongoDB.Bson;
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
    public class Upgrade00020 : UpgradeBase
    {
        public Upgrade00020() : base( new Version("4.8.0.2"), new Version(4, 2))
        {
        }

        [UpgradeMethod(@"Entities", (int)UpgradeMode.SiteAndSubsiteMode, ProductModes.fSCS |
                                                                      ProductModes.fDefender)]
        bool FixAdsbClassificationList(ILogger logger, IMongoDbClient dbclient, SDK.Core.Resources.ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                foreach (var value in GetDocumentsFromType(dbclient, @"Entities", @"ADSBConfig"))
                {
                    var document = value.AsBsonDocument;
                    if (!CheckDocumentVersion(document))
                        continue;

                    // An _id holding BSON null falls back to Guid.Empty.
                    var key = document.Elements.SingleOrDefault(e => e.Name == @"_id").Value.AsNullableGuid ?? Guid.Empty;

                    // The array lives inside the document, so adding to it changes what
                    // UpdateDocument receives. The existing entries are not inspected, so the new
                    // one is added whatever the list already holds.
                    document.Elements.SingleOrDefault(element => element.Name == @"IffOverrides").Value.AsBsonArray.Add(BsonDocument.Parse("{'_t' : 'IffOverride', 'Classification' : 1,'IsFriend' : false,'Exceptions' : []}"));

                    UpdateDocument(dbclient, document, key, @"Entities");
                }
            }, nameof(FixAdsbClassificationList));
        }
    }
}
