using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.CameraProvider.Common.Generic;
using Pelnetor.CameraProvider.Common.Milestone;
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Messaging.Messages;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// The Milestone VMS provider (012), composed from its assembly: logs in on 127.0.0.1, lists the
    /// VMS cameras, and drives one of them through the VMS with one command.
    /// </summary>
    public sealed class VmsCommand : AsyncCommand<VmsCommand.Settings>
    {
        public override async Task<int> ExecuteAsync([NotNull] CommandContext context, [NotNull] Settings settings)
        {
            var host = new HostServices(typeof(VmsCommand), settings.Store);
            using var container = new CompositionContainer(new AssemblyCatalog(typeof(MilestoneInterface).Assembly));
            // Single throws unless the assembly exports exactly one IVmsProvider of this type.
            var provider = container.GetExportedValues<IVmsProvider>().OfType<MilestoneInterface>().Single();
            provider.Id = Guid.NewGuid();
            provider.IpAddress = "127.0.0.1";
            provider.UserName = settings.UserName;
            provider.Password = settings.Password;
            // Both recorder service ports take the one --port value, 7563 by default.
            provider.RecorderCommandServicePort = provider.RecorderStatusServicePort = settings.Port;
            provider.Initialise(host.Log, host.Bus, host.CameraController);
            host.CameraController.VmsProviders.Add(provider);

            VmsProviderDetailsCommand details = null;
            host.Bus.Subscribe<VmsProviderDetailsCommand>(d => details = d, true);
            provider.Connect();
            var clock = Stopwatch.StartNew();
            // Polls every 100 ms for up to 10 s; if the provider is still not connected after
            // that, the command returns 1.
            while (!provider.Connected && clock.Elapsed < TimeSpan.FromSeconds(10))
                await Task.Delay(100);
            AnsiConsole.MarkupLineInterpolated($"Milestone at 127.0.0.1: connected {provider.Connected}");
            if (!provider.Connected)
                return 1;

            // details is read right after Publish, so it holds a reply only if one has arrived by
            // then. If it is still null, no camera is listed and result stays 1.
            host.Bus.Publish(new VmsProviderRequestDetailsCommand { VmsProviderId = provider.Id });
            foreach (var (id, name) in details?.Cameras ?? new Dictionary<Guid, string>())
                AnsiConsole.MarkupLineInterpolated($"VMS camera {id}: {name}");
            // With no --camera the first listed camera is chosen. An unmatched name or an empty
            // list yields the default pair, whose Guid.Empty key skips driving.
            var vmsCamera = details?.Cameras.FirstOrDefault(c => settings.Camera == null || c.Value == settings.Camera) ?? default;
            var result = 1;
            if (vmsCamera.Key != Guid.Empty)
            {
                // A camera whose control target is the VMS: its commands go through the provider.
                var camera = new GenericONVIF { Id = Guid.NewGuid(), Name = vmsCamera.Value, ControlTargetId = provider.Id, ExternalId = vmsCamera.Key.ToString() };
                result = await CameraRun.Drive(host, camera, settings);
            }
            provider.Disconnect();
            return result;
        }

        public sealed class Settings : CameraSettings
        {
            [Description("Port of the recorder services on 127.0.0.1 (the management server is on 443)")]
            [CommandOption("-p|--port")]
            [DefaultValue(7563)]
            public int Port { get; set; }

            [Description("VMS camera to drive, by name (default: the first)")]
            [CommandOption("--camera")]
            public string Camera { get; set; }
        }
    }
}
