/*
 * Feeds sightings from a JSON file into a TrackBuffer and prints each TrackSightingArgs the buffer
 * publishes. The printer is subscribed and the buffer started before anything is published. All
 * sightings are then published back to back with no delay. The command waits Settings.Seconds for
 * updates and expiries, stops the buffer and reports how many tracks it still holds.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Pelnetor.SDK.Common.Tracks;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    /// <summary>
    /// Track consolidation (005 TrackBuffer): the file's sightings are published as sensor
    /// sightings, and every track update and deletion the buffer publishes is printed.
    /// </summary>
    public sealed class TracksCommand : Command<TracksCommand.Settings>
    {
        public override int Execute([NotNull] CommandContext context, [NotNull] Settings settings)
        {
            var host = new HostServices(typeof(TracksCommand));
            var buffer = new TrackBuffer<SensorSightingArgs, TrackSightingArgs>(host.Log, host.Bus, 500);
            host.Bus.Subscribe<TrackSightingArgs>(update =>
            {
                var track = update.Track;
                // A track with no FinalSighting prints empty coordinates.
                AnsiConsole.MarkupLineInterpolated($"track {track.TrackId} {track.Id}: {track.Status}, {track.Sightings.Count} sightings, at ({track.FinalSighting?.Position.X}, {track.FinalSighting?.Position.Y}), class {track.ClassificationType}");
            }, true);
            buffer.Start();
            // A missing file throws from File.ReadAllText, and a JSON null makes this foreach
            // throw. Either one ends the run with -1 through the program's exception handler.
            foreach (var sighting in JsonFile.Read<List<TrackSighting>>(settings.File))
                host.Bus.Publish(new SensorSightingArgs(sighting));
            // The tracks expire once their sightings' ExpirePeriod has passed.
            Thread.Sleep(TimeSpan.FromSeconds(settings.Seconds));
            buffer.Stop();
            AnsiConsole.MarkupLineInterpolated($"{buffer.Tracks.Count} tracks left in the buffer");
            return 0;
        }

        public sealed class Settings : CommandSettings
        {
            [Description("JSON file of track sightings")]
            [CommandOption("-f|--file")]
            [DefaultValue("019_PelnetorHost/data/sightings.json")]
            public string File { get; set; }

            [Description("Seconds to wait for updates and expiries")]
            [CommandOption("--seconds")]
            [DefaultValue(4)]
            public int Seconds { get; set; }
        }
    }
}
