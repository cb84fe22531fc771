/*
 * Writes old-format documents into a temporary file-backed MongoDbStore, then runs either the
 * whole UpgradeManager chain or a single upgrade step. It inspects the upgraded documents together
 * with the version record kept in the Entities collection. Seed saves through one store and
 * returns a second store over the same folder, so every check reads what was persisted. Each test
 * instance gets its own folder, which Dispose deletes with everything in it, and Files snapshots
 * the raw files to show that a second run changes nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.Core.Common.Core;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Core.Resources;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.Stubs.MongoDb;

namespace Pelnetor.Core.Upgrade.Versions.Tests
{
    /// <summary>
    /// Old-format documents, as an earlier product version stored them, upgraded in the product's
    /// mode (Security).
    /// </summary>
    public class UpgradeTests : IDisposable
    {
        /// <summary>
        /// Fixed ids let the tests find each seeded document again; Admin and Operator are users,
        /// and the rest are the permission settings, a security rule, a camera and the old
        /// classification configuration.
        /// </summary>
        private const string Admin = "11111111-0000-0000-0000-000000000001";
        private const string Operator = "11111111-0000-0000-0000-000000000002";
        private const string Permissions = "22222222-0000-0000-0000-000000000001";
        private const string Rule = "33333333-0000-0000-0000-000000000001";
        private const string Camera = "44444444-0000-0000-0000-000000000001";
        private const string OldMlConfig = "31A5E063-A383-4973-BC72-955EEE80E88B";

        /// <summary>
        /// Each user carries a numeric role and the older settings fields that later steps rename
        /// or merge: the map flags, the MJPEG fields and DisplayLocations stored as k/v pairs.
        /// </summary>
        private static string User(string id, string name, int role) => $@"{{ _id: UUID('{id}'), _t: ['Entity', 'UserDetails', 'StoredUserDetails'],
            Name: '{name}', UserRole: {role}, Settings: {{ HideAreaLabel: true, OpenStreetMapEnabled: true, GoogleMapEnabled: false,
            OpenStreetMapTidy: true, PiPSettings: {{}}, MJPEGEnabled: true, MJPEGServerPort: 8080, MJPEGUpdateRate: 5, Layouts: {{}},
            ShowHistoryWhenTrackSelected: true, DisplayLocations: [ {{ k: 'Main', v: {{ Overwatch: true, MJPEGOutputEnabled: false,
            OpenStreetMapOpacity: 0.5 }} }} ] }} }}";

        /// <summary>
        /// Rule nodes are read back by index, so their order matters: node 0 is the classification
        /// check, node 2 the permission action and node 5 the property check.
        /// </summary>
        private static readonly string[] OldDocuments =
        {
            User(Admin, "admin", 3),
            User(Operator, "op1", 1),
            $"{{ _id: UUID('{Permissions}'), _t: ['Entity', 'PermissionSettings'], UserPermissions: [ {{ Role: 1, AllowRadarData: false }}, {{ Role: 3, AllowRadarData: true }} ] }}",
            $@"{{ _id: UUID('{Rule}'), _t: ['Entity', 'SecurityRuleConfig'], Nodes: [
                {{ _t: 'RuleCheckClassification', Classification: 4, IncludeUnclassified: true }},
                {{ _t: 'RuleActionClassification', Classification: 1 }},
                {{ _t: 'RuleActionPermission', Permission: {{ Role: 2 }} }},
                {{ _t: 'RuleActionAlarm', UserNotification: true }},
                {{ _t: 'RuleActionCameraMode', Automatic: true, Action: 1 }},
                {{ _t: 'RuleCheckProperty', PropertyName: 'Course', PropertyTestLower: 10.0, PropertyTestHigher: 20.0, BreakingCondition: 2 }} ] }}",
            $"{{ _id: UUID('{Camera}'), _t: ['Entity', 'Camera'], ClassificationZoomFactors: [ {{ Classification: 2 }} ], OperatingMode: 0, HasFieldOfView: true }}",
            "{ _id: UUID('44444444-0000-0000-0000-000000000002'), _t: ['Entity', 'CameraGroup'], Behaviour: { ClassificationType: -1 } }",
            "{ _id: UUID('55555555-0000-0000-0000-000000000001'), _t: ['Entity', 'RTSConfig'], TagOverrides: [ { Classification: 8 } ], ClassificationMapping: [ { Classification: 0 } ] }",
            $"{{ _id: UUID('{OldMlConfig}'), _t: ['Entity', 'ClassificationConfigurations'], Models: [ {{ ModelType: 1 }} ] }}",
            "{ _id: UUID('66666666-0000-0000-0000-000000000001'), _t: ['Entity', 'TagConfig'], Tags: [ { ThreatType: null }, { ThreatType: 2 } ] }",
            "{ _id: UUID('66666666-0000-0000-0000-000000000002'), _t: ['Entity', 'MilestoneConfig'], MilestoneCameras: [ [ UUID('44444444-0000-0000-0000-000000000001'), 'vms-7' ] ] }",
            "{ _id: UUID('66666666-0000-0000-0000-000000000003'), _t: ['Entity', 'SiteConfiguration'], Origin: { Latitude: 51.5, Longitude: -0.1 } }",
            "{ _id: UUID('66666666-0000-0000-0000-000000000004'), _t: ['Entity', 'EchodyneConfig'], EchodyneRadars: [ { RadarPosition: { Latitude: 51.501, Longitude: -0.1 }, RadarHeight: 5.0 } ] }",
            "{ _id: UUID('66666666-0000-0000-0000-000000000005'), _t: ['Entity', 'BreachPolyLine'], Points: [ { X: 1.0, Y: 2.0 } ] }",
        };

        /// <summary>
        /// A new Guid per instance keeps each test's files apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "pelnetor-upgrade-" + Guid.NewGuid().ToString("N"));
        private readonly ILogger _logger = new ConsoleLogger();
        private readonly ILanguageResourceManager _lrm = new ResourceManager();

        public void Dispose() => Directory.Delete(_folder, true);

        /// <summary>
        /// Writes the documents to the store folder and opens it again, as the host does.
        /// </summary>
        private MongoDbStore Seed(IEnumerable<string> documents)
        {
            var store = new MongoDbStore(_folder);
            // BsonDocument.Parse accepts the shell's UUID('...') form, and each document is saved
            // under its own _id.
            foreach (var document in documents.Select(BsonDocument.Parse))
                store.UpdateDbObject(document, document["_id"].AsGuid, "Entities");
            // A fresh store over the folder reads only what the first one saved, as the host would
            // after a restart.
            return new MongoDbStore(_folder);
        }

        /// <summary>
        /// Every document in Entities, unwrapped from the Results array the store returns; this
        /// includes the version record, which lives in the same collection.
        /// </summary>
        private static List<BsonDocument> Entities(MongoDbStore store) =>
            store.GetDbObjectsAsBson<BsonDocument>(d => true, "Entities")["Results"].AsBsonArray.Select(v => v.AsBsonDocument).ToList();

        /// <summary>
        /// Null when no document has the id, which is how deletions are asserted; more than one
        /// match throws.
        /// </summary>
        private static BsonDocument Get(MongoDbStore store, Guid id) => Entities(store).SingleOrDefault(d => d["_id"].AsGuid == id);

        private static BsonDocument Get(MongoDbStore store, string id) => Get(store, Guid.Parse(id));

        /// <summary>
        /// Null when no version record exists yet.
        /// </summary>
        private static Version EntitiesVersion(MongoDbStore store) =>
            store.GetDbObjects<CollectionVersion>(v => v.Id == CollectionVersion.DefaultId, "Entities").SingleOrDefault()?.Version;

        /// <summary>
        /// Files are sorted by name so that two snapshots compare in the same order.
        /// </summary>
        private string Files() => string.Join("\n", Directory.GetFiles(_folder).OrderBy(f => f).Select(File.ReadAllText));

        [Fact]
        public void UpgradeManager_BringsOldDocumentsToTheLastVersion_AndASecondRunChangesNothing()
        {
            var store = Seed(OldDocuments);

            Assert.True(new UpgradeManager(_logger, store, _lrm).Upgrade());

            // 00042's only step is for Highways, so 00041 is the last version with Security steps.
            Assert.Equal(new Version("4.11.0.21"), EntitiesVersion(store));
            // The admin user ends up under a new id with the default admin group, and no document
            // keeps the old Admin id.
            var admin = Get(store, "94359A49-88F8-480E-819B-FFF15BDE354A");
            Assert.Equal(UserGroup.DefaultAdminGroupId, admin["UserGroupId"].AsGuid);
            Assert.Null(Get(store, Admin));
            // The old settings' boolean true is read back as the integer 1.
            Assert.Equal(1, admin["Settings"]["ShowHistoryWhenTrackSelected"].AsInt32);
            var adminGroup = Get(store, UserGroup.DefaultAdminGroupId);
            Assert.Equal("Administrator", adminGroup["Name"].AsString);
            Assert.True(adminGroup["Permissions"]["AllowCameraModeChange"].AsBoolean);
            Assert.False(adminGroup["Permissions"]["AllowRelayToggle"].AsBoolean);
            Assert.Null(Get(store, Permissions));
            Assert.Null(Get(store, OldMlConfig));
            // Rule documents record, as a string, the version they were last brought to.
            Assert.Equal("4.11.0.21", Get(store, Rule)["DocumentVersion"].AsString);
            Assert.True(Get(store, UserGroup.DefaultUserGroupId)["Permissions"]["AllowPPIUserPresets"].AsBoolean);

            // The second run over a reopened store must leave every file byte for byte as the
            // first run left it.
            var upgraded = Files();
            var reopened = new MongoDbStore(_folder);
            Assert.True(new UpgradeManager(_logger, reopened, _lrm).Upgrade());
            Assert.Equal(upgraded, Files());
        }

        [Fact]
        public void FailingStep_StopsTheChain_AndItsVersionIsNotRecorded()
        {
            // A camera without OperatingMode makes 00029's camera step throw.
            var store = Seed(OldDocuments.Select(d => d.Replace("OperatingMode: 0, ", "")));

            Assert.False(new UpgradeManager(_logger, store, _lrm).Upgrade());

            Assert.Equal(new Version("4.10.0.1"), EntitiesVersion(store));
            // The camera document still has HasFieldOfView after the failed step.
            Assert.True(Get(store, Camera).Contains("HasFieldOfView"));
            // 00030 did not run: the MJPEG settings keep their old names.
            Assert.True(Get(store, Operator)["Settings"].AsBsonDocument.Contains("MJPEGEnabled"));
        }

        [Fact]
        public void Upgrade00012_MovesRolesToUserGroups()
        {
            var store = Seed(OldDocuments);

            Assert.True(new Upgrade00012().Upgrade(_logger, store, _lrm));

            var op = Get(store, Operator);
            Assert.False(op.Contains("UserRole"));
            Assert.Equal(UserGroup.DefaultUserGroupId, op["UserGroupId"].AsGuid);
            var group = Get(store, UserGroup.DefaultUserGroupId);
            Assert.Contains("UserGroup", group["_t"].AsBsonArray.Select(t => t.AsString));
            Assert.Equal("User", group["Name"].AsString);
            // The User group takes the permissions listed for role 1, without the Role field, and
            // the permission settings document is deleted.
            Assert.Equal(new BsonDocument("AllowRadarData", false), group["Permissions"]);
            Assert.Null(Get(store, Permissions));
            // Node 2 is the permission action whose Role 2 becomes the engineer group id, with its
            // Permission left empty.
            var node = Get(store, Rule)["Nodes"][2].AsBsonDocument;
            Assert.Equal(UserGroup.DefaultEngineerGroupId, node["UserGroupId"].AsGuid);
            Assert.Equal(new BsonDocument(), node["Permission"]);
            Assert.Equal(new Version("4.7.0.0"), EntitiesVersion(store));
        }

        [Fact]
        public void Upgrade00010_TurnsClassificationCodesIntoFlags()
        {
            var store = Seed(OldDocuments);

            Assert.True(new Upgrade00010().Upgrade(_logger, store, _lrm));

            // Each stored code is checked as a before-and-after pair: -1 becomes 1023, camera 2
            // becomes 4, the rule check's 4 with IncludeUnclassified becomes 9 and drops that
            // field, tag override 8 becomes 16 and mapping 0 becomes 1.
            Assert.Equal(1023, Get(store, "44444444-0000-0000-0000-000000000002")["Behaviour"]["ClassificationType"].AsInt32);
            Assert.Equal(4, Get(store, Camera)["ClassificationZoomFactors"][0]["Classification"].AsInt32);
            var check = Get(store, Rule)["Nodes"][0].AsBsonDocument;
            Assert.Equal(9, check["Classification"].AsInt32);
            Assert.False(check.Contains("IncludeUnclassified"));
            var rts = Get(store, "55555555-0000-0000-0000-000000000001");
            Assert.Equal(16, rts["TagOverrides"][0]["Classification"].AsInt32);
            Assert.Equal(1, rts["ClassificationMapping"][0]["Classification"].AsInt32);
        }

        [Fact]
        public void Upgrade00016_ReplacesTheMapFlagsWithOneMapType()
        {
            var store = Seed(OldDocuments);

            Assert.True(new Upgrade00016().Upgrade(_logger, store, _lrm));

            var settings = Get(store, Admin)["Settings"].AsBsonDocument;
            // With OpenStreetMapEnabled true and GoogleMapEnabled false, the single
            // BackgroundMapType is 1. The tidy and opacity values move to MapTidy and MapOpacity,
            // the latter inside each DisplayLocations value.
            Assert.Equal(1, settings["BackgroundMapType"].AsInt32);
            Assert.False(settings.Contains("OpenStreetMapEnabled") || settings.Contains("GoogleMapEnabled") || settings.Contains("OpenStreetMapTidy"));
            Assert.True(settings["MapTidy"].AsBoolean);
            Assert.Equal(0.5, settings["DisplayLocations"][0]["v"]["MapOpacity"].AsDouble);
        }

        [Fact]
        public void Upgrade00034_MovesPropertyThresholdsIntoANumericTest()
        {
            var store = Seed(OldDocuments);

            Assert.True(new Upgrade00034().Upgrade(_logger, store, _lrm));

            // Node 5 is the property check; its thresholds, property name and BreakingCondition,
            // renamed BreakCondition, move into the first NumericTest entry.
            var node = Get(store, Rule)["Nodes"][5].AsBsonDocument;
            Assert.False(node.Contains("PropertyTestLower") || node.Contains("BreakingCondition"));
            var test = node["NumericTest"][0].AsBsonDocument;
            Assert.Equal(10.0, test["PropertyTestLower"].AsDouble);
            Assert.Equal(20.0, test["PropertyTestHigher"].AsDouble);
            Assert.Equal("Course", test["PropertyName"].AsString);
            Assert.Equal(2, test["BreakCondition"].AsInt32);
        }

        /// <summary>
        /// Ids shared by the traffic analysis tests: one carriageway and its single section, named
        /// North.
        /// </summary>
        private const string Carriageway = "77777777-0000-0000-0000-000000000001";
        private const string Section = "77777777-0000-0000-0000-000000000002";

        /// <summary>
        /// A traffic analysis configuration under parentId, with its Sections as stored.
        /// </summary>
        private static string TrafficAnalysis(string id, string parentId, string sections) =>
            $"{{ _id: UUID('{id}'), _t: ['Entity', 'TrafficAnalysisConfiguration'], ParentId: UUID('{parentId}'), Sections: {sections} }}";

        private static readonly string CarriagewayWithSection =
            $"{{ _id: UUID('{Carriageway}'), _t: ['Entity', 'Carriageway'], Sections: [ {{ _id: UUID('{Section}'), Name: 'North' }} ] }}";

        [Fact]
        public void Upgrade00028_SkipsConfigurationsWithoutSectionsOrCarriageway_AndUpgradesTheNextOne()
        {
            // The configuration under an absent parent and the one with null Sections come first,
            // so the last one is upgraded only if the step carries on past them.
            var store = Seed(new[]
            {
                CarriagewayWithSection,
                TrafficAnalysis("88888888-0000-0000-0000-000000000001", "77777777-0000-0000-0000-000000000009", $"[ UUID('{Section}') ]"),
                TrafficAnalysis("88888888-0000-0000-0000-000000000004", Carriageway, "null"),
                TrafficAnalysis("88888888-0000-0000-0000-000000000002", Carriageway, $"[ UUID('{Section}') ]"),
            });

            Assert.True(new Upgrade00028().Upgrade(_logger, store, _lrm));

            // The bare section id becomes an [id, name] pair, with the name taken from the
            // carriageway's section.
            var section = Get(store, "88888888-0000-0000-0000-000000000002")["Sections"][0].AsBsonArray;
            Assert.Equal(Guid.Parse(Section), section[0].AsGuid);
            Assert.Equal("North", section[1].AsString);
        }

        [Fact]
        public void Upgrade00040_SkipsConfigurationsWithoutSectionsOrCarriageway_OrWithBareIds_AndUpgradesTheRest()
        {
            // The 4.10.0.1 step once stopped at a configuration without its carriageway, so the
            // ones after it kept bare ids instead of [id, name] pairs.
            var bare = $"[ UUID('{Section}') ]";
            var pairs = $"[ [ UUID('{Section}'), 'North' ] ]";
            // Four configurations: pairs under an absent carriageway, null Sections, bare ids left
            // by the earlier stop, and pairs that this step upgrades.
            var store = Seed(new[]
            {
                CarriagewayWithSection,
                TrafficAnalysis("88888888-0000-0000-0000-000000000001", "77777777-0000-0000-0000-000000000009", pairs),
                TrafficAnalysis("88888888-0000-0000-0000-000000000004", Carriageway, "null"),
                TrafficAnalysis("88888888-0000-0000-0000-000000000002", Carriageway, bare),
                TrafficAnalysis("88888888-0000-0000-0000-000000000003", Carriageway, pairs),
            });

            Assert.True(new Upgrade00040().Upgrade(_logger, store, _lrm));

            // The bare-id entry is left with a Guid first, while the pair becomes a document whose
            // ReportedName is the section name.
            Assert.Equal(Guid.Parse(Section), Get(store, "88888888-0000-0000-0000-000000000002")["Sections"][0].AsGuid);
            Assert.Equal("North", Get(store, "88888888-0000-0000-0000-000000000003")["Sections"][0]["ReportedName"].AsString);
        }

        [Fact]
        public void Upgrade00022_PlacesEchodyneRadarsRelativeToTheSiteOrigin()
        {
            var store = Seed(OldDocuments);

            Assert.True(new Upgrade00022().Upgrade(_logger, store, _lrm));

            // The old latitude, longitude and height fields give way to a Position relative to the
            // site origin.
            var radar = Get(store, "66666666-0000-0000-0000-000000000004")["EchodyneRadars"][0].AsBsonDocument;
            Assert.False(radar.Contains("RadarPosition") || radar.Contains("RadarHeight"));
            // 0.001° of latitude north of the origin: about 111 m along Y.
            Assert.Equal(0, radar["Position"]["X"].AsDouble, 1);
            Assert.InRange(radar["Position"]["Y"].AsDouble, 110, 112);
            Assert.Equal(5.0, radar["Position"]["Altitude"].AsDouble);
        }
    }
}
