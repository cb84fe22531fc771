using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.ML.Data;
using Pelnetor.Core.Common.Classifications;
using Pelnetor.Core.MachineLearning.MultiLayerPerceptron.Interfaces;
using Pelnetor.Core.MachineLearning.TensorFlow.Interfaces;
using Pelnetor.Core.MachineLearning.TrackClassification;
using Pelnetor.SDK.Common;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Core.Performance;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using ILogger = Pelnetor.SDK.Interfaces.Interfaces.ILogger;

namespace Pelnetor.Core.MachineLearning.MLClassification
{
    /// <summary>
    /// A very basic track classification management and processing class.
    /// </summary>
    public class ClassificationManagerAutoencoder : IClassificationManager, IProcess
    {
        private readonly ILogger _logger;
        private readonly IPerformanceController _performanceController;
        /// <summary>
        /// Thread safe buffer containing the data object that the classifier uses to classify each track.
        /// </summary>
        private readonly IExpireableObjectBuffer<Guid, ClassificationDataAutoencoder> _classificationData;
        /// <summary>
        ///  The calculation engine responsible for classifying track data.
        /// </summary>
        private readonly TrackClassificationAutoencoder _neuralNet;
        /// <summary>
        /// Contains the classification settings that are applied and checked against throughout processing.
        /// </summary>
        private MLClassificationManagerConfig _configuration;
        private readonly string _modelFileName;
        /// <summary>
        /// The track classification model object containing cluster centres and other key data.
        /// </summary>
        private ITrackClassificationAutoencoderModel<TrackClassificationAutoencoderModel.OutputScores> _model;
        private bool _running;

        private readonly IEntityClient _entityClient;
        private readonly ITimeDifferenceCounter _mlClassificationLatency;
        private readonly GalvazaQueue<ClassificationDataAutoencoder> _batchedClassificationDataQueue;
        private readonly object _batchedClassificationDataQueueLock;
        private Thread _mlClassificationThread;
        /// <summary>
        /// Instantiate a new instance with no initial configuration
        /// </summary>
        /// <param name="logger">The logging object.</param>
        /// <param name="performanceController">The performance controller.</param>
        /// <param name="entityClient">The entity client that the classification manager uses to load it's configuration data.</param>
        /// <param name="trackExpiredCheckPeriod">The track expired check period.</param>
        public ClassificationManagerAutoencoder(ILogger logger, IPerformanceController performanceController, IEntityClient entityClient, int trackExpiredCheckPeriod)
        {
            _performanceController = performanceController;
            _logger = logger;
            _entityClient = entityClient;
            _classificationData = new ExpireableObjectBuffer<Guid, ClassificationDataAutoencoder>(e => e.Id, null, null, trackExpiredCheckPeriod);
            _neuralNet = new TrackClassificationAutoencoder(_logger);
            _batchedClassificationDataQueue = new GalvazaQueue<ClassificationDataAutoencoder>();
            _mlClassificationLatency = new TimeDifferenceCounter("MLCore", "MLClassificationLatency", 10, 1000);
            _batchedClassificationDataQueueLock = new object();
        }
        /// <summary>
        /// Instantiate a new instance with the specified configuration
        /// </summary>
        /// <param name="logger">The logging object.</param>
        /// <param name="performanceController">The performance controller.</param>
        /// <param name="entityClient">The entity client that the classification manager uses to load it's configuration data.</param>
        /// <param name="trackExpiredCheckPeriod">The track expired check period.</param>
        /// <param name="config">The setting that this class instance should use.</param>
        /// <param name="modelFilename">An alternate name for the classification model file (used in replay mode).</param>
        /// <param name="classificationDataQueue">The batched classification data queue </param>
        public ClassificationManagerAutoencoder(ILogger logger, IPerformanceController performanceController, IEntityClient entityClient, int trackExpiredCheckPeriod,
            MLClassificationManagerConfig config, string modelFilename = null, GalvazaQueue<ClassificationDataAutoencoder> classificationDataQueue = null, ITrackClassificationAutoencoderModel<TrackClassificationAutoencoderModel.OutputScores> model = null)
            : this(logger, performanceController, entityClient, trackExpiredCheckPeriod)
        {
            // Model and queue are only taken when a queue is supplied, so a model passed without a
            // queue is ignored and Start builds its own from the configuration and file name.
            _configuration = config;
            _modelFileName = modelFilename;
            if (classificationDataQueue != null)
            {
                _model = model;
                _batchedClassificationDataQueue = classificationDataQueue;
            }
        }

