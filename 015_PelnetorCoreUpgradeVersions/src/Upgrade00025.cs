using System;
using System.ComponentModel.Composition;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Common.Attributes;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Core.Resources;
using UpgradeMode = Pelnetor.SDK.Common.Attributes.UpgradeMode;

namespace Pelnetor.Core.Upgrade.Versions
{
    [Export(typeof(IVersionUpgrade))]
    [UpgradeVersion(4, 2)]
    public class Upgrade00025 : UpgradeBase
    {
        public Upgrade00025() : base( new Version("4.8.0.7"), new Version(4, 2))
        {
        }

        [UpgradeMethod(@"Entities", (int)UpgradeMode.SiteMode, default(ProductModes))]
        bool FixPermisions(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                foreach (var value in GetDocumentsFromType(dbclient, @"Entities", @"UserGroup"))
                {
                    var document = value.AsBsonDocument;
                    if (!CheckDocumentVersion(document))
                        continue;

                    var key = document.Elements.SingleOrDefault(e => e.Name == @"_id").Value.AsNullableGuid ?? Guid.Empty;
                    // Role is read before the permission check, so every document passing
                    // CheckDocumentVersion needs an Int32 Role, even one that already has
                    // AllowUIPause. AsInt32 does not convert other BSON types.
                    var role = (UserRole)document.Elements.SingleOrDefault(element => element.Name == @"Role").Value.AsInt32;
                    
                    var permissions = document.Elements.SingleOrDefault(element => element.Name == @"Permissions").Value.AsBsonDocument;
                    // An existing AllowUIPause is never overwritten, and such a document is not
                    // saved again.
                    if (!permissions.Elements.Any(e => e.Name == @"AllowUIPause"))
                    {
                        // Example: a group with Role Administrator gets true; any other role value
                        // gets false.
                        var newElement = new BsonElement(@"AllowUIPause", role == UserRole.Administrator);
                        permissions.Add(newElement);

                        UpdateDocument(dbclient, document, key, @"Entities");
                    }
                }
            }, nameof(FixPermisions));
        }
    }
}
