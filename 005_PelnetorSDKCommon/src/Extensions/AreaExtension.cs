/*
 * Converts areas between the domain Area model and its Protobuf message form. ToProtobuf writes
 * the Guid id as a string, the enabled flag as 1 or 0 and the area type as its integer value.
 * FromProtobuf reverses these conversions and fills the fields the message does not carry with
 * fresh default values.
 */
using System;
using System.Linq;
using Pelnetor.SDK.Common.General;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class AreaExtension
    {
        public static Protobuf.Area ToProtobuf(this Area area)
        {
            return new Protobuf.Area
            {
                Id = area.Id.ToString(),
                Name = area.Name,
                Enabled = area.Enabled ? 1 : 0,
                Type = (int)area.Type,
                Position = new Protobuf.Vector3 { X = area.Position.X,
                    Y = area.Position.Y,
                    Z = area.Position.Z },
                Points = { area.Points.Select(p => new Protobuf.Vector3 { X = p.X, Y = p.Y, Z = p.Z }).ToList() }
            };
        }

        public static Common.General.Area FromProtobuf(this Protobuf.Area area)
        {
            // The message has no document version, UI label position or preset position, so a
            // round trip resets them. Id must parse as a Guid or the constructor throws, and any
            // Enabled value other than 1 reads as disabled.
            return new Common.General.Area
            {
                DocumentVersion = new Version(),
                Id = new Guid(area.Id),
                Name = area.Name,
                Enabled = area.Enabled == 1,
                Ui = new UiProperties { LabelPosition = new Core.Vector3() },
                PresetPosition = new Core.Vector3(),
                Type = (Enums.AreaTypes)area.Type,
                Position = new Core.Vector3 { X = area.Position.X,
                    Y = area.Position.Y,
                    Z = area.Position.Z },
                Points = area.Points.Select(p => new Core.Vector3 { X = p.X, Y = p.Y, Z = p.Z }).ToList()
            };
        }
    }
}
