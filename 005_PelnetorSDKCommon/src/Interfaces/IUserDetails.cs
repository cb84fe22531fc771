using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces
{
    /// <summary>
    /// User record tied to one user group by UserGroupId.
    /// </summary>
    public interface IUserDetails : ISimpleEntity
    {
        Guid UserGroupId { get; set; }

        string DisplayName { get; set; }

        Guid VersionId { get; set; }

        UserSettings Settings { get; set; }
    }
}
