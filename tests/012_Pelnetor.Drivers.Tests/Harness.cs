using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Pelnetor.Core.Common;
using Pelnetor.Core.Common.Cameras;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Common.Models;

namespace Pelnetor.CameraProvider.Common.Drivers.Tests
{
    /// <summary>A message bus with what the cameras published, and the start of a camera on it.</summary>
    public abstract class Harness
    {
        protected readonly PubSubManager Bus = new PubSubManager();
        protected readonly ConcurrentQueue<HealthMessage> Health = new ConcurrentQueue<HealthMessage>();

        protected Harness()
        {
            Bus.Subscribe<HealthMessage>(Health.Enqueue, true);
        }

        protected T Start<T>(Action<T> settings, CameraController controller = null) where T : CameraDriver, new()
        {
            var camera = new T { Id = Guid.NewGuid() };
            settings(camera);
            var topology = new SystemTopology { SiteConfiguration = new SiteConfiguration() };
            camera.Initialise(new ConsoleLogger(), Bus, new CameraGlobalSettings { ManualMoveDisplayString = "MANUAL" }, topology, controller ?? new CameraController());
            camera.Connect();
            return camera;
        }

        /// <summary>Polls the condition for up to 10 s (commands are handled off the publisher's thread).</summary>
        protected static async Task Until(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++)
            {
                await Task.Delay(50);
            }
            Assert.True(condition());
        }
    }
}
