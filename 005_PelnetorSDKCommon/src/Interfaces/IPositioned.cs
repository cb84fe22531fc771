using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Define the interface for a positioned entity
/// </summary>
public interface IPositioned : IUniqueObject
{
    /// <summary>
    /// The 3D position of the positioned entity
    /// </summary>
    Vector3 Position
    {
        get;
        set;
    }
}
