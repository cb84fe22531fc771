/*
 * Sets AllowLayerVisibilityToggle to true on each user permission entry whose Role is 2, in
 * PermissionSettings entities. Each settings document that passes CheckDocumentVersion is edited
 * in place and written back, even when no entry has that role.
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
  public class Upgrade00006 : UpgradeBase
  {
    public Upgrade00006()
      : base(new Version("4.1.0.6"), new Version(3, 6))
    {
    }

    #region Version Specific Methods

    /// <summary>
    /// updates permisions for existing users with singleUserPermisions
    /// </summary>
    /// <returns></returns>
    [UpgradeMethod("Entities", 1, ProductModes.Overwatch)]
    private bool FixPermisions(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
    {
      return RunUpgradeCommand(logger, () =>
      {
        var singleUsers = GetDocumentsFromType(dbclient, "Entities", "PermissionSettings");

        foreach (BsonValue userDetail in singleUsers)
        {
          BsonDocument singleDoc = userDetail.AsBsonDocument;
          if (CheckDocumentVersion(singleDoc))
          {
            Guid id = singleDoc.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

            BsonElement permissions = singleDoc.Elements.SingleOrDefault(element => element.Name == "UserPermissions");

            foreach (BsonValue userPermission in permissions.Value.AsBsonArray)
            {
              BsonDocument userActionSettings = userPermission.AsBsonDocument;

              // Role must be stored as a 32-bit integer; a missing element or another BSON type
              // makes this line throw, and the exception leaves the lambda passed to
              // RunUpgradeCommand.
              if (userActionSettings.Elements.SingleOrDefault(element => element.Name == "Role").Value.AsInt32 == 2)
              {
                // Removing and then adding sets the flag to true whether it was absent, false or
                // already true, and moves it to the end of the entry.
                userActionSettings.Remove("AllowLayerVisibilityToggle");
                userActionSettings.Add(new BsonElement("AllowLayerVisibilityToggle", new BsonBoolean(true)));
              }
            }
            UpdateDocument(dbclient, singleDoc, id, "Entities");
          }
        }

      }, MethodBase.GetCurrentMethod().Name);
    }
    #endregion
  }
}
