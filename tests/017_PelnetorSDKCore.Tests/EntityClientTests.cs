/*
 * Saves entities through MongoDbEntityClient over a temporary file-backed store, then opens a
 * second client on the same folder. It reads the entities back by entity type, by predicate and by
 * id, then updates and deletes them. Every EntityUpdated published on either client's bus lands in
 * the one _updates list, so the final check sees the whole sequence of announcements.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MongoDB.Bson;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Security.Common.Core;
using Pelnetor.Core.SPx.Common.Models;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Data.MongoDb;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.Stubs.MongoDb;

namespace Pelnetor.SDK.Core.Tests
{
    /// <summary>
    /// A camera model of a provider: a subclass of Camera with its own entity type and settings.
    /// </summary>
    public class TestDomeCamera : Camera
    {
        /// <summary>
        /// Hides Camera's EntityType; the constructor stamps it onto each instance, so stored domes
        /// carry their own type id rather than the camera one.
        /// </summary>
        public new static Guid EntityType = new Guid("{0F6B3A2C-7D14-4E59-8B0A-5C3D2E1F4A96}");

        public TestDomeCamera()
        {
            EntityTypeId = EntityType;
        }

        public string IPAddress { get; set; }
    }

    public class EntityClientTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "pelnetor-entities-" + Guid.NewGuid().ToString("N"));
        private readonly List<EntityUpdated> _updates = new List<EntityUpdated>();

        private MongoDbEntityClient NewClient()
        {
            var bus = new PubSubManager();
            // The handler is a lambda held nowhere else and is subscribed with a strong reference.
            bus.Subscribe<EntityUpdated>(u => _updates.Add(u), useStrongReference: true);
            return new MongoDbEntityClient(new MongoDbStore(_folder), bus);
        }

        public void Dispose()
        {
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void Entities_come_back_by_type_as_the_classes_written_and_each_change_is_announced()
        {
            var client = NewClient();
            var radar = new SPxSecurityRadar { Name = "Radar 1", UserId = 1, Range = 500, Position = new Vector3 { X = 500, Y = 250 } };
            var camera = new Camera { Name = "Camera 1", ExternalId = "ext-1" };
            var dome = new TestDomeCamera { Name = "Dome", IPAddress = "127.0.0.1" };
            var alarm = new SecurityAlarm { Key = "1" };
            client.InsertEntity(radar);
            client.InsertEntity(camera);
            client.InsertEntity(dome);
            // The alarm goes to a separate Alarms collection, which is why GetEntity finds no
            // alarm below.
            client.InsertEntity(alarm, "Alarms");
            // The upgrades' version record shares the collection and names no class: it is no entity.
            var version = Guid.NewGuid();
            // Written with the standard Guid representation and no _t, so reads by type or by
            // predicate must pass over it; the two-camera count below depends on that.
            new MongoDbStore(_folder).UpdateDbObject(new BsonDocument { { "_id", new BsonBinaryData(version, GuidRepresentation.Standard) }, { "Version", "4.11.0.21" } }, version, "Entities");

            // A second store over the same folder reads what the first one saved.
            client = NewClient();
            var radars = client.GetEntities<SPxSecurityRadar>(SPxSecurityRadar.EntityType).ToList();
            Assert.Equal(radar.Id, Assert.Single(radars).Id);
            Assert.Equal(500, radars[0].Range);
            Assert.Equal(250, radars[0].Position.Y);

            // A lookup by the Camera type id returns only the plain camera, while the predicate
            // form also returns the dome, materialised as TestDomeCamera with its IPAddress.
            Assert.Equal(camera.Id, Assert.Single(client.GetEntities<Camera>(Camera.EntityType)).Id);
            var cameras = client.GetEntities<Camera>(c => true).ToList();
            Assert.Equal(2, cameras.Count);
            Assert.Equal("127.0.0.1", Assert.IsType<TestDomeCamera>(cameras.Single(c => c.Id == dome.Id)).IPAddress);
            Assert.Equal("ext-1", client.GetEntity<Camera>(camera.Id).ExternalId);
            Assert.Null(client.GetEntity<SecurityAlarm>(alarm.Id));

            camera.Name = "Gate";
            client.UpdateEntity(camera);
            Assert.Equal("Gate", client.GetEntity<Camera>(camera.Id).Name);
            client.DeleteEntity(radar);
            Assert.Empty(client.GetEntities<SPxSecurityRadar>(SPxSecurityRadar.EntityType));

            // Six announcements in call order: four inserts, the camera update and the radar
            // delete. The version record, written straight to the store, is not announced, and the
            // delete carries the radar's type id.
            Assert.Equal(new[] { radar.Id, camera.Id, dome.Id, alarm.Id, camera.Id, radar.Id }, _updates.Select(u => u.Id));
            Assert.Equal(SPxSecurityRadar.EntityType, _updates.Last().EntityTypeId);
        }
    }
}
