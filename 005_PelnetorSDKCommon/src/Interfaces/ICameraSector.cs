/*
 * Describes a cloneable, entity-typed camera sector with start and end angles, a height offset,
 * and computed direction and field of view.
 */
using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ICameraSector : IEntityRequiredType, ICloneable
{
    double StartAngle { get; set; }

    double EndAngle { get; set; }

    double HeightOffset { get; set; }

    double Direction();

    double FieldOfView();
}
