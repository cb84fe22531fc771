/*
 * Display settings for an item: colours, label position, rotation and visibility, z-order, hiding
 * and UI layer. The constructor sets defaults, and Clone also copies the label position.
 */
using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.General
{
    public class UiProperties : IUIProperties, ICloneable
    {
        public UiProperties()
        {
            LabelPosition = new Vector3();
            UiLayer = Core.UiLayer.DefaultId;
            LabelVisibility = LabelVisibilityType.UseSystem;
            // unchecked is needed because 0xFFFFFF00 exceeds int.MaxValue; the bits are kept as a
            // negative int.
            LabelColor = unchecked((int)0xFFFFFF00);
        }

        public object Clone()
        {
            var x = (UiProperties)MemberwiseClone();
            // A null LabelPosition stays null; otherwise the clone gets its own Vector3.
            x.LabelPosition = (Vector3)LabelPosition?.Clone();
            return x;
        }

        public int Color { get; set; }
        public int LabelColor { get; set; }
        public int? ZOrder { get; set; }
        public Vector3 LabelPosition { get; set; }
        public double LabelRotation { get; set; }
        public bool Hide { get; set; }
        public Guid UiLayer { get; set; }
        public LabelVisibilityType LabelVisibility { get; set; }
    }
}
