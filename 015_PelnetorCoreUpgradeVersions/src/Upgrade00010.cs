/*
 * Converts stored classification codes in Entities documents to a new bit-flag encoding, with one
 * attribute-tagged method per document type. Each method hands a lambda to RunUpgradeCommand
 * together with a step name. The lambda pulls documents of its type with GetDocumentsFromType and
 * skips any that CheckDocumentVersion rejects. It rewrites each classification field in place
 * through GetNewClassification and saves the whole document back with UpdateDocument under its
 * _id. The attribute gives each method the collection, a sequence number from 1 to 8 and a product
 * mode; the methods share nothing but the database they write to.
 */
namespace Pelnetor.Core.Upgrade.Versions
{
	using System;
	using System.Linq;
	using MongoDB.Bson;

	// Pelnetor API Using Directives
	using Pelnetor.SDK.Data.MongoDb.Interfaces;
	using Pelnetor.SDK.Interfaces.Attributes;
	using Pelnetor.SDK.Interfaces.Interfaces;
	using Pelnetor.SDK.Core.Resources;

	public class Upgrade00010 : UpgradeBase
    {
        public Upgrade00010() : base(new Version("4.1.0.10"), new Version(4,0))
        {
        }

        /// <summary>
        /// Rewrites the ClassificationType integer inside the Behaviour subdocument of each
        /// CameraGroup document. Behaviour is a single document, not an array, so one value changes
        /// per group. The unclassified flag is always false here, so for example 4 becomes 8.
        /// </summary>
        [UpgradeMethod("Entities", 1u, ProductModes.AutoDetect)]
        private bool FixCameraBehaviours(
            ILogger logger,
            IMongoDbClient dbclient,
            ILanguageResourceManager lrm)
        {
            // The body runs inside RunUpgradeCommand, which gets the logger and the step name
            // given last, and that call's bool result is this method's result; every method below
            // follows the same pattern.
            return this.RunUpgradeCommand(
                logger,
                () =>
                {
                    // GetDocumentsFromType is given the collection name and a type name, and each
                    // returned document is handled on its own, so a skipped document does not stop
                    // the loop.
                    foreach (BsonValue bson in UpgradeBase.GetDocumentsFromType(dbclient, "Entities", "CameraGroup"))
                    {
                        var document = bson.AsBsonDocument;
                        // Documents that fail CheckDocumentVersion are left unchanged and are not
                        // written back.
                        if (!CheckDocumentVersion(document)) continue;
                        // An _id stored as BSON null gives a null Guid, which falls back to
                        // Guid.Empty before it reaches UpdateDocument.
                        var documentGuid = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;
                        // behaviour is the same subdocument object held inside document, so the
                        // edits below change document itself and are saved by UpdateDocument.
                        var behaviour = document.Elements.SingleOrDefault(element => element.Name == "Behaviour").Value.AsBsonDocument;
                        var oldValue = behaviour.Elements.SingleOrDefault(e => e.Name == "ClassificationType").Value.AsInt32;
                        // Removing and re-adding the element, instead of setting it, moves
                        // ClassificationType to the end of the subdocument's element order; the
                        // old value was already read, so nothing is lost.
                        behaviour.Remove("ClassificationType");
                        var newElement = new BsonElement("ClassificationType", new BsonInt32(GetNewClassification((int)oldValue, false)));
                        behaviour.Add(newElement);
                        // UpdateDocument receives the whole modified document with its _id and the
                        // collection name.
                        UpdateDocument(dbclient, document, documentGuid, "Entities");
                    }
                },
                "FixCameraBehaviours");
        }

        /// <summary>
        /// Remaps the Classification field of each entry in a Camera document's
        /// ClassificationZoomFactors array, with the unclassified flag off.
        /// </summary>
        [UpgradeMethod("Entities", 2u, ProductModes.AutoDetect)]
        private bool FixCameraZoomClassifications(
            ILogger logger,
            IMongoDbClient dbclient,
            ILanguageResourceManager lrm)
        {
            return this.RunUpgradeCommand(
                logger,
                () =>
                {
                    foreach (BsonValue bson in UpgradeBase.GetDocumentsFromType(dbclient, "Entities", "Camera"))
                    {
                        var document = bson.AsBsonDocument;
                        if (CheckDocumentVersion(document))
                        {
                            var documentGuid = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;
                            // SingleOrDefault returns a default BsonElement when no
                            // ClassificationZoomFactors element exists; its Value is then null,
                            // and the check below turns that into skipping the document with no
                            // write.
                            var behaviours = document.Elements.SingleOrDefault( element=>element.Name == "ClassificationZoomFactors" ).Value;
                            if (behaviours != null)
                            {
                                // Select is lazy but yields the array's own BsonDocument entries,
                                // so changing item changes the array inside document.
                                var target = behaviours.AsBsonArray.Select(n => n.AsBsonDocument);
                                foreach (var item in target)
                                {
                                    var oldValue = item.Elements.SingleOrDefault(e => e.Name == "Classification").Value.AsInt32;
                                    item.Remove("Classification");
                                    var newElement = new BsonElement("Classification", new BsonInt32(GetNewClassification((int)oldValue, false)));
                                    item.Add(newElement);
                                }

                                // The write happens once per camera, after all entries are
                                // remapped, and only when the array exists.
                                UpdateDocument(dbclient, document, documentGuid, "Entities");
                            }

                        }
                    }
                },
                "FixCameraZoomClassifications");
        }

