/*
 * Adds CountAllSightings = true where SensorSelection equals 1 and CountAllSightings is absent.
 * The first pass does this in the Settings subdocument of each Carriageway document, and the
 * second at the top level of each CarriagewaySettings document in the Entities collection.
 * Documents that CheckDocumentVersion rejects are skipped; every other one is written back by its
 * _id, changed or not. An existing CountAllSightings, even false, is left as it is.
 */
using System;
using System.Linq;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using MongoDB.Bson;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00042 : UpgradeBase
    {
        public Upgrade00042() : base(new Version("4.11.0.22"), new Version("4.2")) { }

        [UpgradeMethod("Entities", 1, ProductModes.Speeds)]
        bool EnsureCountAllSightingsIsSetIfSensorAllocationSetToNearest(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                #region Carriageway
                var docs = GetDocumentsFromType(dbclient, "Entities", "Carriageway");

                foreach (var doc in docs)
                {
                    var carriageway = doc.AsBsonDocument;

                    if (!CheckDocumentVersion(carriageway))
                    {
                        continue;
                    }

                    // An _id stored as BSON null falls back to Guid.Empty for the write below.
                    var id = carriageway.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ??
                             Guid.Empty;

                    var settings = carriageway.Elements.SingleOrDefault(element => element.Name == "Settings")
                        .Value.AsBsonDocument;

                    // GetElement needs SensorSelection to be present, and AsInt32 needs it stored
                    // as a 32-bit integer.
                    var sensorSelection = settings.GetElement("SensorSelection");

                    if (sensorSelection.Value.AsInt32 == 1 &&
                        settings.Elements.All(e => e.Name != "CountAllSightings"))
                    {
                        // Settings is a subdocument of the carriageway, so adding to it changes
                        // the carriageway document that is written below.
                        settings.Add(new BsonElement("CountAllSightings", new BsonBoolean(true)));

                    }

                    UpdateDocument(dbclient, carriageway, id, "Entities");

                }
                #endregion Carriageway

                #region Default Carriageway Settings
                var docs2 = GetDocumentsFromType(dbclient, "Entities", "CarriagewaySettings");

                foreach (var doc in docs2)
                {
                    // Here the variable holds a CarriagewaySettings document, whose
                    // SensorSelection and CountAllSightings sit at its top level rather than under
                    // Settings.
                    var carriageway = doc.AsBsonDocument;

                    if (!CheckDocumentVersion(carriageway))
                    {
                        continue;
                    }

                    var id = carriageway.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ??
                             Guid.Empty;

                    var sensorSelection = carriageway.GetElement("SensorSelection");

                    if (sensorSelection.Value.AsInt32 == 1 &&
                        carriageway.Elements.All(e => e.Name != "CountAllSightings"))
                    {
                        carriageway.Add(new BsonElement("CountAllSightings", new BsonBoolean(true)));
                    }

                    UpdateDocument(dbclient, carriageway, id, "Entities");

                }
                #endregion Default Carriageway Settings

            }, nameof(EnsureCountAllSightingsIsSetIfSensorAllocationSetToNearest));
        }
    }
}