        /// <summary>
        /// Retrieve the classification configuration via it's unique Guid, it will update the entity manager's default setting
        /// to use this configuration.
        /// </summary>
        /// <param name="classificationGuid">Guid of the configuration to retrieve. Leave null to load the default settings.</param>
        public void GetConfiguration(Guid classificationGuid)
        {
            _logger.Log("Fetching classification configuration.", this, LoggingLevel.Info);
            // If there's an ID specified, we need to retrieve that instead of the default
            if (classificationGuid != Guid.Empty)
            {
                // A Guid that is not found yields a null configuration here, which the next check
                // replaces with the default entity.
                _configuration = _entityClient.GetEntity<MLClassificationManagerConfig>(classificationGuid);
            }
            // If we haven't specified an ID, or we've specified an ID but it wasn't found, retrieve the default settings entity.
            if (_configuration == null || classificationGuid == Guid.Empty)
            {
                _configuration =
                    _entityClient.GetEntity<MLClassificationManagerConfig>(MLClassificationManagerConfig.DefaultSettingsId);
            }
            if (_configuration != null)
            {
                _logger.Log($"Loaded classification configuration {_configuration.Id}.", this, LoggingLevel.Info);
                // Start only runs once some configuration was found; a failed lookup leaves the
                // manager stopped and sightings are then ignored.
                if (_running) Stop();
                Start();
            }
            else
            {
                _logger.Log($"Classification configuration {classificationGuid} not found and no default classification available.", this, LoggingLevel.Error);
            }
        }

        /// <summary>
        /// Runs the configured (or default) truth data through the neural network and stores the scored truth vectors in the model.
        /// </summary>
        private void GetTruthVectors()
        {
            // Clearing first keeps a restart from appending a second copy of every truth vector.
            _model.TruthDataVectors.Clear();

            // Configured truth data wins whenever it has at least one entry; the defaults are used
            // only when it is empty.
            foreach (var truth in (_configuration.TruthData.Any() ? _configuration.TruthData : _configuration.DefaultTruthData)
                .Select(t => new TruthDataVector(t.Description, t.Classification, t.IsDebris, t.RawData)
                {
                    ScoredData = _neuralNet.ScoreData(t.RawData).Cast<TrackClassificationAutoencoderModel.OutputScores>().First().Output
                }))
            {
                _model.TruthDataVectors.Add(truth);
            }
        }

        /// <summary>
        /// Start the classification manager and break from the event waiting state so that new data can be evaluated.
        /// </summary>
        public bool Start()
        {
            // A model injected through the constructor is kept; Stop sets it to null, so a later
            // Start rebuilds it from the configuration.
            if (_model == null)
            {
                _model = new TrackClassificationAutoencoderModel(_logger, _configuration, _modelFileName);
            }
            if (!_model.CreateModelFile())
            {
                _logger.Log($"ML Classification Manager failed to load model [{_model.Filename}]", this, LoggingLevel.Error);
                return false;
            }
            // The network must hold the model before GetTruthVectors below, because truth vectors
            // are scored through it.
            _neuralNet.LoadModel(_model);
            _classificationData.Start();
            // The running flag must be set before the worker thread starts, or its loop would exit
            // at once.
            _running = true;
            _logger.Log("ML Classification Manager started", this, LoggingLevel.Info);
            GetTruthVectors();
            _performanceController.RegisterCounter(_mlClassificationLatency);
            // As a background thread the worker never keeps the process alive on shutdown.
            _mlClassificationThread = new Thread(BatchedMlClassificationQueueHandler) { IsBackground = true, Priority = ThreadPriority.AboveNormal, Name = "MLClassificationThread" };
            _mlClassificationThread.Start();
            return true;
        }

