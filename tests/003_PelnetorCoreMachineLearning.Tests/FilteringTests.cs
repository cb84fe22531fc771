/*
 * Checks the false-track filters and their manager on made-up tracks: four false tracks at 03:00
 * near two points, a short Near track like them and a long straight Far track at 15:00 and long
 * range. Each filter type is created by reflection, loaded with no model, then trained by a second
 * instance, saved under the machine folder and reloaded. Only the order of the Near and Far scores
 * is checked. A last test checks the clustering helper against hand-worked centroids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Pelnetor.Core.MachineLearning.TrackFiltering;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;

namespace Pelnetor.Core.MachineLearning.Tests
{
    /// <summary>
    /// The false-track filters learn from made-up false tracks, save, reload and score a track like them
    /// (near) above one unlike them (far).
    /// </summary>
    public class FilteringTests : IDisposable
    {
        private static readonly ConsoleLogger Logger = new ConsoleLogger();
        /// <summary>
        /// A fresh Guid keeps concurrent runs from sharing model files; FilePathHelper maps the
        /// name to the machine folder that the constructor creates and Dispose removes.
        /// </summary>
        private readonly string _folder = "pelnetor-003-tests-" + Guid.NewGuid().ToString("N");

        public FilteringTests() => Directory.CreateDirectory(FilePathHelper.GetMachineFolder(_folder));

        public void Dispose() => Directory.Delete(FilePathHelper.GetMachineFolder(_folder), true);

        /// <summary>
        /// Four tracks of four sightings round (0,0) or (100,100): 10 m square, zig-zagging, at 03:00, of rising
        /// strength, weight and range.
        /// </summary>
        private static List<ITrackHistory> FalseTracks() => Enumerable.Range(0, 4).Select(k =>
        {
            // k % 2 * 100 puts tracks 0 and 2 round (0,0) and tracks 1 and 3 round (100,100).
            var o = k % 2 * 100.0;
            var corners = new[] { (0, 0), (10, 0), (10, 10), (0, 10) };
            var courses = new[] { 0, 60, 0, 120 };
            // Sighting i has strength and weight 40 + 5i and range 100 + 10i, so i = 3 gives 55,
            // 55 and 130.
            return (ITrackHistory)TestData.Track(Enumerable.Range(0, 4).Select(i => TestData.Sighting(o + corners[i].Item1, o + corners[i].Item2,
                courses[i], 3, (uint)(40 + 5 * i), (uint)(40 + 5 * i), 100 + 10 * i)));
        }).ToList();

        /// <summary>
        /// Two sightings 10 m apart with a 90-degree turn, matching the first two false-track
        /// sightings in hour, strength and range.
        /// </summary>
        private static Track Near() => TestData.Track(new[] { TestData.Sighting(0, 0, 0, 3, 40, 40, 100), TestData.Sighting(10, 0, 90, 3, 45, 45, 110) });

        /// <summary>
        /// Twelve sightings 10 m apart on one straight line at 15:00 and range 900, unlike the
        /// false tracks in time, range, extent and course.
        /// </summary>
        private static Track Far() => TestData.Track(Enumerable.Range(0, 12).Select(i => TestData.Sighting(10 * i, 0, 0, 15, 40, 40, 900)));

        [Theory]
        [InlineData(typeof(AreaCoveredFiltering))]
        [InlineData(typeof(DirectionChangeFiltering))]
        [InlineData(typeof(NumberOfSightingsFiltering))]
        [InlineData(typeof(TimeFiltering))]
        [InlineData(typeof(LocationClusterFiltering))]
        [InlineData(typeof(StrengthRangeClusterFiltering))]
        [InlineData(typeof(WeightRangeClusterFiltering))]
        public void AFilterLearnsSavesReloadsAndScores(Type type)
        {
            // Every listed filter type needs a public constructor taking just the logger.
            var filter = (ITrackFilter)Activator.CreateInstance(type, Logger);
            // No saved model yet: the filter stays unloaded and scores nothing.
            filter.LoadModel(FilePathHelper.GetMachineFolder(_folder));
            Assert.False(filter.Loaded);
            Assert.Equal(0, filter.ProcessTrack(Near()));

            ((ITrackFilter)Activator.CreateInstance(type, Logger)).GenerateModel(FalseTracks(), _folder);
            filter.LoadModel(FilePathHelper.GetMachineFolder(_folder));
            Assert.True(filter.Loaded);
            var near = filter.ProcessTrack(Near());
            var far = filter.ProcessTrack(Far());
            Assert.True(near > far, $"near {near}, far {far}");
        }

        [Fact]
        public void TheDirectionChangeFilterLearnedWithoutAFolderScoresATurn()
        {
            var filter = new DirectionChangeFiltering(Logger);
            // With a null folder nothing is saved, yet the learned model is live in this instance.
            filter.GenerateModel(FalseTracks(), null);
            Assert.True(filter.Loaded);
            // Near turns from course 0 to 90, and this filter gives it the full score of 100.
            Assert.Equal(100, filter.ProcessTrack(Near()));
        }

        [Fact]
        public async Task TheFilterManagerLearnsAllModelsAndMarksFalseTracks()
        {
            // FalseTracks is passed as a method so the manager fetches training tracks itself;
            // this first manager only learns and saves.
            Assert.True(await new TrackFilterManager(Logger, FalseTracks, _folder).GenerateFilterModels());

            var manager = new TrackFilterManager(Logger, FalseTracks, _folder) { FalseTrackThreshold = 20 };
            Assert.True(await manager.Start());
            Assert.True(manager.LoadFilterModels());
            var near = Near();
            var far = Far();
            Assert.False(manager.ProcessTrack(near));
            Assert.True(manager.ProcessTrack(far));
            // ProcessTrack also writes a false alarm probability onto the final sighting, and Near
            // must get the higher one.
            Assert.True(near.FinalSighting.FalseAlarmProbability > far.FinalSighting.FalseAlarmProbability);
        }

        [Fact]
        public void ClusteringGroupsNearbyPoints()
        {
            // With distance 5, (0,0), (1,0) and (0,1) form one cluster with centroid (1/3, 1/3),
            // and (100,100), (101,100) another at (100.5, 100); Key holds x, Value y.
            var centroids = Clustering.GetClusterCentroids(new List<double> { 0, 1, 0, 100, 101 }, new List<double> { 0, 0, 1, 100, 100 }, 5);
            Assert.Equal(2, centroids.Count);
            Assert.Equal(1 / 3.0, centroids[0].Key, 6);
            Assert.Equal(1 / 3.0, centroids[0].Value, 6);
            Assert.Equal(new KeyValuePair<double, double>(100.5, 100), centroids[1]);

            // x is 0 throughout, yet the y values 0, 1, 100, 101 still split into two clusters.
            Assert.Equal(2, Clustering.GetClusterCentroids(new List<double> { 0, 0, 0, 0 }, new List<double> { 0, 1, 100, 101 }, 5).Count);
            // x and y lists of different lengths give no centroids.
            Assert.Empty(Clustering.GetClusterCentroids(new List<double> { 0, 1 }, new List<double> { 0 }, 5));
        }
    }
}
