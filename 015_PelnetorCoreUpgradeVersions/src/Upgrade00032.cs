/*
 * Rewrites each RuleActionCameraMode node in the Nodes array of SecurityRuleConfig entities; the
 * step is tagged for ProductModes.Safeguard. A boolean Automatic field becomes an integer
 * OperatingMode, and Action is removed, while nodes of other types are untouched. Each document
 * that passes CheckDocumentVersion is edited in place and handed to UpdateDocument within the
 * RunUpgradeCommand lambda.
 */
using System;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00032 : UpgradeBase
    {
        public Upgrade00032() : base(new Version("4.11.0.12"), new Version(4, 2))
        { }
               



        [UpgradeMethod("Entities", 1, ProductModes.Safeguard)]
        private bool FixCameraModeNode(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var entities = GetDocumentsFromType(dbclient, "Entities", "SecurityRuleConfig");

                foreach (var entry in entities)
                {
                    var document = entry.AsBsonDocument;

                    if (!CheckDocumentVersion(document)) continue;

                    var documentId = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

                                               
                    // AsBsonDocument casts each array item rather than copying it, so node edits
                    // change the parent document that is written back. The Select is lazy and runs
                    // during the loop.
                    var nodes = document.Elements.SingleOrDefault(element => element.Name == "Nodes").Value.AsBsonArray.Select(n => n.AsBsonDocument);
                    
                    foreach (var node in nodes.Where(n => IsDocumentOfType(n, "RuleActionCameraMode")))
                    {
                        var result = node.Elements.FirstOrDefault(e => e.Name == "Automatic");

                        if (result.Name != null && result.Value != null)
                        {
                            var isAutomatic = result.Value.AsBoolean;

                            node.RemoveElement(result);
                            // True maps to 1 and false to 3, and the new field replaces Automatic
                            // at the end of the node.
                            var action = isAutomatic ? new BsonElement("OperatingMode", 1) : new BsonElement("OperatingMode", 3);
                            node.Add(action);
                        }

                        // Action is removed from every camera-mode node, whether or not the node
                        // held Automatic.
                        node.Remove("Action");
                    }


                    // Each document is written back, even when it had no camera-mode nodes.
                    UpdateDocument(dbclient, document, documentId, "Entities");
                }
            }, "FixCameraModeNode");
        }

    }
}
