using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.Core.Common.Classifications;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Core.MongoDb;
using Pelnetor.SDK.Data.MongoDb;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.Stubs.MongoDb;

namespace Pelnetor.Core.MachineLearning.Tests
{
    /// <summary>
    /// Small made-up tracks and classifier settings.
    /// </summary>
    internal static class TestData
    {
        /// <summary>
        /// One feature row as ClassificationDataAutoencoder builds it for a steady sighting (no change of speed or course).
        /// </summary>
        public static List<float> Row(double speed, double size, uint weight, uint strength, double range) =>
            new List<float> { (float)speed, 0, 0, (float)size, (float)size, (float)(size * size), weight, weight + (uint)Math.Floor(0.15 * range), strength, strength + (uint)Math.Floor(0.15 * range), (float)range };

        public static List<List<float>> Window(List<float> row) => Enumerable.Repeat(row, 10).ToList();

        public static readonly List<float> VehicleRow = Row(12, 4, 900, 30000, 500);
        public static readonly List<float> PersonRow = Row(1.5, 1, 100, 5000, 200);

        public static MLClassificationManagerConfig Config() => new MLClassificationManagerConfig
        {
            Id = MLClassificationManagerConfig.DefaultSettingsId,
            MinClassification = 0.5,
            DefaultTruthData = new List<TruthDataVector>
            {
                new TruthDataVector("vehicle", ClassificationTypes.Vehicle, false, Window(VehicleRow)),
                new TruthDataVector("person", ClassificationTypes.Person, false, Window(PersonRow))
            }
        };

        /// <summary>
        /// A live sighting of a steady vehicle, the i-th of its track.
        /// </summary>
        public static TrackSighting VehicleSighting(Guid trackId, int i) => new TrackSighting
        {
            Id = trackId, TrackId = 1, Status = SightingStatus.Established, Speed = 12, SizeRangeMetres = 4, SizeAzimuthMetres = 4,
            Weight = 900, Strength = 30000, RangeMetres = 500, RecordedTime = DateTime.UtcNow.AddSeconds(i), LastSeen = DateTime.UtcNow, ExpirePeriod = 60000
        };

        /// <summary>
        /// A track made of the given sightings, added in order as live ones.
        /// </summary>
        public static Track Track(IEnumerable<MongoDbTrackSighting> sightings)
        {
            Track track = null;
            var id = Guid.NewGuid();
            foreach (var s in sightings)
            {
                s.Id = id;
                s.Status = SightingStatus.Established;
                s.ExpirePeriod = 60000;
                track ??= new Track(s);
                track.AddSighting(s);
            }
            return track;
        }

        /// <summary>
        /// A sighting at the given place, course, hour and strength/weight/range.
        /// </summary>
        public static MongoDbTrackSighting Sighting(double x, double y, double course = 0, int hour = 3, uint strength = 50, uint weight = 50, double range = 100) =>
            new MongoDbTrackSighting
            {
                Position = new Vector3 { X = x, Y = y }, Course = course, Strength = strength, Weight = weight, RangeMetres = range,
                RecordedTime = new DateTime(2024, 1, 1, hour, 0, 0, DateTimeKind.Utc), LastSeen = DateTime.UtcNow
            };

        /// <summary>
        /// The entity store in the folder, holding the classifier configuration when one is given.
        /// </summary>
        public static IEntityClient Store(string folder, MLClassificationManagerConfig config)
        {
            var client = new MongoDbEntityClient(new MongoDbStore(folder), null);
            if (config != null) client.InsertEntity(config);
            return client;
        }
    }
}
