/*
 * Resets the Hide flag to false in the Ui subdocument of each HeightMap entity that has one.
 * Height maps from Entities that pass CheckDocumentVersion are edited in place; those without Ui
 * are skipped and not written back.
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
  public class Upgrade00005 : UpgradeBase
  {
    public Upgrade00005()
      : base(new Version("4.1.0.5"), new Version(3, 6))
    {
    }
    #region Version Specific Methods

    [UpgradeMethod("Entities", 1, ProductModes.Overwatch)]
    private bool FixHeightMapVisibility(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
    {
      return RunUpgradeCommand(logger, () =>
      {
        var heightMaps = GetDocumentsFromType(dbclient, "Entities", "HeightMap");

        foreach (BsonValue heightMap in heightMaps)
        {
          BsonDocument heightMapDoc = heightMap.AsBsonDocument;
          if (CheckDocumentVersion(heightMapDoc))
          {
            Guid id = heightMapDoc.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

            // A missing Ui element has a null Value, and the null-conditional operator turns that
            // into a null document instead of an exception.
            BsonDocument heightMapUiDoc = heightMapDoc.Elements.SingleOrDefault(element => element.Name == "Ui").Value?.AsBsonDocument;

            if (heightMapUiDoc != null)
            {
              // Removing and then adding sets Hide whether or not it existed, and places it last
              // in the Ui document.
              heightMapUiDoc.Remove("Hide");
              heightMapUiDoc.Add(new BsonElement("Hide", new BsonBoolean(false)));

              UpdateDocument(dbclient, heightMapDoc, id, "Entities");
            }
          }
        }
      }, MethodBase.GetCurrentMethod().Name);
    }


    #endregion
  }
}
