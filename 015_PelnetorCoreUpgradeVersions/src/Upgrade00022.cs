/*
 * Converts each Echodyne radar's geographic position into a position relative to the site origin.
 * The origin's latitude and longitude come from the first SiteConfiguration entity. In the first
 * EchodyneConfig entity, each radar's RadarPosition and RadarHeight are replaced by a Position
 * document. That document holds X and Y from GeoCoordinate.ToVector3 against the origin, plus the
 * old height as Altitude. The conversion runs only in site mode, and a missing site, origin,
 * config or radar list ends the work before anything is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.SDK.Common.Attributes;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Data.MongoDb.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using UpgradeMode = Pelnetor.SDK.Common.Attributes.UpgradeMode;

namespace Pelnetor.Core.Upgrade.Versions
{
    [Export(typeof(IVersionUpgrade))]
    [UpgradeVersion(4, 2)]
    public class Upgrade00022 : UpgradeBase
    {
        public Upgrade00022() : base( new Version("4.8.0.4"), new Version(4, 2))
        {
        }

        [UpgradeMethod(@"Entities", (int)UpgradeMode.SiteMode, ProductModes.fSCS |
                                                                      ProductModes.fDefender)]
        bool FixEchodyneRadarPositions(ILogger logger, IMongoDbClient dbclient, SDK.Core.Resources.ILanguageResourceManager lrm)
        {
            return RunUpgradeCommand(logger, () =>
            {
                // Only the first SiteConfiguration found is used as the origin. A site without one
                // leaves all radars untouched.
                var siteConfig = GetDocumentsFromType(dbclient, @"Entities", @"SiteConfiguration").OfType<BsonDocument>()
                    .FirstOrDefault();

                if (siteConfig == null)
                    return;

                var originElement = siteConfig.GetElement(@"Origin");
                var originDoc = originElement.Value.AsBsonDocument;
                if (originDoc == null)
                    return;

                var origin = new GeoCoordinate
                {
                    Latitude = originDoc.GetValue(@"Latitude").AsDouble,
                    Longitude = originDoc.GetValue(@"Longitude").AsDouble,
                };

                // Only the first EchodyneConfig is converted; any further ones are left as they
                // are.
                var echodyneDoc = GetDocumentsFromType(dbclient, @"Entities", @"EchodyneConfig").FirstOrDefault()
                    ?.AsBsonDocument;

                if (echodyneDoc == null || !CheckDocumentVersion(echodyneDoc))
                    return;

                var key = echodyneDoc.Elements.SingleOrDefault(e => e.Name == @"_id").Value.AsNullableGuid ?? Guid.Empty;

                var echodyneRadarsElement = echodyneDoc.Elements.SingleOrDefault(element => element.Name == @"EchodyneRadars");
                var echodyneRadars = echodyneRadarsElement.Value.AsBsonArray;
                // When there are no radars, nothing is written.
                if (!echodyneRadars.Any())
                    return;

                echodyneRadars.ForEach(mc =>
                {
                    var radarConfig = mc.AsBsonDocument;

                    var positionElement = radarConfig.GetElement("RadarPosition");
                    var positionDoc = positionElement.Value.AsBsonDocument;

                    var heightElement = radarConfig.GetElement("RadarHeight");
                    var height = heightElement.Value.AsDouble;

                    // X and Y come from the latitude and longitude alone. The height is kept aside
                    // and becomes Altitude unchanged.
                    var position = new GeoCoordinate
                    {
                        Latitude = positionDoc.GetValue("Latitude").AsDouble,
                        Longitude = positionDoc.GetValue("Longitude").AsDouble
                    }.ToVector3(origin);

                    // Both old fields are removed, and the new Position is appended at the end of
                    // each radar document. The radar documents belong to the EchodyneRadars array,
                    // so these changes reach the document saved below.
                    radarConfig.Remove("RadarPosition");
                    radarConfig.Remove("RadarHeight");

                    var newPositionElement = new BsonElement("Position", new BsonDocument(new Dictionary<string, object> { { "X", position.X }, { "Y", position.Y }, { "Altitude", height } }));

                    radarConfig.Add(newPositionElement);
                });

                UpdateDocument(dbclient, echodyneDoc, key, @"Entities");

            }, nameof(FixEchodyneRadarPositions));
        }
    }
}
