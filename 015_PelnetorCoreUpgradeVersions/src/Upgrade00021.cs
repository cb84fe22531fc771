using System;
using System.ComponentModel.Composition;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Common.Attributes;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Common.Extensions;
using UpgradeMode = Pelnetor.SDK.Common.Attributes.UpgradeMode;

namespace Pelnetor.Core.Upgrade.Versions
{
    [Export(typeof(IVersionUpgrade))]
    [UpgradeVersion(4, 2)]
    public class Upgrade00021 : UpgradeBase
    {
        public Upgrade00021() : base( new Version("4.8.0.3"), new Version(4, 2))
        {
        }

        [UpgradeMethod(@"Entities", (int)UpgradeMode.SiteAndSubsiteMode, ProductModes.fSCS |
                                                                      ProductModes.fDefender)]
        bool FixMilestoneCameras(ILogger logger, IMongoDbClient dbclient, SDK.Core.Resources.ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                foreach (var value in GetDocumentsFromType(dbclient, @"Entities", @"MilestoneConfig"))
                {
                    var document = value.AsBsonDocument;
                    if (!CheckDocumentVersion(document))
                        continue;

                    var key = document.Elements.SingleOrDefault(e => e.Name == @"_id").Value.AsNullableGuid ?? Guid.Empty;

                    var milestoneCameras = document.Elements.SingleOrDefault(element => element.Name == @"MilestoneCameras").Value.AsBsonArray;
                    if (milestoneCameras.Any())
                    {
                        var vmsMapping = new BsonArray();

                        // Example: an entry [c1, v1] becomes { _t: "VMSMapping", CameraId: c1,
                        // VMSCameraId: v1 }, and the entries keep their order.
                        milestoneCameras.ForEach(mc =>
                        {
                            // Positional access needs each entry to hold at least two values.
                            // Those values go into the new document as read, without any
                            // conversion.
                            var cameraId = mc[0];
                            var vmsCameraId = mc[1];

                            var vmsMapElement = new BsonDocument();
                            vmsMapElement.SetElement(new BsonElement(@"_t", new BsonString(@"VMSMapping")));
                            vmsMapElement.SetElement(new BsonElement(@"CameraId", cameraId));
                            vmsMapElement.SetElement(new BsonElement(@"VMSCameraId", vmsCameraId));

                            vmsMapping.Add(vmsMapElement);
                        });

                        // The old field is removed before the new one is added. The new VMSMapping
                        // element lands at the end of the document, not where MilestoneCameras
                        // stood.
                        document.Remove(@"MilestoneCameras");
                        document.Add(new BsonElement(@"VMSMapping", vmsMapping));

                        UpdateDocument(dbclient, document, key, @"Entities");
                    }
                }

            }, nameof(FixMilestoneCameras));
        }
    }
}
