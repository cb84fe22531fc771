namespace Pelnetor.Core.Common.Cameras
{
    using System;
    using System.Collections.Generic;
    using Pelnetor.Core.Common.Interfaces;
    using Pelnetor.SDK.Common.Interfaces;

    /// <summary>
    /// The host's camera service as the drivers see it: the VMS providers found, the cameras by
    /// id and the site's areas.
    /// </summary>
    public class CameraController : ICameraController
    {
        public List<IVmsProvider> VmsProviders { get; } = new List<IVmsProvider>();

        public Dictionary<Guid, ICameraDriver> Cameras { get; } = new Dictionary<Guid, ICameraDriver>();

        public List<IArea> Areas { get; } = new List<IArea>();

        IEnumerable<IVmsProvider> ICameraController.VmsProviders => VmsProviders;

        IDictionary<Guid, ICameraDriver> ICameraController.Cameras => Cameras;

        IEnumerable<IArea> ICameraController.Areas => Areas;
    }
}
