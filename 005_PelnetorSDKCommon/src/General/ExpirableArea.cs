/*
 * Rectangle that records when it was last seen and counts as expired once more than 7000 ms pass
 * after LastSeen; callers refresh it by setting LastSeen again.
 */
using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.General
{
    public class ExpirableArea : IExpireable
    {
        public Guid DisplayId { get; set; }

        public ExpirableArea(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
            LastSeen = DateTime.UtcNow;
        }

        public int ExpirePeriod => 7000;

        public DateTime LastSeen { get; set; }

        /// <summary>
        /// Worked out from the UTC clock on each read, so LastSeen must hold a UTC time.
        /// </summary>
        public bool Expired => (DateTime.UtcNow - LastSeen).TotalMilliseconds > ExpirePeriod;

        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public bool Contains(double x, double y)
        {
            // Edges are inclusive, so with X = 0 and Width = 10 the point x = 10 is inside.
            return X <= x && x <= X + Width && Y <= y && y <= Y + Height;
        }
    }
}
