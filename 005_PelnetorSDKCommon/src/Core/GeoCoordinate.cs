using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// POCO object 
    /// </summary>
    public class GeoCoordinate : IGeoCoordinate, ICloneable, IEquatable<IGeoCoordinate>
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Altitude { get; set; }

        public GeoCoordinate()
        {

        }

        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        #region Equality

        /// <summary>
        /// Determines if given coordinate is equal to this geoCoordinate
        /// </summary>
        /// <param name="other">GeoCoordinate to compare against this coordinate</param>
        /// <returns>True if equal</returns>
        public bool Equals(IGeoCoordinate other)
        {
            if (other == null)
                return false;

            // Altitude is ignored, and the comparison is exact, so 1.0000001 and 1.0 are not
            // equal.
            return Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude);
        }

        /// <summary>
        /// Determines if given object is equal to this geoCoordinate
        /// </summary>
        /// <param name="obj">Object to compare against this coordinate</param>
        /// <returns>True if equal</returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as IGeoCoordinate);
        }

        /// <summary>
        /// Gets the hashcode for this object, based off the latitude and longitude properties
        /// </summary>
        /// <returns>Hashcode for this object</returns>
        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal coordinates always hash the same.
            var hashCode = Latitude.GetHashCode();
            hashCode = (hashCode * 397) ^ Longitude.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Makes a memberwise copy of this object
        /// </summary>
        /// <returns>A object that can be cast to a GeoCoordinate type</returns>
        public object Clone()
        {
            // All fields are doubles, so the shallow copy is a full copy.
            return MemberwiseClone();
        }

        /// <summary>
        /// Compares two GeoCoordinates for equality
        /// </summary>
        /// <param name="left">Left hand side object</param>
        /// <param name="right">Right hand side object</param>
        /// <returns>True if left equals right</returns>
        public static bool operator ==(GeoCoordinate left, GeoCoordinate right)
        {
            // Two nulls compare equal; null against a non-null coordinate compares unequal.
            return left?.Equals(right) ?? right is null;
        }

        /// <summary>
        /// Compares two GeoCoordinates for inequality
        /// </summary>
        /// <param name="left">Left hand side object</param>
        /// <param name="right">Right hand side object</param>
        /// <returns>True if left not equals right</returns>
        public static bool operator !=(GeoCoordinate left, GeoCoordinate right)
        {
            return !(left == right);
        }

        #endregion

        /// <inheritdoc/>
        public override string ToString()
        {
            // Rounded to 6 decimals, so coordinates that are not equal can print the same.
            return $"Latitude:{Math.Round(Latitude, 6)}, Longitude:{Math.Round(Longitude, 6)}";
        }
    }
}
