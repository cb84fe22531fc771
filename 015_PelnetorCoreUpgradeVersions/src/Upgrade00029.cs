/*
 * Two upgrade steps edit Entities documents in place and write them back. Both fetch documents of
 * one type, skip any that CheckDocumentVersion rejects, read the _id as a Guid and pass the edited
 * document to UpdateDocument. The first adds a missing AllowCameraModeChange permission to user
 * groups, based on the group's role. The second replaces HasFieldOfView on cameras with
 * FieldOfViewVisibility, derived from OperatingMode. Each body runs as a lambda inside
 * RunUpgradeCommand, and the method returns that call's bool result.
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
    public class Upgrade00029 : UpgradeBase
    {
        public Upgrade00029() : base(new Version("4.10.0.2"), new Version(4, 2))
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

                    // An _id stored as BSON null falls back to Guid.Empty, and that value is the
                    // id passed to UpdateDocument.
                    var documentId = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

                    // Role must be stored as a 32-bit integer, because AsInt32 throws for any
                    // other BSON type.
                    var userRole = (UserRole)document.Elements.SingleOrDefault(element => element.Name == "Role").Value.AsInt32;
                    var permissions = document.Elements.SingleOrDefault(element => element.Name == "Permissions").Value.AsBsonDocument;

                    var allowCameraModeChange = permissions.Elements.Any(e => e.Name == "AllowCameraModeChange");

                    // Groups that already hold the flag keep their value and are not rewritten.
                    // For the rest, only Administrator gets true and any other role gets false.
                    if (allowCameraModeChange == false)
                    {
                        var value = new BsonElement("AllowCameraModeChange", userRole == UserRole.Administrator);

                        permissions.Add(value);
                        UpdateDocument(dbclient, document, documentId, "Entities");
                    }
                }
            }, "FixPermisions");
        }



        [UpgradeMethod("Entities", 2, ProductModes.Any)]
        private bool FixHasFieldOfView(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var entities = GetDocumentsFromType(dbclient, "Entities", "Camera");

                foreach (var entry in entities)
                {
                    var document = entry.AsBsonDocument;

                    if (!CheckDocumentVersion(document)) continue;

                    var documentId = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;


                    var operatingMode = (SDK.Common.Interfaces.CameraOperatingMode)document.Elements.SingleOrDefault(element => element.Name == "OperatingMode").Value.AsInt32;

                    // Static mode maps to Hide and every other operating mode maps to
                    // Automatic.
                    var fovVisibility = 
                        new BsonElement(
                            "FieldOfViewVisibility", 
                            operatingMode == SDK.Common.Interfaces.CameraOperatingMode.Static 
                                                 ? SDK.Common.Enums.FieldOfViewVisibility.Hide 
                                                 : SDK.Common.Enums.FieldOfViewVisibility.Automatic);
                    document.Add(fovVisibility);

                    // Every camera that passes the version check is written back, since the new
                    // field is added without first looking for HasFieldOfView.
                    document.Remove("HasFieldOfView");
                    UpdateDocument(dbclient, document, documentId, "Entities");
                }
            }, "FixHasFieldOfView");
        }
    }
}
