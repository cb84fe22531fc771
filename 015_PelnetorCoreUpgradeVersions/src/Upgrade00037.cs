/*
 * Runs two passes over Entities documents, and each skips documents that CheckDocumentVersion
 * rejects. PlaybackTrack entities get their Waypoints array renamed to Points. BreachPolyLine
 * entities get each point's flat X and Y coordinates moved into a Position subdocument with Z set
 * to 0. Each pass edits the document in memory, then saves it once with UpdateDocument.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Core.Resources;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00037 : UpgradeBase
    {
        public Upgrade00037()
            : base(new Version("4.11.0.17"), new Version(4, 2))
        { }

        [UpgradeMethod("Entities")]
        private bool UpgradePlaybackTracks(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var pbDocs = GetDocumentsFromType(dbclient, "Entities", "PlaybackTrack");
                foreach (var pbDoc in pbDocs)
                {
                    var pb = pbDoc.AsBsonDocument;
                    if (CheckDocumentVersion(pb))
                    {
                        var id = pb.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

                        // Waypoints must exist and be an array. The same array value is re-added
                        // under the new name, so its contents do not change.
                        var waypointsDoc = pb.Elements.SingleOrDefault(element => element.Name == "Waypoints").Value.AsBsonArray;

                        pb.Remove("Waypoints");
                        // Because Remove comes first and Add appends, Points ends up as the last
                        // field of the track.
                        pb.Add(new BsonElement("Points", waypointsDoc));

                        UpdateDocument(dbclient, pb, id, "Entities");

                    }
                }
            }, $"{nameof(UpgradePlaybackTracks)}");
        }

        [UpgradeMethod("Entities", 2)]
        private bool UpgradeBreachlines(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var pbDocs = GetDocumentsFromType(dbclient, "Entities", "BreachPolyLine");
                foreach (var pbDoc in pbDocs)
                {
                    var pb = pbDoc.AsBsonDocument;
                    if (CheckDocumentVersion(pb))
                    {
                        var id = pb.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

                        // Every entry of Points must be a document holding X and Y as BSON
                        // doubles. An integer coordinate makes AsDouble throw.
                        var pointsArr = pb.Elements.SingleOrDefault(element => element.Name == "Points").Value.AsBsonArray;

                        foreach(var pointDoc in pointsArr.Select(n => n.AsBsonDocument))
                        {
                            var xVal = pointDoc.Elements.FirstOrDefault(e => e.Name == "X").Value.AsDouble;
                            var yVal = pointDoc.Elements.FirstOrDefault(e => e.Name == "Y").Value.AsDouble;

                            pointDoc.Remove("Y");
                            pointDoc.Remove("X");

                            // A point with X 12.5 and Y -3 becomes Position { X 12.5, Y -3, Z 0 },
                            // appended after the point's other fields.
                            var posDoc = new BsonDocument();
                            posDoc.SetElement(new BsonElement("X", xVal));
                            posDoc.SetElement(new BsonElement("Y", yVal));
                            posDoc.SetElement(new BsonElement("Z", 0.0));

                            pointDoc.Add(new BsonElement("Position", posDoc));
                        }

                        // Saved once per breach line, after all of its points are rewritten.
                        UpdateDocument(dbclient, pb, id, "Entities");

                    }
                }
            }, $"{nameof(UpgradeBreachlines)}");
        }


    }
}
