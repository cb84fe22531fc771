/*
 * Adds to the store option a sightings file, whose default path is relative to the working
 * directory, and a delay in milliseconds between sightings, 50 by default.
 */
using System.ComponentModel;
using Spectre.Console.Cli;

namespace Pelnetor.Host
{
    public class TrackFileSettings : StoreSettings
    {
        [Description("JSON file of track sightings (an array of TrackSighting)")]
        [CommandOption("-f|--file")]
        [DefaultValue("019_PelnetorHost/data/sightings.json")]
        public string File { get; set; }

        [Description("Milliseconds between sightings, as a live feed")]
        [CommandOption("--interval")]
        [DefaultValue(50)]
        public int Interval { get; set; }
    }
}
