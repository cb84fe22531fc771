using System;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class GeoCoordinateExtensions
    {
        public const double Epsilon = 1E-8;
        /// <summary>
        /// Sphere radius in metres used by the Haversine and offset methods. One degree of latitude
        /// is about 111,291 m.
        /// </summary>
        public const double EarthRadius = 6376500.0;

        /// <summary>
        /// Converts a <see cref="GeoCoordinate"/> to a <see cref="Vector3"/> based on the given <see cref="GeoCoordinate"/> origin.
        /// </summary>
        /// <param name="coordinate">The coordinate to convert.</param>
        /// <param name="origin">The origin coordinate indicating the 0,0 point.</param>
        /// <returns>An object of <see cref="Vector3"/></returns>
        public static Vector3 ToVector3(this GeoCoordinate coordinate, GeoCoordinate origin)
        {
            // Bearing runs from north towards east, so X is metres east of origin and Y metres
            // north.
            var bearing = origin.AngleTo(coordinate);
            var distance = coordinate.DistanceTo(origin);
            return new Vector3() {X = distance*Math.Sin(bearing), Y = distance*Math.Cos(bearing)};
        }

        public static double VincentyDistance(this GeoCoordinate first, GeoCoordinate second)
        {
            // WGS-84 flattening f, r = 1 - f, a² - b², b² and the semi-minor axis b.
            const double f = 0.0033528106647474805;
            const double r = 0.9966471893352525;
            const double semiAxesSquaredDifference = 2.7233160610984375e+11;
            const double semiMinorAxisSquared = 4.040829998465916e+13;
            const double semiMinorAxis = 6356752.314245;

            if (second == null)
            {
                return 0;
            }

            var lat1 = first.Latitude.ToRadians();
            var lon1 = first.Longitude.ToRadians();
            var lat2 = second.Latitude.ToRadians();
            var lon2 = second.Longitude.ToRadians();

            var l = lon2 - lon1;

            // Reduced latitudes on the auxiliary sphere.
            var u1 = Math.Atan(r * Math.Tan(lat1));
            var u2 = Math.Atan(r * Math.Tan(lat2));

            var sinU1 = Math.Sin(u1);
            var cosU1 = Math.Cos(u1);

            var sinU2 = Math.Sin(u2);
            var cosU2 = Math.Cos(u2);

            // Lambda is refined until it moves by at most 1e-12 rad. After 100 passes without
            // convergence, as near-antipodal points can cause, the method returns 0.
            var iterationLimit = 100;
            var lambda = l;
            double lambdaNew, sinLambda, cosLambda, sigma, cosSigma, sinSigma, sinAlpha, cos2Alpha, cos2SigmaM;
            do
            {
                sinLambda = Math.Sin(lambda);
                cosLambda = Math.Cos(lambda);
                sinSigma = Math.Sqrt(cosU2 * sinLambda * (cosU2 * sinLambda) +
                                     (cosU1 * sinU2 - sinU1 * cosU2 * cosLambda) *
                                     (cosU1 * sinU2 - sinU1 * cosU2 * cosLambda));

                // Coincident points return 0 here, before sinAlpha divides by sinSigma.
                if (Math.Abs(sinSigma - 0) < double.Epsilon)
                {
                    return 0;
                }

                cosSigma = sinU1 * sinU2 + cosU1 * cosU2 * cosLambda;
                sigma = Math.Atan2(sinSigma, cosSigma);
                sinAlpha = cosU1 * cosU2 * sinLambda / sinSigma;
                cos2Alpha = 1 - sinAlpha * sinAlpha;
                cos2SigmaM = cosSigma - 2 * sinU1 * sinU2 / cos2Alpha;

                // On an equatorial line cos2Alpha is 0 and the division gives NaN, so the term is
                // taken as 0.
                if (double.IsNaN(cos2SigmaM))
                {
                    cos2SigmaM = 0;
                }

                var c = f / 16 * cos2Alpha * (4 + f * (4 - 3 * cos2Alpha));

                lambdaNew = lambda;
                lambda = l + (1 - c) * f * sinAlpha * (sigma + c * sinSigma
                                                           * (cos2SigmaM + c * cosSigma
                                                              * (-1 + 2 * cos2SigmaM * cos2SigmaM)));
            } while (Math.Abs(lambda - lambdaNew) > 1e-12 && --iterationLimit > 0);

            if (iterationLimit == 0)
            {
                return 0;
            }

            var uSq = cos2Alpha * semiAxesSquaredDifference / semiMinorAxisSquared;
            var A = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
            var B = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));

            var deltaSigma = B * sinSigma * (cos2SigmaM + B / 4 * (cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM) -
                                                                   B / 6 * cos2SigmaM * (-3 + 4 * sinSigma * sinSigma) *
                                                                   (-3 + 4 * cos2SigmaM * cos2SigmaM)));

            var s = semiMinorAxis * A * (sigma - deltaSigma);
            // Rounded to millimetres.
            s = Math.Round(s, 3);
            return s;
        }

        /// <summary>
        /// Returns the distance of the current instance from another <see cref="GeoCoordinate"/> object
        /// using the Haversine formula.
        /// </summary>
        /// <param name="first">This <see cref="GeoCoordinate"/> </param>
        /// <param name="second">The <see cref="GeoCoordinate"/> to compare the distance from.</param>
        /// <returns>The distance in between <paramref name="first"/> and <paramref name="second"/> in metres.</returns>
        public static double HaversineDistance(this GeoCoordinate first, GeoCoordinate second)
        {
            if (second == null)
            {
                return 0;
            }

            // Works on a sphere of EarthRadius, so results differ slightly from VincentyDistance
            // on the ellipsoid.
            var lat1 = first.Latitude.ToRadians();
            var lon1 = first.Longitude.ToRadians();
            var lat2 = second.Latitude.ToRadians();
            var lon2 = second.Longitude.ToRadians();
            var dLat = lat2 - lat1;
            var dLon = lon2 - lon1;
            var aa = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLon / 2), 2);
            var results = EarthRadius * (2 * Math.Atan2(Math.Sqrt(aa), Math.Sqrt(1 - aa)));
            return results; // Distance in  metres
        }

        /// <summary>
        /// Determines the distance in metres from one <see cref="GeoCoordinate"/> to another based upon projecting the two
        /// points to a plane.
        /// </summary>
        /// <param name="first">The coordinate to get the distance from.</param>
        /// <param name="second">The coordinate to get the distance to.</param>
        /// <returns>The distance in metres from one coordinate to another.</returns>
        /// <remarks>See https://www.movable-type.co.uk/scripts/latlong.html Under the section "Pythagoras".</remarks>
        public static double EllipsoidalEarthProjectedToAPlaneDistance(this GeoCoordinate first, GeoCoordinate second)
        {
            // I've taken this algorithm from here https://stackoverflow.com/questions/639695/how-to-convert-latitude-or-longitude-to-meters
            // It purports accuracy of 1.2m per 100km of travel distance. This may prove unacceptable for large distances.
            // See equation 19.59 in the book Clarke FM. Ordnance Survey Map Projections: A Practical Approach (2018)
            // Interestingly, the value at the top of page 15 'N = 2.3e7 metres' is incorrect. It should be 2.3e6.
            var metresPerDegrees = GetMetresPerDegree((first.Latitude + second.Latitude) / 2);
            // Item1 holds metres per degree of longitude and Item2 of latitude, both at the mean
            // latitude of the two points.
            var metresPerDegreeLon = metresPerDegrees.Item1;
            var metresPerDegreeLat = metresPerDegrees.Item2;
            var metresN = metresPerDegreeLat * (first.Latitude - second.Latitude);
            var metresE = metresPerDegreeLon * (first.Longitude - second.Longitude);
            var distance = Math.Sqrt(metresE * metresE + metresN * metresN);
            return distance;
        }

        private static Tuple<double, double> GetMetresPerDegree(double latAvg)
        {
            var cosLatitude = Math.Cos(latAvg.ToRadians());
            // Chebyshev recurrence cos((n+1)x) = 2 cos x cos(nx) - cos((n-1)x): these hold cos 2φ,
            // cos 3φ, cos 4φ and cos 5φ of the mean latitude.
            var cosAvgLat = 2 * cosLatitude * cosLatitude - 1;
            var cosAvgLat2 = 2 * cosLatitude * cosAvgLat - cosLatitude;
            var cosAvgLat3 = 2 * cosLatitude * cosAvgLat2 - cosAvgLat;
            var cosAvgLat4 = 2 * cosLatitude * cosAvgLat3 - cosAvgLat2;

            // At the equator this gives about 110,567 m per degree of latitude and 111,321 m per
            // degree of longitude.
            var metresPerDegreeLat = 1000 * (111.13209 - 0.56605 * cosAvgLat + 0.0012 * cosAvgLat3);
            var metresPerDegreeLon = 1000 * (111.41513 * cosLatitude - 0.09455 * cosAvgLat2 + 0.00012 * cosAvgLat4);

            return new Tuple<double, double>(metresPerDegreeLon, metresPerDegreeLat);
        }

        /// <summary>
        /// Returns the great-circle distance in metres between two latitude/longitude positions using the Haversine formula
        /// believed accurate within 0.3%.
        /// </summary>
        /// <param name="first">The <see cref="GeoCoordinate"/> to calculate the distance from.</param>
        /// <param name="second">The <see cref="GeoCoordinate"/> to calculate the distance to.</param>
        /// <returns>The distance between the two points in metres.</returns>
        public static double DistanceTo(this GeoCoordinate first, GeoCoordinate second)
        {
            // A null second point gives 0, as in HaversineDistance.
            return second == null ? 0.0 : first.HaversineDistance(second);
        }



        /// <summary>
        /// Returns the initial bearing between two latitude/longitude positions in radians.
        /// </summary>
        /// <param name="first">The <see cref="GeoCoordinate"/> to calculate the bearing from.</param>
        /// <param name="second">The <see cref="GeoCoordinate"/> to calculate the bearing to.</param>
        /// <returns>The bearing in radians</returns>
        public static double AngleTo(this GeoCoordinate first, GeoCoordinate second)
        {
            if (second == null)
            {
                return 0;
            }

            var lat2 = second.Latitude.ToRadians();
            var lon2 = second.Longitude.ToRadians();
            var lat1 = first.Latitude.ToRadians();
            var lon1 = first.Longitude.ToRadians();
            var dLon = lon2 - lon1;

            var yy = Math.Sin(dLon) * Math.Cos(lat2);
            var xx = Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dLon);
            // Result is in radians between -π and π; 0 is north and positive values turn east.
            return Math.Atan2(yy, xx);
        }

        /// <summary>
        /// Returns the <see cref="GeoCoordinate"/> of a coordinate that is a given bearing and distance away from another specified coordinate.
        /// </summary>
        /// <param name="first">The coordinate getting the distance and bearing from.</param>
        /// <param name="bearing">The bearing in radians.</param>
        /// <param name="distance">The distance in metres.</param>
        /// <returns></returns>
        public static GeoCoordinate GetCoordinateFromBearingAndDistance(this GeoCoordinate first, double bearing,
            double distance)
        {
            var lat2 = first.Latitude.ToRadians();
            var lon2 = first.Longitude.ToRadians();

            // distance / EarthRadius is the angular distance in radians on the sphere.
            var latitude = Math.Asin(Math.Sin(lat2) * Math.Cos(distance / EarthRadius)
                                     + Math.Cos(lat2) * Math.Sin(distance / EarthRadius) * Math.Cos(bearing));
            var longitude = lon2 + Math.Atan2(Math.Sin(bearing) * Math.Sin(distance / EarthRadius) * Math.Cos(lat2),
                Math.Cos(distance / EarthRadius) - Math.Sin(lat2) * Math.Sin(latitude));
            return new GeoCoordinate(latitude.ToDegrees(), longitude.ToDegrees());
        }

        /// <summary>
        /// Returns the <see cref="GeoCoordinate"/> of a coordinate that is a given north distance and east distance from another specified coordinate.
        /// The output coordinate is on a NED Cartesian coordinate system.
        /// </summary>
        /// <param name="first">The coordinate that is the origin.</param>
        /// <param name="n">The north distance in metres.</param>
        /// <param name="e">The east distance in metres.</param>
        /// <returns>A geo coordinate that is on a NED Cartesian coordinate system.</returns>
        public static GeoCoordinate GetCoordinateFromNECoords(this GeoCoordinate first, double n, double e)
        {
            // Radius of the parallel at this latitude. At 60° it is 3,188,250 m, so 1000 m east
            // adds about 0.01797° of longitude. Towards the poles it approaches zero and the
            // longitude offset grows without bound.
            var circumferenceRelativeToLatitude = EarthRadius * Math.Cos(first.Latitude * Math.PI / 180);
            // Flat offset, suited to short distances.
            var newLat = (n / EarthRadius).ToDegrees() + first.Latitude;
            var newLon = (e / circumferenceRelativeToLatitude).ToDegrees() + first.Longitude;
            return new GeoCoordinate(newLat, newLon);
        }
    }
}
