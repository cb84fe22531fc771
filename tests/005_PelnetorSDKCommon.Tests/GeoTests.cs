/*
 * Checks geometry and geo helpers against hand-worked values: point-to-polyline distance,
 * circle-against-ring intersection, moving an Area, conversion between latitude/longitude, UTM and
 * local vectors, sunrise and sunset, height interpolation, GeoJSON rings, protobuf round trips and
 * the median. V builds a Vector3 with Z defaulting to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J18 geo and geometry, J21 protobuf conversion.</summary>
public class GeoTests
{
    private static Vector3 V(double x, double y, double z = 0) => new() { X = x, Y = y, Z = z };

    [Fact]
    public void PointToPolylineDistance_IsThePerpendicularDistance()
    {
        // (2,0) lies √2 from the line y = x; (5,1) lies 1 above the x axis; a one-point polyline
        // gives the distance to that point, 5 for (3,4).
        Assert.Equal(Math.Sqrt(2), V(2, 0).PointToPolylineDistance(new[] { V(0, 0), V(2, 2) }), 6);
        Assert.Equal(1, V(5, 1).PointToPolylineDistance(new[] { V(0, 0), V(4, 0), V(8, 0) }), 6);
        Assert.Equal(5, V(3, 4).PointToPolylineDistance(new[] { V(0, 0) }), 6);
    }

    [Fact]
    public void IntersectsArea_IsTrueWhenTheCircleTouchesTheRing()
    {
        var square = new List<IVector3> { V(0, 0), V(10, 0), V(10, 10), V(0, 10) };
        // Centre (5,11) is 1 from the top edge y = 10, within radius 2.
        Assert.True(V(5, 11).IntersectsArea(2, square));
        // A circle wholly inside the ring counts, though it is 45 from every edge.
        Assert.True(V(50, 50).IntersectsArea(5, new List<IVector3> { V(0, 0), V(100, 0), V(100, 100), V(0, 100) }));
        // The ring is listed in the other direction, so winding order must not matter.
        Assert.True(V(9, 11).IntersectsArea(2, new List<IVector3> { V(0, 0), V(0, 10), V(10, 10), V(10, 0) }));
        // (20,5) is 10 from the nearest edge, beyond radius 2.
        Assert.False(V(20, 5).IntersectsArea(2, square));
    }

    [Fact]
    public void Area_Move_ShiftsAnAreaWithoutAPreset()
    {
        var area = new Area { Points = new List<Vector3> { V(0, 0), V(10, 0), V(0, 10) } };
        area.Move(V(1, 2));
        Assert.Equal(V(1, 2), area.Position);
        Assert.Equal(V(1, 2), area.Ui.LabelPosition);
        Assert.Equal(new[] { V(1, 2), V(11, 2), V(1, 12) }, area.Points);
        Assert.Null(area.PresetPosition);
        // (2,3) sits (1,1) inside the moved corner (1,2), so the shifted triangle contains it.
        Assert.True(area.ContainsPoint(V(2, 3)));
    }

    [Fact]
    public void LatLon_RoundTripsThroughUtm_AndLocalVectors()
    {
        var london = new GeoCoordinate(51.5007, -0.1246);
        var utm = london.ToUtmCoordinate();
        // The zone is floor((lon + 180) / 6) + 1: -0.1246 gives 30, and Sydney's 151.2153 below
        // gives 56.
        Assert.Equal(30, utm.Zone);
        Assert.Equal(Hemisphere.North, utm.Hemisphere);
        var back = utm.ToGeoCoordinate();
        Assert.Equal(london.Latitude, back.Latitude, 5);
        Assert.Equal(london.Longitude, back.Longitude, 5);

        var south = new GeoCoordinate(-33.8568, 151.2153).ToUtmCoordinate();
        Assert.Equal(Hemisphere.South, south.Hemisphere);
        Assert.Equal(56, south.Zone);

        var paris = new GeoCoordinate(48.8584, 2.2945);
        // London to Paris is about 340 km, so the range allows a few kilometres either way.
        Assert.InRange(london.DistanceTo(paris), 338000, 345000);
        var offset = paris.ToVector3(london);
        var again = offset.ToGeoCoordinate(london);
        // Local vectors round-trip only to two decimal places, looser than the five checked for
        // UTM.
        Assert.Equal(paris.Latitude, again.Latitude, 2);
        Assert.Equal(paris.Longitude, again.Longitude, 2);
    }

    [Fact]
    public void SunTimes_FollowTheSeasonAndPlace()
    {
        var midsummer = SunRiseSetTimes.ForDate(new DateTime(2024, 6, 21), new GeoCoordinate(51.5, 0));
        Assert.True(midsummer.HasSunrise && midsummer.HasSunset);
        // At 51.5N and longitude 0 at midsummer, these ranges fit sunrise near 03:45 and sunset
        // near 20:20 in UTC.
        Assert.InRange(midsummer.Sunrise.TimeOfDay, TimeSpan.FromHours(3.5), TimeSpan.FromHours(4));
        Assert.InRange(midsummer.Sunset.TimeOfDay, TimeSpan.FromHours(20.1), TimeSpan.FromHours(20.6));
        // At 78.2N in midwinter the sun stays below the horizon, so there is no sunrise.
        var polarNight = SunRiseSetTimes.ForDate(new DateTime(2024, 12, 21), new GeoCoordinate(78.2, 15.6));
        Assert.False(polarNight.HasSunrise);
    }

    [Fact]
    public void TriangleHeightField_InterpolatesInsideAndGivesZeroOutside()
    {
        // Each corner's height equals its y, so an inside point's height is its y: 5 at (5,5) and
        // 2 at (8,2).
        var field = new TriangleHeightField(V(0, 0, 0), V(0, 10, 10), V(10, 10, 10), V(10, 0, 0));
        Assert.Equal(5, field.GetHeight(V(5, 5)), 6);
        Assert.Equal(2, field.GetHeight(V(8, 2)), 6);
        // A point outside the quad gets 0, not an extrapolated height.
        Assert.Equal(0, field.GetHeight(V(20, 20)));
    }

    [Fact]
    public void Area_BecomesAClosedGeoJsonRing_AndSurvivesProtobuf()
    {
        var area = new Area { Id = Guid.NewGuid(), Name = "Gate", Enabled = true, Position = V(1, 2, 3), Points = new List<Vector3> { V(0, 0), V(100, 0), V(0, 100) } };
        var ring = area.ToPolygon(new GeoCoordinate(51.5, 0)).Coordinates.Single();
        // Three points give four coordinates because a linear ring repeats its first point at the
        // end.
        Assert.Equal(4, ring.Coordinates.Count);
        Assert.True(ring.IsLinearRing());

        var bytes = area.ToProtobuf().ToByteArray();
        var read = Pelnetor.SDK.Protobuf.Area.Parser.ParseFrom(bytes).FromProtobuf();
        Assert.Equal(area.Id, read.Id);
        Assert.Equal("Gate", read.Name);
        Assert.True(read.Enabled);
        Assert.Equal(area.Points, read.Points);
        Assert.Equal(V(1, 2, 3), read.Position);

        // Vector3 also round-trips through its byte serializer, including negative and fractional
        // values.
        Assert.Equal(V(1.5, -2, 7), V(1.5, -2, 7).ToSerializerBytes().FromVector3SerializerBytes());
    }

    [Fact]
    public void Median_OfAnEvenCount_IsTheMeanOfTheMiddlePair()
    {
        // Sorted, 1, 2, 3, 4 has middle pair 2 and 3, mean 2.5; an odd count gives the middle
        // value, and an empty array gives 0.
        Assert.Equal(2.5, new[] { 4.0, 1, 3, 2 }.Median());
        Assert.Equal(3, new[] { 5.0, 1, 3 }.Median());
        Assert.Equal(0, Array.Empty<double>().Median());
    }
}
