/*
 * Builds one table of what the product's loader finds for three module types: Simulation, XSeries
 * and LocalSensorModule. For each type it makes a new HostServices on the chosen store, loads that
 * injector's plug-ins, and adds a row for each ISimulationPlugin and each named
 * ISPxRadarSettingsPlugin registration.
 */
using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.SPx.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// Loads the plug-ins beside the host once per module type (an injector loads once) and lists
    /// what the product's loader composed.
    /// </summary>
    public sealed class PluginsCommand : Command<StoreSettings>
    {
        public override int Execute([NotNull] CommandContext context, [NotNull] StoreSettings settings)
        {
            var table = new Table().AddColumns("Module type", "Plug-in", "Id", "Assembly");
            foreach (var moduleType in new[] { SystemModuleType.Simulation, SystemModuleType.XSeries, SystemModuleType.LocalSensorModule })
            {
                // Each pass opens the same store folder again, running the store upgrade in the
                // constructor before the load.
                var host = new HostServices(typeof(PluginsCommand), settings.Store);
                // A failed load returns 1 at once, and rows gathered for earlier types are never
                // written.
                if (!host.LoadPlugins(moduleType))
                    return 1;
                // A null from ResolveAll counts as no plug-ins and adds no rows.
                foreach (var plugin in host.Di.ResolveAll<ISimulationPlugin>() ?? Enumerable.Empty<ISimulationPlugin>())
                    table.AddRow(moduleType.ToString(), Markup.Escape(plugin.Name), plugin.PluginId.ToString(), plugin.GetType().Assembly.GetName().Name);
                foreach (var model in host.Di.GetRegistrations<ISPxRadarSettingsPlugin>())
                {
                    var plugin = host.Di.Resolve<ISPxRadarSettingsPlugin>(model);
                    table.AddRow(moduleType.ToString(), Markup.Escape(model), plugin.PluginId.ToString(), plugin.GetType().Assembly.GetName().Name);
                }
            }
            AnsiConsole.Write(table);
            return 0;
        }
    }
}
