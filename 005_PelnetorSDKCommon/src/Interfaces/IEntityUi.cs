using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
///     Defines the interface for an entity with UI properties
/// </summary>
public interface IEntityUi : ISimpleEntity, IPositioned
{
    /// <summary>
    ///     Stores UI specific data for an entity
    /// </summary>
    UiProperties Ui { get; set; }
}
