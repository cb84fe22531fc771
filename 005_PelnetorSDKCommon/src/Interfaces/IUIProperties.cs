using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using System;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Defines an interface for UI properties for an IEntityUi item
/// </summary>
public interface IUIProperties : ICloneable
{
    /// <summary>
    /// The color to display an entity by. This is an ARGB int
    /// </summary>
    int Color
    {
        // The value is an ARGB int, for example 0xFF00FF00 is opaque green.
        get;
        set;
    }

    /// <summary>
    /// The color to display the label for an entity by. This is an ARGB int
    /// </summary>
    int LabelColor
    {
        get;
        set;
    }

    /// <summary>
    /// The z-order (depth) to draw the entity
    /// </summary>
    int? ZOrder
    {
        // When the value is null, the default draw order is used.
        get;
        set;
    }

    /// <summary>
    /// The position of the label for an entity
    /// </summary>
    Vector3 LabelPosition
    {
        get;
        set;
    }

    /// <summary>
    /// Whether to hide an entity
    /// </summary>
    bool Hide
    {
        get;
        set;
    }

    /// <summary>
    /// Configure the entity's UI to be physically inside a Map Layer
    /// </summary>
    Guid UiLayer
    {
        get;
        set;
    }

    /// <summary>
    /// The visibility of the label for an entity
    /// </summary>
    LabelVisibilityType LabelVisibility
    {
        get;
        set;
    }
}
