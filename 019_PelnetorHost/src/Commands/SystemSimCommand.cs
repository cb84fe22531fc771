/*
 * Runs the system simulator plug-in against the store. When --add-profile names are given and the
 * store has no default system settings, those settings are seeded first. After loading the XSeries
 * plug-ins and picking the simulator by PluginId, it casts the view model to the plug-in's own
 * type, which lets it select a profile and an area by name. Only then do the steps run. At the end
 * it prints the selected profile, each area's enabled state and the store.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Core.Models;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Messaging.Messages;
using Spectre.Console;
using Spectre.Console.Cli;
using SystemViewModel = Simulator.System.Plugin.PluginViewModel;

namespace Pelnetor.Host
{
    /// <summary>
    /// The system simulator plug-in (011): picks a system profile or an area by name and runs the
    /// view model's commands on the entities in the store; what it publishes is printed.
    /// </summary>
    public sealed class SystemSimCommand : Command<SystemSimCommand.Settings>
    {
        public override int Execute([NotNull] CommandContext context, [NotNull] Settings settings)
        {
            var host = new HostServices(typeof(SystemSimCommand), settings.Store);
            host.Bus.Subscribe<ChangeSystemProfile>(c => AnsiConsole.MarkupLineInterpolated($"ChangeSystemProfile: {c.SystemProfileId}"), true);
            host.Bus.Subscribe<EntityUpdated>(e => AnsiConsole.MarkupLineInterpolated($"EntityUpdated {e.Id}"), true);
            // Seeding comes before LoadPlugins, so the profiles are already in the store when the
            // plug-in loads.
            if (settings.Profiles.Length > 0)
                AddSystemSettings(host.Entities, settings.Profiles);

            if (!host.LoadPlugins(SystemModuleType.XSeries))
                return 1;
            var simulator = host.Di.ResolveAll<ISimulationPlugin>()?.SingleOrDefault(p => p.PluginId == Simulator.System.Plugin.PluginInfo.PluginId);
            if (simulator == null)
            {
                AnsiConsole.MarkupLine("[red]The system simulator did not load[/]");
                return 1;
            }
            AnsiConsole.MarkupLineInterpolated($"Loaded {simulator.Name}");
            // The cast throws InvalidCastException if the plug-in's view model is of another type.
            var viewModel = (SystemViewModel)simulator.PluginUIViewModel;
            if (settings.Profile != null)
                viewModel.Profiles.Single(p => p.Item.Value.Name == settings.Profile).IsSelected = true;
            if (settings.Area != null)
                viewModel.SelectedArea = (Area)viewModel.Areas.Single(a => a.Name == settings.Area);
            ViewModelCommands.Steps(viewModel, settings.Commands);

            AnsiConsole.MarkupLineInterpolated($"Selected profile: {viewModel.SelectedSystemProfile?.Value.Name ?? "-"}");
            foreach (var area in viewModel.Areas)
                AnsiConsole.MarkupLineInterpolated($"Area {area.Name}: enabled {area.Enabled}");
            StoreListing.Print(host.Store);
            return 0;
        }

        /// <summary>
        /// The system settings with the named profiles, the first in force, as an administrator
        /// sets them up; an existing one is kept.
        /// </summary>
        private static void AddSystemSettings(IEntityClient entities, string[] profiles)
        {
            // An existing default SystemSettings is left as it is, so the profile names are
            // ignored on any later run against the same store.
            if (entities.GetEntity<SystemSettings>(SystemSettings.DefaultSettingsId) != null)
                return;
            var systemSettings = new SystemSettings { Id = SystemSettings.DefaultSettingsId, Name = "System Settings" };
            for (var i = 0; i < profiles.Length; i++)
                systemSettings.SystemProfiles.Add(new SystemProfile { Id = Guid.NewGuid(), UserId = i + 1, Name = profiles[i] });
            systemSettings.CurrentProfileId = systemSettings.SystemProfiles[0].Id;
            entities.InsertEntity(systemSettings);
        }

        public sealed class Settings : SimulatorSettings
        {
            [Description("System profiles to create when the store has no system settings (repeatable)")]
            [CommandOption("--add-profile")]
            public string[] Profiles { get; set; } = Array.Empty<string>();

            [Description("System profile to select, by name")]
            [CommandOption("--profile")]
            public string Profile { get; set; }

            [Description("Area to select, by name")]
            [CommandOption("--area")]
            public string Area { get; set; }
        }
    }
}
