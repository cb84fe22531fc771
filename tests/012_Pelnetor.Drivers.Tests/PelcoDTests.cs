using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.Extensions;
using Pelnetor.CameraProvider.Common.Generic;
using Pelnetor.CameraProvider.Common.SilentSentinel;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.Stubs.Devices;

namespace Pelnetor.CameraProvider.Common.Drivers.Tests
{
    public class PelcoDTests : Harness
    {
        [Fact]
        public async Task PelcoD_SpeedAbsoluteAndStopMovesReachTheCamera()
        {
            using var device = new PelcoDCamera(0);
            // CameraId 3 is the Pelco-D address that every frame must carry, as checked below.
            var camera = Start<GenericPelcoD>(c => { c.IPAddress = "127.0.0.1"; c.Port = (ushort)device.Port; c.CameraId = 3; });
            await camera.SendHealth();
            Assert.True(camera.IsConnected);

            // Speeds are fractions of 64: right at 0.5, down at 0.25.
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = 0.5, TiltSpeed = -0.25, HasChanged = true });
            // 0.5 × 64 = 32 to the right and -0.25 × 64 = -16, the sign standing for down.
            await Until(() => device.Speed == (32, -16));
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, IsStopCommand = true });
            await Until(() => device.Speed == (0, 0));

            // Pan -30° goes out as 330°, tilt 10° up as 350°, zoom 0.5 as 32767 of 65535.
            Bus.Publish(new CameraAbsoluteUIManualCommand { CameraId = camera.Id, Position = new SphericalCoordinate { Pan = -30, Tilt = 10, Zoom = 0.5 } });
            // Frames holds every frame since the test began, so 5 and later 6 are running totals,
            // and Frames[5] is the zoom frame sent next.
            await Until(() => device.Frames.Count == 5);
            var (pan, tilt, zoom) = device.Position;
            Assert.Equal(330, pan, 2);
            Assert.Equal(10, tilt, 2);
            Assert.Equal(0.5, zoom, 3);
            // The first byte of each recorded frame is the address set in the settings above.
            Assert.All(device.Frames, f => Assert.Equal(3, f[0]));
            Assert.Equal(0, device.BadFrames);

            // A zoom speed zooms in (command 2 bit 0x20) while moving.
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, ZoomSpeed = 0.5, HasChanged = true });
            await Until(() => device.Frames.Count == 6);
            Assert.Equal(0x20, device.Frames[5][2]);
        }

        [Fact]
        public async Task SilentSentinel_WiperCallsItsAuxiliary()
        {
            using var device = new PelcoDCamera(0);
            var camera = Start<AERONRangerLRPelcoD>(c => { c.IPAddress = "127.0.0.1"; c.Port = (ushort)device.Port; });
            await camera.SendHealth();

            Bus.Publish(new CameraControlCommand { CameraId = camera.Id, CommandId = (uint)SilentSentinelCameraCommands.Wiper });
            await Until(() => device.PresetsCalled.Count == 1);
            // The wiper goes out as a preset call whose number is the auxiliary's enum value, and
            // no frame was malformed.
            Assert.Equal((int)SilentSentinelAuxiliaryCommands.Wiper, device.PresetsCalled[0]);
            Assert.Equal(0, device.BadFrames);
        }

        [Fact]
        public async Task PelcoD_ConnectsOnALaterHealthTickOnceTheCameraAnswers()
        {
            var free = new PelcoDCamera(0);
            var port = free.Port;
            free.Dispose();
            var camera = Start<GenericPelcoD>(c => { c.IPAddress = "127.0.0.1"; c.Port = (ushort)port; });
            await camera.SendHealth();
            Assert.False(camera.IsConnected);
            Assert.Empty(Health);

            using var device = new PelcoDCamera(port);
            await camera.SendHealth();
            Assert.True(camera.IsConnected);
            // Once connected, the tick publishes exactly one health message.
            Assert.Single(Health);
        }
    }
}