        /// <summary>
        /// Stop.
        /// </summary>
        public void Stop()
        {
            // Clearing the flag before the pulse lets a waiting worker see it after waking and
            // leave its loop.
            _running = false;
            _classificationData.Stop();
            // A batch already dequeued can still reach the model after this, and the resulting
            // null error is caught and logged by the worker.
            _model = null;
            _logger.Log("ML Classification Manager stopped", this, LoggingLevel.Info);
            lock (_batchedClassificationDataQueueLock)
            {
                Monitor.Pulse(_batchedClassificationDataQueueLock);
            }
            _performanceController.UnregisterCounter(_mlClassificationLatency.Key);
        }
        /// <inheritdoc />
        public void ProcessTrackSighting(ITrackSighting sighting)
        {
            if (!_running || sighting == null) return;
            // The received flag is set on every sighting handled while running, including expired
            // and excluded ones.
            sighting.Flags |= TrackFlags.ClassifiedUsingML;

            switch (sighting.Status)
            {
                case SightingStatus.Expired:
                    // Track has expired, clean it out
                    _classificationData.Remove(sighting.Id, false);
                    // Expired tracks are dropped without being classified, so nothing is passed
                    // back on their final sighting.
                    return;
                case SightingStatus.TrackOnly:
                    // The reason for this is because we are only going to classify "real" tracks, no point
                    // wasting CPU cycles on processing phantom tracks for example since their datasets are incomplete.
                    if (_configuration.ExcludeProvisionalSightings)
                    {
                        // Provisional sightings are skipped before they can create or feed a
                        // track's data.
                        return;
                    }
                    break;
            }

            if (!_classificationData.TryGetValue(sighting.Id, out var cd))
            {
                // We're having to create a new classification data object for this track.
                cd = new ClassificationDataAutoencoder(sighting.Id);
                cd.AddSighting(sighting, _configuration.NumSightings);
                _classificationData.AddOrUpdate(cd);
                // The first sighting only creates the record; classifying starts on a later
                // sighting once NumSightings samples exist.
                return;
            }

            if (cd.SampleCount < _configuration.NumSightings)
            {
                // Keep adding more data to the classification pot.
                cd.AddSighting(sighting, _configuration.NumSightings);
                _classificationData.AddOrUpdate(cd);
                return;
            }

            // Only classifications at or above MinClassification are copied to the sighting;
            // weaker ones stay on the track and are not resubmitted while the type is set.
            if (cd.ClassificationType != ClassificationTypes.None &&
                cd.ClassificationProbability >= _configuration.MinClassification)
            {
                // We have ourselves a classification, transfer along
                sighting.ClassificationType = cd.ClassificationType;
                sighting.ClassificationProbability = cd.ClassificationProbability;
                // (Optionally) perform a post classification data reset - If the track is reclassified (assumes that an incorrect
                // classification was made), then the classification data will be reset.
                if (_configuration.MLReclassificationRules.All(rule => !rule.EvaluateReclassificationRule(sighting, _logger)))
                {
                    return;
                }
                // Resetting lets later sightings gather fresh samples and classify the track
                // again.
                cd.ResetClassificationData();

                return;
            }
            // enqueue the classification data for batched processing

            if (cd.EnqueuedForClassification) return;

            // Only tracks without a classification yet are queued for classification
            if (cd.ClassificationType != ClassificationTypes.None) return;

            // We have enough data to classify, we need to add this to a GalvazaQueue for classification by another thread
            cd.EnqueueTime = DateTime.UtcNow;
            // The flag stops the same track from being queued again on every later sighting while
            // a batch is pending.
            cd.EnqueuedForClassification = true;
            // Queue the sightings for batched classification processing
            lock (_batchedClassificationDataQueueLock)
            {
                _batchedClassificationDataQueue.Enqueue(cd);
                // Pulse wakes the worker if it is waiting on an empty queue; it must be sent under
                // the same lock.
                Monitor.Pulse(_batchedClassificationDataQueueLock);
            }
        }

