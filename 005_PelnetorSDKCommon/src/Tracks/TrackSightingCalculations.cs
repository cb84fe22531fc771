/*
 * Keeps running statistics for one track and writes them onto each sighting passed to Update.
 * These are the coast ratio, the longer side of the X/Y bounding box of all positions, running
 * mean size and speed, and the largest size seen. Track owns one instance and calls Update only
 * for alive sightings, after incrementing its Coasts and Seen counts.
 */
using System;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Tracks
{
    public class TrackSightingCalculations
    {
        #region data

        /// <summary>
        /// Bounds start inverted, so the first position sets both bounds on each axis.
        /// </summary>
        double _minx = double.MaxValue;
        double _maxx = double.MinValue;
        double _miny = double.MaxValue;
        double _maxy = double.MinValue;

        double _averageSizeAreaMetres;
        double _maxSizeAreaMetres;
        double _averageSpeed;

        #endregion data

        #region Public Methods

        public void Reset()
        {
            _minx = double.MaxValue;
            _maxx = double.MinValue;
            _miny = double.MaxValue;
            _maxy = double.MinValue;
            _averageSizeAreaMetres = 0.0;
            _maxSizeAreaMetres = 0.0;
            _averageSpeed = 0.0;
        }
        public void Update(ITrackSighting sighting, int coasts, uint seen)
        {
            // Clamped at 1; seen must be at least 1, which Track ensures by incrementing before
            // the call.
            sighting.CoastRatio = Math.Min(coasts / (double)seen, 1.0);
            if (sighting.Position.X < _minx) _minx = sighting.Position.X;
            if (sighting.Position.X > _maxx) _maxx = sighting.Position.X;
            if (sighting.Position.Y < _miny) _miny = sighting.Position.Y;
            if (sighting.Position.Y > _maxy) _maxy = sighting.Position.Y;
            // AreaCovered is the longer bounding-box side, not an area: X from 0 to 10 and Y from
            // 0 to 4 gives 10.
            sighting.AreaCovered = Math.Max(_maxx - _minx, _maxy - _miny);
            // A seen value of 1 restarts the means; otherwise each is a running mean, so a mean of
            // 2 over two sightings plus a new 5 at seen 3 gives (2*2+5)/3 = 3.
            if (seen == 1)
            {
                // These casts throw InvalidCastException for a sighting that does not implement
                // ITrackClassificationSighting.
                _averageSizeAreaMetres = ((ITrackClassificationSighting)sighting).SizeAreaMetres;
                _averageSpeed = ((ITrackClassificationSighting)sighting).Speed;

            }
            else
            {
                _averageSizeAreaMetres = (_averageSizeAreaMetres * (seen - 1) + ((ITrackClassificationSighting)sighting).SizeAreaMetres) / seen;
                _averageSpeed = (_averageSpeed * (seen - 1) + ((ITrackClassificationSighting)sighting).Speed) / seen;
            }
            sighting.AverageSizeAreaMetres = _averageSizeAreaMetres;
            sighting.AverageSpeed = _averageSpeed;

            // The maximum starts at 0, so sizes of 0 or less never replace it.
            if (((ITrackClassificationSighting)sighting).SizeAreaMetres > _maxSizeAreaMetres)
            {
                _maxSizeAreaMetres = ((ITrackClassificationSighting)sighting).SizeAreaMetres;
            }

            sighting.MaxSizeAreaMetres = _maxSizeAreaMetres;
        }

        #endregion Public Methods
    }
}
