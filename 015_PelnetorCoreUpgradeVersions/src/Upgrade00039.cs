/*
 * Converts the boolean ShowHistoryWhenTrackSelected setting of UserDetails entities to an integer,
 * 1 or 0. Only users whose setting was present are saved.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Core.Resources;
using System.Linq;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00039 : UpgradeBase
    {
        public Upgrade00039()
            : base(new Version("4.11.0.19"), new Version(4, 2))
        { }

        [UpgradeMethod("Entities")]
        private bool UpgradeUserSettings(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var usersDoc = GetDocumentsFromType(dbclient, "Entities", "UserDetails");
                foreach (var userDoc in usersDoc)
                {
                    var user = userDoc.AsBsonDocument;
                    if (CheckDocumentVersion(user))
                    {
                        var id = user.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;
                        var settingsDoc = user.Elements.SingleOrDefault(element => element.Name == "Settings");
                        // Users whose Settings is BSON null are skipped. Otherwise Settings must
                        // be a document.
                        if (settingsDoc.Value.IsBsonNull == false)
                        {
                            var settings = settingsDoc.Value.AsBsonDocument;

                            var existingOverlayEnabledElem = settings.Elements.FirstOrDefault(e => e.Name == "ShowHistoryWhenTrackSelected");
                            // A default BsonElement, returned when the name is absent, has a null
                            // Value, so this tests whether the setting exists.
                            if (existingOverlayEnabledElem.Value != null)
                            {
                                //it exists so store it and delete it
                                var HistoryWhenSelected = existingOverlayEnabledElem.Value.AsBoolean;
                                settings.Remove("ShowHistoryWhenTrackSelected");
                                // The stored value must be a BSON boolean, or AsBoolean throws.
                                // True becomes 1 and false becomes 0, re-added at the end of
                                // Settings.
                                settings.Add(HistoryWhenSelected ? new BsonElement("ShowHistoryWhenTrackSelected", 1) : new BsonElement("ShowHistoryWhenTrackSelected", 0));
                                UpdateDocument(dbclient, user, id, "Entities");
                            }
                        }
                    }
                }
            }, $"{nameof(UpgradeUserSettings)}");
        }
    }
}