        public (ClassificationTypes, float) MapModelOutputScores(IEnumerable<IOutputData> outputData, ITrackSighting sighting)
        {
            return _model.MapOutputScores(outputData, sighting);
        }

        /// <summary>
        /// Monitors the batched classification data GalvazaQueue and processes batches of items during the queueing lock
        /// </summary>
        private void BatchedMlClassificationQueueHandler()
        {
            while (_running && _mlClassificationThread == Thread.CurrentThread)
            {
                var classificationDataObjects = new List<ClassificationDataAutoencoder>();
                try
                {

                    lock (_batchedClassificationDataQueueLock)
                    {
                        // An if rather than a loop means a wake with an empty queue yields an
                        // empty batch that is scored and then skipped.
                        if (_batchedClassificationDataQueue.Count == 0)
                        {
                            Monitor.Wait(_batchedClassificationDataQueueLock);
                            // check for stop
                            if (!_running || _mlClassificationThread != Thread.CurrentThread) break;
                        }

                        // Each pass takes at most BatchSize items; e.g. 25 queued with BatchSize
                        // 10 gives batches of 10, 10 and 5.
                        int batchSize = Math.Min(_batchedClassificationDataQueue.Count, _configuration.BatchSize);
                        for (var i = 0; i < batchSize; i++)
                        {
                            var item = _batchedClassificationDataQueue.Dequeue();
                            classificationDataObjects.Add(item);
                        }
                    }
                    //Apply changes to a batch of tracks classification statuses
                    var outputScore = _neuralNet.ScoreDataBatched(classificationDataObjects.Select(c => c.GetSamples())).Cast<TrackClassificationAutoencoderModel.OutputScores>().ToList();
                    // Update the stored track classifications, if the track classifier set the track classification to unknown, keep the track being managed;
                    // this allows more sightings to accrue and let the classifier work with a more complete dataset
                    for (var i = 0; i < classificationDataObjects.Count; i++)
                    {
                        // Tracks that expired while queued are no longer in the buffer and their
                        // scores are discarded.
                        if (!_classificationData.TryGetValue(classificationDataObjects[i].Id, out _)) continue;
                        var classificationData = _classificationData[classificationDataObjects[i].Id];
                        if (classificationData is null)
                        {
                            _logger.Log("Classification Data was null!", this, LoggingLevel.Error);
                            continue;
                        }
                        // Classify the track
                        var (type, probability) =
                            _model.MapOutputScores(new List<IOutputData>() { outputScore[i] },
                                classificationDataObjects[i].PreviousSighting);

                        classificationData.ClassificationType = type;
                        classificationData.ClassificationProbability = probability;
                        classificationData.EnqueuedForClassification = false;
                        // Latency runs from the time the track was queued to the time its result
                        // is stored, including waiting in the queue.
                        _mlClassificationLatency.UpdateTimeDifference(DateTime.UtcNow -
                            classificationData.EnqueueTime);
                    }
                }
                catch (Exception e)
                {
                    // Any failure skips the whole batch but keeps the thread alive for the next
                    // one.
                    _logger.Log($"Classification Manager - Failed to batch classify tracks [{e.Message}]", this, LoggingLevel.Error);
                    foreach (var c in classificationDataObjects) c.EnqueuedForClassification = false;
                }
            }
        }
    }

    public class TensorData : IInputData
    {
        /// <summary>
        /// The input is fixed at 10 by 11 floats, so each track's samples must fill exactly that
        /// shape.
        /// </summary>
        [VectorType(10, 11)]
        public float[] Input { get; set; }
    }
}
