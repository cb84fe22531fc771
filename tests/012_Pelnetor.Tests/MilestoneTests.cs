using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.Generic;
using Pelnetor.CameraProvider.Common.Milestone;
using Pelnetor.Core.Common;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Messaging.Messages;
using MilestoneStandIn = Pelnetor.Stubs.Devices.MilestoneServer;

namespace Pelnetor.CameraProvider.Common.Tests
{
    public class MilestoneTests
    {
        [Fact]
        public async Task MilestoneProvider_LogsInRenewsListsCamerasAndMovesOne()
        {
            // A two-second token lifetime makes the provider renew during the test, which produces
            // the second login checked below.
            using var vms = new MilestoneStandIn(0) { TimeToLive = TimeSpan.FromSeconds(2) };
            var cameraId = vms.Cameras.Keys.Single();
            // The run trusts the stand-in's certificate authority (the provider checks the chain).
            using var root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            root.Open(OpenFlags.ReadWrite);
            root.Add(vms.Authority);
            var bus = new PubSubManager();
            var controller = new CameraController();
            var provider = new MilestoneInterface
            {
                Id = Guid.NewGuid(), IpAddress = "127.0.0.1", UserName = "admin", Password = "admin",
                RecorderCommandServicePort = vms.Port, RecorderStatusServicePort = vms.Port
            };
            provider.Initialise(new ConsoleLogger(), bus, controller);
            // Registering the provider on the controller lets the camera below, given the same
            // controller, route its commands through it.
            controller.VmsProviders.Add(provider);
            var lists = new ConcurrentQueue<VmsProviderDetailsCommand>();
            // The subscription comes before Connect and the request, so the reply cannot be
            // missed.
            bus.Subscribe<VmsProviderDetailsCommand>(lists.Enqueue, true);
            try
            {
                provider.Connect();
                await Wait.Until(() => provider.Connected);
                bus.Publish(new VmsProviderRequestDetailsCommand { VmsProviderId = provider.Id });
                Assert.Equal("Camera 1", Assert.Single(lists).Cameras[cameraId]);

                await Wait.Until(() => vms.Logins.Count >= 2);
                // The renewal presents the token handed out by the first login, showing a renewal
                // rather than a fresh sign-in.
                Assert.Equal(vms.Logins[0].NewToken, vms.Logins[1].CurrentToken);

                // ExternalId is the recorder's id for the camera, in string form.
                var camera = new GenericONVIF { Id = Guid.NewGuid(), ControlTargetId = provider.Id, ExternalId = cameraId.ToString() };
                camera.Initialise(new ConsoleLogger(), bus, new CameraGlobalSettings(), new SystemTopology(), controller);
                camera.Connect();
                await camera.SendHealth();
                Assert.True(camera.IsConnected);
                Assert.True(await provider.CheckConnection(cameraId.ToString()));

                bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = 0.5, HasChanged = true });
                await Wait.Until(() => vms.Cameras[cameraId].PanSpeed == 0.5);
                bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, IsStopCommand = true });
                // The stop command brings the recorder's pan speed back to 0.
                await Wait.Until(() => vms.Cameras[cameraId].PanSpeed == 0);

                // Pan 90°, tilt 45° (of -90..90) → 0.25, 0.75 → the recorder's -1..1: -0.5, 0.5; read back as 90°, 45°.
                bus.Publish(new CameraAbsoluteUIManualCommand { CameraId = camera.Id, Position = new SphericalCoordinate { Pan = 90, Tilt = 45 } });
                await Wait.Until(() => Math.Abs(vms.Cameras[cameraId].Tilt - 0.5) < 0.01);
                Assert.InRange(vms.Cameras[cameraId].Pan, -0.51, -0.49);
                var position = await camera.GetCameraPosition();
                Assert.InRange(position.Pan, 89.9, 90.1);
                Assert.InRange(position.Tilt, 44.9, 45.1);
            }
            finally
            {
                // The provider is disconnected and the authority removed even when an assertion
                // fails, since the root store outlives the test.
                provider.Disconnect();
                root.Remove(vms.Authority);
            }
        }

        [Fact]
        public async Task MilestoneProvider_RefusesAServerItDoesNotTrust()
        {
            using var vms = new MilestoneStandIn(0);
            // No authority is added here, so the chain check fails and the provider must not sign
            // in.
            var provider = new MilestoneInterface { IpAddress = "127.0.0.1", UserName = "admin", Password = "admin", RecorderCommandServicePort = vms.Port };
            provider.Initialise(new ConsoleLogger(), new PubSubManager(), new CameraController());

            provider.Connect();
            // A fixed wait is used because there is no event to wait for when nothing is meant to
            // happen.
            await Task.Delay(2000);

            Assert.False(provider.Connected);
            Assert.Empty(vms.Logins);
            provider.Disconnect();
        }
    }
}
