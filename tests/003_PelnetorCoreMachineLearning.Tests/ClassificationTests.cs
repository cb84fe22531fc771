/*
 * Runs the ML classifier end to end and in pieces: a manager from ClassificationManagerFactory
 * over a file-backed entity store, the feature window of ClassificationDataAutoencoder, the
 * TensorFlow autoencoder scoring single and batched windows, the mapping of scores back to a
 * class, and start-up without a model file. TestData supplies the sightings, feature rows and a
 * configuration whose truth data holds a vehicle and a person window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Pelnetor.Core.MachineLearning.MLClassification;
using Pelnetor.Core.MachineLearning.TrackClassification;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Core.Performance;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Tracks;
using OutputScores = Pelnetor.Core.MachineLearning.TrackClassification.TrackClassificationAutoencoderModel.OutputScores;

namespace Pelnetor.Core.MachineLearning.Tests
{
    /// <summary>
    /// ML classification of live tracks through the shipped autoencoder model and the TensorFlow inferer.
    /// </summary>
    public class ClassificationTests : IDisposable
    {
        private static readonly ConsoleLogger Logger = new ConsoleLogger();
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder, and Dispose
        /// deletes it with its contents.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory("pelnetor-003-store").FullName;

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void LiveTrackSightingsGetTheClassAndProbabilityOfTheNearestTruthData()
        {
            var factory = new ClassificationManagerFactory(Logger, new PerformanceController(null), TestData.Store(_folder, TestData.Config()));
            var manager = factory.GetClassificationManager();
            manager.GetConfiguration(Guid.Empty);
            try
            {
                var trackId = Guid.NewGuid();
                TrackSighting sighting = null;
                // Classification runs in the background, so the loop gives up after 20 seconds
                // instead of waiting forever; the assertion below then fails on the last sighting.
                var deadline = DateTime.UtcNow.AddSeconds(20);
                // Ten sightings fill the window, the next queues the track, and a later one receives the class.
                for (var i = 0; sighting?.ClassificationType != ClassificationTypes.Vehicle && DateTime.UtcNow < deadline; i++)
                {
                    // Sighting i is recorded i seconds after now, so the track moves forward one
                    // second per sighting.
                    sighting = TestData.VehicleSighting(trackId, i);
                    manager.ProcessTrackSighting(sighting);
                    // Once the window is full, the short sleeps give the background classification
                    // time to run between sightings.
                    if (i > 10) Thread.Sleep(20);
                }
                Assert.Equal(ClassificationTypes.Vehicle, sighting.ClassificationType);
                Assert.True(sighting.ClassificationProbability > 0.9, sighting.ClassificationProbability.ToString());
                Assert.True(sighting.Flags.HasFlag(TrackFlags.ClassifiedUsingML));
            }
            finally
            {
                // Stop runs even when an assertion fails, so no background work outlives the test.
                manager.Stop();
            }
        }

        [Fact]
        public void TwoSightingsWithTheSameRecordedTimeGiveAZeroAcceleration()
        {
            var trackId = Guid.NewGuid();
            var first = TestData.VehicleSighting(trackId, 0);
            var second = TestData.VehicleSighting(trackId, 0);
            second.Speed = 14;
            // Equal recorded times give a zero time step; the speed change from 12 to 14 must not
            // become a division by zero, and column 1 of the second row, the change-of-speed
            // feature, must be 0.
            second.RecordedTime = first.RecordedTime;
            var data = new ClassificationDataAutoencoder(trackId);
            data.AddSighting(first, 10);
            data.AddSighting(second, 10);
            Assert.Equal(0f, data.GetSamples()[1][1]);
        }

        [Fact]
        public void TheInfererScoresFeatureWindowsOneAtATimeAndBatched()
        {
            var model = new TrackClassificationAutoencoderModel(Logger, TestData.Config());
            // The model file must exist before LoadModel; CreateModelFile reports whether it was
            // written.
            Assert.True(model.CreateModelFile());
            var network = new TrackClassificationAutoencoder(Logger);
            network.LoadModel(model);

            var vehicle = network.ScoreData(TestData.Window(TestData.VehicleRow)).Cast<OutputScores>().Single().Output;
            // The shipped autoencoder gives back its input: the normalised 10 x 11 window.
            Assert.Equal(model.NormaliseData(TestData.Window(TestData.VehicleRow)).SelectMany(r => r), vehicle);

            var batch = network.ScoreDataBatched(new[] { TestData.Window(TestData.PersonRow), TestData.Window(TestData.VehicleRow) })
                .Cast<OutputScores>().ToList();
            Assert.Equal(2, batch.Count);
            // Batched scoring keeps input order, so the vehicle window, second in the batch,
            // matches the single-window result.
            Assert.Equal(vehicle, batch[1].Output);
            Assert.NotEqual(vehicle, batch[0].Output);

            // An empty window does not fit the model's input and scores nothing.
            Assert.Empty(network.ScoreData(new List<List<float>>()));
        }

        [Fact]
        public void ADebrisSightingWithoutDebrisTruthDataStaysUnclassified()
        {
            var model = new TrackClassificationAutoencoderModel(Logger, TestData.Config(), truthDataVectors: TestData.Config().DefaultTruthData);
            // 110 outputs match the flattened 10 x 11 window; with only vehicle and person truth
            // data, the expected result is Unclassified with probability 0.
            var output = new OutputScores { Output = new float[110] };
            Assert.Equal((ClassificationTypes.Unclassified, 0f), model.MapOutputScores(new[] { output }, new TrackSighting { ChannelIndex = 32768 }));
        }

        [Fact]
        public void TheManagerDoesNotStartWithoutItsModelFile()
        {
            // The store gets no configuration and the model file name points at no file, so Start
            // must return false.
            var manager = new ClassificationManagerAutoencoder(Logger, new PerformanceController(null), TestData.Store(_folder, null), 1000,
                TestData.Config(), "NoSuchModel.pb");
            Assert.False(manager.Start());
        }
    }
}