        /// <summary>
        /// Remaps ModelType, not Classification, in each entry of the Models array of
        /// ClassificationConfigurations documents, using the same mapping with the unclassified
        /// flag off.
        /// </summary>
        [UpgradeMethod("Entities", 3u, ProductModes.AutoDetect)]
        private bool FixClassificationConfigClassifications(
            ILogger logger,
            IMongoDbClient dbclient,
            ILanguageResourceManager lrm)
        {
            return this.RunUpgradeCommand(
                logger,
                () =>
                {
                    foreach (BsonValue bson in UpgradeBase.GetDocumentsFromType(
                                 dbclient,
                                 "Entities",
                                 "ClassificationConfigurations"))
                    {
                        var document = bson.AsBsonDocument;
                        if (!CheckDocumentVersion(document))
                        {
                            continue;
                        }

                        var documentGuid = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid
                                           ?? Guid.Empty;
                        var models = document.Elements.SingleOrDefault( element => element.Name == "Models" ).Value.AsBsonArray;
                        var targets = models.Select(n => n.AsBsonDocument);
                        foreach (var target in targets)
                        {
                            // ModelType gets the same mapping as the classification codes, so for
                            // example 1 becomes 2.
                            var oldValue = target.Elements.SingleOrDefault(e => e.Name == "ModelType").Value.AsInt32;
                            target.Remove("ModelType");
                            var newElement = new BsonElement("ModelType", new BsonInt32(GetNewClassification((int)oldValue, false)));
                            target.Add(newElement);
                        }

                        UpdateDocument(dbclient, document, documentGuid, "Entities");
                    }
                },
                "FixClassificationConfigClassifications");
        }

        /// <summary>
        /// For SecurityRuleConfig documents, rewrites two kinds of node in the Nodes array.
        /// RuleCheckClassification nodes fold their IncludeUnclassified boolean into the new
        /// Classification value and lose that field. RuleActionClassification nodes are remapped
        /// with the flag off.
        /// </summary>
        [UpgradeMethod("Entities", 4u, ProductModes.IDS)]
        private bool FixRuleClassificationNodes(
            ILogger logger,
            IMongoDbClient dbclient,
            ILanguageResourceManager lrm)
        {
            return this.RunUpgradeCommand(
                logger,
                () =>
                {
                    foreach (BsonValue bson in UpgradeBase.GetDocumentsFromType(
                                 dbclient,
                                 "Entities",
                                 "SecurityRuleConfig"))
                    {
                        var document = bson.AsBsonDocument;
                        if (!CheckDocumentVersion(document))
                        {
                            continue;
                        }

                        var documentGuid = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid
                                           ?? Guid.Empty;
                        var nodes = document.Elements.SingleOrDefault(element => element.Name == "Nodes").Value.AsBsonArray;
                        // Nodes of other types pass through unchanged, because IsDocumentOfType
                        // picks out only the classification checks.
                        var classificationChecks = nodes.Select(n => n.AsBsonDocument)
                            .Where(n => UpgradeBase.IsDocumentOfType(n, "RuleCheckClassification"));
                        foreach (var target in classificationChecks)
                        {

                            var oldValue = target.Elements.SingleOrDefault(e => e.Name == "Classification").Value.AsInt32;
                            // IncludeUnclassified must be read before the removals. For example,
                            // Classification 2 with IncludeUnclassified true becomes 1 + 4 = 5,
                            // while with false it becomes 4.
                            var oldValueIU = target.Elements
                                .SingleOrDefault(e => e.Name == "IncludeUnclassified").Value.AsBoolean;
                            target.Remove("Classification");
                            // After this removal the flag survives only through the value
                            // GetNewClassification folds it into.
                            target.Remove("IncludeUnclassified");
                            
                            var newElement = new BsonElement("Classification",
                                new BsonInt32(GetNewClassification((int)oldValue,oldValueIU)));
                            target.Add(newElement);
                        }

                        // Actions are filtered from the same nodes array a second time; a node of
                        // neither type is never touched by this method.
                        var actions = nodes.Select(n => n.AsBsonDocument)
                            .Where(n => UpgradeBase.IsDocumentOfType(n, "RuleActionClassification"));

                        foreach (var target in actions)
                        {
                            var oldValue = target.Elements
                                .SingleOrDefault(e => e.Name == "Classification").Value.AsInt32;
                            target.Remove("Classification");
                            var newElement = new BsonElement("Classification",
                                new BsonInt32(GetNewClassification((int)oldValue, false)));
                            target.Add(newElement);
                        }


                        UpdateDocument(dbclient, document, documentGuid, "Entities");
                    }
                },
                "FixRuleClassificationNodes");
        }

