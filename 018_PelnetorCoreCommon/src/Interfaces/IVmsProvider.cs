/*
 * Camera moves carried out through a video management system: each call of ICameraControlTarget
 * appears here with the camera's id in that system added as the last argument, so one provider
 * instance can answer for many cameras.
 */
namespace Pelnetor.Core.Common.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Pelnetor.SDK.Interfaces.Interfaces;
    using Pelnetor.SDK.Messaging.Messages;

    /// <summary>
    /// A video management system that moves its cameras for Pelnetor; deviceId is the camera's id
    /// in that system.
    /// </summary>
    public interface IVmsProvider
    {
        Guid Id { get; }

        Task<bool> CheckConnection(string deviceId);

        Task<bool> StopContinuous(string deviceId);

        Task<bool> ContinuousMove(float panSpeed, float tiltSpeed, float zoomSpeed, string deviceId);

        Task<bool> Stop(string deviceId);

        Task<bool> AbsoluteMove(float pan, float tilt, float requestedZoom, string deviceId);

        Task<bool> AbsoluteZoom(float requestedZoom, string deviceId);

        /// <summary>
        /// Only a zoom is passed; no pan or tilt goes with it.
        /// </summary>
        Task<bool> SlaveAbsoluteMove(float requestedZoom, string deviceId);

        Task<bool> SendPreset(string presetToken, string deviceId);

        Task<bool> SendAux(string auxToken, string deviceId);

        Task<List<Tuple<string, string, string>>> GetCommands(string deviceId);

        Task<IVector3> GetAbsolutePosition(string deviceId);

        Task<List<string>> GetRTSPStreams(string deviceId);

        /// <summary>
        /// Unlike every other call here, this one takes no deviceId, only the command.
        /// </summary>
        Task GetCameraDetailsCommand(CameraDetailsCommand command);
    }
}
