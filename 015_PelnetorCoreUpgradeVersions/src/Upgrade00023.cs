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
    public class Upgrade00023 : UpgradeBase
    {
        public Upgrade00023() : base( new Version("4.8.0.5"), new Version(4, 2))
        {
        }

        [UpgradeMethod(@"Entities", (int)UpgradeMode.SiteMode, default(ProductModes))]
        bool FixPiPSettings(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                foreach (var value in GetDocumentsFromType(dbclient, @"Entities", @"StoredUserDetails"))
                {
                    var document = value.AsBsonDocument;
                    if (!CheckDocumentVersion(document))
                        continue;

                    var key = document.Elements.SingleOrDefault(e => e.Name == @"_id").Value.AsNullableGuid ?? Guid.Empty;                    
                    // This holds the element's value, not the element. A Settings holding BSON
                    // null is skipped, so AsBsonDocument below is never called on it.
                    var settingsElement = document.Elements.SingleOrDefault(element => element.Name == @"Settings").Value;
                    if (!(settingsElement is BsonNull))
                    {
                        // Settings is edited in place inside the document, so the saved document
                        // no longer carries PiPSettings. The write happens even when PiPSettings
                        // was not there.
                        settingsElement.AsBsonDocument.Remove(@"PiPSettings");

                        UpdateDocument(dbclient, document, key, @"Entities");
                    }
                }
            }, nameof(FixPiPSettings));
        }

        /// <summary>
        /// This method is marked for client mode, while FixPiPSettings is marked for site mode.
        /// </summary>
        [UpgradeMethod(@"Entities", (int)UpgradeMode.ClientMode, default(ProductModes))]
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
                    
                    var permissions = document.Elements.SingleOrDefault(element => element.Name == @"Permissions").Value.AsBsonDocument;
                    // Only a missing flag is added. An existing value, true or false, is kept and
                    // that document is not rewritten, so a second run changes nothing.
                    if (!permissions.Elements.Any(e => e.Name == @"AllowViewerPinning"))
                    {
                        var newElement = new BsonElement(@"AllowViewerPinning", true);
                        permissions.Add(newElement);

                        UpdateDocument(dbclient, document, key, @"Entities");
                    }
                }
            }, nameof(FixPermisions));
        }
    }
}
