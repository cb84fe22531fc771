/*
 * Adds an AllowCameraZoomModeChange permission to each UserGroup entity that lacks it, set to true
 * only for the Administrator role. Documents rejected by CheckDocumentVersion are skipped. Only
 * groups that gained the flag are passed to UpdateDocument, all within the RunUpgradeCommand
 * lambda whose bool result is returned.
 */
using System;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.Upgrade.Versions
{
    public class Upgrade00031 : UpgradeBase
    {
        public Upgrade00031() : base(new Version("4.10.0.12"), new Version(4, 2))
        { }


        [UpgradeMethod("Entities", 1, ProductModes.Any)]
        private bool FixPermisions(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var userGroups = GetDocumentsFromType(dbclient, "Entities", "UserGroup");

                foreach (var entry in userGroups)
                {
                    var document = entry.AsBsonDocument;

                    if (!CheckDocumentVersion(document)) continue;

                    // An _id stored as BSON null becomes Guid.Empty.
                    var documentId = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

                    // Role must be a 32-bit integer, because AsInt32 throws for other BSON types.
                    var userRole = (UserRole)document.Elements.SingleOrDefault(element => element.Name == "Role").Value.AsInt32;
                    var permissions = document.Elements.SingleOrDefault(element => element.Name == "Permissions").Value.AsBsonDocument;

                    // An existing AllowCameraZoomModeChange is left as it is, so running the step
                    // again adds nothing. For example, a group already holding false stays false.
                    var allowCameraModeChange = permissions.Elements.Any(e => e.Name == "AllowCameraZoomModeChange");

                    if (allowCameraModeChange == false)
                    {
                        var value = new BsonElement("AllowCameraZoomModeChange", userRole == UserRole.Administrator);

                        permissions.Add(value);
                        UpdateDocument(dbclient, document, documentId, "Entities");
                    }
                }
            }, "FixPermisions");
        }


    }
}
