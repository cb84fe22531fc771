/*
 * Moves each stored user's HideAreaLabel setting to the name LabelVisibility and copies the value
 * unchanged. User details from Entities that pass CheckDocumentVersion are edited in place and
 * written back.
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
  public class Upgrade00003 : UpgradeBase
  {
    public Upgrade00003()
      : base(new Version("4.1.0.3"), new Version(3, 6))
    {
    }
    #region Version Specific Methods

    [UpgradeMethod("Entities", 1, ProductModes.Overwatch)]
    private bool FixLabelVisibilityRename(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
    {
      return RunUpgradeCommand(logger, () =>
      {
        var userDetails = GetDocumentsFromType(dbclient, "Entities", "StoredUserDetails");

        foreach (BsonValue user in userDetails)
        {
          BsonDocument userDoc = user.AsBsonDocument;
          if (CheckDocumentVersion(userDoc))
          {
            Guid id = userDoc.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

            var userSettings = userDoc.Elements.SingleOrDefault(element => element.Name == "Settings").Value.AsBsonDocument;

            // BsonElement is a struct, so a missing element yields a default whose Value is null;
            // the checks below test for that null.
            var HideAreaLabel = userSettings.Elements.SingleOrDefault(e => e.Name == "HideAreaLabel").Value;

            // The value is already held above, so the old key can be removed first; it is dropped
            // in every case, even when nothing is copied.
            userSettings.Remove("HideAreaLabel");

            if (HideAreaLabel != null)
            {
              BsonValue LabelVisibility = userSettings.Elements.SingleOrDefault(e => e.Name == "LabelVisibility").Value;
              // A LabelVisibility that already exists takes precedence and is not overwritten by
              // the old value.
              if (LabelVisibility == null)
              {
                userSettings.Add(new BsonElement("LabelVisibility", HideAreaLabel));
              }
            }

            UpdateDocument(dbclient, userDoc, id, "Entities");
          }
        }
      }, MethodBase.GetCurrentMethod().Name);
    }

    #endregion
  }
}
