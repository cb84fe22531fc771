/*
 * Tests the false-track filters. A TrackFilterManager is built with a loader of known false tracks
 * and a model folder, its models are regenerated, and it is started. A TrackBuffer then turns each
 * sighting published from the file into track updates, and each TrackSightingArgs update is passed
 * to the filters. Only the latest result per track is kept, keyed by the track's Guid, and it is
 * printed once the buffer and the filters are stopped.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.Core.MachineLearning.TrackFiltering;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Core.MongoDb;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// False-track filtering (003): the filters learn from the known false tracks of one file, and
    /// the tracks that TrackBuffer (005) builds from the other file's sightings are scored as they
    /// update.
    /// </summary>
    public sealed class FilterCommand : Command<FilterCommand.Settings>
    {
        public override int Execute([NotNull] CommandContext context, [NotNull] Settings settings)
        {
            var host = new HostServices(typeof(FilterCommand));
            // The false tracks are passed as a function, so their file is read only when the
            // manager calls it.
            ITrackFilterManager filters = new TrackFilterManager(host.Log, () => FalseTracks(settings.FalseTracks), settings.ModelFolder);
            // A false result is only reported; the filters are started all the same.
            if (!filters.RegenerateFilterModels().Result)
                AnsiConsole.MarkupLine("[yellow]Not every filter has a model[/]");
            filters.Start().Wait();

            var scores = new Dictionary<Guid, (int TrackId, int Sightings, double Score, bool Real)>();
            var buffer = new TrackBuffer<SensorSightingArgs, TrackSightingArgs>(host.Log, host.Bus);
            host.Bus.Subscribe<TrackSightingArgs>(update =>
            {
                var real = filters.ProcessTrack(update.Track);
                // Overwrites per Guid, so a track's row shows its last update: its sighting count,
                // FalseAlarmProbability and verdict.
                scores[update.Track.Id] = (update.Track.TrackId, update.Track.Sightings.Count, update.Track.FalseAlarmProbability, real);
            }, true);
            // Started after the handler is subscribed and before any sighting is published, so the
            // first updates reach the handler.
            buffer.Start();
            foreach (var sighting in JsonFile.Read<List<TrackSighting>>(settings.File))
            {
                host.Bus.Publish(new SensorSightingArgs(sighting));
                Thread.Sleep(settings.Interval);
            }
            buffer.Stop();
            filters.Stop().Wait();

            var table = new Table().AddColumns("Track", "Sightings", "False-track score", "Verdict");
            foreach (var (trackId, sightings, score, real) in scores.Values)
                table.AddRow(trackId.ToString(), sightings.ToString(), score.ToString("F1"), real ? "real" : "[red]false[/]");
            AnsiConsole.Write(table);
            return 0;
        }

        /// <summary>
        /// The known false tracks: the file's sightings as the database's track history holds
        /// them, grouped by track in file order.
        /// </summary>
        private static List<ITrackHistory> FalseTracks(string file) =>
            JsonFile.Read<List<MongoDbTrackSighting>>(file).GroupBy(s => s.Id).Select(g =>
            {
                // The track is built from the group's first sighting, and then every sighting of
                // the group, the first included, is added; a group of 3 gives 3 AddSighting calls.
                var track = new Track(g.First());
                foreach (var sighting in g)
                    track.AddSighting(sighting);
                return (ITrackHistory)track;
            }).ToList();

        public sealed class Settings : TrackFileSettings
        {
            [Description("JSON file of the sightings of known false tracks")]
            [CommandOption("--false-tracks")]
            [DefaultValue("019_PelnetorHost/data/false-tracks.json")]
            public string FalseTracks { get; set; }

            [Description("Folder under the machine folder for the filter models")]
            [CommandOption("--models")]
            [DefaultValue("TrackFiltering")]
            public string ModelFolder { get; set; }
        }
    }
}
