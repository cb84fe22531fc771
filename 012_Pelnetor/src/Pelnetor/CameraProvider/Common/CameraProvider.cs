/*
 * Base for camera plugins that look up camera entities through the entity client and return those
 * that act as camera drivers, limited to the entity type IDs a subclass adds to
 * SupportedEntityTypes. GetCameras filters a batch by ID and type, while GetCamera checks the type
 * first and then fetches one camera by ID.
 */
namespace Pelnetor.CameraProvider.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Core.Common;
    using Core.Common.Cameras;
    using Core.Common.Interfaces;
    using SDK.Core.Interfaces;
    using SDK.Interfaces.Interfaces;

    public abstract class CameraProvider : ICameraProviderPlugin
    {
        public List<Guid> SupportedEntityTypes { get; }

        public static Guid ManufacturerFilter = new Guid("4212354C-3092-47DC-B83C-1ADFA5CBD00C");
        
        public Guid PluginId => new Guid("{F6B1E542-E756-4144-B2F1-29DF27E240C9}");

        /// <summary>
        /// Client for working with the Pelnetor repository data stored in an abstracted interface
        /// </summary>
        protected readonly IEntityClient EntityClient;

        protected CameraProvider(IEntityClient entityClient)
        {
            this.EntityClient = entityClient;
            this.SupportedEntityTypes = new List<Guid>();
        }

        public IEnumerable<ICameraDriver> GetCameras(List<Guid> cameras)
        {
            // Both conditions must hold, so an ID whose entity type is not supported is dropped
            // silently, and entities that are not ICameraDriver are dropped by OfType.
            return EntityClient.GetEntities<Camera>(c => cameras.Contains(c.Id) && SupportedEntityTypes.Contains(c.EntityTypeId)).OfType<ICameraDriver>().ToList();
        }

        public bool GetCamera(Guid entityTypeId, Guid cameraId, out ICameraDriver camera)
        {
            camera = null;

            // With an empty SupportedEntityTypes every type is rejected here.
            if (SupportedEntityTypes.All(s => s != entityTypeId))
            {
                return false;
            }

            camera = EntityClient.GetEntities<Camera>(c => c.Id == cameraId).OfType<ICameraDriver>()
                .FirstOrDefault();

            // True only means the type is supported: camera stays null when no entity matches
            // cameraId, so callers must check it.
            return true;
        }
    }
}
