/*
 * When the product runs in EmailReplication mode, forces TrackRetentionEnabled to false in the
 * Settings of each old-format StoredUserDetails document. In any other mode, or when Settings is
 * BSON null, every old-format document is still passed to UpdateDocument unchanged. A value that
 * is already false is left in place, so after this step the flag is false in EmailReplication mode
 * wherever Settings exists.
 */
using System;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00017 : UpgradeBase
    {
        public Upgrade00017() : base(new Version("4.7.0.5"), new Version(4, 2))
        {
        }

        #region Upgrade methods

        [UpgradeMethod(UpgradeBase.EntitiesCollection, 1)]
        private bool FixClearwayTrackRetention(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            bool success = this.RunUpgradeCommand(logger, () =>
            {
                // Replace TrackRetentionEnabled with false if product == Email Replication
                foreach (BsonValue item in UpgradeBase.GetDocumentsFromType(dbclient, UpgradeBase.EntitiesCollection,
                                                                            UpgradeBase.StoredUserDetailsType))
                {
                    BsonDocument itemBson = item.AsBsonDocument;

                    // Only change data that is currently in the old format
                    if (!this.CheckDocumentVersion(itemBson))
                    {
                        continue;
                    }

                    Guid originalId = itemBson.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ??
                                      Guid.Empty;
                    BsonValue settings = itemBson.Elements.SingleOrDefault(element => element.Name == "Settings")
                        .Value;

                    // If there are no Settings saved or product is not Email Replication, skip this one
                    if (settings is BsonNull || ProductAttributesUtility.ProductMode != ProductModes.EmailReplication)
                    {
                        UpdateDocument(dbclient, itemBson, originalId, UpgradeBase.EntitiesCollection);
                        continue;
                    }

                    BsonDocument settingsBson = settings.AsBsonDocument;

                    BsonElement trackRetentionEnabled =
                        settingsBson.Elements.FirstOrDefault(e => e.Name == "TrackRetentionEnabled");

                    // AsBoolean throws if TrackRetentionEnabled is not a BSON boolean.
                    if (trackRetentionEnabled.Value.AsBoolean)
                    {
                        // The true element is removed and then re-added as false, which moves it
                        // to the end of Settings.
                        settingsBson.RemoveElement(settingsBson.Elements.FirstOrDefault(e =>
                                                                                            e.Name ==
                                                                                            "TrackRetentionEnabled"));

                        BsonElement boolElement = new BsonElement("TrackRetentionEnabled", false);
                        settingsBson.Add(boolElement);
                    }

                    // Reached only in EmailReplication mode with a non-null Settings, whether or
                    // not the flag changed.
                    UpdateDocument(dbclient, itemBson, originalId, UpgradeBase.EntitiesCollection);
                }
            }, "FixClearwayTrackRetention");

            return success;
        }

        #endregion
    }
}
