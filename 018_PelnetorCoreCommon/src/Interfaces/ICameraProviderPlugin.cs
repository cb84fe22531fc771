namespace Pelnetor.Core.Common.Interfaces
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A plug-in that knows a set of camera entity types and hands out their drivers.
    /// </summary>
    public interface ICameraProviderPlugin
    {
        Guid PluginId { get; }

        List<Guid> SupportedEntityTypes { get; }

        IEnumerable<ICameraDriver> GetCameras(List<Guid> cameras);

        bool GetCamera(Guid entityTypeId, Guid cameraId, out ICameraDriver camera);
    }
}
