/*
 * Holds an area's id, type, enabled flag, last alarm and an ordered point array that AddPoint
 * grows by one element per call.
 */
using System;
namespace VALVOBEX.Nexus.SDK
{
	public class AISArea
	{
		private short		id;
		private short		type;
		private bool		enabled;
		private AISAreaPoint[]	points;
		private Alarm		lastAlarm;

		public short Id
		{
			get{return id;}
			set{id = value;}
		}

		public short Type
		{
			get{return type;}
			set{type = value;}
		}

		public bool Enabled
		{
			get{return enabled;}
			set{enabled = value;}
		}

		public AISAreaPoint[] Points
		{
			get{return points;}
			set{points = value;}
		}

		public Alarm LastAlarm
		{
			get{return lastAlarm;}
			set{lastAlarm = value;}
		}

		public void AddPoint(AISAreaPoint point)
		{
			if(points == null)
			{
				points = new AISAreaPoint[1];
				points[0] = point;
				return;
			}
			
			// The old points are copied into an array one slot longer so the new point lands last;
			// for example, 3 points become 4, at the cost of a full copy on every call.
			AISAreaPoint[] newPoints = new AISAreaPoint[points.Length + 1];
			points.CopyTo(newPoints, 0);
			points = newPoints;
			points[points.Length - 1] = point;
		}
	}
}
