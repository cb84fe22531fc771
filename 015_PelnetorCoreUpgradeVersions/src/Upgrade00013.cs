using System;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    /// <summary>
    /// Gives the default user accounts fixed IDs, which are found by their Name value.
    /// </summary>
    public class Upgrade00013 : UpgradeBase
    {
        public Upgrade00013() : base(new Version("4.7.0.1"), new Version(4, 2))
        {
        }

        #region Upgrade methods

        [UpgradeMethod(EntitiesCollection, 1)]
        private bool FixPermissions(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            bool success = this.RunUpgradeCommand(logger, () =>
            {
                // Update all StoredUserDetails documents of the default accounts replacing original ID with a fixed ID
                foreach (BsonValue item in GetDocumentsFromType(dbclient, EntitiesCollection, StoredUserDetailsType))
                {
                    BsonDocument itemBson = item.AsBsonDocument;

                    // Only change data that is currently in the old format
                    if (!this.CheckDocumentVersion(itemBson))
                    {
                        continue;
                    }

                    // Name must be a string; a missing or non-string Name throws and the whole
                    // command fails.
                    Guid originalId = itemBson.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;
                    string name = itemBson.Elements.SingleOrDefault(e => e.Name == "Name").Value.AsString;

                    switch (name)
                    {
                        // Each default name is already done when its _id matches the fixed ID,
                        // which makes a second run leave the document alone.
                        case "admin":
                            // If it is already correct, skip it
                            if (originalId == Guid.Parse("{94359A49-88F8-480E-819B-FFF15BDE354A}"))
                            {
                                continue;
                            }
                            SetIdRemoveOldId(itemBson, originalId, Guid.Parse("{94359A49-88F8-480E-819B-FFF15BDE354A}"));
                            break;
                        case "user":
                            if (originalId == Guid.Parse("{D1C2F38F-C9A2-4F5C-8B06-0304C72AA48E}"))
                            {
                                continue;
                            }
                            SetIdRemoveOldId(itemBson, originalId, Guid.Parse("{D1C2F38F-C9A2-4F5C-8B06-0304C72AA48E}"));
                            break;
                        case "engineer":
                            if (originalId == Guid.Parse("{1A338443-2270-4E56-AC98-0C58E55B243E}"))
                            {
                                continue;
                            }
                            SetIdRemoveOldId(itemBson, originalId, Guid.Parse("{1A338443-2270-4E56-AC98-0C58E55B243E}"));
                            break;
                        case "network.client":
                            if (originalId == Guid.Parse("{4EE41F7B-BF9F-4D81-8E21-5E67C94102CA}"))
                            {
                                continue;
                            }
                            // The network.client account is also set to read-only when it is given
                            // its fixed ID.
                            itemBson.Remove(nameof(UserGroup.ReadOnly));
                            itemBson.Add(new BsonElement(nameof(UserGroup.ReadOnly), true));
                            SetIdRemoveOldId(itemBson, originalId, Guid.Parse("{4EE41F7B-BF9F-4D81-8E21-5E67C94102CA}"));
                            break;
                        // Any other name keeps its ID and only has IsSystemEntity set to false.
                        default:
                            // Not a default account name, but should still be in an updated format for the other changes
                            itemBson.Remove(nameof(UserGroup.IsSystemEntity));
                            itemBson.Add(new BsonElement(nameof(UserGroup.IsSystemEntity), false));
                            UpdateDocument(dbclient, itemBson, originalId, EntitiesCollection);
                            break;
                    }

                    // The document is written under the new ID before the old one is deleted, so a
                    // failure in between leaves a copy rather than losing the account.
                    void SetIdRemoveOldId(BsonDocument itemBson2, Guid originalId2, Guid newId2)
                    {
                        itemBson2.Remove("_id");
                        itemBson2.Add(new BsonElement("_id", new BsonBinaryData(newId2, GuidRepresentation.Standard)));
                        UpdateDocument(dbclient, itemBson2, newId2, EntitiesCollection);

                        // Make sure that the old document Id no longer exists in the database
                        dbclient.DeleteDbObjects<Entity>(e => e.Id == originalId2, EntitiesCollection);
                    }
                }
            }, "FixPermissions");

            return success;
        }

        #endregion
    }
}
