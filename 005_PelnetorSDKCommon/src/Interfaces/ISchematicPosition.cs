using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Defines the interface for an enetity with a position inside a site
/// </summary>
public interface ISchematicPosition : IEntityUi
{
    /// <summary>
    /// The 3D position of the schematic point of interest
    /// This is relative to the configured site
    /// </summary>
    Vector3 SchematicPosition
    {
        // This position is relative to the site origin, unlike Position, which is its own value.
        get;
        set;
    }
}
