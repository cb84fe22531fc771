/*
 * An entity container with an image-key override, a user access role and an ordering number.
 */
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IFolder : ISimpleEntity, IEntityContainer
{
    string ImageKeyOverride { get; set; }

    UserRole UserAccessLevel { get; set; }

    uint Order { get; set; }
}
