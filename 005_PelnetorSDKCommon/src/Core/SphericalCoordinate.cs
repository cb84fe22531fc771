/*
 * Holds a pan and tilt direction with a zoom value, storing both angles in radians while the
 * properties read and write degrees. Angles are reduced on every set and in + and -. Equality
 * compares stored values within 1E-8. ToVector turns the direction and a range into Cartesian
 * coordinates.
 */
using System;
using Pelnetor.SDK.Common.Extensions;

namespace Pelnetor.SDK.Common.Core
{
    public class SphericalCoordinate : ICloneable, IEquatable<SphericalCoordinate>
    {
        private double _pan;
        private double _tilt;
        private double _zoom;

        private const double Epsilon = 1E-8;
        private const double HalfCircle = Math.PI;
        private const double FullCircle = Math.PI*2;

        /// <summary>
        /// Horizontal Angle in Degrees between 0 and 360
        /// </summary>
        public double Pan
        {
            get => _pan.ToDegrees();
            // The radian value is reduced modulo FullCircle. C# % keeps the sign of the left side,
            // so a negative pan stays negative instead of wrapping into 0 to 360.
            set => _pan = value.ToRadians() % FullCircle;
        }

        /// <summary>
        /// Vertical Angle in Degrees between 0 and 180
        /// </summary>
        public double Tilt
        {
            get => _tilt.ToDegrees();
            // Tilt is reduced modulo HalfCircle (π), with the same sign rule as Pan.
            set => _tilt = value.ToRadians() % HalfCircle;
        }

        /// <summary>
        /// Units from target 
        /// </summary>
        public double Zoom
        {
            get => _zoom;
            set => _zoom = value;
        }

        public override string ToString()
        {
            // Pan and tilt are printed as the stored radians, not degrees.
            return "P= " + _pan + ",T = " + _tilt + ",Z = " + _zoom;
        }

        public static SphericalCoordinate operator +(SphericalCoordinate s1, SphericalCoordinate s2)
        {
            // Each part is combined separately, and the angles are reduced as in the setters. In
            // subtraction the resulting angles can be negative.
            return new SphericalCoordinate
                   {
                       _zoom = s1._zoom + s2._zoom,
                       _tilt = (s1._tilt + s2._tilt) % HalfCircle,
                       _pan = (s1._pan + s2._pan) % FullCircle
                   };
        }

        public static SphericalCoordinate operator -(SphericalCoordinate s1, SphericalCoordinate s2)
        {
            return new SphericalCoordinate
                   {
                       _zoom = s1._zoom - s2._zoom,
                       _tilt = (s1._tilt - s2._tilt) % HalfCircle,
                       _pan = (s1._pan - s2._pan) % FullCircle
                   };
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Pan.GetHashCode();
                hashCode = (hashCode*397) ^ Tilt.GetHashCode();
                hashCode = (hashCode*397) ^ Zoom.GetHashCode();
                return hashCode;
            }
        }

        public object Clone()
        {
            // Every field is a double, so the shallow copy is a full independent copy.
            return MemberwiseClone();
        }

        public bool Equals(SphericalCoordinate s1)
        {
            if (s1 == null)
                return false;

            // Compares stored radians and zoom, each within Epsilon, so tiny rounding differences
            // still count as equal.
            return Math.Abs(_pan - s1._pan) < Epsilon &&
                   Math.Abs(_tilt - s1._tilt) < Epsilon &&
                   Math.Abs(_zoom - s1._zoom) < Epsilon;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SphericalCoordinate);
        }

        public static bool operator ==(SphericalCoordinate left, SphericalCoordinate right)
        {
            // When left is null, object.Equals(right, null) makes the result true only if right is
            // also null.
            return left?.Equals(right) ?? Equals(right, null);
        }

        public static bool operator !=(SphericalCoordinate left, SphericalCoordinate right)
        {
            return !(left == right);
        }

        public Vector3 ToVector(double range)
        {
            // Tilt is measured from the horizontal plane, so the inclination from +Z is π/2 −
            // tilt. Pan 0, tilt 0 and range 10 give (10, 0, 0), and tilt π/2 gives (0, 0, 10).
            double incl = Math.PI / 2 - _tilt;
            double az = _pan;

            var vX = range * Math.Sin(incl) * Math.Cos(az);
            var vY = range * Math.Sin(incl) * Math.Sin(az);
            var vZ = range * Math.Cos(incl);

            return new Vector3 {X = vX, Y = vY, Z = vZ};
        }
    }
}
