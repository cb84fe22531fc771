/*
 * Gives each carriageway rule configuration whose UserId is 0 a new id, counting up from the
 * highest UserId already on that carriageway. Each Carriageway document from Entities that passes
 * CheckDocumentVersion is edited in place and written back whole through UpdateDocument, even when
 * none of its rules changed.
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
  public class Upgrade00001 : UpgradeBase
  {
    public Upgrade00001()
      : base(new Version("4.1.0.1"), new Version(3, 6))
    {
    }
    #region Version Specific Methods

    [UpgradeMethod("Entities", 1, ProductModes.Portal)]
    private bool FixCarriagewayRulesUserIds(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
    {
      return RunUpgradeCommand(logger, () =>
      {
        var carriageways = GetDocumentsFromType(dbclient, "Entities", "Carriageway");

        foreach (BsonValue carriageway in carriageways)
        {
          BsonDocument carriagewayDoc = carriageway.AsBsonDocument;
          if (CheckDocumentVersion(carriagewayDoc))
          {
            Guid id = carriagewayDoc.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

            BsonElement ruleConfigs = carriagewayDoc.Elements.SingleOrDefault(element => element.Name == "RuleConfigs");

            var ruleConfigArray = ruleConfigs.Value.AsBsonArray;

            //Get Highest Used UserId
            int maxId = 0;
            // The whole first pass must finish before any reassignment, so that new ids start
            // above every existing one; because maxId starts at 0, negative ids never raise it.
            foreach (var ruleConfig in ruleConfigArray)
            {
              var idElement = ruleConfig.AsBsonDocument.Elements.SingleOrDefault(e => e.Name == "UserId");
              if (idElement.Value.AsInt32 > maxId)
              {
                maxId = idElement.Value.AsInt32;
              }
            }

            //Assign new userids to rules that are set to 0
            foreach (var ruleConfig in ruleConfigArray)
            {
              BsonDocument doc = ruleConfig.AsBsonDocument;

              int userId = ruleConfig.AsBsonDocument.Elements.SingleOrDefault(e => e.Name == "UserId").Value.AsInt32;
              // Example: UserIds 3, 0, 5, 0 give maxId 5, so the zeros become 6 and 7 in array
              // order; if all are 0 they become 1, 2 and so on.
              if (userId == 0)
              {
                maxId++;
                // Removing and then re-adding moves UserId to the end of the rule document's
                // element order.
                doc.Remove("UserId");
                BsonElement newUserId = new BsonElement("UserId", new BsonInt32(maxId));
                doc.Add(newUserId);
              }

            }

            UpdateDocument(dbclient, carriagewayDoc, id, "Entities");
          }
        }
      }, MethodBase.GetCurrentMethod().Name);
    }

    #endregion
  }
}
