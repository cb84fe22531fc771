/*
 * Loads the local-sensor-module plug-ins without a store and prints the properties of the
 * ISPxRadarSettingsPlugin registered under the model name given as the first argument. An unknown
 * name prints the registered model names instead and exits with 1.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.SPx.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// The SPx settings plug-in of one radar model, resolved by its name (014).
    /// </summary>
    public sealed class RadarSettingsCommand : Command<RadarSettingsCommand.Settings>
    {
        public override int Execute([NotNull] CommandContext context, [NotNull] Settings settings)
        {
            var host = new HostServices(typeof(RadarSettingsCommand));
            if (!host.LoadPlugins(SystemModuleType.LocalSensorModule))
                return 1;
            var plugin = host.Di.Resolve<ISPxRadarSettingsPlugin>(settings.Model);
            if (plugin == null)
            {
                AnsiConsole.MarkupLineInterpolated($"[red]No radar settings for model {settings.Model}[/]; models: {string.Join(", ", host.Di.GetRegistrations<ISPxRadarSettingsPlugin>())}");
                return 1;
            }
            var table = new Table().AddColumns(settings.Model, "Value");
            // Reflecting over the interface type, not the plug-in's class, limits the rows to the
            // interface's public properties. Convert.ToString turns a null value into an empty
            // cell.
            foreach (var property in typeof(ISPxRadarSettingsPlugin).GetProperties().Where(p => p.Name != "PluginId"))
                table.AddRow(property.Name, Convert.ToString(property.GetValue(plugin)));
            AnsiConsole.Write(table);
            return 0;
        }

        public sealed class Settings : CommandSettings
        {
            [Description("Radar model (AGS, I500, HDR100, HDR200, HDR300)")]
            [CommandArgument(0, "<model>")]
            public string Model { get; set; }
        }
    }
}
