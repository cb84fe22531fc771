/*
 * Runs the ML classifier over sightings read from a JSON file. If the store has no configuration
 * under the default id, one is read from the --config file and inserted first. The classifier
 * manager is then resolved from the dependency container, given its configuration, fed each
 * sighting in file order with a pause of the interval, and stopped. A table shows, per track, how
 * many sightings came in and the class and probability on its last sighting.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.Common.Classifications;
using Pelnetor.Core.MachineLearning.MLClassification;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// ML track classification (003): the classifier takes its configuration from the store and
    /// classifies the file's sightings as they come in.
    /// </summary>
    public sealed class ClassifyCommand : Command<ClassifyCommand.Settings>
    {
        public override int Execute([NotNull] CommandContext context, [NotNull] Settings settings)
        {
            var host = new HostServices(typeof(ClassifyCommand), settings.Store);
            // A store without a classifier configuration gets the one in the file, as an administrator loads it.
            if (host.Entities.GetEntity<MLClassificationManagerConfig>(MLClassificationManagerConfig.DefaultSettingsId) == null)
                host.Entities.InsertEntity(JsonFile.Read<MLClassificationManagerConfig>(settings.Config));
            host.Di.RegisterType<IClassificationManagerFactory, ClassificationManagerFactory>();
            host.Di.Build();
            var manager = host.Di.Resolve<IClassificationManagerFactory>().GetClassificationManager();
            // Guid.Empty asks for no particular configuration, so the default id checked above is
            // the one used.
            manager.GetConfiguration(Guid.Empty);

            var last = new Dictionary<Guid, (int Count, TrackSighting Sighting)>();
            foreach (var sighting in JsonFile.Read<List<TrackSighting>>(settings.File))
            {
                // Arriving from a sensor stamps the sighting's LastSeen.
                manager.ProcessTrackSighting(new SensorSightingArgs(sighting).Sighting);
                // Counts per track id and keeps the last sighting. GetValueOrDefault gives a count
                // of 0 for a new track, so its first sighting records 1 and a third records 3.
                last[sighting.Id] = (last.GetValueOrDefault(sighting.Id).Count + 1, sighting);
                Thread.Sleep(settings.Interval);
            }
            manager.Stop();

            var table = new Table().AddColumns("Track", "Sightings", "Class", "Probability");
            foreach (var (id, (count, sighting)) in last)
                table.AddRow(id.ToString(), count.ToString(), sighting.ClassificationType.ToString(), sighting.ClassificationProbability.ToString("F2"));
            AnsiConsole.Write(table);
            return 0;
        }

        public sealed class Settings : TrackFileSettings
        {
            [Description("Classifier configuration (JSON) for a store that has none")]
            [CommandOption("--config")]
            [DefaultValue("019_PelnetorHost/data/ml-classification-config.json")]
            public string Config { get; set; }
        }
    }
}
