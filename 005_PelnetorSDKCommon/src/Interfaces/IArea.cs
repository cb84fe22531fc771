using System.Collections.Generic;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    /// <summary>
    /// Defines a drawable area outlined by a list of points, with area type flags, dash style,
    /// disarm settings and a preset camera position. Type is a flag set, so one area can be several
    /// kinds at once.
    /// </summary>
    public interface IArea : IEntityUi, ICameraPositionProvider
    {
        AreaTypes Type { get; set; }

        DashTypes Dash { get; set; }

        List<Vector3> Points { get; set; }

        bool ContainsPoint(IVector3 vector3);

        Vector3 PresetPosition { get; set; }

        DisarmModes DisarmMode { get; set; }

        bool DisableAreaTimeout { get; set; }

        bool HideDisarmPattern { get; set; }

        double AreaSize();

        int DisarmedColour { get; set; }
    }
}
