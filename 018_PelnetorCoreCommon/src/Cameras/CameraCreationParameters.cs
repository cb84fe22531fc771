using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.Core.Common.Cameras
{
    /// <summary>
    /// What a new camera is created with: its name, group, position and, for models that need them,
    /// range and field of view.
    /// </summary>
    public class CameraCreationParameters : IEntityCreationParameters
    {
        public Guid Id { get; set; }

        public Guid ParentId { get; set; }

        public string Name { get; set; }

        public bool ShouldStayInEdit { get; set; }

        public bool Enabled { get; set; } = true;

        public Vector3 Position { get; set; } = new Vector3();

        public bool RequiresRangeFoV { get; set; }

        public double Range { get; set; }

        public double FieldOfView { get; set; }

        public bool AllowViewerCreation { get; set; }

        public object Clone()
        {
            var clone = (CameraCreationParameters)MemberwiseClone();
            clone.Position = Position?.Clone() as Vector3;
            return clone;
        }
    }
}
