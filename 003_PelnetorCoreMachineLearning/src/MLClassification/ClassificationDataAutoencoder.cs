/*
 * Builds a rolling window of per-track feature rows from incoming sightings, for use in
 * classification. Each stored sighting becomes an 11-float row: speed, acceleration, course
 * change, three sizes, two weights, two strengths and range. Acceleration and course change are
 * measured against the previous sighting. A lock guards the list so GetSamples can copy it while
 * AddSighting runs on another thread. ResetClassificationData empties the window and starts
 * reclassification, which AddSighting ends once the window holds maxSightings rows again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Pelnetor.SDK.Common;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;
using ClassificationTypes = Pelnetor.SDK.Common.Enums.ClassificationTypes;
using TrackFlags = Pelnetor.SDK.Common.Enums.TrackFlags;

namespace Pelnetor.Core.MachineLearning.MLClassification
{
    public class ClassificationDataAutoencoder:IExpireable
    {
        private readonly List<List<float>> _sampleData;

        private readonly object _samplesLock = new object();

        /// <summary>
        /// Updated before the coasting check, so a coasting sighting becomes the reference for the
        /// next acceleration and course change.
        /// </summary>
        internal ITrackSighting PreviousSighting;

        public Guid Id { get;  }

        public int SampleCount => _sampleData.Count;

        public int NumTrackSightings { get; private set; }

        public int ExpirePeriod { get; private set; }

        public DateTime LastSeen { get; private set; }

        /// <summary>
        /// Both values come from the most recent sighting. For example, an ExpirePeriod of 5000
        /// means the track expires just over five seconds after LastSeen.
        /// </summary>
        public bool Expired => (DateTime.UtcNow - LastSeen).TotalMilliseconds > ExpirePeriod;

        public ClassificationTypes ClassificationType { get; set; }

        public double ClassificationProbability { get; set; }

        public DateTime EnqueueTime { get; set; }

        public bool EnqueuedForClassification { get; set; }

        public bool Reclassifying { get; set; }

        public ClassificationDataAutoencoder(Guid id)
        {
            Id = id;
            _sampleData = new List<List<float>>();
            ClassificationType = ClassificationTypes.None;
            EnqueuedForClassification = false;
            Reclassifying = false;
        }

        public bool AddSighting(ITrackSighting sighting, int maxSightings)
        {
            if (sighting == null) return false;
            // While reclassifying, each sighting is tagged until the window is full. The full
            // check runs before this sighting's row is added.
            if (Reclassifying)
            {
                if (SampleCount < maxSightings)
                {
                    sighting.Flags |= TrackFlags.Reclassifying;
                }
                else
                {
                    Reclassifying = false;
                }
            }

            ExpirePeriod = sighting.ExpirePeriod;
            LastSeen = sighting.LastSeen;

            var deltaSpeed = 0.0;
            var deltaCourse = 0.0;
            if (PreviousSighting != null)
            {
                var delta = sighting.Speed - PreviousSighting.Speed; //m/s
                var time = sighting.RecordedTime - PreviousSighting.RecordedTime;
                // Gives acceleration in m/s². Two sightings with the same RecordedTime give a zero
                // time span, so the acceleration is left at zero.
                deltaSpeed = time.TotalSeconds != 0 ? delta / time.TotalSeconds : 0.0; //m/s^2
                deltaCourse = sighting.Course.AngleBetweenInDegrees(PreviousSighting.Course);
            }
            PreviousSighting = sighting;

            lock (_samplesLock)
            {
                // The oldest row is dropped before the coasting check. With maxSightings 3 and 3
                // rows, a coasting sighting leaves 2 rows and adds nothing.
                if (_sampleData.Count >= maxSightings)
                {
                    var oldSighting = _sampleData.FirstOrDefault();
                    _sampleData.Remove(oldSighting);
                }

                // A coasting sighting counts as accepted but adds no row and does not increment
                // NumTrackSightings.
                if(sighting.IsCoasting)return true;

                _sampleData.Add(new List<float>
                                {
                                    (float)sighting.Speed,
                                    (float)deltaSpeed,
                                    (float)deltaCourse,
                                    (float)sighting.SizeRangeMetres,
                                    (float)sighting.SizeAzimuthMetres,
                                    (float)sighting.SizeAreaMetres,
                                    (float)sighting.Weight,
                                    (float)sighting.AdjustedWeight,
                                    (float)sighting.Strength,
                                    (float)sighting.AdjustedStrength,
                                    (float) sighting.RangeMetres
                                });
            }
            // Counts only stored rows over the object's lifetime. ResetClassificationData does not
            // reset it.
            NumTrackSightings++;
            return true;
        }

        public List<List<float>> GetSamples()
        {
            lock (_samplesLock)
            {
                // Returns a new outer list, but the inner rows are the same list objects that are
                // held here.
                return _sampleData.ToList();
            }
        }

        public void ResetClassificationData()
        {
            lock (_samplesLock)
            {
                _sampleData.Clear();
                ClassificationType = ClassificationTypes.None;
                EnqueuedForClassification = false;
                // Makes AddSighting tag incoming sightings as reclassifying until the window
                // refills.
                Reclassifying = true;
            }
        }
    }
}
