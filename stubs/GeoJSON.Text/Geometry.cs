// Stand-in for the GeoJSON.Text package, which NuGet here does not serve: the geometry objects
// that 005 GeoJsonExtensions builds (a position, a point, a line string, a polygon of rings),
// holding their coordinates and checking the shapes GeoJSON requires. No JSON is written.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GeoJSON.Text.Geometry
{
    public interface IPosition
    {
        double Latitude { get; }
        double Longitude { get; }
        double? Altitude { get; }
    }

    public class Position : IPosition
    {
        public Position(double latitude, double longitude, double? altitude = null)
        {
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
        public double? Altitude { get; }

        public override bool Equals(object obj) =>
            obj is IPosition p && p.Latitude == Latitude && p.Longitude == Longitude && p.Altitude == Altitude;

        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude, Altitude);
    }

    public class Point
    {
        public Point(IPosition coordinates)
        {
            Coordinates = coordinates ?? throw new ArgumentNullException(nameof(coordinates));
        }

        public IPosition Coordinates { get; }
    }

    public class LineString
    {
        public LineString(IEnumerable<IPosition> coordinates)
        {
            var list = (coordinates ?? throw new ArgumentNullException(nameof(coordinates))).ToList();
            if (list.Count < 2)
                throw new ArgumentOutOfRangeException(nameof(coordinates), "A LineString needs at least two positions.");
            Coordinates = new ReadOnlyCollection<IPosition>(list);
        }

        public ReadOnlyCollection<IPosition> Coordinates { get; }

        /// <summary>A closed ring ends on its first position and has at least four positions.</summary>
        public bool IsLinearRing() => Coordinates.Count >= 4 && Coordinates[0].Equals(Coordinates[Coordinates.Count - 1]);
    }

    public class Polygon
    {
        public Polygon(IEnumerable<LineString> coordinates)
        {
            var rings = (coordinates ?? throw new ArgumentNullException(nameof(coordinates))).ToList();
            if (rings.Any(r => !r.IsLinearRing()))
                throw new ArgumentException("Every ring of a Polygon must be closed and have at least four positions.", nameof(coordinates));
            Coordinates = new ReadOnlyCollection<LineString>(rings);
        }

        public ReadOnlyCollection<LineString> Coordinates { get; }
    }
}
