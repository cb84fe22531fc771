/*
 * Renames four MJPEG-prefixed entries inside the Settings sub-document of StoredUserDetails
 * entities to prefix-free names, and drops MJPEGUpdateRate. Each document that passes
 * CheckDocumentVersion has its Settings edited in place. The whole document is then passed to
 * UpdateDocument inside the RunUpgradeCommand lambda. The four renames are independent, so a
 * document holding only some of the old names has just those moved.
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
    public class Upgrade00030 : UpgradeBase
    {
        public Upgrade00030() : base(new Version("4.10.0.11"), new Version(4, 2))
        { }

        [UpgradeMethod("Entities", 1, ProductModes.Any)]
        private bool FixMJPEGSettings(ILogger logger, IMongoDbClient dbclient, ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                var userGroups = GetDocumentsFromType(dbclient, "Entities", "StoredUserDetails");

                foreach (var entry in userGroups)
                {
                    var document = entry.AsBsonDocument;

                    if (!CheckDocumentVersion(document)) continue;

                    var documentId = document.Elements.SingleOrDefault(e => e.Name == "_id").Value.AsNullableGuid ?? Guid.Empty;

                    var appSettings = document.Elements.SingleOrDefault(element => element.Name == "Settings").Value;

                    // A Settings field stored as BSON null has nothing to rename, so the user is
                    // skipped without a write.
                    if (appSettings is BsonNull) continue;

                    var appSettingsDoc = appSettings.AsBsonDocument;

                    // BsonElement is a struct, so FirstOrDefault yields a default element with a
                    // null Name when the key is absent. The Name check below catches that case.
                    var mjpegDisplayId = appSettingsDoc.Elements.FirstOrDefault(e => e.Name == "MJPEGDisplayId");

                    if (mjpegDisplayId.Name != null && mjpegDisplayId.Value != null)
                    {
                        // The old element is removed before the new one is added, and its value is
                        // carried over unchanged. The renamed entry lands at the end of Settings,
                        // e.g. MJPEGServerPort 8080 becomes a trailing ServerPort 8080.
                        appSettingsDoc.RemoveElement(mjpegDisplayId);
                        var streamDisplayId = new BsonElement("StreamDisplayId", mjpegDisplayId.Value);
                        appSettingsDoc.Add(streamDisplayId);
                    }


                    var mjpegEnabled = appSettingsDoc.Elements.FirstOrDefault(e => e.Name == "MJPEGEnabled");

                    if (mjpegEnabled.Name != null && mjpegEnabled.Value != null)
                    {
                        appSettingsDoc.RemoveElement(mjpegEnabled);
                        var streamDisplayId = new BsonElement("StreamEnabled", mjpegEnabled.Value);
                        appSettingsDoc.Add(streamDisplayId);
                    }


                    var hideMJPEGSourceWindow = appSettingsDoc.Elements.FirstOrDefault(e => e.Name == "HideMJPEGSourceWindow");

                    if (hideMJPEGSourceWindow.Name != null && hideMJPEGSourceWindow.Value != null)
                    {
                        appSettingsDoc.RemoveElement(hideMJPEGSourceWindow);
                        var streamDisplayId = new BsonElement("HideSourceWindow", hideMJPEGSourceWindow.Value);
                        appSettingsDoc.Add(streamDisplayId);
                    }



                    var mjpegServerPort = appSettingsDoc.Elements.FirstOrDefault(e => e.Name == "MJPEGServerPort");

                    if (mjpegServerPort.Name != null && mjpegServerPort.Value != null)
                    {
                        appSettingsDoc.RemoveElement(mjpegServerPort);
                        var streamDisplayId = new BsonElement("ServerPort", mjpegServerPort.Value);
                        appSettingsDoc.Add(streamDisplayId);
                    }


                    // MJPEGUpdateRate has no successor name, so its value is discarded.
                    appSettings.AsBsonDocument.Remove("MJPEGUpdateRate");



                    // Each user that reaches this point is written back, even when none of the old
                    // names were present.
                    UpdateDocument(dbclient, document, documentId, "Entities");
                }
            }, "FixMJPEGSettings");
        }
    }
}
