using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.Messages;
using Pelnetor.CameraProvider.Common.SightLogix.Models;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.Stubs.Devices;

namespace Pelnetor.CameraProvider.Common.Drivers.Tests
{
    public class SightLogixTests : Harness
    {
        [Fact]
        public async Task SightLogix_MetadataBecomesSightingsAndCameraUpdates()
        {
            using var device = new SightLogixCamera(0);
            // The run trusts the camera's certificate authority (the metadata request checks the chain).
            using var root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            root.Open(OpenFlags.ReadWrite);
            // Adding to the current user's root store persists outside the process, which is why
            // the finally block removes it again.
            root.Add(device.Authority);
            var sightings = new ConcurrentQueue<ExternalTrackSightingArgs>();
            var updates = new ConcurrentQueue<ExternalCameraEntityUpdate>();
            Bus.Subscribe<ExternalTrackSightingArgs>(sightings.Enqueue, true);
            Bus.Subscribe<ExternalCameraEntityUpdate>(updates.Enqueue, true);
            var camera = Start<SightSensorHD>(c =>
            {
                c.IPAddress = $"127.0.0.1:{device.Port}";
                c.ControlTargetId = CameraControlProvider.FakeControlProvider;
                c.EnableTrackOutput = true;
                c.TrackerUserName = "admin";
                c.TrackerPassword = "admin";
                // Three sightings are needed before a target is published, which is what Seen == 3
                // on the first published sighting checks below.
                c.MinimumSightings = 3;
                c.Position = new Vector3();
                c.Offset = new SphericalCoordinate();
            });
            try
            {
                // The first health tick connects and then keeps reading the metadata stream (on its thread).
                _ = Task.Run(camera.SendHealth);
                // At least four sightings let both ids appear and give target 1 a later sighting
                // to compare its position against.
                await Until(() => camera.IsConnected && updates.Count == 1 && sightings.Count >= 4);

                // The camera's bearing, field of view and pole height came from its status.
                Assert.Same(camera, updates.Single().Entity);
                Assert.Equal(45, camera.Offset.Pan, 3);
                Assert.Equal(32, camera.FieldOfView, 3);
                Assert.Equal(6, camera.Position.Z, 3);

                // Each target is published under one id once seen three times, and moves.
                var published = sightings.Select(s => (TrackSighting)s.Sighting).ToList();
                Assert.All(published, s => Assert.Equal(SightingStatus.Published, s.Status));
                Assert.Equal(new[] { 1, 2 }, published.Select(s => s.TrackId).Distinct().OrderBy(i => i));
                var first = published.Where(s => s.TrackId == 1).ToList();
                // Target 1 keeps one sighting Id across all of its updates.
                Assert.Single(first.Select(s => s.Id).Distinct());
                Assert.Equal(3u, first[0].Seen);
                // The target starts near 100 on X and Y, measured from a camera placed at the
                // origin.
                Assert.InRange(first[0].Position.X, 99, 110);
                Assert.InRange(first[0].Position.Y, 99, 110);
                Assert.True(first.Last().Position.X > first[0].Position.X);
                Assert.Equal(1, device.Refused);
            }
            finally
            {
                // Disconnect ends the stream reading started by the unawaited health tick.
                camera.Disconnect();
                root.Remove(device.Authority);
            }
        }
    }
}
