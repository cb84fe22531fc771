/*
 * Drives the ONVIF settings view model against a camera on the loopback address and prints the
 * screen's validation errors before and after. The injector is built over the same PubSubManager
 * that the camera is initialised with, and the screen is given the camera's Id. The camera is
 * connected and its health is sent, then the screen's media profile list is polled. The wait loop
 * only observes that list and never fills it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Pelnetor.CameraProvider.Common.Generic;
using Pelnetor.CameraProvider.Common.Interfaces;
using Pelnetor.CameraProvider.UI.Common.ViewModels;
using Pelnetor.Core.Common;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.UI.Common.ViewModels;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.UI.Common.Core;

namespace Pelnetor.Examples
{
    /// <summary>
    /// 013: the ONVIF camera settings screen validates its fields and fills its media profile lists
    /// from what the camera (012, against the onvif stand-in on 127.0.0.1) reports.
    /// </summary>
    public static class CameraUiExample
    {
        /// <summary>
        /// Closes the generic view model over IONVIFIO so it can be built from the injector alone.
        /// </summary>
        public sealed class OnvifSettingsScreen : ONVIFIOViewModel<IONVIFIO>
        {
            public OnvifSettingsScreen(IDependencyInjector di) : base(di)
            {
            }
        }

        public static void Run(int port)
        {
            var bus = new PubSubManager();
            var logger = new ConsoleLogger();
            var di = new DependencyInjectorImmutable(typeof(CameraUiExample), logger, bus);
            di.Build();

            // The port is cast without a check, so a value above 65535 wraps: 65536 becomes 0.
            var camera = new GenericONVIF { Id = Guid.NewGuid(), Name = "Gate", IPAddress = "127.0.0.1", Port = (ushort)port, UserName = "admin", Password = "admin" };
            // Controlled directly (not through a VMS): the screen asks for the camera's address.
            var screen = new OnvifSettingsScreen(di) { Id = camera.Id, IPAddress = "", SelectedMediaProfileToken = "Profile_2" };
            // The screen is marked as controlling the camera directly, and its IP address is still
            // empty.
            screen.SelectedControlTarget = new ControlTargetViewModel { IsDirect = true };
            Console.WriteLine($"screen errors: {Errors(screen)}");

            camera.Initialise(logger, bus, new CameraGlobalSettings(), new SystemTopology(), new CameraController());
            camera.Connect();
            camera.SendHealth().Wait();
            var clock = Stopwatch.StartNew();
            // A null list counts as empty. Polling every 50 ms gives up after 5000 ms, about 100
            // sleeps, and the run then goes on with whatever the screen holds.
            while (!(screen.MediaProfileTokens?.Any() ?? false) && clock.ElapsedMilliseconds < 5000)
                Thread.Sleep(50);
            // The address is filled only after the wait, so the second error list reflects a
            // screen with its address set.
            screen.IPAddress = camera.IPAddress;
            Console.WriteLine($"camera connected {camera.IsConnected}; screen profiles: {string.Join(", ", screen.MediaProfileTokens ?? new())}, selected {screen.SelectedMediaProfileToken}");
            Console.WriteLine($"screen errors: {Errors(screen)}");
            camera.Disconnect();
        }

        /// <summary>
        /// Validations listed in DisabledValidations are handed to the PropertyManager.
        /// DefaultIfEmpty prints "none" when no error remains.
        /// </summary>
        private static string Errors(OnvifSettingsScreen screen) =>
            string.Join(", ", new PropertyManager(screen.DisabledValidations).GetValidationErrors(screen).DefaultIfEmpty("none"));
    }
}
