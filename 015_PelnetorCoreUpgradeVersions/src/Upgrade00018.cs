/*
 * Gives every tag in each old-format TagConfig document an ApplySeverity boolean, taken from
 * whether the tag's ThreatType is set. A ThreatType that is missing or BSON null becomes Int32 0,
 * with ApplySeverity false. Any other ThreatType is kept, with ApplySeverity true. Each document
 * is written back once, after all its tags are processed.
 */
using System;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00018 : UpgradeBase
    {
        public Upgrade00018() : base(new Version("4.8.0.0"), new Version(4, 2))
        {
        }

        #region Upgrade methods

        [UpgradeMethod(EntitiesCollection, 1)]
        private bool FixTagConfig(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            bool success = RunUpgradeCommand(logger, () =>
            {
                // Add ApplySeverity property to all existing tags
                foreach (BsonValue item in GetDocumentsFromType(dbclient,
                                                                EntitiesCollection,
                                                                TagConfigType))
                {
                    BsonDocument itemBson = item.AsBsonDocument;

                    // Only change data that is currently in the old format
                    if (!CheckDocumentVersion(itemBson))
                    {
                        continue;
                    }

                    Guid originalId = itemBson.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ??
                                      Guid.Empty;
                    // Tags must be an array of documents; AsBsonArray throws otherwise.
                    BsonElement tags = itemBson.Elements.SingleOrDefault(element => element.Name == "Tags");

                    foreach (BsonValue tag in tags.Value.AsBsonArray)
                    {
                        BsonDocument tagBson = tag.AsBsonDocument;
                        // A missing ThreatType gives a default element whose Value is null, which
                        // the null check below catches.
                        BsonValue threatTypeBson = tagBson.Elements
                            .SingleOrDefault(element => element.Name == "ThreatType").Value;

                        // Any existing ApplySeverity is cleared first, so running this again on a
                        // document replaces the value instead of adding a second element.
                        tagBson.Remove("ApplySeverity");

                        // Example: ThreatType 3 keeps 3 and gets ApplySeverity true; ThreatType
                        // null becomes 0 with ApplySeverity false.
                        if (threatTypeBson is null || threatTypeBson.IsBsonNull)
                        {
                            tagBson.Remove("ThreatType");
                            tagBson.Add(new BsonElement("ThreatType", new BsonInt32(0)));
                            tagBson.Add(new BsonElement("ApplySeverity", new BsonBoolean(false)));
                        }
                        else
                        {
                            tagBson.Add(new BsonElement("ApplySeverity", new BsonBoolean(true)));
                        }
                    }

                    // The tag documents are the same objects held inside itemBson, so writing it
                    // stores all the tag changes.
                    UpdateDocument(dbclient, itemBson, originalId, EntitiesCollection);
                }
            }, "FixTagConfig");

            return success;
        }

        #endregion
    }
}
