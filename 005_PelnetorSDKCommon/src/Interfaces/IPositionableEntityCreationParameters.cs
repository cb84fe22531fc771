/*
 * Entity creation parameters extended with a 3D position for the new entity.
 */
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IPositionableEntityCreationParameters : IEntityCreationParameters
{
    Vector3 Position { get; set; }
}
