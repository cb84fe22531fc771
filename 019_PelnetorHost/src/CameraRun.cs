using System.Globalization;
using Pelnetor.CameraProvider.Common.Messages;
using Pelnetor.Core.Common;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Messaging.Messages;
using Spectre.Console;

namespace Pelnetor.Host
{
    /// <summary>
    /// Starts a camera driver as the camera service does (initialise, connect, first health
    /// check), sends it the command of the settings and prints what the device answered.
    /// </summary>
    internal static class CameraRun
    {
        public static async Task<int> Drive(HostServices host, CameraDriver camera, CameraSettings settings)
        {
            host.Bus.Subscribe<HealthMessage>(h => AnsiConsole.MarkupLineInterpolated($"HealthMessage: {h.Name} {h.Id}"), true);
            host.Bus.Subscribe<CameraDetailsCommand>(d => AnsiConsole.MarkupLineInterpolated(
                $"CameraDetailsCommand: profiles {string.Join(", ", d.MediaProfileTokens ?? new List<string>())}; streams {string.Join(", ", d.RTSPStreams ?? new List<string>())}"), true);
            // Cameras that report what they see (SightLogix): sightings and the camera's own placement.
            host.Bus.Subscribe<ExternalTrackSightingArgs>(a => AnsiConsole.MarkupLineInterpolated(
                $"ExternalTrackSightingArgs: {a.Sighting.Id} {a.Sighting.Status} at {a.Sighting.GeographicalPosition?.Latitude:F5}, {a.Sighting.GeographicalPosition?.Longitude:F5}, speed {a.Sighting.Speed:F1}"), true);
            host.Bus.Subscribe<ExternalCameraEntityUpdate>(u => AnsiConsole.MarkupLineInterpolated($"ExternalCameraEntityUpdate: {u.Entity.Name}"), true);
            host.Bus.Subscribe<CameraPositionUpdatedCommand>(c => AnsiConsole.MarkupLineInterpolated($"CameraPositionUpdatedCommand: {c.CommandType}"), true);

            host.CameraController.Cameras[camera.Id] = camera;
            // The site from the store (its origin places geo-located targets); a store without one has the default site.
            var site = host.Entities.GetEntities<SiteConfiguration>(SiteConfiguration.EntityType).FirstOrDefault() ?? new SiteConfiguration();
            camera.Initialise(host.Log, host.Bus, new CameraGlobalSettings { ManualMoveDisplayString = settings.ManualText },
                new SystemTopology { SiteConfiguration = site }, host.CameraController);
            camera.Connect();
            // The camera service's health tick, on a timer thread: the first ticks connect; some drivers
            // connect, or get the device's control, in the background. A tick still running (a driver
            // that keeps reading its device's stream in it) is not started again.
            var health = Task.CompletedTask;
            for (var tick = 0; tick < 2 || !camera.HaveControl && tick < 20; tick++)
            {
                if (health.IsCompleted)
                    health = Task.Run(camera.SendHealth);
                await Task.WhenAny(health, Task.Delay(1000));
                await Task.Delay(250);
            }
            AnsiConsole.MarkupLineInterpolated($"{camera.GetType().Name} {camera.Name}: connected {camera.IsConnected}, control {camera.HaveControl}");
            if (!camera.IsConnected)
                return 1;

            if (settings.Move != null)
            {
                var speeds = Numbers(settings.Move);
                host.Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, PanSpeed = speeds[0], TiltSpeed = speeds[1], ZoomSpeed = speeds[2], HasChanged = true });
                await Task.Delay(1000);
                host.Bus.Publish(new CameraRelativeCommand { CameraId = camera.Id, IsStopCommand = true });
            }
            if (settings.GoTo != null)
            {
                var target = Numbers(settings.GoTo);
                host.Bus.Publish(new CameraAbsoluteUIManualCommand { CameraId = camera.Id, Position = new SphericalCoordinate { Pan = target[0], Tilt = target[1], Zoom = target[2] } });
            }
            if (settings.Control.HasValue)
                host.Bus.Publish(new CameraControlCommand { CameraId = camera.Id, CommandId = settings.Control.Value });
            await Task.Delay(1000);

            var position = await camera.GetCameraPosition();
            AnsiConsole.MarkupLineInterpolated($"Position: pan {position.Pan:F1}°, tilt {position.Tilt:F1}°, zoom {position.Zoom:F2}");
            camera.Disconnect();
            return 0;
        }

        public static double[] Numbers(string list) =>
            list.Split(',').Select(n => double.Parse(n, CultureInfo.InvariantCulture)).Concat(new double[3]).Take(3).ToArray();
    }
}
