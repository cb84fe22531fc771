/*
 * Converts stored break conditions in carriageway rule configurations from sequential codes to
 * single-bit values. For each rule it rewrites BreakingCondition on the rule itself and
 * BreakCondition inside both NumericProperty1 and NumericProperty2, all through
 * GetNewBreakingCondition. Carriageway documents from Entities that pass CheckDocumentVersion are
 * edited in place and written back.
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
  public class Upgrade00004 : UpgradeBase
  {
    public Upgrade00004()
      : base(new Version("4.1.0.4"), new Version(3, 6))
    {
    }
    #region Version Specific Methods

    [UpgradeMethod("Entities", 1, ProductModes.Portal)]
    private bool FixHighwaysRulesNumericConditions(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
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
              var ruleConfigDoc = ruleConfig.AsBsonDocument;

              // The old value is read before it is removed and is then added again under the same
              // name, which moves the field to the end of the document's element order.
              BsonElement breakCondition = ruleConfig.AsBsonDocument.Elements.SingleOrDefault(e => e.Name == "BreakingCondition");
              ruleConfigDoc.Remove("BreakingCondition");

              BsonElement newBreakCondition = new BsonElement("BreakingCondition", new BsonInt32(GetNewBreakingCondition(breakCondition.Value.AsInt32)));
              ruleConfigDoc.Add(newBreakCondition);


              // Unlike the other lookups, FirstOrDefault takes the first element when the name is
              // repeated; NumericProperty1 and NumericProperty2 must exist and be documents for
              // AsBsonDocument to succeed.
              var numericProperty1 = ruleConfigDoc.Elements.FirstOrDefault(e => e.Name == "NumericProperty1").Value.AsBsonDocument;

              // The nested field is named BreakCondition, not BreakingCondition as on the rule.
              breakCondition = numericProperty1.Elements.SingleOrDefault(e => e.Name == "BreakCondition");
              numericProperty1.Remove("BreakCondition");
              numericProperty1.Add(new BsonElement("BreakCondition", new BsonInt32(GetNewBreakingCondition(breakCondition.Value.AsInt32))));

              var numericProperty2 = ruleConfigDoc.Elements.FirstOrDefault(e => e.Name == "NumericProperty2").Value.AsBsonDocument;

              breakCondition = numericProperty2.Elements.SingleOrDefault(e => e.Name == "BreakCondition");
              numericProperty2.Remove("BreakCondition");
              numericProperty2.Add(new BsonElement("BreakCondition", new BsonInt32(GetNewBreakingCondition(breakCondition.Value.AsInt32))));

            }

            UpdateDocument(dbclient, carriagewayDoc, id, "Entities");
          }
        }
      }, MethodBase.GetCurrentMethod().Name);
    }

    /// <summary>
    /// Maps codes 0 to 7 to the power of two given by 1 shifted left by the code, so 0 gives 1, 3
    /// gives 8 and 7 gives 128; any other value, including a negative one, keeps the initial 0.
    /// </summary>
    private static int GetNewBreakingCondition(int value)
    {
      int newValue = 0;
      // The mapping works on whatever value is stored, so a value that was already converted would
      // be mapped again, for example 2 to 4.
      switch (value)
      {
        case 0:
          newValue = 1;
          break;
        case 1:
          newValue = 2;
          break;
        case 2:
          newValue = 4;
          break;
        case 3:
          newValue = 8;
          break;
        case 4:
          newValue = 16;
          break;
        case 5:
          newValue = 32;
          break;
        case 6:
          newValue = 64;
          break;
        case 7:
          newValue = 128;
          break;
      }
      return newValue;
    }

    #endregion
  }
}
