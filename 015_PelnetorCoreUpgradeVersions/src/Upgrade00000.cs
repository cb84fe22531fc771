/*
 * Holds two data upgrades for the Entities collection, each run through RunUpgradeCommand under
 * its own method name. One removes the Overwatch entry from the value subdocument of each display
 * location in stored user settings, and writes back only documents that pass CheckDocumentVersion.
 * The other deletes Entity objects of one entity type, except for a single Id that is kept.
 */
using MongoDB.Bson;
using System;
using System.Linq;
using System.Reflection;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
  public class Upgrade00000 : UpgradeBase
  {
    public Upgrade00000()
      : base(new Version("4.1.0.0"), new Version(3, 6))
    {
    }

    #region Version Specific Methods
    [UpgradeMethod("Entities", 1, ProductModes.Overwatch)]
    private bool UpgradeUsers(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
    {
      return RunUpgradeCommand(logger, () =>
      {
        var users = GetDocumentsFromType(dbclient, "Entities", "StoredUserDetails");

        foreach (BsonValue user in users)
        {
          BsonDocument userDoc = user.AsBsonDocument;
          if (CheckDocumentVersion(userDoc))
          {
            // A BsonNull _id gives a null Guid, which falls back to Guid.Empty.
            Guid id = userDoc.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

            BsonElement settings = userDoc.Elements.SingleOrDefault(element => element.Name == "Settings");

            BsonElement displayLocations = settings.Value.AsBsonDocument.Elements.SingleOrDefault(e => e.Name == "DisplayLocations");

            // Each DisplayLocations entry is a document whose "v" element holds the settings being
            // edited; AsBsonDocument returns the nested document itself, so removing from it
            // changes userDoc directly.
            foreach (var node in displayLocations.Value.AsBsonArray)
            {
              var removeElement = node.AsBsonDocument.Elements.SingleOrDefault(e => e.Name == "v");
              removeElement.Value.AsBsonDocument.Remove("Overwatch");
            }

            UpdateDocument(dbclient, userDoc, id, "Entities");
          }
        }
      }, MethodBase.GetCurrentMethod().Name);
    }

    [UpgradeMethod("Entities", 2, ProductModes.Portal)]
    private bool FixCarriagewaySettings(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
    {
      // The filter removes every entity of the given type except the one whose Id matches the
      // second Guid.
      return RunUpgradeCommand(logger, () => dbclient.DeleteDbObjects<Entity>(
          e => e.EntityTypeId == new Guid("{252BBDC4-3F78-4E61-813C-ECC000730DBD}") &&
               e.Id != new Guid("{D0532FA8-C126-4AA8-B098-F0139991AF3E}"))
        , MethodBase.GetCurrentMethod().Name);
    }

    #endregion
  }
}
