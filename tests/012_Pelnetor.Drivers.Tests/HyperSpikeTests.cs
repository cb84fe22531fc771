using System.Linq;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.HyperSpike.Enums;
using Pelnetor.CameraProvider.Common.HyperSpike.Models;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.Stubs.Devices;

namespace Pelnetor.CameraProvider.Common.Drivers.Tests
{
    public class HyperSpikeTests : Harness
    {
        // The lamp follows the zoom at any hour (no night check), its power picked from the beam zoom.
        private HyperSpikeHS18RAHD Start(HyperSpikeCamera device, string password) =>
            Start<HyperSpikeHS18RAHD>(c => { c.Url = $"http://127.0.0.1:{device.Port}"; c.UserName = "admin"; c.Password = password; c.NightMode = false; c.LightPower = LightActionPower.Auto; });

        [Fact]
        public async Task HyperSpike_LogsInMovesZoomsAndDrivesLampAndAudio()
        {
            using var device = new HyperSpikeCamera(0);
            var camera = Start(device, "admin");
            await camera.SendHealth();
            Assert.True(camera.IsConnected);
            // The first tick signs in and then reads tracks, in that order, and makes no other
            // request.
            Assert.Equal(new[] { "POST api/user/authenticate", "GET api/storage/tracks" }, device.Calls);
            Assert.Single(Health);

            // Pan right at 0.5 → 5 degrees per second; stop → 0.
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = 0.5, HasChanged = true });
            await Until(() => device.Velocity == (5, 0));
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, IsStopCommand = true, HasChanged = true });
            await Until(() => device.Velocity == (0, 0));

            // An absolute zoom sets the camera (0..100) and the lamp; a relative zoom then steps from the device's zoom by 5 × speed.
            Bus.Publish(new CameraAbsoluteZoomCommand { CameraId = camera.Id, Zoom = 0.4f });
            // Zoom 0.4 lands as 40 on the device's 0..100 scale; the check allows 0.01 for float
            // rounding.
            await Until(() => System.Math.Abs(device.Zoom - 40) < 0.01);
            await Until(() => device.LightPower == "med");
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, ZoomSpeed = 1, HasChanged = true });
            // Starting from the device's 40, one step at speed 1 adds 5 × 1, giving 45.
            await Until(() => System.Math.Abs(device.Zoom - 45) < 0.01);

            Bus.Publish(new CameraControlCommand { CameraId = camera.Id, CommandId = (uint)HyperSpikeCameraCommands.LightHigh });
            Bus.Publish(new CameraControlCommand { CameraId = camera.Id, CommandId = (uint)HyperSpikeCameraCommands.AudioMed });
            Bus.Publish(new CameraControlCommand { CameraId = camera.Id, CommandId = (uint)HyperSpikeCameraCommands.AudioTrack, Payload = "2" });
            // Waiting on the track, the last of the three commands, before reading the lamp and
            // volume relies on the commands being applied in publish order.
            await Until(() => device.Track == "2");
            Assert.Equal("high", device.LightPower);
            Assert.Equal(-40, device.Volume);
            Assert.False(device.Mute);
            // A logged call starting with "401" would mark a refused request, so none was refused
            // after sign-in.
            Assert.DoesNotContain(device.Calls, c => c.StartsWith("401"));
        }

        [Fact]
        public async Task HyperSpike_RefusedLoginIsRetriedOnTheNextHealthTick()
        {
            using var device = new HyperSpikeCamera(0);
            var camera = Start(device, "wrong");
            await camera.SendHealth();
            // With the wrong password the tick leaves the driver disconnected and publishes no
            // health.
            Assert.False(camera.IsConnected);
            Assert.Empty(Health);

            camera.Password = "admin";
            await camera.SendHealth();
            Assert.True(camera.IsConnected);
            // Two sign-in requests show that the second tick tried again rather than giving up
            // after the refusal.
            Assert.Equal(2, device.Calls.Count(c => c == "POST api/user/authenticate"));
        }

        [Fact]
        public async Task HyperSpike_SignsInOnceAnUnreachableDeviceAnswers()
        {
            var free = new HyperSpikeCamera(0);
            free.Dispose();
            var camera = Start(free, "admin");
            await camera.SendHealth();
            Assert.False(camera.IsConnected);

            using var device = new HyperSpikeCamera(free.Port);
            await camera.SendHealth();
            Assert.True(camera.IsConnected);
        }
    }
}