        /// <summary>
        /// Remaps the Classification field in both the TagOverrides and ClassificationMapping
        /// arrays of RTSConfig documents, then saves once for both.
        /// </summary>
        [UpgradeMethod("Entities", 5u, ProductModes.IDS)]
        private bool FixRTSConfiguration(
            ILogger logger,
            IMongoDbClient dbclient,
            ILanguageResourceManager lrm)
        {
            return this.RunUpgradeCommand(
                logger,
                () =>
                {
                    foreach (BsonValue bson in UpgradeBase.GetDocumentsFromType(
                                 dbclient,
                                 "Entities",
                                 "RTSConfig"))
                    {
                        var document = bson.AsBsonDocument;
                        if (!CheckDocumentVersion(document))
                        {
                            continue;
                        }

                        var documentGuid = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid
                                           ?? Guid.Empty;

                        var tagOverrides = document.Elements.SingleOrDefault(element => element.Name == "TagOverrides")
                            .Value.AsBsonArray;
                        var tagTargets = tagOverrides.Select(n => n.AsBsonDocument);
                        foreach (var target in tagTargets)
                        {
                            // Both arrays use the field name Classification with the flag off, so
                            // a code gives the same result in either; for example 64 becomes 128.
                            var oldValue = target.Elements.SingleOrDefault(e => e.Name == "Classification").Value.AsInt32;
                            target.Remove("Classification");
                            var newElement = new BsonElement("Classification", new BsonInt32(GetNewClassification((int)oldValue, false)));
                            target.Add(newElement);
                        }
                        var mapping = document.Elements.SingleOrDefault(element => element.Name == "ClassificationMapping")
                            .Value.AsBsonArray;
                        var targets = mapping.Select(n => n.AsBsonDocument);
                        foreach (var target in targets)
                        {
                            var oldValue = target.Elements.SingleOrDefault(e => e.Name == "Classification").Value.AsInt32;
                            target.Remove("Classification");
                            var newElement = new BsonElement("Classification", new BsonInt32(GetNewClassification((int)oldValue, false)));
                            target.Add(newElement);
                        }

                        UpdateDocument(dbclient, document, documentGuid, "Entities");
                    }
                },
                "FixRTSConfiguration");
        }

        /// <summary>
        /// Remaps the ClassificationType field of each entry in the AISDevices array of
        /// IFFAISConfig documents.
        /// </summary>
        [UpgradeMethod("Entities", 6u, ProductModes.IDS)]
        private bool FixIFFAISConfiguration(
            ILogger logger,
            IMongoDbClient dbclient,
            ILanguageResourceManager lrm)
        {
            return this.RunUpgradeCommand(
                logger,
                () =>
                {
                    foreach (BsonValue bson in UpgradeBase.GetDocumentsFromType(
                                 dbclient,
                                 "Entities",
                                 "IFFAISConfig"))
                    {
                        var document = bson.AsBsonDocument;
                        if (!CheckDocumentVersion(document))
                        {
                            continue;
                        }

                        var documentGuid = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid
                                           ?? Guid.Empty;
                        var devices = document.Elements.SingleOrDefault(element => element.Name == "AISDevices")
                            .Value.AsBsonArray;
                        var targets = devices.Select(n => n.AsBsonDocument);
                        foreach (var target in targets)
                        {
                            var oldValue = target.Elements.SingleOrDefault(e => e.Name == "ClassificationType").Value.AsInt32;
                            target.Remove("ClassificationType");
                            var newElement = new BsonElement("ClassificationType", new BsonInt32(GetNewClassification((int)oldValue, false)));
                            target.Add(newElement);
                        }


                        UpdateDocument(dbclient, document, documentGuid, "Entities");
                    }
                },
                "FixIFFAISConfiguration");
        }

