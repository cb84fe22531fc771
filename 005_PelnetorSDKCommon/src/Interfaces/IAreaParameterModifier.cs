using System;
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Interfaces
{
    /// <summary>
    /// Ties a set of parameter overrides to one area, the direction they apply in, and the sensors
    /// seeing it.
    /// </summary>
    public interface IAreaParameterModifier : IEquatable<IAreaParameterModifier>
    {
        /// <summary>
        /// The direction this modifier will be in to alter its
        /// parameters (for use with directionalities.)
        /// </summary>
        double Angle { get; set; }

        /// <summary>
        /// The area that will be modified by this modifier.
        /// </summary>
        IArea Area { get; set; }

        /// <summary>
        /// A copy of the list of sensors that can see the above area.
        /// Please note: this is a copy, and it is not autoupdated if
        /// there are changes to the visible sensors.
        /// </summary>
        List<Guid> Sensors { get; set; }
    }
}
