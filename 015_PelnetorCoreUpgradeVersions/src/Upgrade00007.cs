/*
 * Removes the MJPEGOutputEnabled entry from the value subdocument of each display location in
 * stored user settings, in the same way Upgrade00000 removes Overwatch. User details from Entities
 * that pass CheckDocumentVersion are edited in place and written back.
 */
using MongoDB.Bson;
using System;
using System.Linq;
using System.Reflection;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
  public class Upgrade00007 : UpgradeBase
  {
    public Upgrade00007()
      : base(new Version("4.1.0.7"), new Version(3, 6))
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
            // A BsonNull _id yields Guid.Empty through the null-coalescing fallback.
            Guid id = userDoc.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

            BsonElement settings = userDoc.Elements.SingleOrDefault(element => element.Name == "Settings");

            BsonElement displayLocations = settings.Value.AsBsonDocument.Elements.SingleOrDefault(e => e.Name == "DisplayLocations");

            // Each entry's "v" element must be a document; Remove does nothing when
            // MJPEGOutputEnabled is absent, so entries without the key stay as they were.
            foreach (var node in displayLocations.Value.AsBsonArray)
            {
              var removeElement = node.AsBsonDocument.Elements.SingleOrDefault(e => e.Name == "v");
              removeElement.Value.AsBsonDocument.Remove("MJPEGOutputEnabled");
            }

            UpdateDocument(dbclient, userDoc, id, "Entities");
          }
        }
      }, MethodBase.GetCurrentMethod().Name);
    }
    #endregion
  }
}
