/*
 * Holds a radar area's id, type code, enabled flag, ordered points and last alarm as plain
 * settable properties. AddPoint replaces the Points array on every call, so an array read from
 * Points before an AddPoint does not show the new point.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace VALVOBEX.Nexus.SDK
{
    public class RadarArea
    {
        short id;
        short type;
        bool enabled;
        RadarAreaPoint[] points;
        Alarm lastAlarm;

        public RadarArea()
        {
        }

        #region
        public short Id
        {
            get { return id; }
            set { id = value; }
        }
        public short Type
        {
            get { return type; }
            set { type = value; }
        }
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        public RadarAreaPoint[] Points
        {
            get { return points; }
            set { points = value; }
        }
        public Alarm LastAlarm
        {
            get { return lastAlarm; }
            set { lastAlarm = value; }
        }
        #endregion
        /// <summary>
        /// Appends to the end and keeps insertion order; a null point is stored like any other.
        /// With 3 points, a 4-slot array is made, indices 0–2 are copied, and the new point goes in
        /// at index 3.
        /// </summary>
        public void AddPoint(RadarAreaPoint point)
        {
            if (this.points == null)
            {
                this.points = new RadarAreaPoint[1];
                this.points[0] = point;
            }
            else
            {
                RadarAreaPoint[] p = new RadarAreaPoint[this.points.Length + 1];
                this.points.CopyTo(p, 0);
                this.points = p;
                this.points[this.points.Length - 1] = point;
            }
        }
    }
}
