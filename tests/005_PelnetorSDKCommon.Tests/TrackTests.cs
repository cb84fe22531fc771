/*
 * Exercises track consolidation. TrackBuffer listens on a PubSubManager for sensor sightings,
 * folds sightings with the same Id into one Track, publishes each change as TrackSightingArgs, and
 * later publishes each track's expiry and drops it. Track is also checked on its own for how it
 * carries a master tag onto later sightings. The Sighting helper builds alive sightings stamped
 * with the current time.
 */
using System;
using System.Collections.Concurrent;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J17: track consolidation from sightings to tracks that expire.</summary>
public class TrackTests
{
    /// <summary>
    /// Y is always 2, so tests vary only X; a sighting is an untagged Slave unless the caller says
    /// otherwise.
    /// </summary>
    private static TrackSighting Sighting(Guid id, double x, string tag = null, SightingUpdateType type = SightingUpdateType.Slave) => new()
    {
        Id = id, Status = SightingStatus.Alive, LastSeen = DateTime.UtcNow, RecordedTime = DateTime.UtcNow,
        ExpirePeriod = 300, Position = new Vector3 { X = x, Y = 2 }, Tag = tag, UpdateType = type
    };

    [Fact]
    public void TrackBuffer_ConsolidatesSightings_AndPublishesTheExpiry()
    {
        var bus = new PubSubManager();
        var updates = new BlockingCollection<Track>();
        bus.Subscribe<TrackSightingArgs>(u => updates.Add(u.Track), true);
        var buffer = new TrackBuffer<SensorSightingArgs, TrackSightingArgs>(new TestLogger(), bus, 100);
        Assert.True(buffer.Start());
        try
        {
            var first = Guid.NewGuid();
            // Two sightings share the Id first and the third has a new Id, so two tracks result.
            bus.Publish(new SensorSightingArgs(Sighting(first, 1)));
            bus.Publish(new SensorSightingArgs(Sighting(first, 5)));
            bus.Publish(new SensorSightingArgs(Sighting(Guid.NewGuid(), 9)));

            // The first update follows the first sighting. The second one, checked below, carries
            // both sightings of first, and its X comes from the latest of them (5).
            Assert.True(updates.TryTake(out var update, 1000));
            Assert.True(updates.TryTake(out update, 1000));
            Assert.Equal(first, update.Id);
            // Track ids count up from 1 within the buffer, in the order the tracks appear: first
            // gets 1 and the x = 9 track gets 2.
            Assert.Equal(1, update.TrackId);
            Assert.Equal(2, update.Sightings.Count);
            Assert.Equal(5, update.FinalSighting.Position.X);
            Assert.True(updates.TryTake(out var other, 1000));
            Assert.Equal(2, other.TrackId);

            // Each track later gets an expiry update; after the second one the buffer holds no
            // tracks.
            Assert.True(updates.TryTake(out var deleted, 5000));
            Assert.Equal(SightingStatus.Deleted, deleted.Status);
            Assert.Equal(DeletedReason.Expired, deleted.DeletionReason);
            Assert.True(updates.TryTake(out _, 5000));
            Assert.Empty(buffer.Tracks);
        }
        finally
        {
            // Stop sits in finally so that a failed assertion doesn't leave the buffer running.
            buffer.Stop();
        }
    }

    [Fact]
    public void Track_KeepsTheMasterTag_OnLaterSightings()
    {
        var id = Guid.NewGuid();
        var track = new Track(Sighting(id, 0, "ALPHA", SightingUpdateType.Master));
        track.AddSighting(Sighting(id, 0, "ALPHA", SightingUpdateType.Master));

        // An untagged slave sighting added after master sightings has the track's tag written into
        // it.
        var untagged = Sighting(id, 1);
        track.AddSighting(untagged);
        Assert.Equal("ALPHA", untagged.Tag);
        Assert.Equal("ALPHA", track.Tag);

        // When the track has no master tag, a slave sighting keeps its own tag.
        var fresh = new Track(Sighting(Guid.NewGuid(), 0));
        var tagged = Sighting(fresh.Id, 1, "BRAVO");
        fresh.AddSighting(tagged);
        Assert.Equal("BRAVO", tagged.Tag);
    }
}
