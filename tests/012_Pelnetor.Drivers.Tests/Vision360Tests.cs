using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.Vision360;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.Stubs.Devices;

namespace Pelnetor.CameraProvider.Common.Drivers.Tests
{
    public class Vision360Tests : Harness
    {
        /// <summary>
        /// Counts exact matches only, so a line with any extra text after "HELLO VERSION" would not
        /// count.
        /// </summary>
        private static int Count(Vision360Camera device, string command) => device.Commands.Count(c => c == command);

        [Fact]
        public async Task Vision360_MovesSeeksPresetsShowsTextAndKeepsAlive()
        {
            using var device = new Vision360Camera(0);
            var details = new ConcurrentQueue<CameraDetailsCommand>();
            // Subscribed before Start so that the details published on connection are captured.
            Bus.Subscribe<CameraDetailsCommand>(details.Enqueue, true);
            var camera = Start<PredatorHDx30Thermal>(c => { c.IPAddress = "127.0.0.1"; c.Port = (ushort)device.Port; });
            await camera.SendHealth();
            // Connected: login, authority and both streams read, overlays cleared.
            await Until(() => camera.IsConnected && device.Commands.Count(c => c.StartsWith("SETUSEROSD")) >= 4);
            Assert.Contains("REPORTSTREAM ID=1", device.Commands);
            // The stream is offered as an RTSP address.
            await Until(() => !details.IsEmpty);
            Assert.Equal(new[] { "rtsp://127.0.0.1:554/h264main" }, details.Single().RTSPStreams);

            // A manual move shows the manual text on both streams (first line) and moves at the scaled speeds.
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = -0.5, ZoomSpeed = 0.25, HasChanged = true });
            // Speeds are scaled for the protocol: -0.5 × 7000 = -3500 for pan and 0.25 × 1000 =
            // 250 for zoom.
            await Until(() => device.Motion.GetValueOrDefault("CNTPAN") == -3500);
            Assert.Equal(250, device.Motion["CNTZOOM"]);
            // The keys are stream and line, so ("0", "0") and ("1", "0") are the first line of
            // each stream, holding the "MANUAL" text set in the harness's global settings.
            await Until(() => device.OnScreen.GetValueOrDefault(("0", "0")) == "MANUAL" && device.OnScreen.GetValueOrDefault(("1", "0")) == "MANUAL");

            // Pan -30° → 33000, tilt 0° → 9000 (offset by 90°), zoom 0.5 → 18000, which slaves the thermal zoom to x1 (102).
            Bus.Publish(new CameraAbsoluteUIManualCommand { CameraId = camera.Id, Position = new SphericalCoordinate { Pan = -30, Tilt = 0, Zoom = 0.5 } });
            // Angles go out in hundredths of a degree: (360 − 30) × 100 = 33000 and (0 + 90) × 100
            // = 9000.
            await Until(() => device.Motion.GetValueOrDefault("ABSPAN") == 33000);
            Assert.Equal(9000, device.Motion["ABSTILT"]);
            Assert.Equal(18000, device.Motion["ABSZOOM"]);
            await Until(() => device.PresetsSought.Contains(102));

            foreach (var command in new[] { Vision360Commands.DoubleWipe, Vision360Commands.InfraredLights, Vision360Commands.WhiteLights, Vision360Commands.Thermalx4, Vision360Commands.DoFFC })
            {
                Bus.Publish(new CameraControlCommand { CameraId = camera.Id, CommandId = (uint)command });
            }
            await Until(() => device.PresetsSought.Count == 6);
            // The first entry is the thermal zoom preset from the absolute move; the five control
            // commands add the other five, checked in order.
            Assert.Equal(new[] { 102, 81, 91, 98, 104, 108 }, device.PresetsSought);
            // The white lights command also sets the driver's WhiteLightState.
            Assert.True(camera.WhiteLightState);

            // The keep-alive says hello every second, and health goes out while it is answered.
            var hellos = Count(device, "HELLO VERSION");
            // Two more hellos mean at least two keep-alive periods passed while the link was being
            // answered.
            await Until(() => Count(device, "HELLO VERSION") >= hellos + 2);
            var healthy = Health.Count;
            await camera.SendHealth();
            Assert.Equal(healthy + 1, Health.Count);
        }

        [Fact]
        public async Task Vision360_ReadsAsDisconnectedWhenTheKeepAliveGoesUnanswered()
        {
            var device = new Vision360Camera(0);
            // A 300 ms read timeout lets an unanswered keep-alive be noticed within the polling
            // window.
            var camera = Start<PredatorHDx40>(c => { c.IPAddress = "127.0.0.1"; c.Port = (ushort)device.Port; c.ReadTimeout = 300; });
            await camera.SendHealth();
            await Until(() => camera.IsConnected);

            device.Dispose();
            await Until(() => !camera.IsConnected);
            var healthy = Health.Count;
            await camera.SendHealth();
            // No health message is added while the driver is disconnected.
            Assert.Equal(healthy, Health.Count);
            camera.Disconnect();
        }
    }
}
