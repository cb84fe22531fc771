using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.VALVOBEX;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.Stubs.Devices;
using VALVOBEX.Nexus.SDK;

namespace Pelnetor.CameraProvider.Common.Drivers.Tests
{
    public class FlirTests : Harness
    {
        [Fact]
        public async Task Flir_TakesControlMovesAtSpeedSlavesTheIrZoomAndListsStreams()
        {
            using var server = new NexusServer(0);
            var details = new ConcurrentQueue<CameraDetailsCommand>();
            // Subscribed before Start so the details published once connected are not missed.
            Bus.Subscribe<CameraDetailsCommand>(details.Enqueue, true);
            var camera = Start<FLIRPT606Z>(c => { c.IPAddress = "127.0.0.1"; c.Port = (ushort)server.Port; });
            await camera.SendHealth();
            // Control is asked for 250 ms after the link comes up; commands wait for it.
            await Until(() => camera.IsConnected && camera.HaveControl);
            await Until(() => !details.IsEmpty);
            details.TryPeek(out var detail);
            // Four streams, channels 0 to 3, on port 554 of the camera's address.
            Assert.Equal(Enumerable.Range(0, 4).Select(i => $"rtsp://127.0.0.1:554/ch{i}"), detail.RTSPStreams);

            // Speed mode takes percentages.
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = 0.5, TiltSpeed = 0.2, HasChanged = true });
            // 0.5 becomes 50 and 0.2 becomes 20. Tilt is compared within a tolerance.
            await Until(() => server.AzimuthSpeed == 50 && System.Math.Abs(server.ElevationSpeed - 20) < 0.01);
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, IsStopCommand = true });
            await Until(() => server.AzimuthSpeed == 0 && server.ElevationSpeed == 0);

            // In Auto slave mode the IR camera's zoom is driven, and the visible one follows it in hardware.
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, ZoomSpeed = 3, HasChanged = true });
            // A positive ZoomSpeed drives the IR zoom up.
            await Until(() => server.IrZoom > 0);
            // A relative command with no speeds stops the zoom before the absolute move.
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, HasChanged = true });
            Bus.Publish(new CameraAbsoluteUIManualCommand { CameraId = camera.Id, Position = new SphericalCoordinate { Pan = 90, Tilt = 10, Zoom = 0.4 } });
            await Until(() => server.Azimuth == 90 && server.Elevation == 10 && System.Math.Abs(server.IrZoom - 40) < 0.01);
            // The driver sets only the IR zoom: 0.4 becomes 40 there, and the visible zoom stays
            // 0.
            Assert.Equal(0, server.DltvZoom);

            var position = await camera.GetCameraPosition();
            Assert.Equal(90, position.Pan, 2);
            var healthy = Health.Count;
            await camera.SendHealth();
            // Each health tick on a connected camera publishes exactly one message.
            Assert.Equal(healthy + 1, Health.Count);
            camera.Disconnect();
        }
    
        [Fact]
        public async Task Flir_StopsZoomingWhilePanningOnAtTheSameSpeeds()
        {
            using var server = new NexusServer(0);
            var camera = Start<FLIRPT606Z>(c => { c.IPAddress = "127.0.0.1"; c.Port = (ushort)server.Port; });
            await camera.SendHealth();
            await Until(() => camera.IsConnected && camera.HaveControl);

            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = 0.5, TiltSpeed = 0.2, ZoomSpeed = 3, HasChanged = true });
            await Until(() => server.IrZoom > 0);
            // The same pan and tilt without ZoomSpeed must stop the zoom. The first delay lets the
            // stop land, and the second sample must match the first.
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = 0.5, TiltSpeed = 0.2, HasChanged = true });
            await Task.Delay(300);
            var zoom = server.IrZoom;
            await Task.Delay(300);
            Assert.Equal(zoom, server.IrZoom);
            camera.Disconnect();
        }

        [Fact]
        public async Task Flir_WaitsForTheControlTokenBeforeMoving()
        {
            using var server = new NexusServer(0);
            // Another client holds the token.
            var network = new Network();
            var other = new Server { IPAddress = "127.0.0.1", Port = (ushort)server.Port };
            network.AddActiveServer(other);
            other.Connect();
            // Retried because the other client may not be logged in yet. accept starts at 1, so
            // only a real grant ends the loop.
            await Until(() =>
            {
                short accept = 1, token = 0;
                try { other.RemoteControlRequest(0, ref accept, ref token); }
                catch (SDKException) { }
                return accept == 0;
            });
            var camera = Start<FLIRPT606Z>(c => { c.IPAddress = "127.0.0.1"; c.Port = (ushort)server.Port; c.AuthorityTimeout = 300; });
            await camera.SendHealth();
            await Until(() => camera.IsConnected);
            // After a second the camera still lacks control while the token is held.
            await Task.Delay(1000);
            Assert.False(camera.HaveControl);
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = 0.5, HasChanged = true });
            await Task.Delay(300);
            // A move sent without control never reaches the server.
            Assert.Equal(0, server.AzimuthSpeed);

            // Once it is released the camera's next request gets it.
            other.RemoteControlRelease();
            await Until(() => camera.HaveControl);
            Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = 0.4, HasChanged = true });
            // 0.4 becomes 40 once control is held.
            await Until(() => server.AzimuthSpeed == 40);
            camera.Disconnect();
            other.Disconnect();
            network.End();
        }
    }
}
