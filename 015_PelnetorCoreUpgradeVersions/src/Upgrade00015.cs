/*
 * Makes sure every user group in the old format has an AllowPPIUserPresets entry in its
 * Permissions subdocument, adding it as true when it is absent. Groups that already carry the key
 * keep their value, true or false, and are not written back. Only changed groups go to
 * UpdateDocument.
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
    public class Upgrade00015 : UpgradeBase
    {
        public Upgrade00015() : base(new Version("4.7.0.3"), new Version(4, 2))
        {
        }

        #region Upgrade methods

        [UpgradeMethod(EntitiesCollection, 1)]
        private bool FixPermissions(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            bool success = this.RunUpgradeCommand(logger, () =>
            {
                // Add AllowPPIUserPresets permission to user groups that don't have it
                foreach (BsonValue item in GetDocumentsFromType(dbclient, EntitiesCollection, UserGroupType))
                {
                    BsonDocument itemBson = item.AsBsonDocument;

                    // Only change data that is currently in the old format
                    if (!this.CheckDocumentVersion(itemBson))
                    {
                        continue;
                    }

                    Guid originalId = itemBson.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ??
                                      Guid.Empty;
                    // Permissions must be a subdocument; AsBsonDocument throws for a BSON null or
                    // any other type.
                    BsonDocument permissionsBson = itemBson.Elements
                        .SingleOrDefault(element => element.Name == "Permissions").Value.AsBsonDocument;
                    // This checks only that the key is present, so an existing false is never
                    // turned into true.
                    bool allowPresetsAlreadySet = permissionsBson.Elements
                        .Any(e => e.Name == "AllowPPIUserPresets");

                    if (!allowPresetsAlreadySet)
                    {
                        // The new element is added to permissionsBson, which lives inside
                        // itemBson, so writing itemBson carries the change.
                        BsonElement element = new BsonElement("AllowPPIUserPresets", true);
                        permissionsBson.Add(element);

                        UpdateDocument(dbclient, itemBson, originalId, EntitiesCollection);
                    }
                }
            }, "FixPermissions");

            return success;
        }

        #endregion
    }
}
