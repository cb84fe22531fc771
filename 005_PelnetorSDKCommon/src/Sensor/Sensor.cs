/*
 * Base class for sensor entities. It keeps a ring of points around the sensor's position and
 * rebuilds it whenever Range changes or the position is updated. Subclasses read the ring through
 * GetApproximateSensorPolygon and compute coverage in GetCoverageFor. HasSensorCoverageChanged
 * reports a change when the old sensor is null or its range or position differs.
 */
using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Interfaces;

// ReSharper disable VirtualMemberCallInConstructor

namespace Pelnetor.SDK.Common.Sensor;

public abstract class Sensor : EntityUi, ISensor
{
    public static Guid EntityType = new("{4539CF3C-63E6-460D-AC6D-ECCE4E79AF7D}");

    protected Sensor()
    {
    }

    private readonly List<IVector3> _approximatePolygon = new();

    private double _range;
    public double Range
    {
        get => _range;
        set
        {
            // Only a change larger than double.Epsilon rebuilds the polygon, so setting the same
            // value again does nothing.
            if (Math.Abs(_range - value) < double.Epsilon)
            {
                return;
            }

            _range = value;
            SetApproximateSensorPolygon();
        }
    }

    public string AssetCode { get; set; }

    public abstract ISensorCoverageDetails GetCoverageFor(IReadOnlyList<IVector3> readOnlyList, ref string allocationTrace);

    public virtual void CalculateRadarCoverageAreas(IEnumerable<IArea> virtualAreas = null)
    {
    }

    public virtual bool HasSensorCoverageChanged(ISensor oldSensor)
    {
        return oldSensor == null || Math.Abs(oldSensor.Range - Range) > double.Epsilon ||
               ((IPositioned)oldSensor).Position.Equals(Position) == false;
    }

    public IVector3 CameraTargetPosition => Position;

    protected override void PositionUpdated()
    {
        base.PositionUpdated();
        SetApproximateSensorPolygon();
    }

    private void SetApproximateSensorPolygon()
    {
        _approximatePolygon.Clear();

        if (Position == null || Range < double.Epsilon)
        {
            return;
        }

        // The vertex count is ceil(2πR + 0.5), about one point per unit of circumference. For
        // example, Range 1 gives ceil(6.78) = 7 points spaced 360/7 ≈ 51.4 apart. Only X and Y are
        // set.
        for (var i = 0; i < Math.Ceiling((2 * Math.PI * Range) + 0.5); i++)
        {
            // This value is in degrees and is converted by ToRadians before Cos and Sin.
            var angleInRadians = (360.0 * i / (Math.Ceiling((2*Math.PI*Range) + 0.5) * 1.0));
            _approximatePolygon.Add(new Vector3
            {
                X = Position.X + (Range * Math.Cos(angleInRadians.ToRadians())),
                Y = Position.Y + (Range * Math.Sin(angleInRadians.ToRadians()))
            });
        }
    }

    protected IEnumerable<IVector3> GetApproximateSensorPolygon()
    {
        return _approximatePolygon;
    }
}
