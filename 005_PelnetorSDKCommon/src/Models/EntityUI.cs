/*
 * Adds a 3D position and user-editable UI properties to an entity, and calls the PositionUpdated
 * hook whenever the position actually changes.
 */
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.General;
using System;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Models;

public abstract class EntityUi : Entity, IEntityUi
{
    private Vector3 _position;
    public Vector3 Position
    {
        get => _position; 
        set
        {
            // True when exactly one side is null, or when both are set and unequal. Two nulls give
            // a null comparison, which is not true, so nothing happens.
            if ((_position == null) ^ (value == null) || !_position?.Equals(value) == true)
            {
                _position = value;
                PositionUpdated();
            }
        }
    }

    /// <summary>
    /// Users can modify the details of this
    /// </summary>
    public UiProperties Ui { get; set; }

    protected EntityUi()
    {        
        Ui = new UiProperties();
        // Replacing the null field fires PositionUpdated here, so an override runs before the
        // derived constructor's body.
        Position = new Vector3();
    }

    protected virtual void PositionUpdated()
    {}

    public override object Clone()
    {
        var newObj = (EntityUi) base.Clone();
        newObj.Position = (Vector3) Position?.Clone();
        newObj.Ui = (UiProperties) Ui?.Clone();
        return newObj;
    }
}
