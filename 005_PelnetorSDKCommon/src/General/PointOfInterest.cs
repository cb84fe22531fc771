/*
 * Point-of-interest entity. On construction it sets its type id, an origin position, default UI
 * settings and unit sizes. It offers its Position to camera code as the target.
 */
using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.General
{
    public class PointOfInterest : EntityUi, IPointOfInterest, ICameraPositionProvider
    {
        /// <summary>
        /// The constructor copies this into EntityTypeId, so each new instance takes the value this
        /// field holds at that time.
        /// </summary>
        public static Guid EntityType = Guid.Parse("{FD695B4B-C5C1-4146-96F3-BE5E9B631CB9}");
        public static Guid FolderId = Guid.Parse("{5D3F23DB-4DE1-4F6F-B931-898D6998A584}");

        public PointOfInterest()
        {
            EntityTypeId = EntityType;
            Position = new Vector3();
            // unchecked is needed because the literal exceeds int.MaxValue. The cast keeps the
            // bits, so Color holds a negative int.
            Ui = new UiProperties { ZOrder = 600, Color = unchecked((int)0xFFFFFF00) }; // yellow
            POISize = 1;
            POILabelSize = 1;
        }

        public PointOfInterestTypes Type { get; set; }
        public LabelVisibilityType HideLabel { get; set; }

        public double POISize { get; set; }
        public double POILabelSize { get; set; }

        public Vector3 SchematicPosition { get; set; }

        /// <summary>
        /// Reads Position each time, so moving the point also moves the camera target.
        /// </summary>
        public IVector3 CameraTargetPosition => Position;
    }
}
