/*
 * Track sighting message that carries the position, classification, size, speed and status of one
 * track, plus values derived from its settable fields. The constructor fills Areas, Position and
 * PredictedPosition so they start non-null, and sets the classification to Unclassified. Clone
 * copies the sighting and gives the copy its own position, coordinates, area list and data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Messaging;

namespace Pelnetor.SDK.Common.Tracks;

public class TrackSighting : SimpleSystemMessage, ITrackSighting
{
    public SightingUpdateType UpdateType { get; set; }

    public TrackSighting()
    {
        Areas = new List<Guid>();
        Position = new Vector3();
        PredictedPosition = new Vector3();
        ClassificationType = ClassificationTypes.Unclassified;
    }

    public ITrackSightingData Data { get; set; }
    public TrackSettings Settings { get; set; }
    public TrackFlags Flags { get; set; }

    public Guid Id { get; set; }

    public Guid LastId { get; set; }
    public int TrackId { get; set; }

    public Guid SenderId { get; set; }
    public long SenderUserId { get; set; }

    public uint ChannelIndex { get; set; }

    public Guid ClassificationConfigId { get; set; }
    [PropertyLookup(LookupFilter = LookupFilters.Count)]
    public uint Seen { get; set; }
    public ClassificationTypes ClassificationType { get; set; }
    public double ClassificationProbability { get; set; }

    [PropertyLookup(IsSpeed = true)]
    public double Speed { get; set; }

    [PropertyLookup(IsSpeed = true, LookupFilter = LookupFilters.Count)]
    public double AverageSpeed { get; set; }

    [PropertyLookup(Units = "%")]
    public double FalseAlarmProbability { get; set; }

    public T GetData<T>() where T : class, ITrackSightingData
    {
        return Data as T;
    }

    public DateTime LastSeen { get; set; }
    public DateTime RecordedTime { get; set; }

    [PropertyLookup(Units = "°")]
    public double Course { get; set; }

    public Vector3 Position { get; set; }
    public Vector3 PredictedPosition { get; set; }

    public GeoCoordinate GeographicalPosition { get; set; }

    public SightingStatus Status { get; set; }

    public DeletedReason DeletionReason { get; set; }

    public List<Guid> Areas { get; set; }

    public int ExpirePeriod { get; set; }

    /// <summary>
    /// The check compares against DateTime.UtcNow, so LastSeen must be in UTC, and ExpirePeriod is
    /// in milliseconds. For example, ExpirePeriod 5000 with LastSeen 6 s ago gives 6000 &gt; 5000,
    /// so the sighting is expired.
    /// </summary>
    public bool Expired => (DateTime.UtcNow - LastSeen).TotalMilliseconds > ExpirePeriod;

    [PropertyLookup(Units = "m")]
    public double RangeMetres { get; set; }

    /// <summary>
    /// With no Data, a fresh empty list is returned on each call, so items added to it are not
    /// kept.
    /// </summary>
    public List<Guid> Rules => Data?.BrokenRules ?? new List<Guid>();

    [PropertyLookup] public double BearingDegrees { get; set; }

    public int Coasts { get; set; }

    [PropertyLookup(LookupFilter = LookupFilters.Count)]
    public double CoastRatio { get; set; }
    
    public bool IsCoasting => Coasts > 0;

    [PropertyLookup] public double SizeRangeMetres { get; set; }

    [PropertyLookup] public double SizeAzimuthMetres { get; set; }

    [PropertyLookup(Units = "m²")]
    public double SizeAreaMetres => SizeRangeMetres * SizeAzimuthMetres;

    [PropertyLookup] public uint Weight { get; set; }

    [PropertyLookup(Units = "m²", LookupFilter = LookupFilters.Count)]
    public double AverageSizeAreaMetres { get; set; }

    [PropertyLookup(Units = "m²", LookupFilter = LookupFilters.Count)]
    public double MaxSizeAreaMetres { get; set; }

    [PropertyLookup(Units = "m", LookupFilter = LookupFilters.Count)]
    public double DistanceTravelled { get; set; }

    /// <summary>
    /// Adds 0.15 per metre of range, floored. For example, Weight 10 at RangeMetres 250 gives 10 +
    /// floor(37.5) = 47. AdjustedStrength uses the same rule.
    /// </summary>
    [PropertyLookup]
    public uint AdjustedWeight => Weight + (uint)Math.Floor(0.15 * RangeMetres);

    [PropertyLookup] public uint Strength { get; set; }

    [PropertyLookup]
    public uint AdjustedStrength => Strength + (uint)Math.Floor(0.15 * RangeMetres);

    public override uint MessageType => 900;

    [PropertyLookup(Units = "m", LookupFilter = LookupFilters.Count)]
    public double AreaCovered { get; set; }

    public ThreatTypes Severity { get; set; }

    /// <summary>
    /// Track number plus the first eight characters of Id in the default Guid format. For example,
    /// TrackId 42 gives "42-" followed by Id's first hex block.
    /// </summary>
    public string UserId => $"{TrackId}-{Id.ToString().Substring(0, 8)}";

    public string Name { get; set; }

    public TrackSourceType SourceType { get; set; }

    public string Tag { get; set; }

    public object Clone()
    {
        // MemberwiseClone copies every field shallowly. The lines below give the copy its own
        // Position, GeographicalPosition, Areas and Data, while PredictedPosition and the other
        // reference fields stay shared with the original.
        var retVal = (TrackSighting) MemberwiseClone();
        retVal.Position = (Vector3) Position?.Clone();
        retVal.GeographicalPosition = (GeoCoordinate) GeographicalPosition?.Clone();
        // Areas must be non-null here, because ToList is called on it directly.
        retVal.Areas = Areas.ToList();
        // Data, when present, must implement ICloneable, or the cast throws InvalidCastException.
        retVal.Data = (ITrackSightingData) ((ICloneable) Data)?.Clone();

        return retVal;
    }
}
