/*
 * Turns negative RequiredTravel distances in carriageway rule configurations into positive ones
 * and gives those rules a RequiredTravelDirection of 2. Carriageway documents from Entities that
 * pass CheckDocumentVersion are edited in place and always written back, whether or not any rule
 * changed.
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
  public class Upgrade00002 : UpgradeBase
  {
    public Upgrade00002()
      : base(new Version("4.1.0.2"), new Version(3, 6))
    {
    }
    #region Version Specific Methods

    [UpgradeMethod("Entities", 1, ProductModes.Portal)]
    private bool FixCarriagewayRulesNegativeDistanceTravelled(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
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

            foreach (var ruleConfig in ruleConfigArray)
            {
              // RequiredTravel is read with AsDouble, so each rule configuration is expected to
              // store it as a BSON double.
              BsonElement requiredTravel = ruleConfig.AsBsonDocument.Elements.SingleOrDefault(e => e.Name == "RequiredTravel");

              // Zero and positive values are left alone; for example, -12.5 becomes 12.5 with
              // direction 2.
              if (requiredTravel.Value.AsDouble < 0)
              {
                double newRequiredTravel = requiredTravel.Value.AsDouble * -1.0;

                BsonDocument ruleConfigDocument = ruleConfig.AsBsonDocument;
                BsonElement newRequiredTravelElement = new BsonElement("RequiredTravel", new BsonDouble(newRequiredTravel));
                BsonElement newRequiredTravelDirectionElement = new BsonElement("RequiredTravelDirection", new BsonInt32(2));

                // SetElement replaces an element of the same name where it stands, or appends it
                // when there is none, so a missing RequiredTravelDirection gets added.
                ruleConfigDocument.SetElement(newRequiredTravelElement);
                ruleConfigDocument.SetElement(newRequiredTravelDirectionElement);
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
