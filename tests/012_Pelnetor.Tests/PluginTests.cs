/*
 * Loads the camera provider assembly through MEF composition and checks what it exports. The first
 * test fills a store in a temporary folder with four cameras and hands it to the container as the
 * IEntityClient. It then checks which of those cameras the plugin can look up. The second test
 * checks that the assembly exports exactly one VMS provider, and that it is the Milestone one.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using Pelnetor.CameraProvider.Common.Generic;
using Pelnetor.CameraProvider.Common.Milestone;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Core.Interfaces;
using Pelnetor.SDK.Data.MongoDb;
using Pelnetor.Stubs.MongoDb;

namespace Pelnetor.CameraProvider.Common.Tests
{
    public class PluginTests
    {
        /// <summary>
        /// The catalog is built from the assembly that holds CameraProvider, so only that
        /// assembly's exports are found.
        /// </summary>
        private static CompositionContainer Compose() => new CompositionContainer(new AssemblyCatalog(typeof(CameraProvider).Assembly));

        [Fact]
        public void CameraPlugin_LooksUpCamerasByEntityType()
        {
            var folder = Path.Combine(Path.GetTempPath(), "pelnetor-012-" + Guid.NewGuid());
            var store = new MongoDbEntityClient(new MongoDbStore(folder), new PubSubManager());
            var fake = new FakeONVIF();
            var onvif = new GenericONVIF { IPAddress = "127.0.0.1", Port = 8081 };
            // This camera is stored but never requested, so it must not be returned.
            var other = new GenericONVIF();
            var plain = new Camera();
            foreach (var camera in new Camera[] { fake, onvif, other, plain })
            {
                store.InsertEntity(camera);
            }
            using var container = Compose();
            container.ComposeExportedValue<IEntityClient>(store);

            var plugin = container.GetExportedValue<ICameraProviderPlugin>();
            // The plain Camera id is requested too, and is left out of the result.
            var cameras = plugin.GetCameras(new[] { fake.Id, onvif.Id, plain.Id }.ToList()).ToList();

            Assert.Equal(new Guid("F6B1E542-E756-4144-B2F1-29DF27E240C9"), plugin.PluginId);
            // Sorting by "is not the fake" puts the fake first, since false orders before true, so
            // the check does not depend on the plugin's output order.
            Assert.Equal(new[] { fake.Id, onvif.Id }, cameras.Cast<Camera>().Select(c => c.Id).OrderBy(i => i != fake.Id));
            Assert.True(plugin.GetCamera(GenericONVIF.EntityType, onvif.Id, out var found));
            Assert.Equal(8081, Assert.IsType<GenericONVIF>(found).Port);
            // A plain Camera entity type is not one the plugin returns, so the lookup gives false
            // and leaves found null.
            Assert.False(plugin.GetCamera(Camera.EntityType, plain.Id, out found));
            Assert.Null(found);
            // The temporary store folder and everything in it are removed once the checks pass.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void VmsProvider_IsFoundByComposition()
        {
            using var container = Compose();

            var provider = Assert.Single(container.GetExportedValues<IVmsProvider>());

            Assert.Equal(MilestoneInterface.EntityType, Assert.IsType<MilestoneInterface>(provider).EntityTypeId);
        }
    }
}
