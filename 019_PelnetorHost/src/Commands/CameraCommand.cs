/*
 * Command-line run of one camera driver against a device on the local machine. The driver type is
 * found by class name among the non-abstract CameraDriver types of the camera provider assembly,
 * filled from the options and inserted into the store. It is then fetched back through the plug-in
 * that assembly exports and handed to CameraRun.Drive for its one command. The result is 1 when
 * the model or the plug-in's driver is missing, otherwise what Drive returns.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.CameraProvider.Common;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Core.Interfaces;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// One camera model (012) at 127.0.0.1 and a port: the camera is added to the store, the camera
    /// plug-in hands out its driver, and the driver gets one command.
    /// </summary>
    public sealed class CameraCommand : AsyncCommand<CameraCommand.Settings>
    {
        public override async Task<int> ExecuteAsync([NotNull] CommandContext context, [NotNull] Settings settings)
        {
            var host = new HostServices(typeof(CameraCommand), settings.Store);
            // SingleOrDefault gives null when no type matches and throws when two types match.
            var model = typeof(CommonCameraProvider).Assembly.GetTypes()
                .SingleOrDefault(t => t.Name == settings.Model && typeof(CameraDriver).IsAssignableFrom(t) && !t.IsAbstract);
            if (model == null)
            {
                AnsiConsole.MarkupLineInterpolated($"[red]No camera model {settings.Model}[/]");
                return 1;
            }
            var camera = (CameraDriver)Activator.CreateInstance(model);
            camera.Id = Guid.NewGuid();
            // Port is 0 when the option is not given, and then the name is the model alone.
            camera.Name = settings.Port == 0 ? settings.Model : $"{settings.Model} at 127.0.0.1:{settings.Port}";
            // Only pairs whose name is a public property of the model are passed, so a model with
            // no Port property gets no Port value.
            ViewModelCommands.Set(camera, new[] { "IPAddress=127.0.0.1", $"Port={settings.Port}", $"UserName={settings.UserName}", $"Password={settings.Password}" }
                .Where(p => model.GetProperty(p.Split('=')[0]) != null));
            // Placed on the site at --at, looking along its own axes.
            var at = CameraRun.Numbers(settings.At);
            camera.Position = new Vector3 { X = at[0], Y = at[1], Z = at[2] };
            camera.Offset ??= new SphericalCoordinate();
            ViewModelCommands.Set(camera, settings.Properties);
            // The camera must be in the store before the plug-in is asked for it, because
            // GetCamera receives only its type and id.
            host.Entities.InsertEntity(camera);

            // The camera plug-in of 012, composed from its assembly, gives the driver back from the store.
            using var container = new CompositionContainer(new AssemblyCatalog(model.Assembly));
            // Exported before GetExportedValue, so an IEntityClient import of the plug-in can be
            // met with the host's store.
            container.ComposeExportedValue<IEntityClient>(host.Entities);
            var plugin = container.GetExportedValue<ICameraProviderPlugin>();
            // False means the plug-in gave no driver for this type and id.
            if (!plugin.GetCamera(camera.EntityTypeId, camera.Id, out var driver))
            {
                AnsiConsole.MarkupLineInterpolated($"[red]The camera plug-in does not drive {settings.Model}[/]");
                return 1;
            }
            // Drive gets the driver the plug-in handed out, not the instance built above.
            return await CameraRun.Drive(host, (CameraDriver)driver, settings);
        }

        public sealed class Settings : CameraSettings
        {
            [Description("Camera model (class name, e.g. GenericONVIF, FakeONVIF)")]
            [CommandArgument(0, "<model>")]
            public string Model { get; set; }

            [Description("Camera property to set, as Name=Value (repeatable; e.g. Url=http://127.0.0.1:N/)")]
            [CommandOption("--set")]
            public string[] Properties { get; set; } = Array.Empty<string>();

            [Description("Camera position on the site, x,y,z in metres")]
            [CommandOption("--at")]
            [DefaultValue("0,0,0")]
            public string At { get; set; }

            [Description("Port of the device on 127.0.0.1")]
            [CommandOption("-p|--port")]
            public ushort Port { get; set; }
        }
    }
}
