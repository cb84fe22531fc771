namespace Pelnetor.Core.Common.Cameras
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Pelnetor.Core.Common.Interfaces;
    using Pelnetor.SDK.Common.Interfaces;
    using Pelnetor.SDK.Common.Models;
    using Pelnetor.SDK.Interfaces.Interfaces;
    using Pelnetor.SDK.Messaging.Messages;

    /// <summary>
    /// What a camera's ControlTargetId may name besides a video management system: the fake
    /// target or the camera itself (direct); and the base of the VMS providers.
    /// </summary>
    public abstract class CameraControlProvider : Entity, IVmsProvider
    {
        // The id of 012's FakeControlTarget (FakeOnvifTarget), which this assembly cannot reference.
        public static Guid FakeControlProvider = new Guid("{211428EE-3243-4B0E-B40E-5282C0BFF8EC}");

        public static Guid DirectControlProvider = Guid.Empty;

        public bool Connected { get; protected set; }

        protected ILogger Logger { get; private set; }
        protected IPubSubManager PubSubManager { get; private set; }
        protected ICameraController CameraController { get; private set; }

        /// <summary>
        /// Hands the provider the host's services; call before Connect.
        /// </summary>
        public void Initialise(ILogger logger, IPubSubManager pubSubManager, ICameraController cameraController)
        {
            Logger = logger;
            PubSubManager = pubSubManager;
            CameraController = cameraController;
        }

        public abstract void Connect();

        public abstract void Disconnect();

        public abstract Task<bool> CheckConnection(string deviceId);

        public abstract Task<bool> StopContinuous(string deviceId);

        public abstract Task<bool> ContinuousMove(float panSpeed, float tiltSpeed, float zoomSpeed, string deviceId);

        public abstract Task<bool> Stop(string deviceId);

        public abstract Task<bool> AbsoluteMove(float pan, float tilt, float requestedZoom, string deviceId);

        public abstract Task<bool> AbsoluteZoom(float requestedZoom, string deviceId);

        public abstract Task<bool> SlaveAbsoluteMove(float requestedZoom, string deviceId);

        public abstract Task<bool> SendPreset(string presetToken, string deviceId);

        public abstract Task<bool> SendAux(string auxToken, string deviceId);

        public abstract Task<List<Tuple<string, string, string>>> GetCommands(string deviceId);

        public abstract Task<IVector3> GetAbsolutePosition(string deviceId);

        public abstract Task<List<string>> GetRTSPStreams(string deviceId);

        public abstract Task GetCameraDetailsCommand(CameraDetailsCommand command);
    }
}
