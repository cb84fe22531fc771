/*
 * Mutable three-component vector with tolerance-based equality, arithmetic operators and XML
 * attribute serialisation; Equals compares each component within Epsilon, and == and != go through
 * it.
 */
using System;
using System.Xml.Serialization;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class Vector3 : IVector3, ICloneable, IEquatable<Vector3>
    {
        public const double Epsilon = 1e-8;

        [XmlAttribute]
        public double X { get; set; }

        [XmlAttribute]
        public double Y { get; set; }

        [XmlAttribute]
        public double Z { get; set; }

        public double LengthSquared => X * X + Y * Y;

        public double DotProduct(IVector3 b) => X * b.X + Y * b.Y + Z * b.Z;

        /// <summary>
        /// Y is written negated, so expanded the result is (Y·bZ − Z·bY, Z·bX − X·bZ, X·bY − Y·bX);
        /// for example (1,0,0)×(0,1,0) gives (0,0,1).
        /// </summary>
        public IVector3 CrossProduct(IVector3 b) => new Vector3
        {
            X = Y * b.Z - b.Y * Z,
            Y = (X * b.Z - b.X * Z) * -1,
            Z = X * b.Y - b.X * Y
        };

        public bool Equals(Vector3 v1)
        {
            // Each component must differ by less than 1e-8, so (1,0,0) equals (1.000000005,0,0)
            // but not (1.00000002,0,0).
            if (ReferenceEquals(v1, null)) return false;

            return Math.Abs(X - v1.X) < Epsilon &&
                   Math.Abs(Y - v1.Y) < Epsilon &&
                   Math.Abs(Z - v1.Z) < Epsilon;
        }

        public override bool Equals(Object obj)
        {
            return Equals(obj as Vector3);
        }

        public static bool operator == (Vector3 left, Vector3 right)
        {
            // A null left side equals only a null right side; otherwise the instance Equals
            // decides, and it returns false for null.
            return left?.Equals(right) ?? ReferenceEquals(right, null);
        }

        public static bool operator != (Vector3 left, Vector3 right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Neither operand is checked for null, so +, - and * need non-null vectors.
        /// </summary>
        public static Vector3 operator + (Vector3 left, Vector3 right) => new Vector3
        {
            X = left.X + right.X,
            Y = left.Y + right.Y,
            Z = left.Z + right.Z
        };

        public static Vector3 operator - (Vector3 left, Vector3 right) => new Vector3
        {
            X = left.X + right.X * -1,
            Y = left.Y + right.Y * -1,
            Z = left.Z + right.Z * -1
        };

        public static Vector3 operator * (Vector3 left, double scalar) => new Vector3
        {
            X = left.X * scalar,
            Y = left.Y * scalar,
            Z = left.Z * scalar,
        };

        public override int GetHashCode()
        {
            unchecked //This needs to be unchecked so it doesn't throw exceptions when overflowing
            {
                var hashCode = X.GetHashCode();
                hashCode = (hashCode * 397) ^ Y.GetHashCode();
                hashCode = (hashCode * 397) ^ Z.GetHashCode();
                return hashCode;
            }
        }

        public object Clone()
        {
            // All fields are doubles, so the memberwise copy shares no state with the original.
            return MemberwiseClone();
        }

        public override string ToString()
        {
            // Rounds each component to one decimal for display, e.g. X=2.46 shows as 2.5.
            return $"X={Math.Round(X, 1)}, Y={Math.Round(Y, 1)}, Z={Math.Round(Z, 1)}";
        }
    }
}
