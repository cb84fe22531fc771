/*
 * Collects the sightings published for type T into one Track per sighting Guid, held in an
 * expiring buffer. Start starts the buffer and subscribes SightingHandler, and each sighting then
 * goes through TrackSightingHandler. That handler creates a track for an unknown live Id and adds
 * the sighting, then either publishes a TU carrying the track or removes the track once it reports
 * Deleted. The expiry handler marks a track deleted, appends a deletion sighting if it has gone
 * stale, and publishes it when it had an alive sighting. The limits here reach a Track only when
 * it is created.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using ITimer = Pelnetor.SDK.Common.Interfaces.ITimer;

namespace Pelnetor.SDK.Common.Tracks
{
    public class TrackBuffer<T, TU> : ITrackBuffer 
        where T : SensorSightingArgs
	    where TU : TrackSightingArgs, new()
    {
        private readonly ILogger _logger;

        private readonly IExpireableObjectBuffer<Guid, Track> _consolidatedTracks;

        private ushort _trackId;

        private int _trackCheckExpiredPeriod;

        protected readonly IPubSubManager PubSubManager;

        public TrackBuffer(ILogger logger, IPubSubManager pubSubManager, int trackExpiredCheckPeriod = 3000, uint maximumSightingsCount = 2000, uint minimumDebrisSightingsCount = 100, uint minimumIFFSightingsCount = 20, uint lastSightingsCount = 50, double debrisMovementLimit = 0.5, double iffMovementLimit = 0.5, ITimer timer = null, bool isMaster = false)
        {
            _logger = logger;
            PubSubManager = pubSubManager;

            // Tracks are keyed by their Guid Id; the second lambda is the handler the buffer runs
            // for a track it hands back.
            _consolidatedTracks = new ExpireableObjectBuffer<Guid, Track>(track => track.Id, track =>
            {
                track.Status = SightingStatus.Deleted;

                // Only a stale track gets a Deleted sighting, added through AddSighting so that
                // its buffered tail and final position are merged into the history.
                if (track.Expired)
                {
                    track.DeletionReason = DeletedReason.Expired;
                    track.AddSighting(track.CreateDeletedSighting(DeletedReason.Expired));

                    if (track.SourceType == TrackSourceType.I_Friend_Foe)
                    {
                        _logger.Log($"Publishing deleted IFF Track: {track.Tag}, Id: {track.Id}, Track Id: {track.TrackId}, Assembly: {Assembly.GetExecutingAssembly().GetName().Name}", this, LoggingLevel.Debug); 
                    }
                }

                // A track whose stored history holds no Alive sighting is dropped without being
                // published.
                if (track.Sightings.Any(t => t.Status == SightingStatus.Alive))
                {
                    HandleDeletedTrack(track);
                }
            }, null, TrackCheckExpiredPeriod, timer);

            // The buffer was built with this property's initial value of 0. This assignment pushes
            // the real period into the buffer through the setter, unless that period is also 0.
            TrackCheckExpiredPeriod = trackExpiredCheckPeriod;
            MaximumSightingsCount = maximumSightingsCount;
            MinimumDebrisSightingsCount = minimumDebrisSightingsCount;
            MinimumIFFSightingsCount = minimumIFFSightingsCount;

            LastSightingsCount = lastSightingsCount;

            DebrisMovementLimit = debrisMovementLimit;
            IFFMovementLimit = iffMovementLimit;

            _isMaster = isMaster;
        }

        /// <summary>
        /// The supplied buffer replaces the one built by the chained constructor, so the expiry
        /// handler and the period of 1000 set there do not reach it.
        /// </summary>
        internal TrackBuffer(ILogger logger, IPubSubManager pubSubManager, IExpireableObjectBuffer<Guid, Track> trackBuffer)
            : this(logger, pubSubManager, 1000)
        {
            _consolidatedTracks = trackBuffer;
        }

        public int TrackCheckExpiredPeriod
        {
            get { return _trackCheckExpiredPeriod; }
            set
            {
                // Equal values return early, so the buffer's period is written only when it
                // changes.
                if (_trackCheckExpiredPeriod == value) return;

                _trackCheckExpiredPeriod = value;
                _consolidatedTracks.CheckExpiredPeriod = TrackCheckExpiredPeriod;
            }
        }

        public List<Track> Tracks {  get { return _consolidatedTracks.Buffer; } }

        /// <summary>
        /// These limits apply only to tracks created after they change; existing tracks keep the
        /// values they were built with.
        /// </summary>
        public uint MaximumSightingsCount { get; set; }

        public uint MinimumDebrisSightingsCount { get; set; }

        public uint MinimumIFFSightingsCount { get; set; }

        public uint LastSightingsCount { get; set; }

        public double DebrisMovementLimit { get; set; }

        public double IFFMovementLimit { get; set; }

        public bool Start()
        {
            // Start starts the buffer before subscribing, and Stop unsubscribes before stopping
            // it, so sightings are handled only while the buffer runs.
            _consolidatedTracks.Start();

            PubSubManager.Subscribe<T>(SightingHandler);
            _logger.Log("Track Buffer - Started", this, LoggingLevel.Info);
            return true;
        }

        public void Stop()
        {
            PubSubManager.Unsubscribe<T>(SightingHandler);
            _consolidatedTracks.Stop();
            _logger.Log("Track Buffer - Stopped", this, LoggingLevel.Info);

        }

        /// <summary>
        /// Returns null both for an unknown Id and for a stored null value.
        /// </summary>
        public Track GetTrack(Guid id)
        {
            var success = _consolidatedTracks.TryGetValue(id, out var value);

            if (!success || value == null)
            {
                return null;
            }

            return value;
        }

        internal void SightingHandler(T args)
        {
            TrackSightingHandler(args.Sighting);
        }

        #region Helper

        /// <summary>
        /// Publishes a fresh TU holding the track; derived buffers can override this to change what
        /// is announced.
        /// </summary>
        protected virtual void HandleDeletedTrack(Track track)
        {
            PubSubManager.Publish(new TU {Track = track});
        }

        protected virtual void TrackSightingHandler(TrackSighting sighting)
        {
            Track track = null;

            // Deleted sightings skip the lookup and never create a track.
            if (sighting.Status != SightingStatus.Deleted && !_consolidatedTracks.TryGetValue(sighting.Id, out track))
            {
                // Ids run from 1 to 9999 and then wrap: when the counter reaches 9999 it is reset,
                // so the next new track gets 1. The id is written onto the sighting before the new
                // Track copies it.
                sighting.TrackId = ++_trackId;

                if (_trackId >= 9999)
                {
                    _trackId = 0;
                }

          
                _consolidatedTracks.Add(new Track(sighting, MaximumSightingsCount, MinimumDebrisSightingsCount, MinimumIFFSightingsCount, LastSightingsCount, DebrisMovementLimit, IFFMovementLimit));
            }

            // A newly created track is fetched again through the indexer, because TryGetValue left
            // track null.
            var existingTrack = track ?? _consolidatedTracks[sighting.Id];

            if (existingTrack == null) return;
            existingTrack.AddSighting(sighting);
            // UpdateType is set after AddSighting, so PopulateDetails sees the value the sighting
            // arrived with.
            sighting.UpdateType = _isMaster ? SightingUpdateType.Master : SightingUpdateType.Agent;

            // A track ended by this sighting is removed without this method publishing it.
            if (existingTrack.Status == SightingStatus.Deleted)
            {
                _consolidatedTracks.Remove(sighting.Id);
            }
            else
            {
                PubSubManager.Publish(new TU { Track = existingTrack});
            }
        }

		#endregion Helper

        private readonly bool _isMaster;
    }
}
