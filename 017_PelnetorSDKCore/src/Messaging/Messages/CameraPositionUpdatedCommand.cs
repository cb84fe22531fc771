/*
 * Plain message data with no behaviour: the camera is named three ways (Guid, numeric user id,
 * external text id), and the target is given both as a Vector3 and as a CameraTarget.
 */
using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// Aims a camera at a target position.
    /// </summary>
    public class CameraPositionUpdatedCommand
    {
        public Guid CameraId { get; set; }

        public long CameraUserId { get; set; }

        public string CameraExternalId { get; set; }

        public CoreMessageTypes CommandType { get; set; }

        public Vector3 Target { get; set; }

        public CameraTarget CameraTarget { get; set; }
    }
}
