/*
 * Dead-reckons a sighting's position from course, speed and elapsed time, and measures its size in
 * one of four ways chosen by TrackLengthTypes.
 */
using System;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Extensions
{
	public static class TrackSightingExtensions
	{
		public static void UpdatePredictedPosition(this TrackSighting trackSighting, DateTime now)
		{
			trackSighting.PredictedPosition = GetPredictedPosition(trackSighting, now);
		}

		public static Vector3 GetPredictedPosition(this TrackSighting trackSighting, DateTime now)
		{
			// Distance is Speed times seconds since RecordedTime; a now before that makes it
			// negative.
			return Vector3Extension.FromHeadingAndDistance(trackSighting.Position, trackSighting.Course, trackSighting.Speed * (now - trackSighting.RecordedTime).TotalSeconds);
		}

		public static double GetTrackLength(this ITrackSighting trackSighting, TrackLengthTypes lengthType, NormalisationParameters parameters = null)
		{
			switch (lengthType)
			{
				case TrackLengthTypes.Azimuth:
					return trackSighting.SizeAzimuthMetres;
				case TrackLengthTypes.Range:
					return trackSighting.SizeRangeMetres;
				case TrackLengthTypes.Diagonal:
					// Linear range correction: at 100 m the factor is 0.8, so sizes 3 and 4 give 5
					// × 0.8 = 4.
					var corrFactor = 1 - 0.002 * trackSighting.RangeMetres;
					var diagonal = Math.Sqrt(Math.Pow(trackSighting.SizeRangeMetres, 2) + Math.Pow(trackSighting.SizeAzimuthMetres, 2));

					return corrFactor * diagonal;
				case TrackLengthTypes.Normalised:
					if (parameters == null)
					{
						// Without parameters this is the plain diagonal, with no range correction.
						return Math.Sqrt(Math.Pow(trackSighting.SizeRangeMetres, 2) +
							Math.Pow(trackSighting.SizeAzimuthMetres, 2));
					}
					else
					{
						// Exponential weight on the squared distance of range from Cen, scaled by
						// Amp and shifted by Offset; it scales the azimuth size only.
						var ff = (parameters.Amp * Math.Exp(-1 * parameters.B * Math.Pow(trackSighting.RangeMetres - parameters.Cen, 2) / parameters.Wid)) + parameters.Offset;
						return Math.Sqrt(Math.Pow(trackSighting.SizeRangeMetres, 2) + Math.Pow(trackSighting.SizeAzimuthMetres * ff, 2));
					}
				default:
					return 0;
			}
		}
	}
}
