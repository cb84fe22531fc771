/*
 * Runs the security simulator plug-in without a window, against the store. It first subscribes
 * console printers for alarm lists, track sightings, camera aim commands and entity updates. It
 * then loads the Simulation plug-ins, picks the simulator by its PluginId and runs the requested
 * view-model steps. Dialogs the simulator raises are answered by ConsolePrompt from the --answer
 * values. The last AlarmList seen is kept so it can be acknowledged afterwards, and the store's
 * contents are printed last.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Messaging.Messages;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// The security simulator plug-in (010), loaded by the product's loader: its view model's
    /// commands run by name on the entities in the store; what it publishes is printed.
    /// </summary>
    public sealed class SecuritySimCommand : Command<SecuritySimCommand.Settings>
    {
        public override int Execute([NotNull] CommandContext context, [NotNull] Settings settings)
        {
            var host = new HostServices(typeof(SecuritySimCommand), settings.Store, new ConsolePrompt(settings.Answers));
            // Set by the AlarmList handler below; if no list is published it stays null, and
            // --acknowledge then does nothing.
            AlarmList lastAlarms = null;
            // Subscribing before LoadPlugins puts the printers in place for anything published
            // while loading or during the steps.
            host.Bus.Subscribe<AlarmList>(list =>
            {
                lastAlarms = list;
                AnsiConsole.MarkupLineInterpolated($"AlarmList: {list.Alarms.Count} alarms");
                foreach (var alarm in list.Alarms)
                    AnsiConsole.MarkupLineInterpolated($"  {alarm.Key}: active {alarm.Active}, cleared {alarm.IsCleared}, acknowledged {alarm.IsAcknowledged}");
            }, true);
            host.Bus.Subscribe<TrackSightings>(tracks =>
            {
                foreach (var track in tracks.Items)
                    AnsiConsole.MarkupLineInterpolated($"TrackSightings: track {track.TrackId} {track.ClassificationType} {track.Status} at ({track.Position?.X}, {track.Position?.Y})");
            }, true);
            host.Bus.Subscribe<CameraPositionUpdatedCommand>(c =>
                AnsiConsole.MarkupLineInterpolated($"CameraPositionUpdatedCommand: camera {c.CameraUserId} {c.CommandType} target ({c.Target?.X}, {c.Target?.Y}) track {c.CameraTarget?.DisplayId}"), true);
            host.Bus.Subscribe<EntityUpdated>(e => AnsiConsole.MarkupLineInterpolated($"EntityUpdated {e.Id}"), true);

            if (!host.LoadPlugins(SystemModuleType.Simulation))
                return 1;
            // SingleOrDefault throws if two loaded plug-ins share that PluginId. If none match, or
            // ResolveAll gives null, the result is null and the command exits with 1.
            var simulator = host.Di.ResolveAll<ISimulationPlugin>()?.SingleOrDefault(p => p.PluginId == Simulator.Security.Plugin.PluginInfo.PluginId);
            if (simulator == null)
            {
                AnsiConsole.MarkupLine("[red]The security simulator did not load[/]");
                return 1;
            }
            AnsiConsole.MarkupLineInterpolated($"Loaded {simulator.Name}");
            var viewModel = simulator.PluginUIViewModel;
            // Steps run in command-line order, and any AlarmList published during them replaces
            // lastAlarms.
            ViewModelCommands.Steps(viewModel, settings.Commands);
            // A client acknowledges the alarms it was sent.
            if (settings.Acknowledge && lastAlarms != null)
                foreach (var alarm in lastAlarms.Alarms)
                    host.Bus.Publish(new AlarmUpdate { Alarm = alarm, AcknowledgmentNotes = "acknowledged by the host", Username = "host" });
            StoreListing.Print(host.Store);
            return 0;
        }

        public sealed class Settings : SimulatorSettings
        {
            [Description("Answer to the simulator's dialog, as Property=Value (e.g. RadarCount=3)")]
            [CommandOption("--answer")]
            public string[] Answers { get; set; } = Array.Empty<string>();

            [Description("Acknowledge the alarms last sent, as a client would (AlarmUpdate)")]
            [CommandOption("--acknowledge")]
            public bool Acknowledge { get; set; }
        }
    }
}
