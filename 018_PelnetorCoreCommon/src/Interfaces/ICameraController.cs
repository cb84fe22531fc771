namespace Pelnetor.Core.Common.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Pelnetor.SDK.Common.Interfaces;

    /// <summary>
    /// What the camera drivers and VMS providers see of the host's camera service.
    /// </summary>
    public interface ICameraController
    {
        IEnumerable<IVmsProvider> VmsProviders { get; }

        IDictionary<Guid, ICameraDriver> Cameras { get; }

        IEnumerable<IArea> Areas { get; }
    }
}
