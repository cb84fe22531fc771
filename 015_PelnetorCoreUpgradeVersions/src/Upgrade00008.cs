/*
 * Renames the RuleData field to Data in each sighting of each track in the Tracks collection and
 * keeps the field in the same position. Tracks that pass CheckDocumentVersion are edited in place
 * and written back to Tracks rather than Entities.
 */
using MongoDB.Bson;
using System;
using System.Linq;
using System.Reflection;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
  public class Upgrade00008 : UpgradeBase
  {
    public Upgrade00008()
      : base(new Version("4.1.0.8"), new Version(3, 6))
    {
    }

    #region Version Specific Methods

    private bool UpgradeSightings(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
    {
      return RunUpgradeCommand(logger, () =>
      {
        var tracks = GetDocumentsFromType(dbclient, "Tracks");

        foreach (BsonValue track in tracks)
        {
          BsonDocument trackDoc = track.AsBsonDocument;
          if (CheckDocumentVersion(trackDoc))
          {
            Guid id = trackDoc.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

            BsonElement sightings = trackDoc.Elements.SingleOrDefault(element => element.Name == "Sightings");


            foreach (var sighting in sightings.Value.AsBsonArray)
            {
              var sightingDoc = sighting.AsBsonDocument;


              var ruleData = sightingDoc.Elements.SingleOrDefault(e => e.Name == "RuleData");

              var oldData = new BsonElement("Data", ruleData.Value);
              // Inserting at RuleData's index keeps the field order: A, RuleData, B becomes A,
              // Data, RuleData, B, and the removal below leaves A, Data, B.
              sightingDoc.InsertAt(sightingDoc.IndexOfName("RuleData"), oldData);

              sightingDoc.Remove("RuleData");

            }

            // The whole track document is written back once all its sightings have been renamed.
            UpdateDocument(dbclient, trackDoc, id, "Tracks");
          }
        }
      }, MethodBase.GetCurrentMethod().Name);
    }
    #endregion
  }
}
