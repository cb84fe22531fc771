namespace Pelnetor.Core.Common.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Pelnetor.SDK.Interfaces.Interfaces;
    using Pelnetor.SDK.Messaging.Messages;

    /// <summary>
    /// The link a camera driver moves its camera through: the device itself, a video management
    /// system or a fake. Pan, tilt and zoom are normalised to 0..1 (speeds -1..1).
    /// </summary>
    public interface ICameraControlTarget
    {
        Guid Id { get; set; }

        bool CanSendCommand { get; }

        bool RTSPStreamsAvailable { get; }

        Task<bool> CheckConnection();

        Task<bool> StopContinuous();

        Task<bool> ContinuousMove(float panSpeed, float tiltSpeed, float zoomSpeed);

        Task<bool> Stop();

        Task<bool> AbsoluteMove(float pan, float tilt, float requestedZoom);

        Task<bool> AbsoluteZoom(float requestedZoom);

        Task<bool> SlaveAbsoluteMove(float requestedZoom);

        Task<bool> SendPreset(string presetToken);

        Task<bool> SendAux(string auxToken);

        Task<List<Tuple<string, string, string>>> GetCommands();

        Task<IVector3> GetAbsolutePosition();

        Task<List<string>> GetRTSPStreams();

        Task GetCameraDetailsCommand(CameraDetailsCommand command);
    }
}
