/*
 * Moves user map settings to generic names inside each old-format StoredUserDetails document. The
 * two booleans OpenStreetMapEnabled and GoogleMapEnabled become a single BackgroundMapType,
 * OpenStreetMapTidy becomes MapTidy, and each DisplayLocations entry's OpenStreetMapOpacity
 * becomes MapOpacity. Each renamed value is removed and then appended under its new name.
 * Documents whose Settings is BSON null are still passed to UpdateDocument, unchanged.
 */
using System;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00016 : UpgradeBase
    {
        public Upgrade00016() : base(new Version("4.7.0.4"), new Version(4, 2))
        {
        }

        #region Upgrade methods

        [UpgradeMethod(EntitiesCollection, 1)]
        private bool FixOpenStreetMap(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            bool success = this.RunUpgradeCommand(logger, () =>
            {
                // Replace OpenStreetMapEnabled with BackgroundMapType
                foreach (BsonValue item in GetDocumentsFromType(dbclient, EntitiesCollection,
                                                                StoredUserDetailsType))
                {
                    var itemBson = item.AsBsonDocument;

                    // Only change data that is currently in the old format
                    if (!this.CheckDocumentVersion(itemBson))
                    {
                        continue;
                    }

                    Guid originalId = itemBson.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ??
                                      Guid.Empty;
                    // Settings is read as a plain BsonValue so that a BSON null can be told apart
                    // before it is cast to a document.
                    BsonValue settings = itemBson.Elements.SingleOrDefault(element => element.Name == "Settings")
                        .Value;

                    // If there are no Settings saved, skip this one
                    if (settings is BsonNull)
                    {
                        UpdateDocument(dbclient, itemBson, originalId, EntitiesCollection);
                        continue;
                    }

                    var settingsBson = settings.AsBsonDocument;

                    var openStreetProp = settingsBson.Elements.FirstOrDefault(e => e.Name == "OpenStreetMapEnabled");
                    // A true flag removes any existing BackgroundMapType first, so the document
                    // never holds two elements with that name.
                    if (openStreetProp.Value.AsBoolean)
                    {
                        settingsBson.RemoveElement(settingsBson.Elements.FirstOrDefault(e =>
                                                                                            e.Name ==
                                                                                            "BackgroundMapType"));

                        var backgroundMapElement = new BsonElement("BackgroundMapType",
                                                                   BackgroundMapType.OpenStreetMap);
                        settingsBson.Add(backgroundMapElement);
                    }

                    // OpenStreetMapEnabled is removed whatever its value was.
                    settingsBson.RemoveElement(openStreetProp);

                    var googleMapProp = settingsBson.Elements.FirstOrDefault(e => e.Name == "GoogleMapEnabled");
                    // This runs after the OpenStreetMap step and removes whatever it set. For
                    // example, with OpenStreetMapEnabled true and GoogleMapEnabled true,
                    // BackgroundMapType ends as GoogleMap. With both false, no BackgroundMapType
                    // is written. The null test passes over a GoogleMapEnabled that is missing.
                    if (googleMapProp.Value != null && googleMapProp.Value.AsBoolean)
                    {
                        settingsBson.RemoveElement(settingsBson.Elements.FirstOrDefault(e =>
                                                                                            e.Name ==
                                                                                            "BackgroundMapType"));

                        var backgroundMapElement = new BsonElement("BackgroundMapType",
                                                                   BackgroundMapType.GoogleMap);
                        settingsBson.Add(backgroundMapElement);
                    }

                    settingsBson.RemoveElement(googleMapProp);

                    // Use only one property for open street and google maps tidy display
                    var osmTidy = settingsBson.Elements.FirstOrDefault(e => e.Name == "OpenStreetMapTidy");
                    // The tidy value is carried over as is, whatever its BSON type, under MapTidy.
                    settingsBson.RemoveElement(osmTidy);
                    var genericOsmTidy = new BsonElement("MapTidy", osmTidy.Value);
                    settingsBson.Add(genericOsmTidy);

                    // Match OSM display locations opacity with the generic Map opacity
                    BsonElement displayLocations = settingsBson.Elements
                        .SingleOrDefault(e => e.Name == "DisplayLocations");
                    // DisplayLocations must be an array whose entries each have a "v" subdocument.
                    foreach (BsonValue location in displayLocations.Value.AsBsonArray)
                    {
                        BsonDocument itemBson2 = location.AsBsonDocument;
                        BsonDocument valueBson = itemBson2.Elements
                            .SingleOrDefault(e => e.Name == "v").Value.AsBsonDocument;

                        BsonElement osmOpacity =
                            valueBson.Elements.FirstOrDefault(e => e.Name == "OpenStreetMapOpacity");

                        // Only the opacity key is renamed; the value is moved across unchanged.
                        valueBson.RemoveElement(osmOpacity);
                        valueBson.Add(new BsonElement("MapOpacity", osmOpacity.Value));
                    }

                    // The whole document, including the nested Settings edits, is written once at
                    // the end.
                    UpdateDocument(dbclient, itemBson, originalId, EntitiesCollection);
                }
            }, "FixOpenStreetMap");

            return success;
        }

        #endregion
    }
}