        /// <summary>
        /// Remaps the Classification field in each entry of the ClassificationMapping array of
        /// ICD100Config documents.
        /// </summary>
        [UpgradeMethod("Entities", 7u, ProductModes.IDS)]
        private bool FixICD100Configuration(
            ILogger logger,
            IMongoDbClient dbclient,
            ILanguageResourceManager lrm)
        {
            return this.RunUpgradeCommand(
                logger,
                () =>
                {
                    foreach (BsonValue bson in UpgradeBase.GetDocumentsFromType(
                                 dbclient,
                                 "Entities",
                                 "ICD100Config"))
                    {
                        var document = bson.AsBsonDocument;
                        if (!CheckDocumentVersion(document))
                        {
                            continue;
                        }

                        var documentGuid = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid
                                           ?? Guid.Empty;
                        var mapping = document.Elements.SingleOrDefault(element => element.Name == "ClassificationMapping")
                            .Value.AsBsonArray;
                        var targets = mapping.Select(n => n.AsBsonDocument);
                        foreach (var target in targets)
                        {
                            var oldValue = target.Elements.SingleOrDefault(e => e.Name == "Classification").Value.AsInt32;
                            target.Remove("Classification");
                            var newElement = new BsonElement("Classification", new BsonInt32(GetNewClassification((int)oldValue, false)));
                            target.Add(newElement);
                        }


                        UpdateDocument(dbclient, document, documentGuid, "Entities");
                    }
                },
                "FixICD100Configuration");
        }

        /// <summary>
        /// For Carriageway documents, folds each RuleConfigs entry's IncludeUnclassified flag into
        /// its ClassificationType and removes the flag, as FixRuleClassificationNodes does for rule
        /// check nodes.
        /// </summary>
        [UpgradeMethod("Entities", 8u, ProductModes.Compliance)]
        private bool FixCarriagewaySettings(
            ILogger logger,
            IMongoDbClient dbclient,
            ILanguageResourceManager lrm)
        {
            return this.RunUpgradeCommand(
                logger,
                () =>
                {
                    foreach (BsonValue bson in UpgradeBase.GetDocumentsFromType(dbclient, "Entities", "Carriageway"))
                    {
                        var document = bson.AsBsonDocument;
                        if (!CheckDocumentVersion(document))
                        {
                            continue;
                        }

                        var documentGuid = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid
                                           ?? Guid.Empty;
                        var ruleConfigs = document.Elements.SingleOrDefault(element => element.Name == "RuleConfigs")
                            .Value.AsBsonArray;
                        foreach (var ruleConfig in ruleConfigs)
                        {
                            // ruleDoc and ruleConfig.AsBsonDocument are the same document, so the
                            // reads and the removals act on one entry.
                            var ruleDoc = ruleConfig.AsBsonDocument;
                            var oldValue = ruleConfig.AsBsonDocument.Elements
                                .SingleOrDefault(e => e.Name == "ClassificationType").Value.AsInt32;
                            // The null-conditional makes a missing IncludeUnclassified count as
                            // false: the default BsonElement has a null Value, so ?.AsBoolean
                            // yields null and ?? gives false. Example: ClassificationType 16 with
                            // no flag becomes 32.
                            var includeSlow = ruleConfig.AsBsonDocument.Elements
                                .SingleOrDefault(e => e.Name == "IncludeUnclassified").Value?.AsBoolean ?? false;

                            // Both old fields are removed before the new ClassificationType is
                            // added, so the entry ends with one ClassificationType and no
                            // IncludeUnclassified.
                            ruleDoc.Remove("ClassificationType");
                            ruleDoc.Remove("IncludeUnclassified");
                            var newElement = new BsonElement("ClassificationType",
                                new BsonInt32(GetNewClassification((int)oldValue, includeSlow)));
                            ruleDoc.Add(newElement);
                        }


                        UpdateDocument(dbclient, document, documentGuid, "Entities");
                    }
                },
                "FixCarriagewaySettings");
        }

        /// <summary>
        /// Maps an old classification code to the new encoding: each single-bit code from 1 to 128
        /// moves up one bit, and bit 0 is set when includeUnclassified is true. Example: 8 gives
        /// 16, or 17 with the flag; 128 gives 256, or 257.
        /// </summary>
        private static int GetNewClassification(int value, bool includeUnclassified)
        {
            // The flag's bit is set first so that the power-of-two cases below add to it.
            var result = includeUnclassified ? 1 : 0;

            switch (value)
            {
                // -1 returns 1023, the ten low bits all set, whatever includeUnclassified is.
                case (int)(-1):
                    return 1023;
                // 0 assigns instead of adding, so it yields 1 whether or not the flag is set.
                case (int)(0):
                    result = 1;
                    break;
                case (int)(1):
                    result += 2;
                    break;
                case (int)(2):
                    result += 4;
                    break;
                case (int)(4):
                    result += 8;
                    break;
                case (int)(8):
                    result += 16;
                    break;
                case (int)(16):
                    result += 32;
                    break;
                case (int)(32):
                    result += 64;
                    break;
                case (int)(64):
                    result += 128;
                    break;
                case (int)(128):
                    result += 256;
                    break;

            }
            
            // Any other code, such as 3, 256 or a negative other than -1, matches no case and
            // returns only the flag bit: 0 or 1.
            return result;
        }
    }
}
