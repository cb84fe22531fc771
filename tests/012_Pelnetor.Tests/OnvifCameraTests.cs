using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.Generic;
using Pelnetor.CameraProvider.Common.HIKVision;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.Core.Common;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Messaging.Messages;
using OnvifStandIn = Pelnetor.Stubs.Devices.OnvifDevice;

namespace Pelnetor.CameraProvider.Common.Tests
{
    public class OnvifCameraTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the bus and queues start empty and are
        /// never shared between tests.
        /// </summary>
        private readonly PubSubManager _bus = new PubSubManager();
        private readonly ConcurrentQueue<HealthMessage> _health = new ConcurrentQueue<HealthMessage>();
        private readonly ConcurrentQueue<CameraDetailsCommand> _details = new ConcurrentQueue<CameraDetailsCommand>();

        public OnvifCameraTests()
        {
            _bus.Subscribe<HealthMessage>(_health.Enqueue, true);
            _bus.Subscribe<CameraDetailsCommand>(_details.Enqueue, true);
        }

        /// <summary>
        /// Works for any ONVIFIO subclass with a parameterless constructor; the tests then run
        /// health ticks themselves to see whether the camera came up.
        /// </summary>
        private T Start<T>(int port) where T : ONVIFIO, new()
        {
            var camera = new T { Id = Guid.NewGuid(), IPAddress = "127.0.0.1", Port = (ushort)port, UserName = "admin", Password = "secret" };
            camera.Initialise(new ConsoleLogger(), _bus, new CameraGlobalSettings(), new SystemTopology(), new CameraController());
            camera.Connect();
            return camera;
        }

