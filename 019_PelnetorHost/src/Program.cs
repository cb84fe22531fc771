/*
 * Entry point: registers the host's subcommands with a Spectre.Console.Cli CommandApp and runs the
 * one named by the first argument. The console is widened when output is redirected. Any exception
 * a command throws is printed in shortened form and becomes exit code -1; otherwise the exit code
 * is the command's own return value.
 */
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    internal static class Program
    {
        private static async Task<int> Main(string[] arguments)
        {
            // Redirected output is not cut to 80 columns.
            if (Console.IsOutputRedirected)
                AnsiConsole.Profile.Width = 160;
            var commandApp = new CommandApp();

            commandApp.Configure(configuration =>
            {
                configuration.SetApplicationName("Pelnetor.Host");
                // Each string is the verb given as the first argument; for example, plugins
                // --store ./data runs PluginsCommand with that store folder.
                configuration.AddCommand<PluginsCommand>("plugins").WithDescription("Load the plug-ins beside the host and list them");
                configuration.AddCommand<ImsCommand>("ims").WithDescription("IMS logging: log messages go to the IMS service as Logging frames");
                configuration.AddCommand<TracksCommand>("tracks").WithDescription("Track consolidation: sightings from a file through TrackBuffer");
                configuration.AddCommand<UpgradeCommand>("upgrade").WithDescription("Upgrade the database in a store folder");
                configuration.AddCommand<SecuritySimCommand>("security-sim").WithDescription("Security simulator (alarms, tracks, camera aim, radars) on the store's entities");
                configuration.AddCommand<SystemSimCommand>("system-sim").WithDescription("System simulator (system profiles, areas) on the store's entities");
                configuration.AddCommand<ClassifyCommand>("classify").WithDescription("ML classification of the tracks in a sightings file");
                configuration.AddCommand<FilterCommand>("filter").WithDescription("False-track filters: learn from false tracks, score the tracks in a sightings file");
                configuration.AddCommand<CameraCommand>("camera").WithDescription("One camera model at 127.0.0.1:port, one command, what the device answered");
                configuration.AddCommand<VmsCommand>("vms").WithDescription("Milestone VMS on 127.0.0.1: cameras, and one command to one of them");
                configuration.AddCommand<RadarSettingsCommand>("radar-settings").WithDescription("SPx radar settings of a radar model");
                // Unhandled errors are printed shortened and the process exits with -1, as in 008.
                configuration.SetExceptionHandler((ex, _) =>
                {
                    AnsiConsole.WriteException(ex, ExceptionFormats.ShortenEverything);
                    return -1;
                });
            });

            // RunAsync parses the arguments into the command's settings and runs their Validate,
            // so a failure such as a missing ims --port stops the run before Execute. Otherwise it
            // returns the command's result.
            return await commandApp.RunAsync(arguments);
        }
    }
}
