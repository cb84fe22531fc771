/*
 * Keeps the history of one tracked object. Each incoming sighting passes through AddSighting,
 * which decides whether to store it and reconciles classification between track and sighting.
 * PopulateDetails then copies status, flags, tag and threat data in both directions, and
 * TrackSightingCalculations stamps running statistics onto alive sightings. The stored list is
 * guarded by _sightingsLock and is read only through copies, while classification changes share
 * _classificationOverrideLock with ForceClassification. FinalSighting holds the latest sighting
 * passed in, stored or not, and several read-only properties need at least one AddSighting call
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Tracks
{
    public class Track : SimpleEntity, ITrackHistory, IExpireable
    {
        /// <summary>
        /// Rolling tail of the newest sightings received after the stored list reached its cap. It
        /// holds at most _lastSightingsCount entries and is merged into _sightings when a Deleted
        /// sighting arrives.
        /// </summary>
        private readonly List<TrackSighting> _lastSightings;

        private readonly object _sightingsLock = new object();
        private readonly object _classificationOverrideLock = new object();

        private readonly TrackSightingCalculations _sightingCalculations;

        /// <summary>
        /// A zero here or in _lastSightingsCount turns the cap off, so every sighting that passes
        /// the movement filters is stored.
        /// </summary>
        private readonly uint _maximumSightingsCount;
        /// <summary>
        /// Debris and IFF thinning in AddSighting begins only once the stored count exceeds these
        /// minimums.
        /// </summary>
        private readonly uint _minimumDebrisSightingsCount;
        private readonly uint _minimumIFFSightingsCount;

        private readonly uint _lastSightingsCount;

        /// <summary>
        /// Measured with Position.DistanceTo: a debris or IFF sighting closer than this to the last
        /// stored sighting is not stored.
        /// </summary>
        private readonly double _debrisMovementLimit;
        private readonly double _iffMovementLimit;

        private readonly List<TrackSighting> _sightings;
        public Dictionary<Guid, ITrackFilterData> TrackFilterData { get; set; }
        /// <summary>
        /// Each read copies the list under the lock, so callers get a snapshot, and each Count
        /// check in AddSighting builds a fresh copy.
        /// </summary>
        public IReadOnlyList<TrackSighting> Sightings { get { lock (_sightingsLock) return _sightings.ToList(); } }

        public int ExpirePeriod { get; private set; }


        /// <summary>
        /// Takes identity, classification, flags, tag, severity and channel from the first sighting
        /// but does not store it. The caller passes that sighting to AddSighting afterwards, as
        /// TrackBuffer does.
        /// </summary>
        public Track(
            ITrackSighting initialSighting,
            uint maximumSightingsCount = 2000,
            uint minimumDebrisSightingsCount = 100,
            uint minimumIFFSightingsCount = 20,
            uint lastSightingsCount = 50,
            double debrisMovementLimit = 0.5,
            double iffMovementLimit = 0.5)
        {
            TrackId = initialSighting.TrackId;
            Id = initialSighting.Id;
            // UserId mirrors the numeric TrackId, not the Guid Id.
            UserId = initialSighting.TrackId;

            _maximumSightingsCount = maximumSightingsCount;
            _minimumDebrisSightingsCount = minimumDebrisSightingsCount;
            _minimumIFFSightingsCount = minimumIFFSightingsCount;

            _lastSightingsCount = lastSightingsCount;

            _debrisMovementLimit = debrisMovementLimit;
            _iffMovementLimit = iffMovementLimit;

            _sightings = new List<TrackSighting>();
            _lastSightings = new List<TrackSighting>();

            _sightingCalculations = new TrackSightingCalculations();

            Name = initialSighting.Name;
            Seen = 0;

            AnalysisStatus = AnalysisStatus.Unknown;

            ClassificationType = initialSighting.ClassificationType;
            ClassificationProbability = initialSighting.ClassificationProbability;
            SourceType = initialSighting.SourceType;

            Flags = initialSighting.Flags;

            ExtraInfo = new TargetCameraExtraInfo();

            Tag = initialSighting.Tag;
            Severity = initialSighting.Severity;
            ChannelIndex = initialSighting.ChannelIndex;

            // The severity of an overridden first sighting becomes the floor that later alive
            // sightings are raised to.
            if ((initialSighting.Flags & TrackFlags.Overridden) == TrackFlags.Overridden)
            {
                MinimumThreat = initialSighting.Severity;
            }
        }

        /// <summary>
        /// Both read the values last written onto the final sighting, and fall back to 0 before any
        /// sighting exists.
        /// </summary>
        public double AreaCovered { get { return FinalSighting?.AreaCovered ?? 0; } }
        public double DistanceTravelled { get { return FinalSighting?.DistanceTravelled ?? 0; } }

        public string CompoundId
        {
            get
            {
                // In hybrid mode the numeric id is extended with the first eight characters of the
                // Guid's default string form: TrackId 42 gives "42-" followed by those eight hex
                // digits.
                if (ProductAttributesUtility.ProductMode == ProductModes.IMS3DHybrid)
                {
                    return $"{TrackId}-{Id.ToString().Substring(0, 8)}";
                }
                else
                {
                    return TrackId.ToString();
                }
            }
        }
    
        public uint Seen { get; private set; }

        public int Coasts { get; private set; }

        /// <summary>
        /// Coasts never exceeds Seen, because both grow only on alive sightings. While Seen is
        /// still 0 the division gives NaN.
        /// </summary>
        public double CoastsRatio { get { return Coasts / (double)Seen; } }

        public ClassificationTypes ClassificationType { get; set; }

        public double ClassificationProbability { get; set; }

        public uint ChannelIndex { get; private set; }

        /// <summary>
        /// Sorts a snapshot by RecordedTime. First and Last throw InvalidOperationException while
        /// no sighting is stored.
        /// </summary>
        public DateTime FirstSighting { get { return Sightings.OrderBy(t => t.RecordedTime).First().RecordedTime; } }

        public DateTime LastSighting { get { return Sightings.OrderBy(t => t.RecordedTime).Last().RecordedTime; } }

        /// <summary>
        /// Dereferences FinalSighting, so reading this before the first AddSighting throws
        /// NullReferenceException; ClassifiedUsingML behaves the same way.
        /// </summary>
        public double MaxSizeAreaMetres { get { return FinalSighting.MaxSizeAreaMetres; } }

        public bool ClassifiedUsingML  { get { return (FinalSighting.Flags & TrackFlags.ClassifiedUsingML) == TrackFlags.ClassifiedUsingML; } }

        public ThreatTypes Severity { get; private set; }

        public Guid ClassificationConfigId { get; set; }

        public TrackSighting FinalSighting { get; private set; }

        public DateTime LastSeen { get; private set; }

        public DateTime RecordedTime { get; private set; }

        /// <summary>
        /// Hides the base member, and the setter discards assignments. Expiry is computed in
        /// milliseconds from LastSeen: LastSeen 4000 ms ago with an ExpirePeriod of 3000 reads
        /// true.
        /// </summary>
        public new bool Expired
        {
            get{ return (DateTime.UtcNow - LastSeen).TotalMilliseconds > ExpirePeriod; }
            set { }
        }

        public int TrackId { get; private set; }

        public SightingStatus Status { get; set; }

        public DeletedReason DeletionReason { get; set; }

        public TrackFlags Flags { get; set; }

        public ThreatTypes MinimumThreat { get; set; }

        public AnalysisStatus AnalysisStatus { get; private set; }

        public AlarmPriority CameraPriority { get; private set; }

        public string Tag { get; set; }

        public TrackSourceType SourceType { get; private set; }

        public TargetCameraExtraInfo ExtraInfo { get; set; }

        public string UserName { get; set; }
        public double FalseAlarmProbability { get; set; }

        /// <summary>
        /// Only ever raises the priority; a lower or equal value is ignored until
        /// ResetCameraPriority drops it back to Lowest.
        /// </summary>
        public void UpdateCameraPriority(AlarmPriority priority)
        {
            if (priority <= CameraPriority) return;

            CameraPriority = priority;
        }
        public void ResetCameraPriority()
        {
            CameraPriority = AlarmPriority.Lowest;
        }

        /// <summary>
        /// Setting ForcedClassification makes each later AddSighting copy this classification onto
        /// incoming sightings instead of adopting theirs.
        /// </summary>
        public void ForceClassification(ClassificationTypes type, double probability, Guid configId)
        {
            lock (_classificationOverrideLock)
            {
                ClassificationType = type;
                ClassificationProbability = probability;
                ClassificationConfigId = configId;
                Flags |= TrackFlags.ForcedClassification;
            }
        }

        public void ClearSightings(bool allSightings = true)
        {
            lock (_sightingsLock)
            {
                if (allSightings)
                {
                    _sightings.Clear();
                }
                else
                {
                    _sightings.RemoveAt(1);
                }
            }
        }

        public virtual void AddSighting(TrackSighting sighting)
        {
            var addSighting = true;

            // Once the stored count reaches the cap, new sightings go only into the bounded tail.
            // With caps of 2000 and 50, for example, sighting 2001 onward keeps just the newest 50
            // there.
            if (_maximumSightingsCount > 0 && _lastSightingsCount > 0)
            {
                if (Sightings.Count >= _maximumSightingsCount)
                {
                    if (_lastSightings.Count >= _lastSightingsCount)
                    {
                        _lastSightings.RemoveAt(0);
                    }

                    _lastSightings.Add(sighting);
                    addSighting = false;
                }
            }

            TrackSighting lastSighting;
            lock (_classificationOverrideLock)
            {
                // The track keeps its classification when the sighting is Unclassified or the
                // track is forced; otherwise the track adopts the sighting's. For example, a
                // Debris track receiving an Unclassified sighting stamps Debris onto it.
                if ((sighting.ClassificationType == ClassificationTypes.Unclassified && ClassificationType != ClassificationTypes.Unclassified) || (Flags & TrackFlags.ForcedClassification) == TrackFlags.ForcedClassification)
                {
                    sighting.ClassificationType = ClassificationType;
                    sighting.ClassificationProbability = ClassificationProbability;
                    sighting.ClassificationConfigId = ClassificationConfigId;
                }
                else
                {
                    ClassificationType = sighting.ClassificationType;
                    ClassificationProbability = sighting.ClassificationProbability;
                    ClassificationConfigId = sighting.ClassificationConfigId;
                }
            }

            lock (_sightingsLock)
            {
                lastSighting = _sightings.LastOrDefault();
            }

            // FinalSighting is null only on the first call, so this continuation logic applies
            // from the second sighting on, and each later sighting inherits the previous
            // sighting's TrackId.
            if (FinalSighting != null)
            {
                sighting.TrackId = FinalSighting.TrackId;

                if (lastSighting != null)
                {
                    // Near-stationary debris and IFF sightings are left out of storage once the
                    // history is long enough, though Deleted sightings are kept. Sightings left
                    // out still update the track through PopulateDetails.
                    if (Sightings.Count > _minimumDebrisSightingsCount && sighting.ClassificationType == ClassificationTypes.Debris &&
                        sighting.Status != SightingStatus.Deleted && lastSighting.Position.DistanceTo(sighting.Position) < _debrisMovementLimit)
                    {
                        addSighting = false;
                    }

                    if (Sightings.Count > _minimumIFFSightingsCount && sighting.SourceType == TrackSourceType.I_Friend_Foe &&
                        sighting.Status != SightingStatus.Deleted && lastSighting.Position.DistanceTo(sighting.Position) < _iffMovementLimit)
                    {
                        addSighting = false;
                    }
                }

                if (ProductAttributesUtility.ProductMode == ProductModes.IMS3D)
                {
                    // Distance accumulates along consecutive final sightings, including ones that
                    // were not stored.
                    sighting.DistanceTravelled = FinalSighting.DistanceTravelled + FinalSighting.Position.DistanceTo(sighting.Position);
                }
            }

            // Before a deletion is stored, the preceding final sighting is stored too if it was
            // filtered out, so the history ends on the object's last real position. On the first
            // call both references are null, and ReferenceEquals skips this step.
            if (sighting.Status == SightingStatus.Deleted && addSighting && !ReferenceEquals(lastSighting, FinalSighting))
            {
                lock (_sightingsLock)
                {
                    _sightings.Add(FinalSighting);
                }
            }

            if (addSighting)
            {
                lock (_sightingsLock)
                {
                    _sightings.Add(sighting);
                }
            }

            // Runs for every sighting, stored or not, so the counters and flags reflect all input.
            PopulateDetails(sighting);

            // When the cap was reached, the Deleted sighting itself sits in the tail and arrives
            // through this merge after the earlier stored entries. The merge can take the stored
            // count past the cap.
            if (sighting.Status == SightingStatus.Deleted && _lastSightings.Any())
            {
                lock (_sightingsLock)
                {
                    _sightings.AddRange(_lastSightings);
                }
            }

            // Assigned last, so the checks above compare against the previous sighting.
            FinalSighting = sighting;
        }

        /// <summary>
        /// Master sightings overwrite the track's flags, source and non-empty tag, which can clear
        /// flags such as ForcedClassification. Agent sightings only add sticky flags, and in return
        /// they receive the track's flags, tag and IFF source.
        /// </summary>
        private void PopulateDetails(TrackSighting sighting)
        {
            Status = sighting.Status;
            DeletionReason = sighting.DeletionReason;
            ExpirePeriod = sighting.ExpirePeriod;

            if (sighting.UpdateType == SightingUpdateType.Master)
            {
                Flags = sighting.Flags;
                SourceType = sighting.SourceType;

                if (!string.IsNullOrEmpty(sighting.Tag))
                {
                    Tag = sighting.Tag;
                }
            }
            else
            {
                // A forced tag from an agent wins and stays flagged on the track; otherwise the
                // track's non-empty tag is pushed onto the sighting.
                if ((sighting.Flags & TrackFlags.ForcedTag) == TrackFlags.ForcedTag)
                {
                    Tag = sighting.Tag;
                    Flags |= TrackFlags.ForcedTag;
                }
                else if (!string.IsNullOrEmpty(Tag))
                {
                    sighting.Tag = Tag;
                }

                if ((sighting.Flags & TrackFlags.Reclassifying) == TrackFlags.Reclassifying)
                {
                    Flags |= TrackFlags.Reclassifying;
                }

                if ((sighting.Flags & TrackFlags.Overridden) == TrackFlags.Overridden)
                {
                    MinimumThreat = sighting.Severity;
                    Flags |= TrackFlags.Overridden;
                }

                // After merging, the sighting carries the track's full flag set.
                sighting.Flags = Flags;

                // Once the track's source is IFF it stays IFF, and it overrides the source of
                // later agent sightings.
                if (SourceType == TrackSourceType.I_Friend_Foe)
                {
                    sighting.SourceType = SourceType;
                }
                else
                {
                    SourceType = sighting.SourceType;
                }
            }

            // A Deleted sighting leaves LastSeen and RecordedTime unchanged, so Expired still
            // measures from the last live update. Sightings in other non-Alive statuses update the
            // timestamps but not the counts or statistics.
            if (Status == SightingStatus.Deleted) return;

            LastSeen = sighting.LastSeen;
            RecordedTime = sighting.RecordedTime;

            if (sighting.Status != SightingStatus.Alive) return;

            if (sighting.IsCoasting) Coasts++;

            // Seen is raised after the coast check, so the ratio stays at most 1: a third sighting
            // that is the second coast gives 2/3.
            Seen++;

            sighting.Seen = Seen;

            // Severity is clamped up to MinimumThreat, and the track keeps the highest severity
            // and channel index seen.
            if (sighting.Severity < MinimumThreat) sighting.Severity = MinimumThreat;

            if (sighting.Severity > Severity) Severity = sighting.Severity;

            if (sighting.ChannelIndex > ChannelIndex) ChannelIndex = sighting.ChannelIndex;

            _sightingCalculations.Update(sighting, Coasts, Seen);
        }
        
        /// <summary>
        /// Clones the final sighting so its position and data are kept, or builds a blank sighting
        /// carrying only Id when there is none. LastSeen is stamped with the current UTC time.
        /// </summary>
        public TrackSighting CreateDeletedSighting(DeletedReason reason = DeletedReason.Expired)
        {
            var deletedSighting = FinalSighting == null ? new TrackSighting {Id = Id} : (TrackSighting) FinalSighting.Clone();
            deletedSighting.Status = SightingStatus.Deleted;
            deletedSighting.DeletionReason = reason;
            deletedSighting.LastSeen = DateTime.UtcNow;

            return deletedSighting;
        }

        /// <summary>
        /// Filters a snapshot by runtime type, so sightings that are not of type T are skipped.
        /// </summary>
        public List<T> GetSightings<T>()
        {
            return Sightings.OfType<T>().ToList();
        }
    }
}