        /// <summary>
        /// Allows 0.01 either side, to absorb float rounding in the unit conversions.
        /// </summary>
        private static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);

        [Fact]
        public async Task FakeCamera_RunsWithNoDevice()
        {
            var camera = Start<FakeONVIF>(0);

            await camera.SendHealth();
            await camera.SendHealth();
            _bus.Publish(new CameraAbsoluteUIManualCommand { CameraId = camera.Id, Position = new SphericalCoordinate { Pan = 30, Tilt = 10, Zoom = 0.5 } });

            Assert.True(camera.IsConnected);
            // Two ticks give exactly one health message.
            Assert.Single(_health);
            // The move is applied asynchronously, so its position is polled rather than read once.
            await Wait.Until(() => Math.Abs(camera.GetCameraPosition().Result.Pan - 30) < 0.01);
        }

        [Fact]
        public async Task OnvifCamera_ConnectsAndReportsHealthAndStreams()
        {
            using var device = new OnvifStandIn(0);
            var camera = Start<GenericONVIF>(device.Port);

            await camera.SendHealth();
            await camera.SendHealth();

            Assert.True(camera.IsConnected);
            // As with the fake driver, two ticks give one health message, and it carries this
            // camera's Id.
            Assert.Equal(camera.Id, Assert.Single(_health).Id);
            await Wait.Until(() => _details.Count == 1);
            var details = _details.Single();
            Assert.Equal(new[] { "Profile_1", "Profile_2" }, details.MediaProfileTokens);
            // Each profile token becomes one RTSP address on the device's host at port 554.
            Assert.Equal(new[] { "rtsp://127.0.0.1:554/Profile_1", "rtsp://127.0.0.1:554/Profile_2" }, details.RTSPStreams);
        }

        [Fact]
        public async Task OnvifCamera_MovesZoomsStopsAndReadsItsPositionBack()
        {
            using var device = new OnvifStandIn(0);
            var camera = Start<GenericONVIF>(device.Port);
            var updates = new ConcurrentQueue<CameraPositionUpdatedCommand>();
            _bus.Subscribe<CameraPositionUpdatedCommand>(updates.Enqueue, true);
            await camera.SendHealth();

            _bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = 0.5, TiltSpeed = -0.25, HasChanged = true });
            await Wait.Until(() => device.Velocity == (0.5f, -0.25f, 0f));
            // The move also publishes exactly one position update for this camera.
            Assert.Equal(camera.Id, Assert.Single(updates).CameraId);

            _bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, IsStopCommand = true });
            await Wait.Until(() => device.Velocity == (0f, 0f, 0f));

            // A target along +Y of the camera, level with it: pan 90°, tilt 0 → ONVIF pan -0.5, tilt 0.
            camera.Position = new Vector3();
            _bus.Publish(new CameraAbsoluteCommand { CameraId = camera.Id, CameraTarget = new CameraTarget { Position = new Vector3 { Y = 100 } } });
            await Wait.Until(() => Math.Abs(device.Position.Pan + 0.5f) < 0.01f && Math.Abs(device.Position.Tilt) < 0.01f);

            _bus.Publish(new CameraAbsoluteZoomCommand { CameraId = camera.Id, Zoom = 0.8f });
            // Zoom 0.8 passes through unchanged on ONVIF's 0..1 range.
            await Wait.Until(() => Math.Abs(device.Position.Zoom - 0.8f) < 0.01f);

            // Manual: pan 90°, tilt 45° (of -90..90) → ONVIF pan -0.5, tilt 0.5; read back as 90°, 45°.
            _bus.Publish(new CameraAbsoluteUIManualCommand { CameraId = camera.Id, Position = new SphericalCoordinate { Pan = 90, Tilt = 45, Zoom = 0.25 } });
            await Wait.Until(() => Math.Abs(device.Position.Tilt - 0.5f) < 0.01f);
            Near(-0.5f, device.Position.Pan);
            // Zoom 0.25 also passes through unchanged.
            Near(0.25f, device.Position.Zoom);
            var position = await camera.GetCameraPosition();
            // Reading back reverses the mapping, so ONVIF -0.5 and 0.5 return to 90° and 45°.
            Near(90, (float)position.Pan);
            Near(45, (float)position.Tilt);
        }

        [Fact]
        public async Task OnvifCamera_SendsPresetsAndAuxiliaryCommands()
        {
            using var device = new OnvifStandIn(0);
            // The preset stored under token "39" has position 0.1, 0.2, 0.3, so reaching that
            // position shows that the Day command recalled it.
            device.Presets["39"] = ("Day", 0.1f, 0.2f, 0.3f);
            var camera = Start<HIKDS2DF883615XAELWONVIF>(device.Port);
            await camera.SendHealth();

            _bus.Publish(new CameraControlCommand { CameraId = camera.Id, CommandId = (uint)HIKVisionDayNightCommands.WiperOn });
            _bus.Publish(new CameraControlCommand { CameraId = camera.Id, CommandId = (uint)HIKVisionDayNightCommands.Day });

            await Wait.Until(() => device.Position == (0.1f, 0.2f, 0.3f));
            // The wiper command sets the "Wiper" auxiliary to "On".
            Assert.Equal("On", device.Auxiliaries["Wiper"]);
        }

        [Fact]
        public async Task OnvifCamera_WithNoDeviceStaysDisconnected()
        {
            int port;
            using (var device = new OnvifStandIn(0))
            {
                port = device.Port;
            }
            var camera = Start<GenericONVIF>(port);

            await camera.SendHealth();
            await camera.SendHealth();

            Assert.False(camera.IsConnected);
            // Without a device, nothing connects and no health goes out across two ticks.
            Assert.Empty(_health);
        }

        [Fact]
        public async Task OnvifCamera_IgnoresCommandsForOtherCameras()
        {
            using var device = new OnvifStandIn(0);
            var camera = Start<GenericONVIF>(device.Port);
            await camera.SendHealth();

            // The command for an unknown camera id would set pan; the command for this camera sets
            // only tilt.
            _bus.Publish(new CameraRelativeCommand { CameraId = Guid.NewGuid(), PanSpeed = 0.5 });
            _bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, TiltSpeed = 0.5 });

            await Wait.Until(() => device.Velocity.Tilt == 0.5f);
            // Pan is read after tilt has arrived; it stays 0, so the other camera's command was
            // not applied.
            Assert.Equal(0f, device.Velocity.Pan);
        }
    }
}
