/*
 * An entity that exposes a read-only position for a camera to target.
 */
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    public interface ICameraPositionProvider : IEntity
    {
        IVector3 CameraTargetPosition { get; }
    }
}
