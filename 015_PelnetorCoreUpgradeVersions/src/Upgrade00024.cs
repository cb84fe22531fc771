using System;
using System.ComponentModel.Composition;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Common.Attributes;
using Pelnetor.SDK.Common.Enums;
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
    public class Upgrade00024 : UpgradeBase
    {
        public Upgrade00024() : base( new Version("4.8.0.6"), new Version(4, 2))
        {
        }

        [UpgradeMethod(@"Entities", (int)UpgradeMode.DefaultMode, default(ProductModes))]
        bool FixHeightOffsetMode(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                foreach (var value in GetDocumentsFromType(dbclient, @"Entities", @"Camera"))
                {
                    var document = value.AsBsonDocument;
                    if (!CheckDocumentVersion(document))
                        continue;

                    // An _id holding BSON null gives Guid.Empty.
                    var key = document.Elements.SingleOrDefault(e => e.Name == @"_id").Value.AsNullableGuid ?? Guid.Empty;

                    // When no element has that name, SingleOrDefault returns a default BsonElement
                    // whose Value is null, and that is the case this test catches.
                    if (document.Elements.SingleOrDefault(element => element.Name == @"HeightOffsetMode").Value == null)
                    {
                        document.Add(new BsonElement(@"HeightOffsetMode", (int)HeightOffsetModes.HeightOffsetLocal));

                        UpdateDocument(dbclient, document, key, @"Entities");
                    }
                }
            }, nameof(FixHeightOffsetMode));
        }
    }
}
