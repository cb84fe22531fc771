/*
 * Groups four corner points of a quadrilateral. It only holds them and does no checking or
 * interpolation.
 */
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.General
{
    public class InterpolationArea
    {
        public IVector3 TopLeft { get; set; }

        public IVector3 TopRight { get; set; }

        public IVector3 BottomLeft { get; set; }

        public IVector3 BottomRight { get; set; }
    }
}
