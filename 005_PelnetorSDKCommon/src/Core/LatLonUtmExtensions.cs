/*
 * Converts between latitude/longitude in degrees and UTM zone, hemisphere, easting and northing,
 * using six-term series on the transverse Mercator projection. ToUtmCoordinate picks the zone from
 * longitude and the band letter from latitude, applies the zone exceptions, then evaluates a
 * forward series. ToGeoCoordinate removes the false easting and northing, evaluates the inverse
 * series and solves for latitude by Newton iteration. Both directions use the same scale
 * multiplier and eccentricity constant, and share the ATanh and ASinH helpers.
 */
using System;
using Pelnetor.SDK.Common.Extensions;

namespace Pelnetor.SDK.Common.Core
{
    public static class LatLonUtmExtensions
    {
        /// <summary>Convert Latitude/Longitude to Universal Transverse Meractor Coordinate.</summary>
        public static UtmCoordinate ToUtmCoordinate(this GeoCoordinate geoCoordinate)
        {
            // Six-degree zones are counted from 180°W. For longitude 10, (10 + 180) / 6 = 31.67,
            // which floors to 31, plus 1 gives zone 32.
            int zone = (int)(Math.Floor((geoCoordinate.Longitude + 180) / 6) + 1); //x
            // Central meridian in degrees. For zone 32 it is 31 * 6 - 180 + 3 = 9.
            double lonRad = (zone - 1) * 6 - 180 + 3; // +3 puts origin in middle of zone
            lonRad = lonRad.ToRadians();

            // Eight-degree bands start at -80. Latitude 45 gives floor(45 / 8 + 10) = 15, the
            // letter T. The final X is repeated so that latitudes from 80 up to just below 88 also
            // map to X. Latitudes below -80, or at 88 and above, index outside the table and
            // throw.
            char utmLatitudeDesignator = "CDEFGHJKLMNPQRSTUVWXX".ToCharArray()[(int)Math.Floor(geoCoordinate.Latitude / 8 + 10)];

            //exceptions
            if (zone == 31 && utmLatitudeDesignator == 'V' && geoCoordinate.Longitude >= 3)
            {
                // Band V exception: longitude 5 at latitude 60 starts in zone 31 but moves to zone
                // 32, and its central meridian shifts from 3 to 9 degrees.
                zone++;
                lonRad += 6d.ToRadians();
            }
            // Band X exceptions: zones 32, 34 and 36 are not used. Each position in them moves to
            // the neighbouring zone on its side of the split longitude (9, 21 or 33), and the
            // central meridian shifts by 6 degrees to match.
            if (zone == 32 && utmLatitudeDesignator == 'X' && geoCoordinate.Longitude < 9)
            {
                zone--;
                lonRad -= 6d.ToRadians();
            }
            if (zone == 32 && utmLatitudeDesignator == 'X' && geoCoordinate.Longitude >= 9)
            {
                zone++;
                lonRad += 6d.ToRadians();
            }
            if (zone == 34 && utmLatitudeDesignator == 'X' && geoCoordinate.Longitude < 21)
            {
                zone--;
                lonRad -= 6d.ToRadians();
            }
            if (zone == 34 && utmLatitudeDesignator == 'X' && geoCoordinate.Longitude >= 21)
            {
                zone++;
                lonRad += 6d.ToRadians();
            }
            if (zone == 36 && utmLatitudeDesignator == 'X' && geoCoordinate.Longitude < 33)
            {
                zone--;
                lonRad -= 6d.ToRadians();
            }
            if (zone == 36 && utmLatitudeDesignator == 'X' && geoCoordinate.Longitude >= 33)
            {
                zone++;
                lonRad += 6d.ToRadians();
            }

            double latg = geoCoordinate.Latitude.ToRadians();
            // Longitude relative to the zone's central meridian, in radians. The series below is
            // evaluated about that meridian.
            double lon = geoCoordinate.Longitude.ToRadians() - lonRad;

            //-------------------------------------------------------

            double e00 = Math.Sqrt(0.0066943799901413165);
            double cosLon0 = Math.Cos(lon);
            double sinLon0 = Math.Sin(lon);
            double tan_phi = Math.Tan(latg);
            double sinhPsi = Math.Sinh(e00 * ATanh(e00 * tan_phi / Math.Sqrt(1 + tan_phi * tan_phi)));
            // Adjusts tan(latitude) by the eccentricity terms. The spherical mapping on the next
            // two lines works on this value rather than on the geodetic latitude.
            double tauPrm = tan_phi * Math.Sqrt(1 + sinhPsi * sinhPsi) - sinhPsi * Math.Sqrt(1 + tan_phi * tan_phi);
            double psi = Math.Atan2(tauPrm, cosLon0);
            // On the central meridian sinLon0 is 0, so lambda is 0, every xi term vanishes and the
            // easting comes out at exactly 500000.
            double lambda = ASinH(sinLon0 / Math.Sqrt(tauPrm * tauPrm + cosLon0 * cosLon0));

            // Index 0 is unused so that A[j] pairs with the 2j multiples in the loops, where j
            // runs from 1 to 6.
            double[] A = { 0.0, 0.0008377318206244698, 7.608527773572307e-07, 1.1976455033294527e-09,
            2.4291706072013587e-12, 5.711757677865804e-15, 1.4911177312583895e-17};

            double beta = psi;
            for (int j = 1; j <= 6; j++)
            {
                beta += A[j] * Math.Sin(2 * j * psi) * Math.Cosh(2 * j * lambda);
            }

            double xi = lambda;
            for (int j = 1; j <= 6; j++)
            {
                xi += A[j] * Math.Cos(2 * j * psi) * Math.Sinh(2 * j * lambda);
            }

            // The same multiplier scales both series results into distances before the offsets are
            // applied.
            double xUtm = 6364902.166165086 * (xi);
            double yUtm = 6364902.166165086 * (beta);

            // The false easting keeps points west of the central meridian positive.
            xUtm = xUtm + 500000;
            // Southern latitudes give negative northings, which are raised by the 10,000,000 false
            // northing. Latitude 0 gives 0 and is labelled North.
            if (yUtm < 0) yUtm += 10000000;

            // Easting and northing are rounded to six decimal places.
            return new UtmCoordinate(zone, geoCoordinate.Latitude >= 0 ? Hemisphere.North : Hemisphere.South, Math.Round(xUtm, 6), Math.Round(yUtm, 6));
        }
        /// <summary>
        /// Convert a UTM co-ordinate to a Lat / Lon co-ordinate
        /// </summary>
        public static GeoCoordinate ToGeoCoordinate(this UtmCoordinate utmCoordinate)
        {
            // Interpret UTM co-ordinates
            int zone = utmCoordinate.Zone;
            var hemisphere = utmCoordinate.Hemisphere;
            var easting = utmCoordinate.Easting;
            var northing = utmCoordinate.Northing;


            // Undoes the forward false easting and, for the southern hemisphere, the false
            // northing, so both values are again relative to the central meridian and the equator.
            easting = easting - 500000d;
            northing = hemisphere == Hemisphere.South ? northing - 10000000 : northing;

            double n = Math.Sqrt(0.0066943799901413165);

            // Divides by the same multiplier that ToUtmCoordinate used, returning to series units.
            double xi = easting / 6364902.166165086;
            double eta = northing / 6364902.166165086;

            // Inverse-series coefficients. Index 0 is unused so each entry pairs with the 2j
            // multiples in the loops below.
            double[] C = { 0.0, 0.0008377321640579488, 5.905870152220203e-8, 1.6734826652839968e-10,
                    2.1647980400627059e-13, 3.7879780461686053e-16, 7.2487488906941545e-19};

            double eta1 = eta;

            for (int j = 1; j <= 6; j++)
            {
                eta1 -= C[j] * Math.Sin(2 * j * eta) * Math.Cosh(2 * j * xi);
            }

            double xi1 = xi;
            for (int j = 1; j <= 6; j++)
            {
                xi1 -= C[j] * Math.Cos(2 * j * eta) * Math.Sinh(2 * j * xi);
            }

            // Convert c (with zeta as imaginary part) to cgn (= sinh(psi)), see Karney eq 20
            double sinhxi1 = Math.Sinh(xi1);
            double czHypot = Math.Sqrt(sinhxi1 * sinhxi1 + Math.Cos(eta1) * Math.Cos(eta1));
            double tauPrm = Math.Sin(eta1) / czHypot;
            // tauPrm is the target value, and psi starts from it as the first guess for the Newton
            // iteration.
            double psi = tauPrm;

            double psi1;
            //newtons
            do
            {
                double sinhPhiPrime = Math.Sinh(n * ATanh(n * psi / Math.Sqrt(1 + psi * psi)));
                double sigma = psi * Math.Sqrt(1 + sinhPhiPrime * sinhPhiPrime) - sinhPhiPrime * Math.Sqrt(1 + psi * psi);
                // Newton step: compares the forward mapping of the current guess (sigma) with the
                // target, then scales the difference by the derivative factor. The loop stops once
                // a step's magnitude is no larger than 1e-12.
                psi1 = (tauPrm - sigma) / Math.Sqrt(1 + sigma * sigma) * (1 + (1 - n * n) * psi * psi) / ((1 - n * n) * Math.Sqrt(1 + psi * psi));
                psi += psi1;
            } while (Math.Abs(psi1) > 1e-12);

            // psi now holds tan(latitude), so atan gives the latitude in radians.
            double latRad = Math.Atan(psi);

            double lonRad = Math.Atan2(sinhxi1, Math.Cos(eta1));

            // Adds back the zone's central meridian, as the forward formula does. The zone
            // exceptions are not re-applied, so the stored zone number alone fixes the meridian.
            double lonRad0 = ((zone - 1) * 6d - 180 + 3).ToRadians();
            lonRad = lonRad + lonRad0;

            // Rounded to 11 decimal places in degrees. Altitude stays at its default.
            var lat = Math.Round(latRad.ToDegrees(), 11);
            var lon = Math.Round(lonRad.ToDegrees(), 11);

            return new GeoCoordinate(lat, lon);
        }

        /// <summary>
        /// ATanh
        /// </summary>
        /// <param name="x">input</param>
        /// <returns>Math.Log(1 + x) - Math.Log(1 - x)/2</returns>
        private static double ATanh(double x)
        {
            // Defined only for -1 < x < 1. Callers pass the eccentricity constant times tan/sqrt(1
            // + tan²), whose magnitude stays below 1.
            return (Math.Log(1 + x) - Math.Log(1 - x)) / 2;
        }

        /// <summary>
        /// Inverse hyperbolic sin
        /// </summary>
        /// <param name="x">input</param>
        /// <returns>Math.Log(x + Math.Sqrt(x * x + 1) </returns>
        private static double ASinH(double x)
        {
            // Defined for every real x. Turns the ratio in ToUtmCoordinate into lambda.
            return Math.Log(x + Math.Sqrt(x * x + 1));
        }
    }

}
